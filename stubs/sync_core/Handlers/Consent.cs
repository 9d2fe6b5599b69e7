// Part of the sync_core stand-in: runUpdateServiceConsentterms.cfg, an account's consents.
namespace SyncCore
{
    /// <summary>
    /// runUpdateServiceConsentterms.cfg: records the account's consent to terms=serviceagreement or
    /// privacypolicy. auth_type 1 signs with user_name/user_password, 2 with a Keycloak access
    /// token. 0; 2 for a wrong password, 19 for an access token the service does not know.
    /// </summary>
    static class Consent
    {
        public const int BadToken = 19;

        public static int Run(Request r)
        {
            const string S = "UPDATE_SERVICE_CONSENTTERMS_MODE";
            string terms = r.Get(S, "terms");
            Account a;
            if (r.Get(S, "auth_type") == "2")
            {
                a = Auth.ByAccessToken(r.Get(S, "user_name"), r.Get(S, "access_token"), "");
                if (a == null)
                    return BadToken;
            }
            else
            {
                a = Auth.ByPassword(r.Get(S, "user_name"), r.Get(S, "user_password"));
                if (a == null)
                    return Auth.WrongPassword;
            }
            if (terms != "serviceagreement" && terms != "privacypolicy")
                return Program.Failed;
            a.Set(terms, "1");
            a.Save();
            return 0;
        }
    }
}
