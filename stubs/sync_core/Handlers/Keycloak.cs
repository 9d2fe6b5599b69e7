using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;

namespace SyncCore
{
    /// <summary>
    /// Stand-in for the sign-in service (Keycloak, realm omnistor) and for the person who signs in
    /// at it in the browser. Store layout:
    ///   browser.log                    every URL the browser stand-in (stubs/browser/xdg-open) opened
    ///   keycloak/identities.ini        [google] / [facebook] email=... the identity the person signs
    ///                                  in with at that provider; none given, nobody signs in
    ///   keycloak/codes/&lt;code&gt;.ini      authorization codes given out and not yet exchanged
    ///   keycloak/tokens/&lt;token&gt;.ini    live sessions: provider, email, refresh_token
    /// An authorize URL opened in the browser for this Keycloak host, with the provider in
    /// kc_idp_hint, is a sign-in: runOpenidGetCode answers its state with a code,
    /// runOpenidGetAuthinfo exchanges the code for the session's tokens, runOpenidLogout ends it.
    /// </summary>
    static class Keycloak
    {
        public const int TimeOut = 24;
        const string AuthorizePath = "/auth/realms/omnistor/protocol/openid-connect/auth";

        /// <summary>One session of a signed-in identity.</summary>
        public class Token
        {
            public string AccessToken, Provider, Email, RefreshToken;
        }

        /// <summary>The session of an access token, or null when the service gave no such token.</summary>
        public static Token Find(string accessToken)
        {
            if (string.IsNullOrEmpty(accessToken) || accessToken.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return null;
            string file = Store.Sub("keycloak", "tokens", accessToken + ".ini");
            if (!File.Exists(file))
                return null;
            Ini ini = new Ini(file);
            return new Token { AccessToken = accessToken, Provider = ini.Get("TOKEN", "provider"), Email = ini.Get("TOKEN", "email"), RefreshToken = ini.Get("TOKEN", "refresh_token") };
        }

        static Token FindByRefresh(string refreshToken)
        {
            string dir = Store.Sub("keycloak", "tokens");
            if (string.IsNullOrEmpty(refreshToken) || !Directory.Exists(dir))
                return null;
            return Directory.GetFiles(dir, "*.ini").Select(f => Find(Path.GetFileNameWithoutExtension(f)))
                .FirstOrDefault(t => t != null && t.RefreshToken == refreshToken);
        }

        /// <summary>True when the request names this service's Keycloak host (and its client secret, when given).</summary>
        public static bool IsThisHost(Request r, string section, bool withSecret)
        {
            return string.Equals(Relay.Host(r.Get(section, "keycloak_host")), Relay.Host(Store.Setting("keycloak_host")), StringComparison.OrdinalIgnoreCase)
                && (!withSecret || r.Get(section, "client_secret") == Store.Setting("keycloak_client_secret"));
        }

        /// <summary>
        /// runOpenidGetCode.json: waits, at the intervals of frequency (seconds), for the sign-in of
        /// the request's state in the browser, then writes &lt;config&gt;/code.json {status:0,
        /// data:{authCode}}; 24 when nobody signed in by the last interval.
        /// </summary>
        public static int GetCode(Request r)
        {
            string state = r.Get("OPENID_GET_CODE", "state");
            List<int> waits = new List<int> { 0 };
            foreach (string f in r.Get("OPENID_GET_CODE", "frequency").Split(','))
            {
                int s;
                if (int.TryParse(f.Trim(), out s) && s > 0)
                    waits.Add(s);
            }
            foreach (int wait in waits)
            {
                Thread.Sleep(wait * 1000);
                string code;
                using (Store.Lock())
                    code = SignIn(state);
                if (code != null)
                {
                    var answer = new { status = 0, data = new { authCode = code } };
                    File.WriteAllText(Path.Combine(r.ConfigFolder, "code.json"), new JavaScriptSerializer().Serialize(answer));
                    return 0;
                }
            }
            return TimeOut;
        }

        /// <summary>
        /// The sign-in of an authorize URL with this state opened in the browser: a new code for
        /// the identity given for its provider, or null while there is none.
        /// </summary>
        static string SignIn(string state)
        {
            string log = Store.Sub("browser.log");
            if (state == "" || !File.Exists(log))
                return null;
            foreach (string url in File.ReadAllLines(log).Reverse())
            {
                Dictionary<string, string> q = Query(url);
                if (!q.ContainsKey("state") || q["state"] != state || !url.Contains(AuthorizePath)
                    || !string.Equals(Relay.Host(url), Relay.Host(Store.Setting("keycloak_host")), StringComparison.OrdinalIgnoreCase))
                    continue;
                string provider = q.ContainsKey("kc_idp_hint") ? q["kc_idp_hint"] : "";
                string email = new Ini(Store.Sub("keycloak", "identities.ini")).Get(provider, "email");
                if (provider == "" || email == "")
                    return null;
                string code = Crypto.NewId();
                Ini ini = new Ini(Store.Sub("keycloak", "codes", code + ".ini"));
                ini.Set("CODE", "provider", provider);
                ini.Set("CODE", "email", email);
                ini.Set("CODE", "redirect_uri", q.ContainsKey("redirect_uri") ? q["redirect_uri"] : "");
                ini.Save();
                return code;
            }
            return null;
        }

        /// <summary>The query of a URL as the browser was given it (values not encoded by the client stay as they are).</summary>
        static Dictionary<string, string> Query(string url)
        {
            var q = new Dictionary<string, string>();
            int i = url.IndexOf('?');
            if (i < 0)
                return q;
            foreach (string part in url.Substring(i + 1).Split('&'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && !q.ContainsKey(part.Substring(0, eq)))
                    q[part.Substring(0, eq)] = Uri.UnescapeDataString(part.Substring(eq + 1));
            }
            return q;
        }

        /// <summary>
        /// runOpenidGetAuthinfo.cfg: is_refresh 0 exchanges the code (once, with the redirect_uri it
        /// was given for) for a new session; is_refresh 1 answers the session of refresh_token
        /// (tokens of the stand-in do not expire, so they stay the same). Writes
        /// &lt;config&gt;/authinfo.json {userId, idP, access_token, refresh_token, existence}, existence 0
        /// when no account has the identity's e-mail yet. 1 for a wrong host, secret, code or token.
        /// </summary>
        public static int GetAuthinfo(Request r)
        {
            const string S = "OPENID_GET_AUTHINFO";
            if (!IsThisHost(r, S, true))
                return Program.Failed;
            Token token;
            if (r.Get(S, "is_refresh") == "1")
                token = FindByRefresh(r.Get(S, "refresh_token"));
            else
            {
                string code = r.Get(S, "code");
                string file = Store.Sub("keycloak", "codes", code + ".ini");
                if (code == "" || code.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(file))
                    return Program.Failed;
                Ini ini = new Ini(file);
                File.Delete(file);
                if (ini.Get("CODE", "redirect_uri") != r.Get(S, "redirect_uri"))
                    return Program.Failed;
                token = new Token { AccessToken = Crypto.NewId(), RefreshToken = Crypto.NewId(), Provider = ini.Get("CODE", "provider"), Email = ini.Get("CODE", "email") };
                Ini t = new Ini(Store.Sub("keycloak", "tokens", token.AccessToken + ".ini"));
                t.Set("TOKEN", "provider", token.Provider);
                t.Set("TOKEN", "email", token.Email);
                t.Set("TOKEN", "refresh_token", token.RefreshToken);
                t.Save();
            }
            if (token == null)
                return Program.Failed;
            var authinfo = new
            {
                userId = token.Email,
                idP = token.Provider,
                access_token = token.AccessToken,
                refresh_token = token.RefreshToken,
                existence = Account.Find(token.Email) != null ? 1 : 0,
            };
            File.WriteAllText(Path.Combine(r.ConfigFolder, "authinfo.json"), new JavaScriptSerializer().Serialize(authinfo));
            return 0;
        }

        /// <summary>
        /// runOpenidLogout.cfg: ends the session of access_token / refresh_token; the account no
        /// longer takes that token. 0, or 1 for a wrong host, secret or token.
        /// </summary>
        public static int Logout(Request r)
        {
            const string S = "OPENID_LOGOUT";
            Token token = Find(r.Get(S, "access_token")) ?? FindByRefresh(r.Get(S, "refresh_token"));
            if (!IsThisHost(r, S, true) || token == null)
                return Program.Failed;
            File.Delete(Store.Sub("keycloak", "tokens", token.AccessToken + ".ini"));
            Account a = Account.Find(token.Email);
            if (a != null && a.Ini.Get("OIDC", "access_token") == token.AccessToken)
            {
                a.Ini.Set("OIDC", "access_token", "");
                a.Save();
            }
            return 0;
        }
    }
}
