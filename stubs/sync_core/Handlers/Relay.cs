// Part of the sync_core stand-in: the relay directory and the health check of its hosts.
using System;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace SyncCore
{
    /// <summary>The relay directory and the health check of the hosts it names (service.ini [SERVICE]).</summary>
    static class Relay
    {
        /// <summary>runGetRelay.cfg -> &lt;config&gt;/relay.json: the Keycloak and usage-report hosts.</summary>
        public static int GetRelay(Request r)
        {
            var relay = new
            {
                status = 0,
                data = new
                {
                    relays = new object[]
                    {
                        new { name = "keycloak", hosts = new[] { new { host = Store.Setting("keycloak_host"), clientSecret = Store.Setting("keycloak_client_secret"), frequency = new[] { 1, 2, 3 } } } },
                        new { name = "omniutils", hosts = new[] { new { host = Store.Setting("omniutils_host"), clientSecret = "", frequency = new int[0] } } },
                    }
                }
            };
            File.WriteAllText(Path.Combine(r.ConfigFolder, "relay.json"), new JavaScriptSerializer().Serialize(relay));
            return 0;
        }

        /// <summary>
        /// runCheckServerHealth.json: 0 when server_host is a host of this service (a relay host or
        /// the gateway) and not listed in down_hosts, 1 otherwise.
        /// </summary>
        public static int CheckServerHealth(Request r)
        {
            string host = Host(r.Get("CHECK_SERVER_HEALTH", "server_host"));
            string[] served = { "keycloak_host", "omniutils_host", "gateway", "inforelay", "webrelay" };
            string[] down = Store.Setting("down_hosts").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            bool known = served.Any(k => string.Equals(Host(Store.Setting(k)), host, StringComparison.OrdinalIgnoreCase));
            return host != "" && known && !down.Any(d => string.Equals(Host(d), host, StringComparison.OrdinalIgnoreCase)) ? 0 : 1;
        }

        /// <summary>The host of a URL or of a bare host name.</summary>
        public static string Host(string hostOrUrl)
        {
            string h = (hostOrUrl ?? "").Trim();
            int scheme = h.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0)
                h = h.Substring(scheme + 3);
            int slash = h.IndexOf('/');
            return slash >= 0 ? h.Substring(0, slash) : h;
        }
    }
}
