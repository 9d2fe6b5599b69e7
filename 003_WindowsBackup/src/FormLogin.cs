using System;
using System.Windows.Forms;
using WindowsBackup.Controller;
using WindowsBackup.Views;

namespace WindowsBackup
{
    public partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            MinimizeBox = false;
            MaximizeBox = false;
            // A social button appears only when its setting reads "true" in any letter case. Both
            // start hidden in the designer, as on the register form.
            if (SetResXResource.Res_Rest("login.sso.keycloak_google_open_id.enable").ToLower() == "true")
            {
                btn_gmailLogin.Visible = true;
            }
            if (SetResXResource.Res_Rest("login.sso.keycloak_facebook_open_id.enable").ToLower() == "true")
            {
                btn_FBLogin.Visible = true;
            }
            lab_Login_Page_Or.Visible = btn_gmailLogin.Visible || btn_FBLogin.Visible;
            // In private-cloud mode the social buttons are hidden again and the private login and
            // back buttons take the place of the normal login button.
            View_LoadUI.IniChangePrivateColors();
        }

        private void FormLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            Environment.Exit(Environment.ExitCode);
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// 帳號密碼登入。A captcha of "-1" logs in without a captcha; the captcha dialog calls this
        /// again with the text the user typed.
        /// </summary>
        public void Login_Judgment(string captcha)
        {
            string userid = txt_UserID.Text.Trim();
            string password = txt_Password.Text.Trim();
            if (string.IsNullOrEmpty(userid) || string.IsNullOrEmpty(password))
            {
                MessageBox.Show(FormLoader.rm.GetString("Sign_In_Error_msg"), FormLoader.FormTitle); return;
            }

            FormLoader.CP.userid = userid;
            FormLoader.CP.password = password;

            // Both paths must be set before the login, which passes the config.ini path to the
            // sync core and writes under the user registry path.
            RUtility.UserRegistryPath = FormLoader.RKeyPath + FormLoader.CP.userid;
            RUtility.UserSyncCoreConfigPathIni = RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + FormLoader.CP.userid + "/config.ini";
            SyncCore.addUserFolderSync(FormLoader.CP.userid);
            SyncCore.Sync_password(password);

            LogInHelper.DoLogIn(this, captcha);
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            Login_Judgment("-1");
        }

        private void btn_Privatelogin_Click(object sender, EventArgs e)
        {
            Login_Judgment("-1");
        }

        private void btn_back_Click(object sender, EventArgs e)
        {
            // Back to the service URL of the private cloud.
            FormLoader.login_privat.Show();
            this.Hide();
        }

        private void btn_gmailLogin_Click(object sender, EventArgs e)
        {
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
            // 註冊帳號: the register wizard starts on its first page.
            FormLoader.FormReg.TabControl_Register.SelectedTab = FormLoader.FormReg.TabControl_Register.TabPages["Reg1"];
            FormLoader.FormReg.Show();
            this.Hide();
        }

        private void linkLabel_ForgotPWD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // 忘記密碼: the password is reset on the service's web site.
            View_RegUI.Open_Url("https://www.cloudvault.example/");
        }
    }
}
