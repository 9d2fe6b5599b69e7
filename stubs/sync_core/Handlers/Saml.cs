// Part of the sync_core stand-in: runCheckSAMLEnable.cfg, whether a private-cloud gateway offers
// SAML sign-in.
using System;
using System.Linq;
using System.Net;

namespace SyncCore
{
    /// <summary>
    /// runCheckSAMLEnable.cfg: whether the private-cloud gateway the client names offers SAML
    /// sign-in. The gateway must answer at its URL (any HTTP answer); the gateways with SAML on are
    /// service.ini [SERVICE] saml_gateways (hosts, comma separated). 0 on, 30 off, 1 when the
    /// gateway does not answer.
    /// </summary>
    static class Saml
    {
        public const int Off = 30;

        public static int Check(Request r)
        {
            const string S = "CHECK_SAML_ENABLE";
            string gateway = r.Get(S, "private_cloud_gateway");
            if (r.Get(S, "is_private_cloud") != "1" || gateway == "")
                return Off;
            if (!Answers(gateway))
                return Program.Failed;
            string[] on = Store.Setting("saml_gateways").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return on.Any(h => string.Equals(Relay.Host(h), Relay.Host(gateway), StringComparison.OrdinalIgnoreCase)) ? 0 : Off;
        }

        static bool Answers(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.Contains("://") ? url : "http://" + url);
                request.Timeout = 3000;
                using (request.GetResponse())
                    return true;
            }
            catch (WebException e)
            {
                if (e.Response == null)
                    return false;
                e.Response.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
