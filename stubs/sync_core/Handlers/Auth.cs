// Part of the sync_core stand-in: how the service tells who sends a request.
using System;
using System.IO;
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace SyncCore
{
    /// <summary>How the service tells who sends a request.</summary>
    static class Auth
    {
        /// <summary>Exit code of a wrong id or password, as the login answers it.</summary>
        public const int WrongPassword = 2;

        /// <summary>
        /// The account of user_name when user_password (3DES with this machine's key, as
        /// SyncCore.Sync_password makes it) is its password; null otherwise.
        /// </summary>
        public static Account ByPassword(string userName, string userPassword)
        {
            Account a = Account.Find(userName);
            if (a == null)
                return null;
            return a.PasswordIs(Crypto.Decrypt(userPassword)) ? a : null;
        }

        /// <summary>
        /// The account of a JSON request of the member/privilege kind: auth_type 1 with user_password
        /// or with auth_value ({"hashpwd": MD5 of the lower-cased password}, wrapped by
        /// SimpleEncrypt.BinaryEncrypt), auth_type 2 with a Keycloak access token.
        /// </summary>
        public static Account ByAuthType(Request r, string section)
        {
            string user = r.Get(section, "user_name");
            string type = r.Get(section, "auth_type");
            if (type == "2")
                return ByAccessToken(user, r.Get(section, "access_token"), r.Get(section, "auth_value"));
            if (r.Get(section, "user_password") != "")
                return ByPassword(user, r.Get(section, "user_password"));
            Account a = Account.Find(user);
            Dictionary<string, object> value = Unwrap(r.Get(section, "auth_value"));
            if (a == null || value == null || !value.ContainsKey("hashpwd"))
                return null;
            return string.Equals(Convert.ToString(value["hashpwd"]), Crypto.Md5Hex(a.Get("password").ToLowerInvariant()), StringComparison.OrdinalIgnoreCase) ? a : null;
        }

        /// <summary>The account signed in through Keycloak with this access token (the [OIDC] section).</summary>
        public static Account ByAccessToken(string user, string accessToken, string authValue)
        {
            if (string.IsNullOrEmpty(accessToken))
            {
                Dictionary<string, object> value = Unwrap(authValue);
                if (value != null && value.ContainsKey("accessToken"))
                    accessToken = Convert.ToString(value["accessToken"]);
            }
            Account a = Account.Find(user);
            if (a == null || string.IsNullOrEmpty(accessToken))
                return null;
            return a.Ini.Get("OIDC", "access_token") == accessToken ? a : null;
        }

        /// <summary>JSON text wrapped by SimpleEncrypt.BinaryEncrypt, read back; null when it is not.</summary>
        static Dictionary<string, object> Unwrap(string wrapped)
        {
            string text = ProjectCode.AesUnwrap(wrapped);
            if (string.IsNullOrEmpty(text))
                return null;
            try
            {
                return new JavaScriptSerializer().DeserializeObject(text) as Dictionary<string, object>;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
