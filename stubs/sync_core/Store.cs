// Part of the sync_core stand-in: the local folder that stands in for the cloud, its settings, lock
// and log, and its accounts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace SyncCore
{
    /// <summary>
    /// The local folder that stands in for the cloud. Its location is the environment variable
    /// SYNC_CORE_STORE, else ~/.sync_core_store. Layout:
    ///   service.ini                  [SERVICE] hosts and rules, [FREE_PLAN] the plan a new account gets
    ///   accounts/&lt;uid&gt;/account.ini   [ACCOUNT] password, profile and consents, [PLAN] the plan's keys
    ///                                (copied into config.ini [USER_INFO]; a key it lacks is the
    ///                                free plan's), [LOGIN]/[SESSION] state
    ///   accounts/&lt;uid&gt;/devices/&lt;client guid&gt;/   what the account's devices backed up
    ///   privileges/&lt;machine&gt;.ini    the hardware-bound free-space offer given to one machine
    ///   omniutils/accesslog.log      usage reports received
    ///   updates/&lt;version&gt;/*.exe     installers offered by the update check
    ///   captcha/&lt;session&gt;.png       captcha images
    ///   engine.log                   one line per request and its exit code
    /// </summary>
    static class Store
    {
        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("SYNC_CORE_STORE");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".sync_core_store");
                Directory.CreateDirectory(root);
                return root;
            }
        }

        public static string Sub(params string[] parts)
        {
            string p = Root;
            foreach (string part in parts)
                p = Path.Combine(p, part);
            return p;
        }

        static Ini service;

        /// <summary>service.ini, written with its defaults the first time the store is used.</summary>
        public static Ini Service
        {
            get
            {
                if (service != null)
                    return service;
                service = new Ini(Sub("service.ini"));
                var defaults = new[]
                {
                    new[] { "SERVICE", "gateway", "localhost" },
                    new[] { "SERVICE", "inforelay", "localhost" },
                    new[] { "SERVICE", "webrelay", "localhost" },
                    new[] { "SERVICE", "keycloak_host", "localhost" },
                    new[] { "SERVICE", "keycloak_client_secret", Crypto.NewId() },
                    new[] { "SERVICE", "omniutils_host", "localhost" },
                    new[] { "SERVICE", "down_hosts", "" },
                    new[] { "SERVICE", "captcha_after_failures", "3" },
                    new[] { "SERVICE", "privilege_bonus_mb", "10240" },
                    new[] { "SERVICE", "min_client_version", "" },
                    new[] { "FREE_PLAN", "PackageDisplay", "Free" },
                    new[] { "FREE_PLAN", "packageattrs", "0,C,0" },
                    new[] { "FREE_PLAN", "TotalCapacity", "5120" },
                    new[] { "FREE_PLAN", "expire", "2099/12/31 23:59:59" },
                    new[] { "FREE_PLAN", "SnapshotEnable", "1" },
                    new[] { "FREE_PLAN", "SnapshotTotalDevices", "1" },
                    new[] { "FREE_PLAN", "SnapshotMaxReserveVers", "5" },
                    new[] { "FREE_PLAN", "SnapshotStorageType", "0" },
                    new[] { "FREE_PLAN", "SnapshotEnableScheduledBackup", "0" },
                    new[] { "FREE_PLAN", "SnapshotEnableRansomwareFileTypeDetect", "0" },
                    new[] { "FREE_PLAN", "SnapshotWormLockedEnable", "0" },
                    new[] { "FREE_PLAN", "SnapshotEnableFixedDisk", "1" },
                    new[] { "FREE_PLAN", "SnapshotEnableNetworkDisk", "0" },
                    new[] { "FREE_PLAN", "SnapshotEnableRemovableDisk", "1" },
                };
                bool changed = false;
                foreach (var d in defaults)
                    if (service.Get(d[0], d[1], null) == null)
                    {
                        service.Set(d[0], d[1], d[2]);
                        changed = true;
                    }
                if (changed)
                    service.Save();
                return service;
            }
        }

        public static string Setting(string key)
        {
            return Service.Get("SERVICE", key);
        }

        public static int SettingInt(string key)
        {
            int v;
            return int.TryParse(Setting(key), out v) ? v : 0;
        }

        /// <summary>
        /// Holds the store for one process at a time (several engines run at once), through a lock
        /// file created exclusively that names its process. A lock whose process is gone (the client
        /// kills engines) is removed.
        /// </summary>
        public static IDisposable Lock()
        {
            string lockPath = Sub(".lock");
            DateTime until = DateTime.Now.AddSeconds(30);
            while (true)
            {
                try
                {
                    FileStream held = new FileStream(lockPath, FileMode.CreateNew, FileAccess.Write, FileShare.Read, 16, FileOptions.DeleteOnClose);
                    byte[] pid = System.Text.Encoding.ASCII.GetBytes(System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
                    held.Write(pid, 0, pid.Length);
                    held.Flush();
                    return held;
                }
                catch (IOException)
                {
                    try
                    {
                        int pid;
                        if (DateTime.Now > until || int.TryParse(File.ReadAllText(lockPath), out pid) && !Running(pid))
                            File.Delete(lockPath);
                    }
                    catch (Exception)
                    {
                    }
                    Thread.Sleep(50);
                }
            }
        }

        static bool Running(int pid)
        {
            try
            {
                return !System.Diagnostics.Process.GetProcessById(pid).HasExited;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void Log(string line)
        {
            try
            {
                File.AppendAllText(Sub("engine.log"), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + line + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>One account of the service: accounts/&lt;uid&gt;/account.ini.</summary>
    class Account
    {
        public readonly string Uid;
        public readonly string Folder;
        public readonly Ini Ini;

        Account(string uid)
        {
            Uid = uid;
            Folder = Store.Sub("accounts", (uid ?? "").Trim().ToLowerInvariant());
            Ini = new Ini(Path.Combine(Folder, "account.ini"));
        }

        /// <summary>The account of this id (e-mail, any case), or null when none is registered.</summary>
        public static Account Find(string uid)
        {
            if (string.IsNullOrEmpty(uid) || uid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return null;
            Account a = new Account(uid);
            return File.Exists(Path.Combine(a.Folder, "account.ini")) ? a : null;
        }

        /// <summary>A new account on the free plan of service.ini.</summary>
        public static Account Create(string uid)
        {
            Account a = new Account(uid);
            a.Ini.Set("ACCOUNT", "userid", uid);
            a.Ini.Set("ACCOUNT", "created", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            foreach (var kv in Store.Service.Keys("FREE_PLAN"))
                a.Ini.Set("PLAN", kv.Key, kv.Value);
            return a;
        }

        /// <summary>The id as registered (userid), else as asked for.</summary>
        public string Id
        {
            get { return Get("userid") != "" ? Get("userid") : Uid; }
        }

        public string Get(string key)
        {
            return Ini.Get("ACCOUNT", key);
        }

        public void Set(string key, string value)
        {
            Ini.Set("ACCOUNT", key, value);
        }

        public void Save()
        {
            Ini.Save();
        }

        /// <summary>A key of the account's plan; a key its [PLAN] does not give is the free plan's.</summary>
        public string Plan(string key)
        {
            return Ini.Get("PLAN", key, null) ?? Store.Service.Get("FREE_PLAN", key);
        }

        public bool PasswordIs(string password)
        {
            return password != null && password == Get("password");
        }

        public string DevicesFolder
        {
            get { return Path.Combine(Folder, "devices"); }
        }

        /// <summary>Bytes stored under the account's devices, in MB as config.ini gives them.</summary>
        public long UsedMB()
        {
            long bytes = 0;
            if (Directory.Exists(DevicesFolder))
                foreach (string f in Directory.GetFiles(DevicesFolder, "*", SearchOption.AllDirectories))
                    bytes += new FileInfo(f).Length;
            return (bytes + 1024 * 1024 - 1) / (1024 * 1024);
        }

        public int UsedDevices()
        {
            return Directory.Exists(DevicesFolder) ? Directory.GetDirectories(DevicesFolder).Length : 0;
        }

        /// <summary>The plan's capacity plus any free space the account was given.</summary>
        public long TotalMB()
        {
            long plan, bonus;
            long.TryParse(Plan("TotalCapacity"), out plan);
            long.TryParse(Get("bonus_capacity"), out bonus);
            return plan + bonus;
        }
    }
}
