// Part of the sync_core stand-in: what backup, restore, browse and delete share (runs, file copies,
// error log).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace SyncCore
{
    /// <summary>
    /// What the storage operations (backup, restore, browse, delete) share. In the store, each
    /// device of an account keeps its runs:
    ///   accounts/&lt;uid&gt;/devices/&lt;client guid&gt;/device.ini             [DEVICE] name, plan folder
    ///   accounts/&lt;uid&gt;/devices/&lt;client guid&gt;/&lt;run id&gt;/run.ini     [RUN] time_folder_id, status,
    ///                                                                 display; [ROOTS] n=local folder
    ///   accounts/&lt;uid&gt;/devices/&lt;client guid&gt;/&lt;run id&gt;/files/&lt;n&gt;/  the copy of root n
    /// The run id is the client's backup_current_time. service.ini [SERVICE] transfer_delay_ms
    /// (default 300) is the time each file takes, so that a run of a few files lasts long enough
    /// to be paused, resumed or stopped.
    /// </summary>
    static class Storage
    {
        /// <summary>Status of a run whose copy is complete.</summary>
        public const string Done = "0";

        /// <summary>
        /// The account a storage request comes from: user_name (else config.ini [USER_INFO]
        /// Account), known by the session token of its config.ini or by its password.
        /// </summary>
        public static Account User(Request r, string section)
        {
            string user = r.Get(section, "user_name");
            if (user == "")
                user = ConfigIni(r, section).Get("USER_INFO", "Account");
            Account a = Account.Find(user);
            if (a == null)
                return null;
            if (Session.Holds(r, section, a) || a.PasswordIs(Crypto.Decrypt(r.Get(section, "user_password"))))
                return a;
            return null;
        }

        static Ini ConfigIni(Request r, string section)
        {
            return new Ini(Path.Combine(r.UserFolder(section), "config.ini"));
        }

        public static string DeviceFolder(Account a, string guid)
        {
            return Path.Combine(a.DevicesFolder, guid);
        }

        /// <summary>The device's runs, oldest first; complete ones only when doneOnly.</summary>
        public static List<string> Runs(string deviceFolder, bool doneOnly)
        {
            List<string> runs = new List<string>();
            if (Directory.Exists(deviceFolder))
                foreach (string run in Directory.GetDirectories(deviceFolder))
                    if (File.Exists(Path.Combine(run, "run.ini")) && (!doneOnly || new Ini(Path.Combine(run, "run.ini")).Get("RUN", "status") == Done))
                        runs.Add(run);
            runs.Sort(StringComparer.Ordinal);
            return runs;
        }

        /// <summary>The run shown as display (times.json), or null.</summary>
        public static string RunByDisplay(string deviceFolder, string display)
        {
            foreach (string run in Runs(deviceFolder, true))
                if (new Ini(Path.Combine(run, "run.ini")).Get("RUN", "display") == display)
                    return run;
            return null;
        }

        /// <summary>The local path of a store path under run/files/&lt;n&gt;, as the client sent it.</summary>
        public static string LocalOf(Ini run, string root, string relative)
        {
            string local = run.Get("ROOTS", root);
            return relative == "" ? local : local.TrimEnd('/') + "/" + relative.Replace('\\', '/');
        }

        /// <summary>
        /// The store path of a local path the client named (a key of browse.json, decoded), or
        /// null when it is in none of the run's roots.
        /// </summary>
        public static string StoreOf(string runFolder, string local)
        {
            Ini run = new Ini(Path.Combine(runFolder, "run.ini"));
            foreach (var root in run.Keys("ROOTS"))
            {
                string top = root.Value.TrimEnd('/');
                string files = Path.Combine(Path.Combine(runFolder, "files"), root.Key);
                if (local == root.Value || local == top)
                    return files;
                if (local.StartsWith(top + "/", StringComparison.Ordinal))
                    return Path.Combine(files, Crypto.LocalPath(local.Substring(top.Length + 1)));
            }
            return null;
        }

        public static long Bytes(string folder)
        {
            long bytes = 0;
            if (Directory.Exists(folder))
                foreach (string f in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                    bytes += new FileInfo(f).Length;
            return bytes;
        }

        public static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));
        }

        /// <summary>
        /// Copies a file at the pace of the service (transfer_delay_ms) and, when a limit in MB/s
        /// is given, no faster than it.
        /// </summary>
        public static void Transfer(string from, string to, string limitMBs)
        {
            string delay = Store.Setting("transfer_delay_ms");
            Thread.Sleep(delay == "" ? 300 : Store.SettingInt("transfer_delay_ms"));
            int limit;
            int.TryParse(limitMBs, out limit);
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            byte[] buffer = new byte[64 * 1024];
            DateTime start = DateTime.Now;
            long sent = 0;
            using (FileStream input = new FileStream(from, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream output = new FileStream(to, FileMode.Create, FileAccess.Write))
            {
                int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, n);
                    sent += n;
                    if (limit > 0)
                    {
                        double due = sent / 1024.0 / 1024.0 / limit * 1000 - (DateTime.Now - start).TotalMilliseconds;
                        if (due > 0)
                            Thread.Sleep((int)due);
                    }
                }
            }
            File.SetLastWriteTimeUtc(to, File.GetLastWriteTimeUtc(from));
        }

        /// <summary>
        /// Adds failed files to &lt;user&gt;/HistoryEvents/events.json {"ERROR":[...]}, the list the
        /// client shows as its error log (action 101 restore, 102 backup).
        /// </summary>
        public static void AddEvents(string userFolder, List<Dictionary<string, string>> events)
        {
            if (events.Count == 0)
                return;
            string path = Path.Combine(Path.Combine(userFolder, "HistoryEvents"), "events.json");
            JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            Dictionary<string, object> all = null;
            try
            {
                if (File.Exists(path))
                    all = json.DeserializeObject(File.ReadAllText(path)) as Dictionary<string, object>;
            }
            catch (Exception)
            {
            }
            if (all == null)
                all = new Dictionary<string, object>();
            List<object> errors = new List<object>();
            object old;
            if (all.TryGetValue("ERROR", out old) && old is System.Collections.IEnumerable)
                foreach (object e in (System.Collections.IEnumerable)old)
                    errors.Add(e);
            foreach (var e in events)
                errors.Add(e);
            all["ERROR"] = errors;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, json.Serialize(all));
        }

        public static Dictionary<string, string> Event(string localPath, string action, string status, string message, long size)
        {
            return new Dictionary<string, string>
            {
                { "time", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) },
                { "file_path", Base64(localPath) },
                { "action", action },
                { "action_status", status },
                { "message", message },
                { "file_size", size.ToString(CultureInfo.InvariantCulture) },
            };
        }
    }
}
