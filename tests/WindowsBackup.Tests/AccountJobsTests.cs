/*
 * Runs the account jobs end to end through the program's own forms against the test store. Tests
 * fill fields, click buttons and pump messages until a condition on the registry, the store or a
 * page label holds. The Answer override handles the dialogs that appear: the captcha always, and
 * the free-space offer only when acceptOffer is set. The constructor saves the five hardware
 * values and Dispose writes them back, because SetHardware overwrites them with encrypted test
 * values. GiveAccount writes the account file that sign-in reads, and SignIn drives the login
 * form's Login_Judgment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WindowsBackup.Controller;
using Xunit;
using static WindowsBackup.Tests.Jobs;

namespace WindowsBackup.Tests
{
    // The account jobs as the program runs them: register, sign in with the consent pages and the
    // welcome window, the account page, wrong password and captcha, the free-space offer, sign-out.
    [Collection("RUtility")]
    public class AccountJobsTests : SignedOutJobs
    {
        /// <summary>
        /// Saved before any test changes them; an absent value is kept as "" and written back as
        /// "".
        /// </summary>
        readonly Dictionary<string, string> hardware = new Dictionary<string, string>();
        /// <summary>
        /// Typed in only when the captcha dialog appears, so the earlier wrong attempts keep
        /// failing.
        /// </summary>
        string rightPassword;
        /// <summary>
        /// Set only by the free-space offer test; otherwise Answer returns false for that dialog.
        /// </summary>
        bool acceptOffer;

        public AccountJobsTests()
        {
            foreach (string name in new[] { "manufacturer", "productname", "machineid", "uuid", "mac" })
                hardware[name] = RKey.GetRegistryKey(FormLoader.RUKeyHWPath, name, "");
        }

        public override void Dispose()
        {
            base.Dispose();
            foreach (var v in hardware)
                RKey.SetRegistryKey(FormLoader.RUKeyHWPath, v.Key, v.Value);
        }

        /// <summary>
        /// Returns true when this override handled the form and false to leave it alone.
        /// </summary>
        protected override bool Answer(Form f)
        {
            if (f == FormLoader.FormCaptcha)
            {
                // The person reads the picture (the stand-in keeps its text) and types the right
                // password this time.
                shown.Add(FormLoader.FormCaptcha.pic_captcha.Image != null ? "captcha picture" : "captcha");
                FormLoader.Formlogin.txt_Password.Text = rightPassword;
                // The expected captcha answer is read from the store's captcha_text entry.
                FormLoader.FormCaptcha.txt_captcha.Text = StoreValue("captcha_text");
                Click(FormLoader.FormCaptcha.btn_OK);
                return true;
            }
            if (f != FormLoader.FormMsgHasprivilege || !acceptOffer)
                return false;
            shown.Add(f.Name);
            Click(FormLoader.FormMsgHasprivilege.btn_Confirm_get);
            return true;
        }

        // This machine's hardware values as GaltaNia writes them (3DES with the machine key); the
        // uuid names the machine.
        static void SetHardware(string uuid)
        {
            // The machine GUID is the encryption key, matching how the stored hardware values are
            // decrypted.
            string key = SyncCore.Get_WindowsMachineGuid();
            foreach (var v in new[] { new[] { "manufacturer", "Maker" }, new[] { "productname", "Model" }, new[] { "machineid", "M-1" }, new[] { "uuid", uuid }, new[] { "mac", "00AABBCCDDEE" } })
                RKey.SetRegistryKey(FormLoader.RUKeyHWPath, v[0], BRIVERIACloudLib_dll.DES3.des3_Sync(v[1], key).Replace("=", "{7053eql8068}"));
        }

        void SignInWithOffer(string uuid)
        {
            SetHardware(uuid);
            // With NeedHasprivilege "true", sign-in runs the offer check; tests then wait for it
            // to turn "false".
            RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "NeedHasprivilege", "true");
            SignIn("Passw0rd!");
        }

        // An account given in the store: a password, the consents, and plan keys if any.
        void GiveAccount(string password, bool consents, params string[] planKeys)
        {
            string folder = Path.Combine(store, "accounts", user);
            Directory.CreateDirectory(folder);
            // Builds an ACCOUNT section with the password and both consents as 1 or 0, then a PLAN
            // section with one line per argument. Calling again overwrites the file, which later
            // tests use to change the plan or password.
            string text = "[ACCOUNT]\r\npassword=" + password + "\r\nserviceagreement=" + (consents ? "1" : "0")
                + "\r\nprivacypolicy=" + (consents ? "1" : "0") + "\r\n[PLAN]\r\n" + string.Join("\r\n", planKeys) + "\r\n";
            File.WriteAllText(Path.Combine(folder, "account.ini"), text);
        }

        void SignIn(string password, string captcha = "-1")
        {
            FormLoader.Formlogin.txt_UserID.Text = user;
            FormLoader.Formlogin.txt_Password.Text = password;
            FormLoader.Formlogin.Login_Judgment(captcha);
        }

        [Fact]
        public void Register_through_the_wizard_creates_a_free_account_and_a_second_time_says_the_id_is_taken()
        {
            FormRegister reg = FormLoader.FormReg;
            reg.Show();
            // The start binds the country list from a pool thread; the person picks once it is there.
            PumpUntil(() => reg.CB_Register_CountryList.DataSource != null);
            DateTime settled = DateTime.Now.AddSeconds(1);
            PumpUntil(() => DateTime.Now > settled);
            reg.CB_Register_CountryList.SelectedIndex = 0;
            reg.dtp_birthday2.Value = new DateTime(1990, 5, 1);
            Click(reg.btn_Next1);
            reg.txt_Sign_In_email.Text = user;
            reg.txt_Sign_In_Password.Text = "Passw0rd!";
            reg.txt_Sign_In_Password_again.Text = "Passw0rd!";
            Click(reg.btn_Next2);
            reg.CB_Sign_In_Privacy1.Checked = true;
            reg.CB_Sign_In_Privacy2.Checked = true;
            Click(reg.btn_Sign_In_Success);

            // Reg4 is the terms page: the account is already created as Free, with
            // serviceagreement still 0 until Agree is clicked.
            Assert.Equal("Reg4", reg.TabControl_Register.SelectedTab.Name);
            Assert.Equal("Passw0rd!", StoreValue("password"));
            Assert.Equal("Free", StoreValue("PackageDisplay"));
            Assert.Equal("0", StoreValue("serviceagreement"));
            Click(reg.btn_Agree_Btn);
            PumpUntil(() => reg.TabControl_Register.SelectedTab.Name == "Reg5");
            Assert.Equal("1", StoreValue("serviceagreement"));

            // Going back and submitting the same email again reports the id as taken and returns
            // to Reg2.
            reg.TabControl_Register.SelectedTab = reg.TabControl_Register.TabPages["Reg3"];
            Click(reg.btn_Sign_In_Success);
            Assert.Contains(FormLoader.rm.GetString("Sign_In_Error_SameID"), shown);
            Assert.Equal("Reg2", reg.TabControl_Register.SelectedTab.Name);
        }

        [Fact]
        public void Sign_in_asks_for_the_terms_then_the_privacy_policy_then_welcomes_and_shows_the_account_page()
        {
            // Both consents are 0, so sign-in opens the register form at Reg4, then Reg5, before
            // the account page.
            GiveAccount("Passw0rd!", false);

            SignIn("Passw0rd!");
            PumpUntil(() => FormLoader.FormReg.Visible);
            Assert.Equal("Reg4", FormLoader.FormReg.TabControl_Register.SelectedTab.Name);
            Click(FormLoader.FormReg.btn_Agree_Btn);
            PumpUntil(() => FormLoader.FormReg.TabControl_Register.SelectedTab.Name == "Reg5");
            Click(FormLoader.FormReg.btn_Agree_Btn2);
            PumpUntil(AccountPageShown);

            Assert.Contains("FormLogin_Success", shown);
            Assert.Equal("1", StoreValue("privacypolicy"));
            Assert.Equal("Free", FormLoader.FormBupHome.lab_CurrentPackage.Text);
            // The free plan shows a 5 GB total at 0% used, and one device allowed with none used.
            Assert.Equal(" / 5 GB (0%)", FormLoader.FormBupHome.lab_TotalCapacity.Text);
            Assert.Equal("0 / 1", FormLoader.FormBupHome.lab_Device2.Text);
            Assert.Equal(user, RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", ""));
            // The free account's packageattrs is stored in the user registry as "0,C,0".
            Assert.Equal("0,C,0", RKey.GetRegistryKey(RUtility.UserRegistryPath, "packageattrs", ""));
        }

        [Fact]
        public void The_account_page_refresh_shows_a_plan_the_store_was_given_after_sign_in()
        {
            GiveAccount("Passw0rd!", true);
            SignIn("Passw0rd!");
            PumpUntil(AccountPageShown);
            Assert.Equal("Free", FormLoader.FormBupHome.lab_CurrentPackage.Text);

            // A purchase made on the web site: the test sets the paid plan in the store.
            GiveAccount("Passw0rd!", true, "PackageDisplay=Premium 1TB", "packageattrs=1,P,0", "TotalCapacity=1048576",
                "expire=2031/01/31 00:00:00", "SnapshotTotalDevices=3", "SnapshotMaxReserveVers=default");
            FormLoader.FormBupHome.lab_account.Text = "";
            // Wait(0) returns at once instead of blocking the UI thread; PumpUntil keeps messages
            // flowing so the refresh can finish.
            Account.SigninSuccessCallUserInfo("R").Wait(0);
            PumpUntil(AccountPageShown);

            Assert.Equal("Premium 1TB", FormLoader.FormBupHome.lab_CurrentPackage.Text);
            Assert.Equal("2031/01/31 00:00:00", FormLoader.FormBupHome.lab_Expiration_Data.Text);
            Assert.Equal(" / 1024 GB (0%)", FormLoader.FormBupHome.lab_TotalCapacity.Text);
            // TotalCapacity is in megabytes: 1048576 / 1024 gives the 1024 GB shown, and
            // SnapshotTotalDevices 3 gives "0 / 3".
            Assert.Equal("0 / 3", FormLoader.FormBupHome.lab_Device2.Text);
        }

        [Fact]
        public void Wrong_passwords_get_the_message_then_a_captcha_which_answered_signs_in()
        {
            GiveAccount("Passw0rd!", true);

            SignIn("wrong-1");
            // Each wrong password adds one message, so counting shown waits for it before the next
            // attempt.
            PumpUntil(() => shown.Count == 1);
            SignIn("wrong-2");
            PumpUntil(() => shown.Count == 2);
            Assert.All(shown, m => Assert.Equal(FormLoader.rm.GetString("W_login_error1"), m));

            rightPassword = "Passw0rd!";
            // The third failure brings the captcha dialog, which Answer completes with the right
            // password.
            SignIn("wrong-3");
            PumpUntil(AccountPageShown);
            Assert.Contains("captcha picture", shown);
            // The successful sign-in resets the store's failure count to 0.
            Assert.Equal("0", StoreValue("failed"));
        }

        [Fact]
        public void Sign_out_ends_the_session_in_the_store_and_clears_the_signed_in_user()
        {
            GiveAccount("Passw0rd!", true);
            SignIn("Passw0rd!");
            PumpUntil(AccountPageShown);
            // The store holds a token while the user is signed in; sign-out must empty it.
            Assert.NotEqual("", StoreValue("token"));

            Account.UserlogOutMode().Wait(0);
            // The engine ends the session, then writes the signed-out status.
            PumpUntil(() => File.ReadAllText(Path.Combine(RUtility.UserSyncCoreConfigPath, "status.cfg")).Contains("SetupUserStatus=3"));

            Assert.Equal("", StoreValue("token"));
            Assert.Equal("", RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", ""));
        }

        [Fact]
        public void The_free_space_offer_is_given_to_the_first_account_that_takes_it_on_this_machine()
        {
            // The dialog as a fresh start has it: another test may have shown the shared one modeless.
            FormLoader.FormMsgHasprivilege = new FormMsgHasprivilege();
            GiveAccount("Passw0rd!", true);
            acceptOffer = true;
            // A new random uuid gives a machine that has never taken the offer.
            SignInWithOffer(Guid.NewGuid().ToString());
            // The bonus is 10240 MB, and the total shown becomes 15 GB: the free 5 GB plus 10240 /
            // 1024 = 10 GB.
            PumpUntil(() => StoreValue("bonus_capacity") == "10240" && FormLoader.FormLSuccess.lab_TotalCapacity.Text == "15 GB");

            Assert.Contains("FormMsgHasprivilege", shown);
            Assert.NotNull(StoreValue("privilege_machine"));
        }

        // Sign-in exit 21: the service no longer takes this client version.
        [Fact]
        public void Sign_in_with_an_outdated_client_says_so_and_stays_signed_out()
        {
            GiveAccount("Passw0rd!", true);
            File.WriteAllText(Path.Combine(store, "service.ini"), "[SERVICE]\r\nmin_client_version=99.0\r\n");
            // The download page opens in the browser (stubs/browser, which writes browser.log).
            string path = Environment.GetEnvironmentVariable("PATH");
            // Puts the folder from Stub("browser") first on PATH so that program opens the
            // download page; PATH is restored once browser.log exists.
            Environment.SetEnvironmentVariable("PATH", Stub("browser") + Path.PathSeparator + path);
            SignIn("Passw0rd!");
            PumpUntil(() => File.Exists(Path.Combine(store, "browser.log")));
            Environment.SetEnvironmentVariable("PATH", path);

            // The first message shown is the SG_Error_1300 text, and CurrentUser stays empty.
            Assert.Equal(FormLoader.rm.GetString("SG_Error_1300"), shown[0]);
            Assert.Equal("", RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", ""));
            Assert.Equal("https://personal.filevault.example/download\n", File.ReadAllText(Path.Combine(store, "browser.log")));
        }

        // Exit-code branches of the offer check (LogInHelper.GetCheckHardwareHasprivilege).
        [Fact]
        public void Offer_check_26_the_machine_had_it_shows_the_message_and_stops_asking()
        {
            string machine = Guid.NewGuid().ToString();
            GiveAccount("Passw0rd!", true);
            SetHardware(machine);
            SignIn("Passw0rd!");
            PumpUntil(AccountPageShown);
            // The first account takes the offer on this machine, gets its 10240 MB and signs out.
            LogInHelper.GetCheckAccumulatePrivilege();
            PumpUntil(() => StoreValue("bonus_capacity") == "10240");
            Account.UserlogOutMode().Wait(0);
            PumpUntil(() => StoreValue("token") == "");

            // A new user with a second account on the same machine uuid.
            user = NewUser();
            GiveAccount("Passw0rd!", true);
            shown.Clear();
            SignInWithOffer(machine);
            // For the second account the check ends with NeedHasprivilege "false", the
            // accumulate_msg3 message and no bonus.
            PumpUntil(() => RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "NeedHasprivilege", "") == "false");

            Assert.Contains(FormLoader.rm.GetString("accumulate_msg3"), shown);
            Assert.Null(StoreValue("bonus_capacity"));
        }

        [Fact]
        public void Offer_check_27_the_account_had_it_on_another_machine_stops_asking_quietly()
        {
            GiveAccount("Passw0rd!", true);
            // Appends a second ACCOUNT section naming another machine as the one that took the
            // offer.
            File.AppendAllText(Path.Combine(store, "accounts", user, "account.ini"), "[ACCOUNT]\r\nprivilege_machine=another\r\n");
            SignInWithOffer(Guid.NewGuid().ToString());
            PumpUntil(() => RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "NeedHasprivilege", "") == "false");

            // Neither the offer dialog nor the message appears; only NeedHasprivilege turns
            // "false".
            Assert.DoesNotContain("FormMsgHasprivilege", shown);
            Assert.DoesNotContain(FormLoader.rm.GetString("accumulate_msg3"), shown);
        }

        // The user-info refresh is refused when the password changed on the service: the program
        // signs out.
        [Fact]
        public void User_info_refused_signs_out()
        {
            GiveAccount("Passw0rd!", true);
            SignIn("Passw0rd!");
            PumpUntil(AccountPageShown);

            // Changes the store's password under the live session, so the next user-info refresh
            // is refused.
            GiveAccount("Changed-on-the-web", true);
            Account.SigninSuccessCallUserInfo("R").Wait(0);
            PumpUntil(() => RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", "") == "");
        }

        // The engine reports in its status file that the session ended: the program signs out.
        [Fact]
        public void An_ended_session_in_the_status_file_signs_out()
        {
            GiveAccount("Passw0rd!", true);
            SignIn("Passw0rd!");
            PumpUntil(AccountPageShown);

            // Watched as a start with a signed-in user has it, beside the main window.
            IntPtr handle = FormLoader.FormBupHome.Handle;
            using (Account.call_SyncWatchStatus_FileSystemWatcher(null))
            {
                // Status 7 in the file is the ended-session report that starts the sign-out.
                File.WriteAllText(Path.Combine(RUtility.UserSyncCoreConfigPath, "status.cfg"), "[SETUP_USER_STATUS]\r\nSetupUserStatus=7\r\n");
                PumpUntil(() => RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", "") == "");
                // The sign-out's own engine run ends with the signed-out status, then the engines are stopped.
                PumpUntil(() => File.ReadAllText(Path.Combine(RUtility.UserSyncCoreConfigPath, "status.cfg")).Contains("SetupUserStatus=3") && !SyncCore.IsProcessExist("sync_core"));
            }
        }

        [Fact]
        public void Usage_reports_reach_the_service_named_by_the_relay_list()
        {
            GiveAccount("Passw0rd!", true);
            SignIn("Passw0rd!");
            PumpUntil(AccountPageShown);
            // The client info request must report status 0 before usage is sent.
            Assert.Equal(0, GetClientInfoHelper.GetClientInfo().status);

            SetOmniutils.GetOmniutilsHost();
            // "101" appears as the ctp query parameter, and the command path is sent URL-encoded
            // with %2f for each slash.
            SetOmniutils.SetSyncOmniutils("101", "");
            string log = Path.Combine(store, "omniutils", "accesslog.log");
            PumpUntil(() => File.Exists(log));

            Assert.Contains("https://localhost/omniutils/accesslog/?id=", File.ReadAllText(log));
            Assert.Contains("&cmd=%2fTimelineBackup%2fbackup%2f", File.ReadAllText(log));
            Assert.Contains("&ctp=101", File.ReadAllText(log));
        }

        [Fact]
        public void Update_downloads_the_newer_installer_the_store_offers_and_refuses_it_unsigned()
        {
            string offered = Path.Combine(store, "updates", "99.0.0.0");
            Directory.CreateDirectory(offered);
            File.WriteAllText(Path.Combine(offered, "Setup.exe"), "installer 99");
            // The download lands in the known folder for this GUID, named from the DownloadName
            // resource plus ".exe".
            string target = WindowsBackup.Utility.KnownFolderFinder.GetFolderFromKnownFolderGUID(new Guid("374DE290-123F-4565-9164-39C4925E467B"))
                + @"\" + SetResXResource.Res_Rest("DownloadName") + ".exe";
            FormMsgDownloadDialog dialog = FormLoader.FormDLDialog;
            try
            {
                // Sets the button to the check-version text first, so the click runs the version
                // check.
                dialog.btn_Check_Version.Text = FormLoader.rm.GetString("check_version_msg3");
                Click(dialog.btn_Check_Version);
                PumpUntil(() => shown.Contains(FormLoader.rm.GetString("panel_connect_error")));

                // The installer arrives in full, yet panel_connect_error is shown as a message
                // rather than left in the label.
                Assert.Equal("installer 99", File.ReadAllText(target));
                Assert.NotEqual(FormLoader.rm.GetString("panel_connect_error"), dialog.lab_version_msg.Text);
            }
            finally
            {
                // Deletes the downloaded file even when an assertion fails.
                File.Delete(target);
            }
        }

        [Fact]
        public void Update_with_nothing_newer_says_the_check_failed()
        {
            FormMsgDownloadDialog dialog = FormLoader.FormDLDialog;
            dialog.btn_Check_Version.Text = FormLoader.rm.GetString("check_version_msg3");
            Click(dialog.btn_Check_Version);
            // The button switching to btn_confirm marks the end of the check; the label then holds
            // the failure message.
            PumpUntil(() => dialog.btn_Check_Version.Text == FormLoader.rm.GetString("btn_confirm"));

            Assert.Equal(FormLoader.rm.GetString("panel_connect_error"), dialog.lab_version_msg.Text);
        }
    }
}
