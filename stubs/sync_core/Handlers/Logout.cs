// Part of the sync_core stand-in: runLogout.cfg, the sign-out.
namespace SyncCore
{
    /// <summary>runLogout.cfg: ends the user's session; status.cfg says signed out (3).</summary>
    static class Logout
    {
        public static int Run(Request r)
        {
            const string S = "LOGOUT_MODE";
            Account a = Account.Find(r.Get(S, "user_name"));
            if (a == null)
                return Auth.WrongPassword;
            Session.Close(a);
            Session.WriteStatus(r, "3");
            return 0;
        }
    }
}
