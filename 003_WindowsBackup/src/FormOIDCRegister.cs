/*
 * Collects the remaining registration details for an OIDC sign-in (email, country, birthday and
 * two consent boxes), then runs registration and login through SyncCore. Load prepares the UI from
 * userId, so callers set it, along with idP and both tokens, before the form is first shown. The
 * finish button runs the checks and writes a register config, then runs SyncCore. On a zero result
 * it writes a login config and runs SyncCore again. Only when both runs return 0 are idP and the
 * tokens saved under the user's registry key and the form hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Threading;
using Windows = System.Windows;
using WindowsBackup.Controller;
using static WindowsBackup.Controller.RUtility;
using static WindowsBackup.Controller.SyncCore;
using static WindowsBackup.Controller.SyncCoreReadWriteIni;
using static WindowsBackup.Controller.ErrorValidation;
using static WindowsBackup.Controller.Account;
using static WindowsBackup.Controller.RKey;
using static WindowsBackup.Controller.GetCountry;

namespace WindowsBackup
{
    public partial class FormOIDCRegister : Form
    {
        private const Int32 EM_SETCUEBANNER = 0x1501;
        public FormOIDCRegister()
        {
            InitializeComponent();
        }

        public Label lab_note2;
        public Label lab_OIDC_Register_Birthday;
        public ComboBox CB_OIDC_Register_CountryList;
        public Label lab_note1;
        public Label lab_OIDC_Register_Country_Region;
        public Label lab_OIDC_register_title;
        public PictureBox pic_OIDC_register;
        public TextBox txt_OIDC_Sign_In_email;
        public Label lab_OIDC_BriveriaCloudID;
        public Label lab_OIDC_EULA4;
        public Label lab_OIDC_EULA3;
        public LidorSystems.IntegralUI.Controls.CheckBox CB_OIDC_Sign_In_Privacy4;
        public LidorSystems.IntegralUI.Controls.CheckBox CB_OIDC_Sign_In_Privacy3;
        public AltoControls.AltoButton btn_OIDC_Sign_In_Success;
        public Label lab_VN1umber;
        public LidorSystems.IntegralUI.Controls.DateTimePicker dtp_OIDC_birthday;
        public Label lab_note3;
        public Label lab_Email;
        public Label lab_BriveriaCloudID;

        /// <summary>
        /// Inputs for this form. Load reads userId, and the finish button writes userId, idP and
        /// both tokens into the config files and the registry. Load runs only on the first Show, so
        /// userId must be assigned before that. Because closing only hides the form, a later change
        /// to userId does not refresh the labels.
        /// </summary>
        public string userId = string.Empty;
        public string idP = string.Empty;
        public string access_token = string.Empty;
        public string refresh_token = string.Empty;
        /// <summary>
        /// With the LostFocus handler this acts as a placeholder. The localized Sign_In_email text
        /// is cleared on focus only while it is still unchanged, so real input is kept.
        /// </summary>
        private void txt_OIDC_Sign_In_email_GotFocus(object sender, EventArgs e)
        {
            if (txt_OIDC_Sign_In_email.Text == FormLoader.rm.GetString("Sign_In_email"))
                txt_OIDC_Sign_In_email.Text = "";
        }

        /// <summary>
        /// Restores the placeholder when the box is left empty or whitespace-only. For example, "
        /// " becomes the placeholder again, and the finish button then passes that text to
        /// CheckEmail unchanged.
        /// </summary>
        private void txt_OIDC_Sign_In_email_LostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txt_OIDC_Sign_In_email.Text))
                txt_OIDC_Sign_In_email.Text = FormLoader.rm.GetString("Sign_In_email");
        }

        private void FormOIDCRegister_Load(object sender, EventArgs e)
        {
            //==== 設定UI顯示的時間 ====
            this.dtp_OIDC_birthday.DropDownCalendar.MaxDate = DateTime.Now;//設定生日最大值=現在日期(防小baby帳號)
            // Caps the calendar at today's midnight. The Value assigned next is that same day, so
            // it falls inside the range and replaces the designer's fixed 2021/07/01.
            this.dtp_OIDC_birthday.DropDownCalendar.MaxDate = DateTime.Today;//設定生日最大值=現在日期(防小baby帳號)
            this.dtp_OIDC_birthday.Value = DateTime.Today;//設定生日為現在
            // Cleared here without calling CheckBoxStyle. The designer's white button fill already
            // matches the unchecked look.
            CB_OIDC_Sign_In_Privacy3.Checked = false;
            CB_OIDC_Sign_In_Privacy4.Checked = false;
            lab_OIDC_Register_Country_Region.Visible = true;
            lab_note3.Visible = true;
            lab_Email.Visible = true;
            this.txt_OIDC_Sign_In_email.Visible = true;
            // 更新多語系    
            //更新FormTitle
            this.Text = FormLoader.rm.GetString("Client_Name_BRIVERIA_Backup");
            // The placeholder text is set before the focus handlers are attached. Because Load
            // runs once per instance, each handler is attached only once.
            txt_OIDC_Sign_In_email.Text = FormLoader.rm.GetString("Sign_In_email");
            txt_OIDC_Sign_In_email.LostFocus += new EventHandler(this.txt_OIDC_Sign_In_email_LostFocus);
            txt_OIDC_Sign_In_email.GotFocus += new EventHandler(this.txt_OIDC_Sign_In_email_GotFocus);

            // When CheckEmail(userId) returns true the email box stays editable. Otherwise userId
            // itself becomes the email text and the whole email row (box, label, asterisk) is
            // hidden, so the finish button checks userId instead.
            if (CheckEmail(userId))//只開放非email形式帳號修改
            {
                lab_BriveriaCloudID.Text = userId;
                this.txt_OIDC_Sign_In_email.Enabled = true;
            }
            else
            {
                lab_BriveriaCloudID.Text = userId;
                this.txt_OIDC_Sign_In_email.Text = userId;
                this.txt_OIDC_Sign_In_email.Enabled = false;
                this.lab_note3.Visible = false;
                this.lab_Email.Visible = false;
                this.txt_OIDC_Sign_In_email.Visible = false;
            }

        }

        private void FormOIDCRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close request by the user is cancelled, so the form is only ever
            // hidden and the same instance with its token fields is reused; closing returns the
            // user to the login form.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            FormLoader.Formlogin.Show();
            this.Hide();
        }

        private void CB_OIDC_Register_CountryList_DropDown(object sender, EventArgs e)
        {
            Views.View_SetUIStyle.SetUIDropDown(CB_OIDC_Register_CountryList);
        }

        private void CB_OIDC_Register_CountryList_DropDownClosed(object sender, EventArgs e)
        {
            Views.View_SetUIStyle.SetUIDropDownClosed(CB_OIDC_Register_CountryList);
        }

        /// <summary>
        /// Swallows every typed character so that letters cannot jump the selection. Arrow keys
        /// raise no KeyPress and still change it.
        /// </summary>
        private void CB_OIDC_Register_CountryList_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Shared by both consent boxes. The cast expects the sender to be the IntegralUI CheckBox.
        /// </summary>
        private void CheckBox_Click(object sender, EventArgs e)
        {
            LidorSystems.IntegralUI.Controls.CheckBox CB3 = (LidorSystems.IntegralUI.Controls.CheckBox)sender;
            CheckBoxStyle(CB3);
        }

        private void btn_OIDC_Sign_In_Success_Click(object sender, EventArgs e)
        {
            //資訊都填完後進行確認資訊
            if (CheckEmail(txt_OIDC_Sign_In_email.Text))
            {
                MessageBox.Show(FormLoader.rm.GetString("Sign_In_Error_msg2"), FormLoader.FormTitle);
            }
            else
            {
                //==== 記錄userid到Class_Publics.cs ====
                FormLoader.CP.userid = this.userId;// userid目前是ASUSCloudID
                FormLoader.CP.email = txt_OIDC_Sign_In_email.Text;

                // The country code and birthday picker are checked first, then both consent boxes,
                // all before any SyncCore call.
                string countrycode = CB_OIDC_Register_CountryList.SelectedValue.ToString();
                Judging16thBDCountry(countrycode, dtp_OIDC_birthday);//國家與生日防呆機制，苦力在GetCountry.cs
                CheckSubscription(CB_OIDC_Sign_In_Privacy3, CB_OIDC_Sign_In_Privacy4);//檢查條款是否都勾選，苦力在ErrorValidation.cs

                // Depends on CP.userid being set just above. The same id also names the per-user
                // folder in the login config path below.
                RUtility.UserRegistryPath = FormLoader.RKeyPath + FormLoader.CP.userid;
                SyncCoreReadWriteIni.WriteIni_runOpenidRegister(RUtility.UserSyncCoreConfigPath, access_token, idP);
                // SyncCore result codes: 0 continues to login, 14 is reported as an existing id,
                // and anything else as a generic registration failure.
                int UpLoadIni = SyncCore.Open_SyncCore("runOpenidRegister.cfg", "-1");
                if (UpLoadIni == 0)
                {
                    // Backslashes become forward slashes before the suffix is appended. For
                    // example, a config path C:\Data\Sync with userid abc gives
                    // C:/Data/Sync/Users/abc/config.ini.
                    RUtility.UserSyncCoreConfigPathIni = RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + FormLoader.CP.userid + "/config.ini";//call syncc config
                    SyncCoreReadWriteIni.WriteIni_runOpenidLogin(RUtility.UserSyncCoreConfigPath, access_token, idP, RUtility.UserSyncCoreConfigPathIni);              
                    int LogIni = SyncCore.Open_SyncCore("runOpenidLogin.cfg", "-1");//call syncc config
                    
                    if (LogIni == 0)
                    {
                        FormLoader.CP.is_private_cloud = "0";//BRIVERIA Cloud Server

                        //==== 記錄sync_core回傳資料 ====     
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "idP", idP);
                        // Tokens are written only after login also returned 0. A failed login
                        // writes nothing from this attempt to the registry.
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "access_token", access_token);
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "refresh_token", refresh_token);
                        FormLoader.CP.CheckLogout = false;
                        FormLoader.CP.nickname = FormLoader.CP.userid;//設定暱稱
                        Account.SigninSuccessCallUserInfo("S");
                        // Hidden, not closed, matching how FormClosing keeps this instance for
                        // reuse.
                        this.Hide();
                    }
                    else //login失敗
                    {
                        MessageBox.Show(FormLoader.rm.GetString("W_login_error2"), FormLoader.FormTitle);
                    }
                }
                else if (UpLoadIni == 14)//id_exists 14
                {
                    MessageBox.Show(FormLoader.rm.GetString("Sign_In_Error_SameID"), FormLoader.FormTitle);
                }
                else
                {
                    MessageBox.Show(FormLoader.rm.GetString("Error_Register_failed"), FormLoader.FormTitle);
                }
            }
        }

        /// <summary>
        /// Fills the check button blue when checked and white otherwise. Given the designer's white
        /// CheckColor, the mark shows only against the blue fill. It changes the style object the
        /// control already holds rather than assigning a new one.
        /// </summary>
        private void CheckBoxStyle(LidorSystems.IntegralUI.Controls.CheckBox CBControl)
        {
            if (CBControl.Checked)
            {
                ((LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle)CBControl.CheckButtonStyle).BackColor = System.Drawing.Color.FromArgb(2, 78, 225);
                ((LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle)CBControl.CheckButtonStyle).BackFadeColor = System.Drawing.Color.FromArgb(2, 78, 225);
            }
            else
            {
                ((LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle)CBControl.CheckButtonStyle).BackColor = System.Drawing.Color.White;
                ((LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle)CBControl.CheckButtonStyle).BackFadeColor = System.Drawing.Color.White;
            }
        }
    }
}
