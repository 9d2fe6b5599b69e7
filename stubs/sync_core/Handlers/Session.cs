// Part of the sync_core stand-in: a signed-in session, given to the client in config.ini and
// status.cfg.
using System;
using System.Globalization;
using System.IO;

namespace SyncCore
{
    /// <summary>
    /// A signed-in session: the token of account.ini [SESSION], given to the client encrypted in
    /// Users\&lt;uid&gt;\config.ini [ENCRYPT_AAA] with the service's hosts, and status.cfg.
    /// </summary>
    static class Session
    {
        /// <summary>Starts a session for the account and writes config.ini and status.cfg.</summary>
        public static void Open(Request r, string section, Account a)
        {
            a.Ini.Set("SESSION", "token", Crypto.NewId());
            a.Ini.Set("SESSION", "since", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            a.Save();
            WriteConfig(r, section, a);
            WriteStatus(r, "0");
        }

        /// <summary>True when config.ini holds the token of the account's open session.</summary>
        public static bool Holds(Request r, string section, Account a)
        {
            string token = a.Ini.Get("SESSION", "token");
            Ini config = new Ini(Path.Combine(r.UserFolder(section), "config.ini"));
            return token != "" && Crypto.Decrypt(config.Get("ENCRYPT_AAA", "token")) == token;
        }

        public static void Close(Account a)
        {
            a.Ini.Set("SESSION", "token", "");
            a.Save();
        }

        /// <summary>
        /// Users\&lt;uid&gt;\config.ini: [ENCRYPT_AAA] and every [USER_INFO] key the client copies to
        /// the registry, from the account; the keys the client wrote itself stay.
        /// </summary>
        public static void WriteConfig(Request r, string section, Account a)
        {
            Ini config = new Ini(Path.Combine(r.UserFolder(section), "config.ini"));
            // A private cloud's request may name no gateway (the client's copy is not set yet on a
            // first sign-in): the one the session was given stays.
            string gateway = r.Get(section, "is_private_cloud") != "1" ? Store.Setting("gateway")
                : r.Get(section, "private_cloud_gateway") != "" ? r.Get(section, "private_cloud_gateway")
                : Crypto.Decrypt(config.Get("ENCRYPT_AAA", "gateway"));
            config.Set("ENCRYPT_AAA", "inforelay", Crypto.Token(Crypto.Encrypt("[\"" + Store.Setting("inforelay") + "\"]")));
            config.Set("ENCRYPT_AAA", "webrelay", Crypto.Token(Crypto.Encrypt("[\"" + Store.Setting("webrelay") + "\"]")));
            config.Set("ENCRYPT_AAA", "gateway", Crypto.Token(Crypto.Encrypt(gateway)));
            config.Set("ENCRYPT_AAA", "token", Crypto.Token(Crypto.Encrypt(a.Ini.Get("SESSION", "token"))));

            foreach (var kv in Store.Service.Keys("FREE_PLAN"))
                config.Set("USER_INFO", kv.Key, a.Plan(kv.Key));
            foreach (var kv in a.Ini.Keys("PLAN"))
                config.Set("USER_INFO", kv.Key, kv.Value);
            config.Set("USER_INFO", "TotalCapacity", a.TotalMB().ToString());
            config.Set("USER_INFO", "UsedCapacity", a.UsedMB().ToString());
            config.Set("USER_INFO", "SnapshotUsedDevices", a.UsedDevices().ToString());
            config.Set("USER_INFO", "Account", a.Id);
            config.Set("USER_INFO", "nickname", a.Get("nickname") != "" ? a.Get("nickname") : a.Id);
            config.Set("USER_INFO", "googlessoState", a.Ini.Get("OIDC", "google") == "1" ? "1" : "0");
            config.Set("USER_INFO", "facebookssoState", a.Ini.Get("OIDC", "facebook") == "1" ? "1" : "0");
            config.Save();
        }

        /// <summary>&lt;config&gt;/status.cfg [SETUP_USER_STATUS] SetupUserStatus: 0 up, 3 signed out.</summary>
        public static void WriteStatus(Request r, string status)
        {
            Ini ini = new Ini(Path.Combine(r.ConfigFolder, "status.cfg"));
            ini.Set("SETUP_USER_STATUS", "SetupUserStatus", status);
            ini.Save();
        }
    }
}
