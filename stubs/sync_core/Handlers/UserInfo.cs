// Part of the sync_core stand-in: runGetUserInfo.cfg, the user info refreshed from the store.
namespace SyncCore
{
    /// <summary>
    /// runGetUserInfo.cfg: refreshes Users\&lt;uid&gt;\config.ini from the account in the store. The
    /// client is known by its password, or by the session token of its config.ini (a Keycloak
    /// user sends no password). 0, or 2 when neither holds (the client then signs out).
    /// </summary>
    static class UserInfo
    {
        public static int Run(Request r)
        {
            const string S = "GET_USER_INFO";
            Account a = Account.Find(r.Get(S, "user_name"));
            if (a == null)
                return Auth.WrongPassword;
            if (Session.Holds(r, S, a))
            {
                Session.WriteConfig(r, S, a);
                return 0;
            }
            if (!a.PasswordIs(Crypto.Decrypt(r.Get(S, "user_password"))))
                return Auth.WrongPassword;
            Session.Open(r, S, a);
            return 0;
        }
    }
}
