// Stand-in for Webrequest of the maker's cloud helper DLL (ASUSCloudLib_dll / BRIVERIACloudLib_dll,
// the same library before and after a rename). WebRequest_ tells whether a host answers: one HTTP
// request with a short timeout, "http://" put in front of a bare host name. Any HTTP answer, an
// error status too, counts as reachable; no answer, a bad name or a timeout gives false. It never
// throws, since callers poll it in loops.
using System;
using System.Net;

namespace BRIVERIACloudLib_dll
{
    public class Webrequest
    {
        public static bool WebRequest_(string url)
        {
            try
            {
                string target = url.Trim();
                if (target.IndexOf("://", StringComparison.Ordinal) < 0)
                    target = "http://" + target;
                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(target);
                request.Method = "HEAD";
                request.Timeout = 3000;
                request.ReadWriteTimeout = 3000;
                using (request.GetResponse())
                    return true;
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    ex.Response.Close();
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

namespace ASUSCloudLib_dll
{
    public class Webrequest
    {
        public static bool WebRequest_(string url)
        {
            return BRIVERIACloudLib_dll.Webrequest.WebRequest_(url);
        }
    }
}
