/*
 * Runs the program's OIDC sign-in, linking, registration and private-cloud flows end to end on the
 * SignedOutJobs fixture. Each test seeds the sync_core store with identities.ini and account.ini,
 * clicks the program's buttons, pumps until a screen appears, then checks account.ini, the user's
 * registry values, the browser log and the dialogs the Answerer recorded. The constructor saves
 * PrivateCloud.resx and PATH, putting stubs/browser first; Dispose writes both back after the base
 * cleanup and also resets is_private_cloud and deletes the user's registry subtree. Dialog texts
 * are compared with FormLoader.rm strings, under the culture the base fixture sets.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WindowsBackup.Controller;
using Xunit;
using static WindowsBackup.Tests.Jobs;

namespace WindowsBackup.Tests
{
    // Sign-in through Google / Facebook, linking and completing an OIDC account, and the
    // private-cloud screen, as the program runs them, with the browser stand-in
    // (stubs/browser/xdg-open) on PATH, which records the sign-in page the program opens. The
    // person signing in is the identity the store's keycloak/identities.ini gives.
    [Collection("RUtility")]
    public class OidcJobsTests : SignedOutJobs
    {
        /// <summary>
        /// The private-cloud screen writes remember_service_url and SGURL into this file, so its
        /// bytes are saved for Dispose to restore.
        /// </summary>
        readonly string resx = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "PrivateCloud.resx");
        readonly byte[] resxBefore;
        /// <summary>
        /// Captured by the field initializer, before the constructor prepends the browser folder.
        /// </summary>
        readonly string pathBefore = Environment.GetEnvironmentVariable("PATH");

        public OidcJobsTests()
        {
            resxBefore = File.ReadAllBytes(resx);
            // Placed first so its xdg-open is found before any other; sync_core and the programs
            // it starts inherit PATH.
            Environment.SetEnvironmentVariable("PATH", Stub("browser") + Path.PathSeparator + pathBefore);
        }

        public override void Dispose()
        {
            // Base cleanup first: it stops the answerer, hides windows and deletes the store
            // before this class's own state is restored.
            base.Dispose();
            FormLoader.CP.is_private_cloud = "0";
            File.WriteAllBytes(resx, resxBefore);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramKey))
                key.DeleteSubKeyTree(user, false);
            Environment.SetEnvironmentVariable("PATH", pathBefore);
        }

        // The person who signs in at the provider's page.
        void Identity(string provider, string email)
        {
            Directory.CreateDirectory(Path.Combine(store, "keycloak"));
            // Appends, so a second call adds another provider section alongside the first.
            File.AppendAllText(Path.Combine(store, "keycloak", "identities.ini"), "[" + provider + "]\r\nemail=" + email + "\r\n");
        }

        // An account given in the store, with its consents and the [OIDC] keys that link it.
        void GiveAccount(bool consents, params string[] oidc)
        {
            string folder = Path.Combine(store, "accounts", user);
            Directory.CreateDirectory(folder);
            // consents true writes serviceagreement=1 and privacypolicy=1, false writes both 0;
            // oidc lines go under [OIDC], e.g. "google=1", "google_email=<user>".
            File.WriteAllText(Path.Combine(folder, "account.ini"), "[ACCOUNT]\r\npassword=Passw0rd!\r\nserviceagreement=" + (consents ? "1" : "0")
                + "\r\nprivacypolicy=" + (consents ? "1" : "0") + "\r\n[OIDC]\r\n" + string.Join("\r\n", oidc) + "\r\n");
        }

        string UserRegistry(string name)
        {
            // The user's key under whatever RKeyPath currently holds; "" when missing.
            return RKey.GetRegistryKey(FormLoader.RKeyPath + user, name, "");
        }

        // The sign-out goes on in the background and ends by stopping every sync_core; it is let
        // finish before the next step starts one.
        bool SignedOut()
        {
            // Each call blocks 500 ms before looking for a sync_core process, so PumpUntil polls
            // at that pace.
            Thread.Sleep(500);
            return !SyncCore.IsProcessExist("sync_core");
        }

        bool LinkDialogShown(FormMSGDialog before)
        {
            // Compared by reference with the dialog held before the click: true only once
            // FormLoader holds a different dialog that is visible.
            return FormLoader.FormMSGDialog != before && FormLoader.FormMSGDialog.Visible;
        }

        bool OidcRegisterShown()
        {
            // Visible alone is not enough: it also waits until the country list is filled, so the
            // test can pick an entry.
            return FormLoader.FormOIDCRegister.Visible && FormLoader.FormOIDCRegister.CB_OIDC_Register_CountryList.Items.Count > 0;
        }

        static string UnreachableUrl()
        {
            // Binds an OS-chosen port and closes it again, so the URL points at a port with no
            // listener.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return "http://127.0.0.1:" + port;
        }

        [Theory]
        [InlineData("google", false)]
        [InlineData("facebook", true)]
        public void Social_sign_in_of_a_linked_account_reaches_the_main_window_and_sign_out_ends_it(string provider, bool fromRegisterForm)
        {
            // A linked account: consents given, provider=1 and the provider's email equal to the
            // user.
            GiveAccount(true, provider + "=1", provider + "_email=" + user);
            Identity(provider, user);
            Form start = fromRegisterForm ? (Form)FormLoader.FormReg : FormLoader.Formlogin;
            start.Show();
            if (fromRegisterForm)
                Click(provider == "google" ? FormLoader.FormReg.btn_gmailLogin : FormLoader.FormReg.btn_FBLogin);
            else
                Click(provider == "google" ? FormLoader.Formlogin.btn_gmailLogin : FormLoader.Formlogin.btn_FBLogin);
            PumpUntil(AccountPageShown);

            // Read after sign-in; it must match the registry copy and, after sign-out, its token
            // file must be gone.
            string token = StoreValue("access_token");
            // Recorded by the Answerer from that dialog's text or form name.
            Assert.Contains("FormLogin_Success", shown);
            // The browser program writes browser.log in the store; the OIDC auth path shows the
            // program opened the provider's sign-in page.
            Assert.Contains("/auth/realms/omnistor/protocol/openid-connect/auth?", File.ReadAllText(Path.Combine(store, "browser.log")));
            Assert.Equal(provider, UserRegistry("idP"));
            Assert.Equal(token, UserRegistry("access_token"));
            Assert.Equal(user, RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", ""));

            // Wait(0) returns at once; the sign-out goes on while PumpUntil pumps.
            Account.UserlogOutMode().Wait(0);
            // Waits until the token line is still present but empty, engine.log shows
            // runLogout.cfg, and no sync_core is running.
            PumpUntil(() => StoreValue("access_token") == "" && File.ReadAllText(Path.Combine(store, "engine.log")).Contains("runLogout.cfg") && SignedOut());
            Assert.False(File.Exists(Path.Combine(store, "keycloak", "tokens", token + ".ini")));
        }

        [Fact]
        public void An_identity_whose_email_has_a_password_account_signs_out_on_Cancel_and_is_linked_on_OK()
        {
            // A password account with consents and no [OIDC] keys, whose email the identity
            // matches.
            GiveAccount(true);
            Identity("facebook", user);
            FormMSGDialog before = FormLoader.FormMSGDialog;
            Click(FormLoader.Formlogin.btn_FBLogin);
            PumpUntil(() => LinkDialogShown(before));
            Assert.Contains(user, FormLoader.FormMSGDialog.lab_MSGtext.Text);

            Click(FormLoader.FormMSGDialog.btn_cancel);
            PumpUntil(() => FormLoader.Formlogin.Visible && SignedOut());
            // Null: Cancel wrote no facebook line.
            Assert.Null(StoreValue("facebook"));

            // Captured again so the second wait needs a dialog newer than the first one.
            before = FormLoader.FormMSGDialog;
            Click(FormLoader.Formlogin.btn_FBLogin);
            PumpUntil(() => LinkDialogShown(before));
            Click(FormLoader.FormMSGDialog.btn_OK);
            PumpUntil(AccountPageShown);
            // OK writes facebook=1 and the user's registry records facebook as idP.
            Assert.Equal("1", StoreValue("facebook"));
            Assert.Equal("facebook", UserRegistry("idP"));
        }

        [Fact]
        public void A_first_sign_in_registers_the_account_with_country_birthday_and_news_and_signs_in()
        {
            // No account in the store, so this first sign-in opens the OIDC register form.
            Identity("google", user);
            Click(FormLoader.Formlogin.btn_gmailLogin);
            PumpUntil(OidcRegisterShown);
            FormOIDCRegister reg = FormLoader.FormOIDCRegister;
            reg.CB_OIDC_Register_CountryList.SelectedValue = "DE|16";
            // The picker is set to 10 years back, yet the stored birthday asserted below is 16
            // years back in yyyy/MM/dd.
            reg.dtp_OIDC_birthday.Value = DateTime.Today.AddYears(-10);
            reg.CB_OIDC_Sign_In_Privacy3.Checked = true;
            Click(reg.btn_OIDC_Sign_In_Success);
            PumpUntil(AccountPageShown);

            Assert.Equal("DE", StoreValue("country"));
            Assert.Equal(DateTime.Today.AddYears(-16).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), StoreValue("birthday"));
            // Checking Privacy3 gives isnewssubscribed=1.
            Assert.Equal("1", StoreValue("isnewssubscribed"));
            Assert.Equal("Free", StoreValue("PackageDisplay"));
            Assert.Equal("1", StoreValue("google"));
            Assert.Equal("google", UserRegistry("idP"));
            Assert.Equal(StoreValue("access_token"), UserRegistry("access_token"));
        }

        [Fact]
        public void The_private_cloud_screen_refuses_an_empty_and_an_unreachable_URL_and_remembers_a_reachable_one()
        {
            FormLogin_Private screen = FormLoader.login_privat;
            screen.Show();
            // An empty URL and then an unreachable one must record exactly login_error2 and
            // login_error3 in that order, with the screen staying open.
            screen.txt_SGUrl.Text = "";
            Click(screen.btn_login);
            screen.txt_SGUrl.Text = UnreachableUrl();
            Click(screen.btn_login);
            Assert.Equal(new[] { FormLoader.rm.GetString("login_error2"), FormLoader.rm.GetString("login_error3") }, shown);
            Assert.True(screen.Visible);

            string url = Gateway();
            screen.txt_SGUrl.Text = url;
            // With remember checked, a successful login writes remember_service_url True and the
            // URL as SGURL into the resx.
            screen.CB_remember_service_url.Checked = true;
            Click(screen.btn_login);

            Assert.True(FormLoader.Formlogin.Visible);
            Assert.False(screen.Visible);
            Assert.Equal("1", FormLoader.CP.is_private_cloud);
            Assert.Equal(url, FormLoader.CP.SGUrl);
            Assert.Equal("True", SetResXResource.Res_Rest("remember_service_url"));
            Assert.Equal(url, SetResXResource.Res_Rest("SGURL"));
        }

        // runOpenidGetCode 24, runOpenidLogin 19 and 15.
        [Fact]
        public void Sign_in_codes_time_out_unknown_token_and_missing_terms()
        {
            Click(FormLoader.Formlogin.btn_gmailLogin);
            // No identity is given yet, so the first sign-in ends with a single recorded dialog.
            PumpUntil(() => shown.Count > 0);
            Assert.Equal(FormLoader.rm.GetString("Openid_Time out"), shown[0]);

            // Set directly, since DoOIDCLogIn is called without the click flow that sets it.
            FormLoader.CP.userid = user;
            GiveAccount(false, "google=1", "google_email=" + user);
            OIDCLogInHelper.DoOIDCLogIn(FormLoader.Formlogin, "not-a-token", "", "google");
            // shown[1]: the timeout dialog is still shown[0].
            Assert.Equal(FormLoader.rm.GetString("Openid_error291"), shown[1]);

            // With an identity but consents of 0, sign-in opens the register form on the Reg4 tab
            // with the OpenID auth type.
            Identity("google", user);
            Click(FormLoader.Formlogin.btn_gmailLogin);
            PumpUntil(() => FormLoader.FormReg.Visible);
            Assert.Equal("Reg4", FormLoader.FormReg.TabControl_Register.SelectedTab.Name);
            Assert.Equal(FormRegister.AUTH_TYPE_OPENID, FormLoader.FormReg.auth_type);
        }

        // runOpenidRegister 14 and runOpenidBinding 18.
        [Fact]
        public void Registering_a_taken_id_and_linking_an_account_linked_elsewhere_are_refused()
        {
            Identity("google", user);
            Click(FormLoader.Formlogin.btn_gmailLogin);
            PumpUntil(OidcRegisterShown);
            // The account is written only after the register form is up, so sign-in took the
            // new-user path and registration then finds the id taken.
            GiveAccount(true, "facebook=1", "facebook_email=other@example.com");
            FormLoader.FormOIDCRegister.CB_OIDC_Register_CountryList.SelectedIndex = 0;
            Click(FormLoader.FormOIDCRegister.btn_OIDC_Sign_In_Success);
            // Exactly one dialog, so the earlier steps recorded none.
            Assert.Equal(new[] { FormLoader.rm.GetString("Sign_In_Error_SameID") }, shown);

            // Hidden so the next sign-in starts from the login form.
            FormLoader.FormOIDCRegister.Hide();
            Identity("facebook", user);
            FormMSGDialog before = FormLoader.FormMSGDialog;
            Click(FormLoader.Formlogin.btn_FBLogin);
            PumpUntil(() => LinkDialogShown(before));
            Click(FormLoader.FormMSGDialog.btn_OK);
            Assert.Equal(FormLoader.rm.GetString("Openid_error292"), shown.Last());
            // The refused link leaves facebook_email as it was.
            Assert.Equal("other@example.com", StoreValue("facebook_email"));
        }

        // runCheckSAMLEnable: 0 and 30 go on quietly, a gateway that does not answer is reported.
        [Fact]
        public void The_SSO_link_reports_only_a_gateway_that_does_not_answer()
        {
            string url = Gateway();
            // Created here since service.ini is written before anything else creates the store.
            Directory.CreateDirectory(store);
            FormLogin_Private screen = FormLoader.login_privat;
            screen.Show();
            // Writes saml_gateways to service.ini, sets the URL and clicks the SSO label, in that
            // order for each case.
            void Sso(string gw, string samlOn)
            {
                File.WriteAllText(Path.Combine(store, "service.ini"), "[SERVICE]\r\nsaml_gateways=" + samlOn + "\r\n");
                screen.txt_SGUrl.Text = gw;
                Click(screen.lab_SSO_login);
            }
            Sso(url, new Uri(url).Authority);
            Sso(url, "");
            Sso(UnreachableUrl(), "");

            // Only the unreachable gateway records a dialog.
            Assert.Equal(new[] { FormLoader.rm.GetString("login_error3") }, shown);
        }
    }
}
