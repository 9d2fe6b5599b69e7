// Part of the sync_core stand-in: the account side of a Keycloak sign-in (sign-in, linking,
// registration).
using System;
using System.IO;
using System.Linq;

namespace SyncCore
{
    /// <summary>
    /// The account side of a Keycloak sign-in (runOpenidLogin.cfg, runOpenidBinding.cfg,
    /// runOpenidRegister.cfg). An account is linked to an identity by account.ini [OIDC]
    /// &lt;provider&gt;=1 and &lt;provider&gt;_email; [OIDC] access_token is the token the account
    /// takes from a client signed in that way (see Auth.ByAccessToken).
    /// </summary>
    static class Openid
    {
        public const int LinkedElsewhere = 18;
        public const int NotLinked = 19;
        public const int HasPasswordAccount = 25;

        static bool Linked(Account a, Keycloak.Token t)
        {
            return a.Ini.Get("OIDC", t.Provider) == "1" && string.Equals(a.Ini.Get("OIDC", t.Provider + "_email"), t.Email, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Another account already linked to this identity.</summary>
        static bool LinkedToOther(Account a, Keycloak.Token t)
        {
            string dir = Store.Sub("accounts");
            return Directory.Exists(dir) && Directory.GetDirectories(dir)
                .Select(d => Account.Find(Path.GetFileName(d)))
                .Any(o => o != null && o.Folder != a.Folder && Linked(o, t));
        }

        static void Link(Account a, Keycloak.Token t)
        {
            a.Ini.Set("OIDC", t.Provider, "1");
            a.Ini.Set("OIDC", t.Provider + "_email", t.Email);
        }

        /// <summary>The session of access_token when it is one of this Keycloak host for provider idp.</summary>
        static Keycloak.Token Token(Request r, string section)
        {
            Keycloak.Token t = Keycloak.Find(r.Get(section, "access_token"));
            return Keycloak.IsThisHost(r, section, false) && t != null && t.Provider == r.Get(section, "idp") ? t : null;
        }

        /// <summary>
        /// runOpenidLogin.cfg: 0 signed in (config.ini as a password sign-in writes it); 25 when
        /// user_name is a password account with the identity's e-mail not linked to it yet; 15 / 16
        /// while its terms / privacy consent is missing; 19 for a token or account that is not linked.
        /// </summary>
        public static int Login(Request r)
        {
            const string S = "OPENID_LOGIN";
            Keycloak.Token t = Token(r, S);
            Account a = Account.Find(r.Get(S, "user_name"));
            if (t == null || a == null)
                return NotLinked;
            if (!Linked(a, t))
                return string.Equals(a.Id, t.Email, StringComparison.OrdinalIgnoreCase) || string.Equals(a.Get("email"), t.Email, StringComparison.OrdinalIgnoreCase)
                    ? HasPasswordAccount : NotLinked;
            a.Ini.Set("OIDC", "access_token", t.AccessToken);
            a.Save();
            if (a.Get("serviceagreement") != "1")
                return global::SyncCore.Login.NoServiceTerms;
            if (a.Get("privacypolicy") != "1")
                return global::SyncCore.Login.NoPrivacyPolicy;
            Session.Open(r, S, a);
            return 0;
        }

        /// <summary>
        /// runOpenidBinding.cfg: links the identity to the account user_name, which has the
        /// identity's e-mail. 0; 18 when the account or the identity is linked elsewhere already;
        /// 19 for a token the service did not give or an account of another e-mail.
        /// </summary>
        public static int Binding(Request r)
        {
            const string S = "OPENID_BINDING";
            Keycloak.Token t = Token(r, S);
            Account a = Account.Find(r.Get(S, "user_name"));
            if (t == null || a == null || !string.Equals(a.Id, t.Email, StringComparison.OrdinalIgnoreCase) && !string.Equals(a.Get("email"), t.Email, StringComparison.OrdinalIgnoreCase))
                return NotLinked;
            if (a.Ini.Get("OIDC", t.Provider) == "1" && !Linked(a, t) || LinkedToOther(a, t))
                return LinkedElsewhere;
            Link(a, t);
            a.Save();
            return 0;
        }

        /// <summary>
        /// runOpenidRegister.cfg: a new free-plan account user_name linked to the identity, with the
        /// e-mail, birthday, country, subscriptions and hardware the client sends. The terms and the
        /// privacy policy are agreed to on the sign-in service's own page, so the account has them.
        /// 0; 14 when user_name or the e-mail is registered already; 19 for a token the service did
        /// not give.
        /// </summary>
        public static int Register(Request r)
        {
            const string S = "OPENID_REGISTER_MODE";
            Keycloak.Token t = Token(r, S);
            string uid = r.Get(S, "user_name");
            string email = r.Get(S, "email") != "" ? r.Get(S, "email") : uid;
            if (t == null)
                return NotLinked;
            if (Account.Find(uid) != null || Account.Find(email) != null)
                return global::SyncCore.Register.SameId;
            if (uid == "" || uid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || uid.Trim() != uid)
                return Program.Failed;
            Account a = Account.Create(uid);
            a.Set("email", email);
            a.Set("nickname", uid);
            foreach (string key in new[] { "country", "birthday", "edmforasus", "isnewssubscribed" })
                a.Set(key, r.Get(S, key));
            a.Set("serviceagreement", "1");
            a.Set("privacypolicy", "1");
            foreach (string item in new[] { "manufacturer", "productname", "machineid", "uuid", "mac" })
                a.Ini.Set("PROVISION", item, Crypto.Decrypt(r.Get(S, item)) ?? "");
            Link(a, t);
            a.Save();
            return 0;
        }
    }
}
