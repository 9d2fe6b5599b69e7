// Part of the sync_core stand-in: the update check and download, from the store's
// updates/<version>/ folders.
using System;
using System.IO;
using System.Linq;

namespace SyncCore
{
    /// <summary>
    /// runCheckAndDownloadUpdate.cfg: the newest installer of the store's updates/&lt;version&gt;/
    /// folders whose version is above the client's (COMMON app_version) is downloaded to
    /// update_file_path. 0, or 1 when there is none. runCheckUpdate.cfg answers the same without
    /// downloading.
    /// </summary>
    static class Update
    {
        public static int Run(Request r)
        {
            const string S = "CHECK_UPDATE_AND_DOWNLOAD_MODE";
            string target = Crypto.Untoken(r.GetPath(S, "update_file_path"));
            string newest = Newest(r);
            if (target == "" || newest == null)
                return Program.Failed;
            string installer = Directory.GetFiles(newest).OrderBy(f => f).First();
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(installer, target, true);
            return 0;
        }

        public static int Check(Request r)
        {
            return Newest(r) == null ? Program.Failed : 0;
        }

        /// <summary>The folder of the newest version above the client's that holds an installer, or null.</summary>
        static string Newest(Request r)
        {
            Version current;
            if (!Version.TryParse(r.Get("COMMON", "app_version"), out current))
                current = new Version(0, 0);
            string updates = Store.Sub("updates");
            if (!Directory.Exists(updates))
                return null;
            return Directory.GetDirectories(updates)
                .Select(d => new { Dir = d, Version = Parse(Path.GetFileName(d)) })
                .Where(u => u.Version != null && u.Version > current && Directory.GetFiles(u.Dir).Length > 0)
                .OrderByDescending(u => u.Version).Select(u => u.Dir).FirstOrDefault();
        }

        static Version Parse(string s)
        {
            Version v;
            return Version.TryParse(s, out v) ? v : null;
        }
    }
}
