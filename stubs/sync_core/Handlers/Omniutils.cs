// Part of the sync_core stand-in: runSendOmniutilsMsg.json, the usage reports.
using System;
using System.Globalization;
using System.IO;

namespace SyncCore
{
    /// <summary>
    /// runSendOmniutilsMsg.json: a usage report (SetOmniutils URL) sent to the usage-report host;
    /// recorded in omniutils/accesslog.log when that host is this service's omniutils_host. It runs
    /// without the store lock: it only appends to its log, and is taken while a logout runs.
    /// </summary>
    static class Omniutils
    {
        public static int Run(Request r)
        {
            string url = r.Get("SEND_OMNISTULS_MSG", "omniutils_url");
            if (!string.Equals(Relay.Host(url), Relay.Host(Store.Setting("omniutils_host")), StringComparison.OrdinalIgnoreCase))
                return Program.Failed;
            string log = Store.Sub("omniutils", "accesslog.log");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            File.AppendAllText(log, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + url + Environment.NewLine);
            return 0;
        }
    }
}
