/*
 * Runs a five-page sign-up wizard on a tab control. Reg1 takes a country and a birthday, Reg2 an
 * email and a password typed twice, and Reg3 consent check boxes before the registration is
 * submitted. Reg4 and Reg5 each send agreement to a set of terms. The Reg2 text boxes show grey
 * placeholder text from FormLoader.rm, and focus handlers swap it in and out while turning
 * password masking on and off. Both the registration and the consent steps write a config through
 * SyncCoreReadWriteIni, run SyncCore with that config's name and branch on the integer it returns.
 * Reg2 stores the account in FormLoader.CP, and later steps read FormLoader.CP.userid to build the
 * per-user registry path, so Reg2 has to succeed first.
 */
using Obsaza.Utility;
using System;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using LidorSystems;
using System.Web.Script.Serialization;

using WindowsBackup.Controller;
using WindowsBackup.Properties;
using WindowsBackup.Views;

namespace WindowsBackup
{
    public partial class FormRegister : Form
    {
        /// <summary>
        /// auth_type is compared with this code after consent succeeds: "1" leads to a sign-in with
        /// the stored account and password through LogInHelper.
        /// </summary>
        public static string AUTH_TYPE_WEBSTORAGE_ACCOUNT_PASSOWRD = "1";
        /// <summary>
        /// This code leads to an OpenID sign-in through OIDCLogInHelper, using access_token,
        /// refresh_token and idP.
        /// </summary>
        public static string AUTH_TYPE_OPENID = "2";

        /// <summary>
        /// Empty until set. In this class it is given the account/password code only after SyncCore
        /// reports a successful registration. Any value other than the two codes ends the consent
        /// path with an error message.
        /// </summary>
        public string auth_type = string.Empty;

        /// <summary>
        /// This field, access_token, refresh_token and client_secret are all passed unchanged into
        /// the consent config written by Call_runUpdateServiceConsentterms.
        /// </summary>
        public string keycloak_host = string.Empty;

        public string access_token = string.Empty;

        public string refresh_token = string.Empty;

        public string client_secret = string.Empty;

        /// <summary>
        /// Read only on the OpenID branch of the consent call, where it goes to
        /// OIDCLogInHelper.DoOIDCLogIn together with the two tokens.
        /// </summary>
        public string idP = string.Empty;

        public FormRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the page up once when it loads: it limits the date range, hides the tab strip,
        /// fills in link targets, shows the social login buttons the resources enable, and finally
        /// puts in the placeholders.
        /// </summary>
        private void FormRegister_Load(object sender, EventArgs e)
        {
            MinimizeBox = false;
            MaximizeBox = false;
            // Replaces the designer's upper bound of year 2100 with the current moment, so no
            // birthday later than now can be picked.
            dtp_birthday2.DropDownCalendar.MaxDate = DateTime.Now;
            View_SetUIStyle.NativeTabControl1 = new View_SetUIStyle.NativeTabControl();
            View_SetUIStyle.NativeTabControl2 = new View_SetUIStyle.NativeTabControl();
            // Both native wrappers attach to the same tab control handle. What they do with it
            // lies in View_SetUIStyle.
            View_SetUIStyle.NativeTabControl1.AssignHandle(this.TabControl_Register.Handle);
            View_SetUIStyle.NativeTabControl2.AssignHandle(this.TabControl_Register.Handle);
            // Shrinks the tab headers to a 1-pixel height, so the pages act as wizard steps that
            // the Next and Previous buttons switch through SelectedTab.
            TabControl_Register.ItemSize = new System.Drawing.Size(0, 1);
            // The link text is handed to View_RegUI.Set_Lnk_EULA_Url only when it contains "%"
            // after the first character. The link handlers below then open e.Link.LinkData.
            if (link_EULA1.Text.IndexOf("%") > 0)
            {
                View_RegUI.Set_Lnk_EULA_Url(link_EULA1, link_EULA1.Text, "BRIVERIACloud");
            }
            if (link_EULA2.Text.IndexOf("%") > 0)
            {
                View_RegUI.Set_Lnk_EULA_Url(link_EULA2, link_EULA2.Text, "BRIVERIA");
            }
            // Each social login button stays hidden, as the designer leaves it, unless its
            // resource flag reads "true" in any letter case.
            if (SetResXResource.Res_Rest("login.sso.keycloak_google_open_id.enable").ToLower() =="true")
            {
                btn_gmailLogin.Visible = true;
            }
            if (SetResXResource.Res_Rest("login.sso.keycloak_facebook_open_id.enable").ToLower() == "true")
            {
                btn_FBLogin.Visible = true;
            }
            if (SetResXResource.Res_Rest("login.sso.keycloak_google_open_id.enable").ToLower() == "true" && SetResXResource.Res_Rest("login.sso.keycloak_google_open_id.enable").ToLower() == "true")
            {
                lab_Login_Page_Or.Visible = true;
            }
            // This check uses ">= 0", so a "%" in the first position still counts, unlike the two
            // EULA links above. The designer text contains "%" pairs.
            if (lab_Login_No_Account.Text.IndexOf("%") >= 0)
            {
                View_RegUI.Set_Lnk_EULA_Url(lab_Login_No_Account, lab_Login_No_Account.Text, "");
            }
            // Runs last, after the link setup, and puts grey placeholder text into the three Reg2
            // text boxes.
            RegisterTextboxMSGtext();
        }

        /// <summary>
        /// Also called from btn_Previous2_Click. Each call overwrites the current text of all three
        /// boxes with placeholder text, so anything the user typed on Reg2 is discarded.
        /// </summary>
        public void RegisterTextboxMSGtext()
        {
            txt_Sign_In_email.ForeColor = Color.FromArgb(192, 192, 192);
            txt_Sign_In_email.Text = FormLoader.rm.GetString("Sign_In_email");
            txt_Sign_In_email.LostFocus += textbox_LostFocus;
            txt_Sign_In_email.GotFocus += textbox_GotFocus;

            txt_Sign_In_Password.ForeColor = Color.FromArgb(192, 192, 192);
            // A PasswordChar of '\0' turns masking off, so the placeholder reads as words rather
            // than asterisks. Masking returns on the first KeyPress.
            txt_Sign_In_Password.PasswordChar = '\0';
            txt_Sign_In_Password.Text = FormLoader.rm.GetString("Sign_In_Character");
            txt_Sign_In_Password.LostFocus += textbox_LostFocus;
            txt_Sign_In_Password.GotFocus += textbox_GotFocus;

            txt_Sign_In_Password_again.ForeColor = Color.FromArgb(192, 192, 192);
            txt_Sign_In_Password_again.Text = FormLoader.rm.GetString("Sign_In_Password_again");
            txt_Sign_In_Password_again.PasswordChar = '\0';
            txt_Sign_In_Password_again.LostFocus += textbox_LostFocus;
            txt_Sign_In_Password_again.GotFocus += textbox_GotFocus;
        }

        private void textbox_GotFocus(object sender, EventArgs e)
        {
            // The control is identified by its Name string, so renaming a text box in the designer
            // silently breaks the placeholder handling here and in textbox_LostFocus.
            string controlname = ((TextBox)sender).Name;
            ((TextBox)sender).ForeColor = Color.Black;
            if (controlname == "txt_Sign_In_email")
            {
                // The placeholder is cleared only if the text still equals the resource string.
                // Real input, even input that happens to match, is never wiped on a later focus.
                if (txt_Sign_In_email.Text == FormLoader.rm.GetString("Sign_In_email"))
                {
                    txt_Sign_In_email.Text = "";
                }
            }
            if (controlname == "txt_Sign_In_Password")
            {
                if (txt_Sign_In_Password.Text == FormLoader.rm.GetString("Sign_In_Character"))
                {
                    txt_Sign_In_Password.Text = "";
                    // When the placeholder is cleared the box is left unmasked.
                    // txt_Sign_In_Password_KeyPress masks it again as soon as the user types.
                    txt_Sign_In_Password.PasswordChar = '\0';
                }
                else
                {
                    // A box that already holds user text is masked again when it regains focus.
                    txt_Sign_In_Password.PasswordChar = '*';
                }
            }
            if (controlname == "txt_Sign_In_Password_again")
            {
                if (txt_Sign_In_Password_again.Text == FormLoader.rm.GetString("Sign_In_Password_again"))
                {
                    txt_Sign_In_Password_again.Text = "";
                    txt_Sign_In_Password_again.PasswordChar = '\0';
                }
                else
                {
                    txt_Sign_In_Password_again.PasswordChar = '*';
                }
            }
        }

        private void textbox_LostFocus(object sender, EventArgs e)
        {
            string controlname = ((TextBox)sender).Name;
            ((TextBox)sender).ForeColor = Color.FromArgb(192, 192, 192);
            // Example: leaving the box with "abc" keeps black text. Leaving it with "   " counts
            // as blank, so the placeholder comes back in grey and, for password boxes, unmasked.
            if (!string.IsNullOrWhiteSpace(((TextBox)sender).Text))
            {
                ((TextBox)sender).ForeColor = Color.Black;
            }
            else
            {
                if (controlname == "txt_Sign_In_email")
                {
                    // Repeats the blank check from the outer branch with the same result, so for
                    // this box the placeholder is always restored here.
                    if (string.IsNullOrWhiteSpace(txt_Sign_In_email.Text))
                    {
                        ((TextBox)sender).Text = FormLoader.rm.GetString("Sign_In_email");
                    }
                }
                if (controlname == "txt_Sign_In_Password")
                {
                    if (string.IsNullOrWhiteSpace(txt_Sign_In_Password.Text))
                    {
                        ((TextBox)sender).Text = FormLoader.rm.GetString("Sign_In_Character");
                        txt_Sign_In_Password.PasswordChar = '\0';
                    }
                    else
                    {
                        // Cannot be reached: the outer else runs only when the text is blank, and
                        // this inner test for blank is then always true.
                        txt_Sign_In_Password.PasswordChar = '*';
                    }
                }
                if (controlname == "txt_Sign_In_Password_again")
                {
                    if (string.IsNullOrWhiteSpace(txt_Sign_In_Password_again.Text))
                    {
                        ((TextBox)sender).Text = FormLoader.rm.GetString("Sign_In_Password_again");
                        txt_Sign_In_Password_again.PasswordChar = '\0';
                    }
                    else
                    {
                        txt_Sign_In_Password_again.PasswordChar = '*';
                    }
                }
            }
        }

        /// <summary>
        /// Any key press turns masking on, including the first key after the placeholder was
        /// cleared unmasked.
        /// </summary>
        private void txt_Sign_In_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            txt_Sign_In_Password.PasswordChar = '*';
        }

        private void txt_Sign_In_Password_again_KeyPress(object sender, KeyPressEventArgs e)
        {
            txt_Sign_In_Password_again.PasswordChar = '*';
        }

        private void CB_Register_CountryList_DropDown(object sender, EventArgs e)
        {
            // The styling work for the open and closed states of the drop-down lives in
            // View_SetUIStyle, and the two calls are paired by these events.
            View_SetUIStyle.SetUIDropDown(CB_Register_CountryList);
        }

        private void CB_Register_CountryList_DropDownClosed(object sender, EventArgs e)
        {
            View_SetUIStyle.SetUIDropDownClosed(CB_Register_CountryList);
        }

        private void CB_Register_CountryList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character as handled, so the keyboard cannot change the selected
            // country by letter. The drop-down list style already rules out free text.
            e.Handled = true;
        }

        /// <summary>
        /// Shared by all five consent check boxes on Reg3. The sender is cast to the third-party
        /// CheckBox, so wiring this handler to any other control type throws.
        /// </summary>
        private void CheckBox_Click(object sender, EventArgs e)
        {
            LidorSystems.IntegralUI.Controls.CheckBox CB = (LidorSystems.IntegralUI.Controls.CheckBox)sender;
            CheckBoxStyle(CB);
        }

        /// <summary>
        /// Keeps the master box CB_Sign_In_Privacy in step with the four item boxes. The master
        /// turns on only when all four are checked, and it turns off when any one is cleared. The
        /// check-box images are read from "Resources" under the startup folder on every call.
        /// </summary>
        public void CheckBoxStyle(LidorSystems.IntegralUI.Controls.CheckBox CBControl)
        {
            if (CBControl.Checked)
            {
                if (CBControl.Name == "CB_Sign_In_Privacy")
                {
                    // Checking the master checks all four items. Example: items 1 and 3 on, master
                    // clicked, and all four become checked.
                    CB_Sign_In_Privacy1.Checked = true;
                    CB_Sign_In_Privacy2.Checked = true;
                    CB_Sign_In_Privacy3.Checked = true;
                    CB_Sign_In_Privacy4.Checked = true;
                    CB_Sign_In_Privacy1.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-checked.png");
                    CB_Sign_In_Privacy2.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-checked.png");
                    CB_Sign_In_Privacy3.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-checked.png");
                    CB_Sign_In_Privacy4.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-checked.png");
                }
                else
                {
                    // An item was checked. The master follows only if this completes the set.
                    // Example: 1, 2 and 3 on, then 4 is checked, and the master turns on.
                    if (CB_Sign_In_Privacy1.Checked && CB_Sign_In_Privacy2.Checked && CB_Sign_In_Privacy3.Checked && CB_Sign_In_Privacy4.Checked)
                    {
                        CB_Sign_In_Privacy.Checked = true;
                        CB_Sign_In_Privacy.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-checked.png");
                    }
                    else
                    {
                        CB_Sign_In_Privacy.Checked = false;
                        CB_Sign_In_Privacy.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
                    }
                }
                if (CBControl.Name == "CB_General_settings_1")
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "Set_General_settings1", "1");
                }
                if (CBControl.Name == "CB_Shutdown_After_Backup")
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "Shutdown_After_Backup", "1");
                }
                if (CBControl.Name == "CB_Protect_backups")
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check", "1");
                }
                if (CBControl.Name == "CB_Reward_Remind_Msg")
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "isnewssubscribed", "1");
                }
                // Runs for every checked box, master or item, after the sync step above, and gives
                // the clicked box its checked image.
                CBControl.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-checked.png");
            }
            else
            {
                if (CBControl.Name == "CB_Sign_In_Privacy")
                {
                    // Unchecking the master clears all four items, the optional ones included.
                    CheckBoxPrivacyALLfalse();
                }
                else
                {
                    // Unchecking any item means the set is no longer complete, so the master is
                    // cleared as well.
                    if (!(CB_Sign_In_Privacy1.Checked && CB_Sign_In_Privacy2.Checked && CB_Sign_In_Privacy3.Checked && CB_Sign_In_Privacy4.Checked))
                    {
                        CB_Sign_In_Privacy.Checked = false;
                        CB_Sign_In_Privacy.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
                    }
                }
                if (CBControl.Name == "CB_General_settings_1")
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "Set_General_settings1", "0");
                    SystemSleep.RestoreForCurrentThread();
                }
                if (CBControl.Name == "CB_Shutdown_After_Backup")
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "Shutdown_After_Backup", "0");
                }
                if (CBControl.Name == "CB_Protect_backups")
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check", "0");
                }
                if (CBControl.Name == "CB_Reward_Remind_Msg")
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "isnewssubscribed", "0");
                }
                CBControl.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
            }
        }

        /// <summary>
        /// Clears the four item boxes and resets their images. It does not touch the master box
        /// itself.
        /// </summary>
        public void CheckBoxPrivacyALLfalse()
        {
            CB_Sign_In_Privacy1.Checked = false;
            CB_Sign_In_Privacy2.Checked = false;
            CB_Sign_In_Privacy3.Checked = false;
            CB_Sign_In_Privacy4.Checked = false;
            CB_Sign_In_Privacy1.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
            CB_Sign_In_Privacy2.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
            CB_Sign_In_Privacy3.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
            CB_Sign_In_Privacy4.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
        }

        /// <summary>
        /// Runs when the email box loses validation focus. A true result from CheckEmail is treated
        /// as an invalid address and puts an error mark beside the box.
        /// </summary>
        private void txt_Sign_In_email_Validated(object sender, EventArgs e)
        {
            if (ErrorValidation.CheckEmail(txt_Sign_In_email.Text.Trim()))
            {
                Err_Email.SetError(txt_Sign_In_email, FormLoader.rm.GetString("Sign_In_Error_msg2"));
            }
            else
            {
                Err_Email.SetError(txt_Sign_In_email, "");
            }
        }

        private void txt_Sign_In_Password_Validated(object sender, EventArgs e)
        {
            // Applies the same limit as btn_Next2_Click, at least 8 characters, but on untrimmed
            // text. Here "  abc   " counts as 8 characters, while the Next check trims it to 3.
            if (Convert.ToInt32(txt_Sign_In_Password.Text.Length) < 8)
            {
                Err_Email.SetError(txt_Sign_In_Password, FormLoader.rm.GetString("Sign_In_Error_msg3"));
            }
            else
            {
                Err_Email.SetError(txt_Sign_In_Password, "");
            }
        }

        private void txt_Sign_In_Password_again_Validated(object sender, EventArgs e)
        {
            if (Convert.ToInt32(txt_Sign_In_Password_again.Text.Length) < 8)
            {
                Err_Email.SetError(txt_Sign_In_Password_again, FormLoader.rm.GetString("Sign_In_Error_msg3"));
            }
            else
            {
                Err_Email.SetError(txt_Sign_In_Password_again, "");
            }
        }

        private void link_EULA1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData is expected to hold the link's target string. With "as", a non-string value
            // comes through as null.
            string link_text = e.Link.LinkData as string;
            View_RegUI.Open_Url(link_text);
        }

        private void link_EULA2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string link_text = e.Link.LinkData as string;
            View_RegUI.Open_Url(link_text);
        }

        private void btn_Check_BRIVERIA_Terms_Click(object sender, EventArgs e)
        {
            View_RegUI.Open_Url("https://service.cloudterms.example/eula/");
        }

        /// <summary>
        /// The "S" and "P" terms types come from the two agree buttons on Reg4 and Reg5. Both go
        /// through the same consent routine.
        /// </summary>
        private void btn_Agree_Btn_Click(object sender, EventArgs e)
        {
            Call_runUpdateServiceConsentterms("S");
        }

        /// <summary>
        /// B036用戶條款
        /// </summary>
        private void Call_runUpdateServiceConsentterms(string termsType)
        {
            try
            {
                // Rebuilds the per-user registry path from FormLoader.CP.userid. That value is set
                // in btn_Next2_Click and must be in place before this runs.
                RUtility.UserRegistryPath = FormLoader.RKeyPath + FormLoader.CP.userid;
                SyncCoreReadWriteIni.WriteIni_runUpdateServiceConsentterms(RUtility.UserSyncCoreConfigPath, termsType, this.auth_type, this.keycloak_host, this.access_token, this.refresh_token, this.client_secret);
                // Runs SyncCore with the config name just written. The integer it returns picks
                // the branch: 0 goes on to sign-in, and 19 and every other value show different
                // messages.
                int Sync_Result = SyncCore.Open_SyncCore("runUpdateServiceConsentterms.cfg", "-1");
                if (Sync_Result == 0)
                {
                    // Which sign-in follows depends on auth_type. After a registration from this
                    // form it holds the account/password code, so LogInHelper gets the form and
                    // "-1".
                    if (this.auth_type == AUTH_TYPE_WEBSTORAGE_ACCOUNT_PASSOWRD)
                    {
                        LogInHelper.DoLogIn(this, "-1");
                    }
                    else if(this.auth_type == AUTH_TYPE_OPENID)
                    {
                        OIDCLogInHelper.DoOIDCLogIn(this, access_token, refresh_token, idP);
                    }
                    else
                    {
                        MessageBox.Show(FormLoader.rm.GetString("BRIVERIA_Terms_Error"), FormLoader.FormTitle);
                    }
                }
                else if (Sync_Result == 19)
                {
                    MessageBox.Show(FormLoader.rm.GetString("Openid_error291"), FormLoader.FormTitle);
                }
                else
                {
                    // Any unlisted result code is added to the message in parentheses, for example
                    // "(7)".
                    MessageBox.Show(FormLoader.rm.GetString("BRIVERIA_Terms_Error") + "(" + Sync_Result.ToString() + ")", FormLoader.FormTitle);
                }
            }
            catch (Exception ae)
            {
                // Every exception, from writing the config or from the sign-in helpers, ends here
                // and shows the full exception text rather than a localized message.
                MessageBox.Show(ae.ToString(), FormLoader.FormTitle);
            }
        }

        private void btn_view_terms_Click(object sender, EventArgs e)
        {
            View_RegUI.Open_Url("https://service.cloudterms.example/privacy/");
        }

        private void btn_Agree_Btn2_Click(object sender, EventArgs e)
        {
            Call_runUpdateServiceConsentterms("P");
        }

        /// <summary>
        /// Switches to Reg2 first and then reads the selected country. SelectedValue is
        /// dereferenced, so a country must be selected, and the country code together with the date
        /// picker is passed to GetCountry.
        /// </summary>
        private void Btn_Next_Click(object sender, EventArgs e)
        {
            TabControl_Register.SelectedTab = Reg2;
            var CountryCode = CB_Register_CountryList.SelectedValue.ToString();
            GetCountry.Judging16thBDCountry(CountryCode, dtp_birthday2);
        }

        private void btn_Previous3_Click(object sender, EventArgs e)
        {
            // Clears the confirmation box so the user has to type the password again before Reg3
            // can be reached once more.
            txt_Sign_In_Password_again.Text = "";
            TabControl_Register.SelectedTab = Reg2;
        }

        private void btn_Previous2_Click(object sender, EventArgs e)
        {
            TabControl_Register.SelectedTab = Reg1;
            // Coming back to Reg1 throws away everything typed on Reg2 by putting the placeholders
            // back, and it clears the three error marks.
            RegisterTextboxMSGtext();
            Err_Email.SetError(txt_Sign_In_email, "");
            Err_Email.SetError(txt_Sign_In_Password, "");
            Err_Email.SetError(txt_Sign_In_Password_again, "");
        }

        /// <summary>
        /// Checks the three trimmed inputs in a fixed order and stops at the first failure, so only
        /// one message box appears. Every error mark is set through Err_Email.
        /// </summary>
        private void btn_Next2_Click(object sender, EventArgs e)
        {
            int passwordlength = 0;
            int passwordagainlength = 0;
            string email = txt_Sign_In_email.Text.Trim();
            string password = txt_Sign_In_Password.Text.Trim();
            string passwordagain = txt_Sign_In_Password_again.Text.Trim();
            if (!string.IsNullOrEmpty(password))
            {
                passwordlength = Convert.ToInt32(password.Length);
            }
            if (!string.IsNullOrEmpty(passwordagain))
            {
                passwordagainlength = Convert.ToInt32(passwordagain.Length);
            }
            // This branch is taken only when all three fields are empty. If just one is empty, the
            // email or length checks below deal with it.
            if (string.IsNullOrEmpty(email) && string.IsNullOrEmpty(password) && string.IsNullOrEmpty(passwordagain))
            {
                Err_Email.SetError(txt_Sign_In_Password_again, FormLoader.rm.GetString("Sign_In_Error_msg"));
                Err_Email.SetError(txt_Sign_In_Password, FormLoader.rm.GetString("Sign_In_Error_msg"));
                Err_Email.SetError(txt_Sign_In_email, FormLoader.rm.GetString("Sign_In_Error_msg"));
                MessageBox.Show(FormLoader.rm.GetString("Sign_In_Error_msg"), FormLoader.FormTitle);
            }
            else if (ErrorValidation.CheckEmail(email))
            {
                Err_Email.SetError(txt_Sign_In_email, FormLoader.rm.GetString("Sign_In_Error_msg2"));
                MessageBox.Show(FormLoader.rm.GetString("Sign_In_Error_msg2"), FormLoader.FormTitle);
            }
            else if (passwordlength < 8 || passwordagainlength < 8) //密碼要在8碼以上
            {
                // Only the boxes that are too short are marked. Example: password of 10
                // characters, confirmation of 5, so only the confirmation box gets the error mark.
                if (passwordlength < 8)
                {
                    Err_Email.SetError(txt_Sign_In_Password, FormLoader.rm.GetString("Sign_In_Error_msg3"));
                }
                if (passwordagainlength < 8)
                {
                    Err_Email.SetError(txt_Sign_In_Password_again, FormLoader.rm.GetString("Sign_In_Error_msg3"));
                }
                MessageBox.Show(FormLoader.rm.GetString("Sign_In_Error_msg3"), FormLoader.FormTitle);
            }
            else if (password != passwordagain && passwordlength >= 8 && passwordagainlength >= 8)
            {
                // Both lengths are at least 8 but the text differs. Example: "abcd1234" and
                // "abcd1235" mark both boxes with message 4.
                Err_Email.SetError(txt_Sign_In_Password, FormLoader.rm.GetString("Sign_In_Error_msg4"));
                Err_Email.SetError(txt_Sign_In_Password_again, FormLoader.rm.GetString("Sign_In_Error_msg4"));
                MessageBox.Show(FormLoader.rm.GetString("Sign_In_Error_msg4"), FormLoader.FormTitle);
            }
            else if (password == passwordagain && passwordlength >= 8 && passwordagainlength >= 8)
            {
                // The account is stored in FormLoader.CP for the later steps, which read userid.
                // SGUrl is emptied and is_private_cloud is set to "0" for this registration path.
                FormLoader.CP.userid = email;
                FormLoader.CP.password = password;
                FormLoader.CP.SGUrl = "";
                FormLoader.CP.is_private_cloud = "0";
                SyncCore.Sync_password(password);
                TabControl_Register.SelectedTab = Reg3;
            }
        }

        private void btn_Sign_In_Success_Click(object sender, EventArgs e)
        {
            // Only the first two item boxes are required. Items 3 and 4 are optional and are
            // passed only to CheckSubscription.
            if (!CB_Sign_In_Privacy1.Checked || !CB_Sign_In_Privacy2.Checked)
            {
                MessageBox.Show(FormLoader.rm.GetString("Sign_In_Error_msg5"), FormLoader.FormTitle);
            }
            else
            {
                try
                {   //訂閱新聞與優惠通知
                    ErrorValidation.CheckSubscription(CB_Sign_In_Privacy3, CB_Sign_In_Privacy4);

                    // Uses the userid stored on Reg2 to form the per-user registry path before the
                    // registration config is written.
                    RUtility.UserRegistryPath = FormLoader.RKeyPath + FormLoader.CP.userid;
                    SyncCoreReadWriteIni.WriteIni_runRegister(RUtility.UserSyncCoreConfigPath);
                    // Result 0 moves on to the terms page. Result 14 sends the user back to Reg2
                    // with only the confirmation box cleared. Any other value also returns to
                    // Reg2, but clears all three fields.
                    int Sync_Result = SyncCore.Open_SyncCore("runRegister.cfg", "-1");
                    if (Sync_Result == 0)
                    {
                        View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Panel_Verification"), 1000, "done");
                        // On success the wizard moves to the service-terms page, where consent
                        // must still be given; agreeing there signs in with the new account.
                        this.auth_type = AUTH_TYPE_WEBSTORAGE_ACCOUNT_PASSOWRD;
                        TabControl_Register.SelectedTab = Reg4;
                    }
                    else
                    {
                        if (Sync_Result == 14)
                        {
                            MessageBox.Show(FormLoader.rm.GetString("Sign_In_Error_SameID"), FormLoader.FormTitle);
                            txt_Sign_In_Password_again.Text = "";
                            TabControl_Register.SelectedTab = Reg2;
                            return;
                        }
                        MessageBox.Show(FormLoader.rm.GetString("Error_Register_failed"), FormLoader.FormTitle);
                        TabControl_Register.SelectedTab = Reg2;
                        txt_Sign_In_email.Text = "";             //ID
                        txt_Sign_In_Password_again.Text = "";    //確認密碼
                        txt_Sign_In_Password.Text = "";          //密碼
                    }
                }
                catch
                {
                    // Any exception here shows a generic sign-in error and closes the form.
                    // Because that close is not a user close, FormRegister_FormClosing does not
                    // cancel it.
                    MessageBox.Show(FormLoader.rm.GetString("login_error3"), FormLoader.FormTitle);
                    this.Close();
                }
            }
        }

        private void btn_gmailLogin_Click(object sender, EventArgs e)
        {
            // A new OIDC login view replaces any earlier one held in FormLoader. It is given the
            // provider type before Show, and this form is hidden rather than closed.
            FormLoader.FormOIDCLoginView = new FormOIDCLoginView();
            FormLoader.FormOIDCLoginView.loginType = FormOIDCLoginView.OIDC_LOGIN_TYPE_GOOGLE;
            FormLoader.FormOIDCLoginView.Show();
            this.Hide();
        }

        private void btn_FBLogin_Click(object sender, EventArgs e)
        {
            FormLoader.FormOIDCLoginView = new FormOIDCLoginView();
            FormLoader.FormOIDCLoginView.loginType = FormOIDCLoginView.OIDC_LOGIN_TYPE_FACEBOOK;
            FormLoader.FormOIDCLoginView.Show();
            this.Hide();
        }

        private void lab_Login_No_Account_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the existing login form held in FormLoader and hides this form. Nothing typed
            // on the wizard pages is cleared.
            FormLoader.Formlogin.Show();
            this.Hide();
        }

        private void FormRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is cancelled, so the form is only ever hidden. On Reg1, Reg4 or Reg5
            // the login form is shown again. On Reg2 or Reg3 the wizard rewinds to Reg1 instead.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            if (TabControl_Register.SelectedTab == Reg1 || TabControl_Register.SelectedTab == Reg4 || TabControl_Register.SelectedTab == Reg5)
            {
                FormLoader.Formlogin.Show();
                this.Hide();
            }
            else
            {
                TabControl_Register.SelectedTab = Reg1;
            }
        }
    }
}
