/*
 * Fills shared static state on FormLoader and RUtility, and pushes localized text, images and
 * icons into the forms that FormLoader holds. setPrivateCloudValue builds registry root paths from
 * PrivateCloud.resx values. initCP then adds the current user name to FormLoader.RKeyPath to get
 * per-user registry and config.ini paths, and reads saved user values into CP, so
 * setPrivateCloudValue has to run first. ToggleSwitchUI reads the resx flag to choose the mode and
 * sets branding fields on CP; changeIni, IniLangUI and IniChangePrivateColors call it and depend
 * on its result or on the folder it picks. Each IniLangUI method reloads FormLoader.rm through
 * GetLanguage.LoadLanguage and copies resource strings onto controls of forms that must already
 * exist.
 */
using System.Drawing;
using System.Resources;
using WindowsBackup.Controller;
using System.Windows.Forms;

namespace WindowsBackup.Views
{
    /// <summary>
    /// Load view
    /// </summary>
    class View_LoadUI
    {
        /// <summary>
        /// Reads the key and IV strings and the product code name from PrivateCloud.resx, trimming
        /// surrounding whitespace, and builds three registry paths under Program.RKeyRootPath. The
        /// concatenation adds no separator before the first segment, so RKeyRootPath must end with
        /// a backslash. Example: with root "R\\" and product code "P", RKeyPath is "R\\P\\",
        /// RUKeyPath is "R\\UKEY\\P\\" and RUKeyHWPath is "R\\UKEY\\HardwareInfo\\".
        /// </summary>
        public static void setPrivateCloudValue()
        {
            //讀取PrivateCloud.resx
            FormLoader.strKey = SetResXResource.Res_Rest("strKey").Trim();
            FormLoader.strIV = SetResXResource.Res_Rest("strIV").Trim();
            // initCP adds the user name directly after RKeyPath, and the trailing backslash added
            // here separates the two, so this assignment has to happen before initCP runs.
            FormLoader.RKeyPath = Program.RKeyRootPath +
                SetResXResource.Res_Rest("ProductCodeName").Trim() + "\\";
            FormLoader.RUKeyPath = Program.RKeyRootPath + "UKEY\\" +
                SetResXResource.Res_Rest("ProductCodeName").Trim() + "\\";
            FormLoader.RUKeyHWPath = Program.RKeyRootPath + "UKEY\\HardwareInfo\\";
        }

        /// <summary>
        /// Returns true only when Resources\PrivateCloud.resx exists under the startup folder and
        /// its is_private_cloud value, lowercased, equals "true". Example: "True" gives true, sets
        /// CP.is_private_cloud to "1" and switches to the private picture folder. "false" or any
        /// other text gives false, sets "0", sets the folder to "Resources" and rereads SGUrl. If
        /// the file is missing it returns false and leaves CP unchanged. Callers use the return
        /// value and also the CP fields it writes.
        /// </summary>
        public static bool ToggleSwitchUI()
        {
            bool result = false;
            try
            {
                string strPrivateOrPublicWithloginUI = string.Empty;
                //是否存在PrivateCloud.resx 檔
                string ResXRestPath = (Application.StartupPath + "\\Resources\\PrivateCloud.resx");

                // If the file is absent, neither branch runs, so PictureFloder and
                // is_private_cloud keep whatever values CP already held. changeIni builds its
                // image paths from that PictureFloder value.
                if (System.IO.File.Exists(ResXRestPath))
                {
                    //讀取PrivateCloud.resx
                    strPrivateOrPublicWithloginUI = SetResXResource.Res_Rest("is_private_cloud");

                    //判斷是否 開啟OmniStor
                    if (strPrivateOrPublicWithloginUI.ToLower() == "true")
                    {
                        result = true;
                        FormLoader.CP.is_private_cloud = "1";
                        FormLoader.CP.PictureFloder = "Resources_OmniStor";
                    }
                    else
                    {
                        FormLoader.CP.is_private_cloud = "0";
                        // The gateway is read from the ENCRYPT_AAA section of the per-user
                        // config.ini whose path initCP sets. This call therefore uses the path
                        // from the most recent initCP call.
                        FormLoader.CP.SGUrl = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "ENCRYPT_AAA", "gateway");
                        FormLoader.CP.PictureFloder = "Resources";
                    }
                }
                return result;
            }
            catch (System.Exception err)
            {
                // Any exception is shown in a message box captioned with FormTitle and then
                // swallowed. The method returns result as far as it was set, so an exception
                // thrown after the flag became true still returns true.
                MessageBox.Show(err.ToString(), FormLoader.FormTitle);
                return result;
            }
        }
        /// <summary>
        /// UI圖片LOGO切換
        /// </summary>
        public static void changeIni()
        {
            //換Icon
            ToggleSwitchUI();
            // ToggleSwitchUI runs only for its effect on CP.PictureFloder; its return value is
            // ignored. Example: with the folder "Resources", this path becomes
            // StartupPath\Resources\pic_reg1.png.
            string strProcessPath = (Application.StartupPath + "\\" + FormLoader.CP.PictureFloder + "\\pic_reg1.png");
            if (System.IO.File.Exists(strProcessPath))
            {
                // Each Image.FromFile call creates a separate Image object, so the two login
                // picture boxes and the success picture box do not share one instance.
                FormLoader.Formlogin.picBoxlog.Image = Image.FromFile(strProcessPath);

                FormLoader.login_privat.picBoxlog.Image = Image.FromFile(strProcessPath);
                // Zoom scales the picture to fit the box and keeps its aspect ratio; among these
                // boxes, only the private login box gets this setting here.
                FormLoader.login_privat.picBoxlog.SizeMode = PictureBoxSizeMode.Zoom;

                // The success picture comes from the same folder as the banner. It is loaded
                // inside the same block, so it changes only when pic_reg1.png is present.
                FormLoader.FormLSuccess.picBox_Success.Image = Image.FromFile(Application.StartupPath + "\\" + FormLoader.CP.PictureFloder + "\\Pic_Sussess.png");
            }

            //設定 Icon
            strProcessPath = (Application.StartupPath + "\\" + FormLoader.CP.PictureFloder + "\\AWSfolder.ico");

            // The icon is replaced only when AWSfolder.ico exists in the chosen folder; otherwise
            // each form keeps its current icon.
            if (System.IO.File.Exists(strProcessPath))
            {
                // This single Icon object is assigned to all nine forms below, so they share one
                // instance.
                System.Drawing.Icon strUIIcon = new System.Drawing.Icon(strProcessPath);
                FormLoader.Formloader.Icon = strUIIcon;
                FormLoader.FormReg.Icon = strUIIcon;
                FormLoader.Formlogin.Icon = strUIIcon;
                FormLoader.FormLSuccess.Icon = strUIIcon;
                FormLoader.login_privat.Icon = strUIIcon;
                FormLoader.FormBupHome.Icon = strUIIcon;
                FormLoader.BackupSetAD.Icon = strUIIcon;
                FormLoader.RestoreDSet.Icon = strUIIcon;
                FormLoader.RestoreSetAD.Icon = strUIIcon;
            }
        }

        /// <summary>
        /// Copies six fields from GetClientInfoHelper.GetClientInfo onto CP. The result is
        /// dereferenced without a check, so the method relies on GetClientInfo returning an object.
        /// </summary>
        public static void SetCLIENTIni()
        {
            Controller.GetClientInfoHelper.ClientInfo clientInfos = null;
            clientInfos = Controller.GetClientInfoHelper.GetClientInfo();

            FormLoader.CP.clientInfo_status = clientInfos.status;
            FormLoader.CP.device_model = clientInfos.device_model;
            FormLoader.CP.device_maker = clientInfos.device_maker;
            FormLoader.CP.device_name = clientInfos.device_name;
            FormLoader.CP.client_version = clientInfos.client_version;
            FormLoader.CP.os_version = clientInfos.os_version;
        }
        /// <summary>
        /// 初始化路徑
        /// </summary>
        public static void initCP(string currentUser)
        {
            //load variable
            RUtility.UserRegistryPath = FormLoader.RKeyPath + currentUser;
            //登入過的使用者
            RUtility.UserBackupRegistryPath = RUtility.UserRegistryPath + "\\Backup";
            RUtility.UserRestoreRegistryPath = RUtility.UserRegistryPath + "\\Restore";
            RUtility.UserStatusLogRegistryPath = RUtility.UserRegistryPath + "\\StatusLog";
            RUtility.UserErrorLogRegistryPath = RUtility.UserRegistryPath + "\\ErrorLog";
            RUtility.UserRestoreRegistryHistoryPath = RUtility.UserRestoreRegistryPath + "\\History";
            // Path.Combine joins the roaming AppData folder with the Sync_Config_Path resource
            // value, a backslash and the product code name, which gives the sync core config root.
            RUtility.UserSyncCoreConfigPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                SetResXResource.Res_Rest("Sync_Config_Path").Trim() + "\\" + SetResXResource.Res_Rest("ProductCodeName").Trim());

            RUtility.UserSyncCoreConfigPathIni = RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + currentUser + "/config.ini";

            RUtility.UserSyncCoreConfigHistoryEventsPath = RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + currentUser + "/HistoryEvents";

            // The backup plan key depends on the entryid value stored under the user key. When
            // that value is missing, the default "" leaves the path ending in "\\Backup\\".
            RUtility.UserBackupPlanRegistryPath = RUtility.UserBackupRegistryPath + "\\" +
                RKey.GetRegistryKey(RUtility.UserRegistryPath, "entryid", "");

            FormLoader.CP.SGUrl = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "ENCRYPT_AAA", "gateway");
            // Each value is read with "" as the default, so a missing value becomes an empty
            // string rather than null.
            FormLoader.CP.userid = RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "");
            FormLoader.CP.password = RKey.GetRegistryKey(RUtility.UserRegistryPath, "USPD", "");
            FormLoader.CP.inforelay = RKey.GetRegistryKey(RUtility.UserRegistryPath, "IRUrl", "");
            FormLoader.CP.nickname = RKey.GetRegistryKey(RUtility.UserRegistryPath, "nickname", "");
            // This overwrites the is_private_cloud value that ToggleSwitchUI may have set.
            // Whichever of initCP and ToggleSwitchUI runs last decides the value CP holds.
            FormLoader.CP.is_private_cloud = RKey.GetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", "");
        }
        /// <summary>
        /// UI語系
        /// </summary>
        public static void IniLangUI()
        {
            // Reloads the resource manager, sets ClientName, sets window titles, version labels
            // and login and success page text, and then fills the registration, OOBE, OIDC
            // registration and captcha forms. Every form referenced here must already be created.
            FormLoader.rm = GetLanguage.LoadLanguage();

            //Choose is_private_cloud= true or false   
            FormLoader.CP.ClientName = FormLoader.rm.GetString("Client_Name_BRIVERIA_Backup");
            // ClientName defaults to the Client_Name_BRIVERIA_Backup text and switches to
            // Client_app_name only in private-cloud mode. This call also rewrites CP's branding
            // fields.
            if (ToggleSwitchUI())
            {
                FormLoader.CP.ClientName = FormLoader.rm.GetString("Client_app_name");
            }
            
            // FormTitle is also the caption ToggleSwitchUI uses for its error message box, so
            // errors raised after this line show the client name.
            FormLoader.FormTitle = FormLoader.CP.ClientName;
            FormLoader.login_privat.Text = FormLoader.CP.ClientName;
            FormLoader.Formlogin.Text = FormLoader.CP.ClientName;
            FormLoader.FormLSuccess.Text = FormLoader.CP.ClientName;
            // The registration window and the OIDC registration window always keep the
            // Client_Name_BRIVERIA_Backup title, whatever the mode.
            FormLoader.FormReg.Text = FormLoader.rm.GetString("Client_Name_BRIVERIA_Backup");
            FormLoader.FormOIDCLoginView.Text = FormLoader.CP.ClientName;
            FormLoader.FormOIDCRegister.Text = FormLoader.rm.GetString("Client_Name_BRIVERIA_Backup");
            FormLoader.FormMSGDialog.Text = FormLoader.CP.ClientName;
            FormLoader.FormMsgHasprivilege.Text = FormLoader.CP.ClientName;
            FormLoader.FormDLDialog.Text = FormLoader.CP.ClientName;
            FormLoader.FormMsgErrorLog.Text = FormLoader.CP.ClientName;
            FormLoader.FormMsgShutdown.Text = FormLoader.CP.ClientName;
            FormLoader.FormMsgPOPUP.Text = FormLoader.CP.ClientName;
            //UI miniAP version.  
            string strVersion = "v " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            FormLoader.login_privat.lab_VN1umber.Text = strVersion;
            FormLoader.Formlogin.lab_VN1umber.Text = strVersion;
            FormLoader.FormLSuccess.lab_VN1umber.Text = strVersion;
            FormLoader.FormReg.lab_VN1umber.Text = strVersion;
            FormLoader.FormOIDCRegister.lab_VN1umber.Text = strVersion;

            FormLoader.login_privat.lab_logintitle.Text = FormLoader.rm.GetString("login_title");
            FormLoader.login_privat.lab_SG.Text = FormLoader.rm.GetString("Form_login_serviceURL");
            FormLoader.login_privat.CB_remember_service_url.Text = FormLoader.rm.GetString("remember_service_url");

            FormLoader.login_privat.lab_SSO_login.Text = FormLoader.rm.GetString("SSO_login");
            FormLoader.login_privat.lab_Login_Page_Or.Text = FormLoader.rm.GetString("Login_Page_Or");
            FormLoader.login_privat.btn_login.Text = FormLoader.rm.GetString("Button_Next");

            FormLoader.Formlogin.lab_logintitle2.Text = FormLoader.rm.GetString("Login_Page_Welcome");
            FormLoader.Formlogin.lab_logintitle.Text = FormLoader.rm.GetString("Login_Page_Welcome2");
            FormLoader.Formlogin.lab_ID.Text = FormLoader.rm.GetString("Login_Page_Cloud_ID");
            FormLoader.Formlogin.lab_Password.Text = FormLoader.rm.GetString("login_password");
            FormLoader.Formlogin.linkLabel_ForgotPWD.Text = FormLoader.rm.GetString("Forgot_Password");
            FormLoader.Formlogin.lab_Login_Page_Or.Text = FormLoader.rm.GetString("Login_Page_Or");
            FormLoader.Formlogin.btn_login.Text = FormLoader.rm.GetString("login_btn");
            FormLoader.Formlogin.lab_Login_No_Account.Text = FormLoader.rm.GetString("Login_No_Account");

            FormLoader.FormLSuccess.btn_intro_0_start.Text = FormLoader.rm.GetString("intro_0_start_btn");
            FormLoader.FormLSuccess.lab_intro_0_title.Text = FormLoader.rm.GetString("Success_Page_Title");
            FormLoader.FormLSuccess.lab_ID.Text = FormLoader.rm.GetString("Login_Page_Cloud_ID");
            FormLoader.FormLSuccess.lab_Success_Page_Space.Text = FormLoader.rm.GetString("Success_Page_Space");

            // Both helpers reload FormLoader.rm, so the OIDC registration labels set after them
            // read strings from the instance that IniLangUI_OOBE loaded.
            IniLangUI_Reg();
            IniLangUI_OOBE();

            FormLoader.FormOIDCRegister.lab_OIDC_register_title.Text = FormLoader.rm.GetString("Login_Page_Sign_In");
            FormLoader.FormOIDCRegister.lab_OIDC_BriveriaCloudID.Text = FormLoader.rm.GetString("Login_Page_Cloud_ID");
            FormLoader.FormOIDCRegister.lab_OIDC_Register_Country_Region.Text = FormLoader.rm.GetString("Register_Country_Region");
            FormLoader.FormOIDCRegister.lab_OIDC_Register_Birthday.Text = FormLoader.rm.GetString("Register_Birthday");
            FormLoader.FormOIDCRegister.lab_OIDC_EULA3.Text = FormLoader.rm.GetString("Sign_In_MKT_Msg");
            FormLoader.FormOIDCRegister.lab_OIDC_EULA4.Text = FormLoader.rm.GetString("Sign_In_MKT_Msg2");
            FormLoader.FormOIDCRegister.btn_OIDC_Sign_In_Success.Text = FormLoader.rm.GetString("Sign_In_Success");

            // The captcha form is filled last and reloads the resource manager once more.
            IniLangUI_FormCaptcha();
        }
        /// <summary>
        /// UI語系Reg
        /// </summary>
        public static void IniLangUI_Reg()
        {
            // Fills the registration form's text; the three sign-in title labels all get the same
            // Login_Page_Sign_In string.
            FormLoader.rm = GetLanguage.LoadLanguage();
            FormLoader.FormReg.lab_logintitle1.Text = FormLoader.rm.GetString("Login_Page_Sign_In");
            FormLoader.FormReg.lab_logintitle2.Text = FormLoader.rm.GetString("Login_Page_Sign_In");
            FormLoader.FormReg.lab_logintitle3.Text = FormLoader.rm.GetString("Login_Page_Sign_In");

            FormLoader.FormReg.lab_Register_Country_Region.Text = FormLoader.rm.GetString("Register_Country_Region");
            FormLoader.FormReg.lab_Register_Birthday.Text = FormLoader.rm.GetString("Register_Birthday");

            // The "no account" label on this form shows the Register_Have_Account string, not the
            // Login_No_Account string used on the login form.
            FormLoader.FormReg.lab_Login_No_Account.Text = FormLoader.rm.GetString("Register_Have_Account");
            FormLoader.FormReg.lab_Login_Page_Or.Text = FormLoader.rm.GetString("Login_Page_Or");
            FormLoader.FormReg.btn_Next1.Text = FormLoader.rm.GetString("Button_Next");
            FormLoader.FormReg.btn_Next2.Text = FormLoader.rm.GetString("Button_Next"); 
            FormLoader.FormReg.btn_Previous2.Text = FormLoader.rm.GetString("Button_Previous");
            FormLoader.FormReg.btn_Previous3.Text = FormLoader.rm.GetString("Button_Previous"); 
            FormLoader.FormReg.btn_Sign_In_Success.Text = FormLoader.rm.GetString("Sign_In_Success");
            FormLoader.FormReg.CB_Sign_In_Privacy.Text = FormLoader.rm.GetString("Sign_In_Privacy");
            FormLoader.FormReg.link_EULA1.Text = FormLoader.rm.GetString("Sign_In_Privacy2");
            FormLoader.FormReg.link_EULA2.Text = FormLoader.rm.GetString("Sign_In_Privacy3");
            FormLoader.FormReg.lab_EULA3.Text = FormLoader.rm.GetString("Sign_In_MKT_Msg");
            FormLoader.FormReg.lab_EULA4.Text = FormLoader.rm.GetString("Sign_In_MKT_Msg2");
            FormLoader.FormReg.lab_Pan_Sign_In_Success_Msg.Text = FormLoader.rm.GetString("Sign_In_Success_Msg");
            FormLoader.FormReg.lab_BRIVERIA_Terms.Text = FormLoader.rm.GetString("BRIVERIA_Terms");
            FormLoader.FormReg.lab_BRIVERIA_Terms_Msg.Text = FormLoader.rm.GetString("BRIVERIA_Terms_Msg");
            FormLoader.FormReg.btn_Check_BRIVERIA_Terms.Text = FormLoader.rm.GetString("Check_BRIVERIA_Terms");
            FormLoader.FormReg.btn_Agree_Btn.Text = FormLoader.rm.GetString("Agree_Btn");
            // The birthday picker is reset to today's date on every call, so any date already
            // chosen is lost when the text is refreshed.
            FormLoader.FormReg.dtp_birthday2.Value = System.DateTime.Today;

            FormLoader.FormReg.lab_BriveriaCloudID.Text = FormLoader.rm.GetString("Login_Page_Cloud_ID");
            FormLoader.FormReg.lab_Sign_In_Password.Text = FormLoader.rm.GetString("login_password");
            FormLoader.FormReg.lab_Sign_In_Password_again.Text = FormLoader.rm.GetString("Sign_In_Password");
            FormLoader.FormReg.lab_agree_to_privacy.Text = FormLoader.rm.GetString("agree_to_privacy");
            FormLoader.FormReg.btn_view_terms.Text = FormLoader.rm.GetString("view_terms");
            FormLoader.FormReg.btn_Agree_Btn2.Text = FormLoader.rm.GetString("Agree_Btn");
        }

        /// <summary>
        /// lab_T1 to lab_T3 receive the OOBE title strings, while lab_OOBE_Title1 to
        /// lab_OOBE_Title3 receive the OOBE content strings.
        /// </summary>
        public static void IniLangUI_OOBE()
        {
            FormLoader.rm = GetLanguage.LoadLanguage();

            FormLoader.FormOOBE.lab_T1.Text = FormLoader.rm.GetString("OOBE_Title1");
            FormLoader.FormOOBE.lab_T2.Text = FormLoader.rm.GetString("OOBE_Title2");
            FormLoader.FormOOBE.lab_T3.Text = FormLoader.rm.GetString("OOBE_Title3");

            FormLoader.FormOOBE.lab_OOBE_Title1.Text = FormLoader.rm.GetString("OOBE_Content1");
            FormLoader.FormOOBE.lab_OOBE_Title2.Text = FormLoader.rm.GetString("OOBE_Content2");
            FormLoader.FormOOBE.lab_OOBE_Title3.Text = FormLoader.rm.GetString("OOBE_Content3");

            FormLoader.FormOOBE.intro_0_start_btn.Text = FormLoader.rm.GetString("intro_0_start_btn");
        }

        /// <summary>
        /// Sets the dialog's title and buttons, and builds its message from the OIDC registration
        /// form's userId and idP.
        /// </summary>
        public static void IniLangUI_MSGDialog()
        {
            FormLoader.rm = GetLanguage.LoadLanguage();

            FormLoader.FormMSGDialog.lab_TOPtitle.Text = FormLoader.rm.GetString("open_id_connected_registered_title");

            FormLoader.FormMSGDialog.btn_cancel.Text = FormLoader.rm.GetString("btn_cancel");
            FormLoader.FormMSGDialog.btn_OK.Text = FormLoader.rm.GetString("btn_confirm");

            // The message is set only when both values differ from ""; otherwise lab_MSGtext keeps
            // whatever text it had before.
            if (FormLoader.FormOIDCRegister.userId != "" && FormLoader.FormOIDCRegister.idP != "")
            {
                //open_id_connected_registered_message = "The account ({{ userId 0 }}) has been registered to {{ userId 1 }}. "                           
                string message = FormLoader.rm.GetString("open_id_connected_registered_message");
                // The placeholders are replaced as literal text. Example: with userId "u1" and idP
                // "p1", "({{ userId 0 }}) ... {{ userId 1 }}" becomes "(u1) ... p1".
                message = message.Replace("{{ userId 0 }}", FormLoader.FormOIDCRegister.userId);
                message = message.Replace("{{ userId 1 }}", FormLoader.FormOIDCRegister.idP);
                FormLoader.FormMSGDialog.lab_MSGtext.Text = message;
            }
        }

        /// <summary>
        /// Fills the captcha dialog's title, prompt texts and its cancel and confirm buttons.
        /// </summary>
        public static void IniLangUI_FormCaptcha()
        {
            FormLoader.rm = GetLanguage.LoadLanguage();

            FormLoader.FormCaptcha.lab_TOPtitle.Text = FormLoader.rm.GetString("captcha_page");
            FormLoader.FormCaptcha.lab_captcha_title.Text = FormLoader.rm.GetString("captcha_title");
            FormLoader.FormCaptcha.lab_captcha_enter.Text = FormLoader.rm.GetString("captcha_enter");

            FormLoader.FormCaptcha.btn_cancel.Text = FormLoader.rm.GetString("btn_cancel");
            FormLoader.FormCaptcha.btn_OK.Text = FormLoader.rm.GetString("btn_confirm");
        }

        /// <summary>
        /// Switches the reward dialog between two layouts by an exact, case-sensitive comparison of
        /// type with "accumulate". Any other value, including null, takes the success layout.
        /// </summary>
        public static void IniLangUI_FormMsgHasprivilege(string type)
        {
            FormLoader.rm = GetLanguage.LoadLanguage();
            FormLoader.FormMsgHasprivilege.btn_Confirm_get.Text = FormLoader.rm.GetString("Confirm_get");
            FormLoader.FormMsgHasprivilege.lab_Reward_Remind_Msg.Text = FormLoader.rm.GetString("Reward_Remind_Msg");
            // The second message label is made visible before the branch, so both layouts show it;
            // only its text and colour differ.
            FormLoader.FormMsgHasprivilege.lab_accumulate_msg2.Visible = true;
            if (type == "accumulate")
            {
                // In the accumulate layout, the question picture sits at y 50, and the confirm
                // button, reminder checkbox and reminder label are shown, with the message in red.
                FormLoader.FormMsgHasprivilege.pic_question.Location = new Point(25, 50);
                FormLoader.FormMsgHasprivilege.btn_Confirm_get.Visible = true;
                FormLoader.FormMsgHasprivilege.btn_Give_up.Text = FormLoader.rm.GetString("Give_up");
                FormLoader.FormMsgHasprivilege.lab_captcha_title.Text = FormLoader.rm.GetString("accumulate_msg");
                FormLoader.FormMsgHasprivilege.lab_accumulate_msg2.Text = FormLoader.rm.GetString("accumulate_msg2");
                FormLoader.FormMsgHasprivilege.CB_Reward_Remind_Msg.Visible = true;
                FormLoader.FormMsgHasprivilege.lab_Reward_Remind_Msg.Visible = true;
                FormLoader.FormMsgHasprivilege.lab_accumulate_msg2.ForeColor = Color.Red;
            }
            else
            {
                // In the success layout, the picture moves down to y 100, the confirm and reminder
                // controls are hidden, the title is cleared, and the Give_up button shows the
                // intro_0_start_btn text with a black Get_success message.
                FormLoader.FormMsgHasprivilege.pic_question.Location = new Point(25, 100);
                FormLoader.FormMsgHasprivilege.btn_Confirm_get.Visible = false;
                FormLoader.FormMsgHasprivilege.btn_Give_up.Text = FormLoader.rm.GetString("intro_0_start_btn");
                FormLoader.FormMsgHasprivilege.lab_captcha_title.Text = "";
                FormLoader.FormMsgHasprivilege.CB_Reward_Remind_Msg.Visible = false;
                FormLoader.FormMsgHasprivilege.lab_Reward_Remind_Msg.Visible = false;
                FormLoader.FormMsgHasprivilege.lab_accumulate_msg2.Text = FormLoader.rm.GetString("Get_success");
                FormLoader.FormMsgHasprivilege.lab_accumulate_msg2.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Fills the two texts of the modified-files error log dialog.
        /// </summary>
        public static void IniLangUI_FormMsgErrorLog()
        {
            FormLoader.rm = GetLanguage.LoadLanguage();
            FormLoader.FormMsgErrorLog.lab_panel_modify_files.Text = FormLoader.rm.GetString("panel_modify_files");
            FormLoader.FormMsgErrorLog.btn_Error_Log.Text = FormLoader.rm.GetString("View_Error_Log");
        }

        /// <summary>
        /// Fills the shutdown countdown dialog's labels and its shutdown and cancel buttons.
        /// </summary>
        public static void IniLangUI_FormMsgShutdown()
        {
            FormLoader.rm = GetLanguage.LoadLanguage();
            FormLoader.FormMsgShutdown.lab_Waiting_For_Shutdown.Text = FormLoader.rm.GetString("Waiting_For_Shutdown");
            FormLoader.FormMsgShutdown.lab_Seconds_Remaining.Text = FormLoader.rm.GetString("Seconds_Remaining");
            FormLoader.FormMsgShutdown.lab_Second.Text = FormLoader.rm.GetString("Second");
            FormLoader.FormMsgShutdown.btn_Shutdown.Text = FormLoader.rm.GetString("Shutdown_Button");
            FormLoader.FormMsgShutdown.btn_cancel.Text = FormLoader.rm.GetString("btn_cancel");
        }

        /// <summary>
        /// Fills the upgrade popup and sets the upgrade button's font size from the language stored
        /// under the user registry key, which initCP sets.
        /// </summary>
        public static void IniLangUI_FormMsgPOPUP()
        {
            FormLoader.rm = GetLanguage.LoadLanguage();
            FormLoader.FormMsgPOPUP.btn_upgrade.Text = FormLoader.rm.GetString("Upgrade_plan");
            FormLoader.FormMsgPOPUP.lab_upgrade_plan_Msg.Text = FormLoader.rm.GetString("upgrade_plan_Msg");
            // Example: when the stored language is exactly "zh-TW", the button uses 12 point bold;
            // any other value, including a missing one read as "", uses 10 point bold in the same
            // font family.
            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "language", "") != "zh-TW")
            {
                FormLoader.FormMsgPOPUP.btn_upgrade.Font = new Font("微軟正黑體", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            }
            else
            {
                FormLoader.FormMsgPOPUP.btn_upgrade.Font = new Font("微軟正黑體", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// Applies the private-cloud login layout only when ToggleSwitchUI returns true; otherwise
        /// the method changes nothing. It uses FormLoader.rm and CP.ClientName without reloading
        /// them, so IniLangUI must run first. It also overwrites the lab_ID and lab_logintitle text
        /// that IniLangUI set.
        /// </summary>
        public static void IniChangePrivateColors()
        {
            if (ToggleSwitchUI())
            {
                FormLoader.Formlogin.lab_ID.Text = FormLoader.rm.GetString("login_username");
                FormLoader.Formlogin.btn_back.Text = FormLoader.rm.GetString("Btn_back");
                FormLoader.Formlogin.btn_Privatelogin.Text = FormLoader.rm.GetString("login_btn");
                FormLoader.Formlogin.lab_logintitle.Text = FormLoader.CP.ClientName;
                // Both title labels get the same colour, RGB 35, 65, 132.
                FormLoader.Formlogin.lab_logintitle2.ForeColor = Color.FromArgb(35, 65, 132);
                FormLoader.Formlogin.lab_logintitle.ForeColor = Color.FromArgb(35, 65, 132);
                // Hides the alternative-login separator, the two social login buttons, the sign-up
                // prompt and the standard login button, and shows the back button and the private
                // login button.
                FormLoader.Formlogin.lab_Login_Page_Or.Visible = false;
                FormLoader.Formlogin.btn_gmailLogin.Visible = false;
                FormLoader.Formlogin.btn_FBLogin.Visible = false;
                FormLoader.Formlogin.lab_Login_No_Account.Visible = false;
                FormLoader.Formlogin.btn_login.Visible = false;
                FormLoader.Formlogin.btn_back.Visible = true;
                FormLoader.Formlogin.btn_Privatelogin.Visible = true;
            }
        }

        /// <summary>
        /// Fills the main backup window and the backup and restore advanced-settings forms with
        /// localized text, tooltips and column headers, after reloading the resource manager.
        /// </summary>
        public static void IniFormBackupHomeUI()
        {
            FormLoader.rm = GetLanguage.LoadLanguage();
            // The window title uses CP.ClientName, so IniLangUI should have set it before this
            // call.
            FormLoader.FormBupHome.Text = FormLoader.CP.ClientName;
            FormLoader.FormBupHome.TabPage_General.Text = FormLoader.rm.GetString("info");
            FormLoader.FormBupHome.TabPage_Backup.Text = FormLoader.rm.GetString("backup");
            FormLoader.FormBupHome.TabPage_RestoreList.Text = FormLoader.rm.GetString("restore");
            FormLoader.FormBupHome.TabPage_Status.Text = FormLoader.rm.GetString("status");
            FormLoader.FormBupHome.TabPage_SET.Text = FormLoader.rm.GetString("systemtray_setup");

            FormLoader.FormBupHome.lab_info.Text = FormLoader.rm.GetString("info");
            FormLoader.FormBupHome.lab_status.Text = FormLoader.rm.GetString("status");
            FormLoader.FormBupHome.lab_restore.Text = FormLoader.rm.GetString("restore");
            FormLoader.FormBupHome.lab_backup.Text = FormLoader.rm.GetString("backup");
            FormLoader.FormBupHome.lab_set.Text = FormLoader.rm.GetString("systemtray_setup");

            FormLoader.FormBupHome.lab_Upgrade_plan.Text = FormLoader.rm.GetString("Upgrade_plan");
            FormLoader.FormBupHome.lab_Info_account.Text = FormLoader.rm.GetString("Info_account");
            FormLoader.FormBupHome.lab_Info_Using_Space.Text = FormLoader.rm.GetString("Info_Using_Space");
            FormLoader.FormBupHome.lab_Info_accountinfo.Text = FormLoader.rm.GetString("Info_accountinfo");           
            FormLoader.FormBupHome.lab_Info_Device_Maximum.Text = FormLoader.rm.GetString("Info_Device_Maximum");
            FormLoader.FormBupHome.lab_Info_OIDC_account.Text = FormLoader.rm.GetString("Open_ID_Title");

            FormLoader.FormBupHome.Button_logout.Text = FormLoader.rm.GetString("Info_logout");
            FormLoader.FormBupHome.Button_ChangeLanguage.Text = FormLoader.rm.GetString("btn_change_settings");

            FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text = FormLoader.rm.GetString("Info_Space_Full_Msg");

            // The account label shows CP.nickname, the value initCP reads from the registry,
            // rather than a resource string.
            FormLoader.FormBupHome.lab_account.Text = FormLoader.CP.nickname;
            FormLoader.FormBupHome.lab_Info_CurrentPackage.Text = FormLoader.rm.GetString("Info_CurrentPackage");
            FormLoader.FormBupHome.lab_Info_Expiration_Data.Text = FormLoader.rm.GetString("Info_Expiration_Data");
            FormLoader.FormBupHome.lab_Event_Name.Text = FormLoader.rm.GetString("Event_Name");
            FormLoader.FormBupHome.lab_Info_Expiration_Data2.Text = FormLoader.rm.GetString("Info_Expiration_Data");
            FormLoader.FormBupHome.btn_Upgrade.Text = FormLoader.rm.GetString("Upgrade_Btn");
            FormLoader.FormBupHome.lab_Get_more_space.Text = FormLoader.rm.GetString("Get_more_space");
            FormLoader.FormBupHome.lab_BRIVERIA_Terms2.Text = FormLoader.rm.GetString("BRIVERIA_Terms2");

            FormLoader.FormBupHome.TabPage_Plan_Info.Text = FormLoader.rm.GetString("Plan_Info");
            FormLoader.FormBupHome.TabPage_Promotion_inf.Text = FormLoader.rm.GetString("Promotion_inf");

            FormLoader.FormBupHome.lab_Advanced_setting.Text = FormLoader.rm.GetString("Backup_advanced_setting");

            // Column headers are set by index, so ListView_BackUp must have at least three
            // columns; the path header gets three leading spaces.
            FormLoader.FormBupHome.ListView_BackUp.Columns[0].HeaderText = "   " + FormLoader.rm.GetString("list_backup_path");
            FormLoader.FormBupHome.ListView_BackUp.Columns[1].HeaderText = FormLoader.rm.GetString("list_backup_status");
            FormLoader.FormBupHome.ListView_BackUp.Columns[2].HeaderText = FormLoader.rm.GetString("Delete_All");

            // Tooltips attach resource strings to the plus and minus buttons that add and remove
            // backup paths.
            FormLoader.FormBupHome.Tip_Backup_Add_Path.SetToolTip(FormLoader.FormBupHome.Btn_Plus, FormLoader.rm.GetString("Backup_Add_Path"));
            FormLoader.FormBupHome.Tip_Backup_Delete_Path.SetToolTip(FormLoader.FormBupHome.Btn_Less, FormLoader.rm.GetString("Backup_Delete_Path"));

            FormLoader.FormBupHome.lab1_BackupMsg.Text = FormLoader.rm.GetString("Open_WebStorage_BTN");
            FormLoader.FormBupHome.Tip_Stop.SetToolTip(FormLoader.FormBupHome.btn_BackupStop, FormLoader.rm.GetString("Stop_button"));
            FormLoader.FormBupHome.Tip_Pause.SetToolTip(FormLoader.FormBupHome.btn_BackupSuspend, FormLoader.rm.GetString("Pause_button"));
            FormLoader.FormBupHome.btn_Backup.Text = FormLoader.rm.GetString("Backup_Add_New");
            FormLoader.FormBupHome.btn_BackupNow.Text = FormLoader.rm.GetString("Backup_immediately");
            // The same Backup_Open_Web tooltip is attached both to the message label and to its
            // picture, so hovering over either shows it.
            FormLoader.FormBupHome.Tip_Backup_Open_Web.SetToolTip(FormLoader.FormBupHome.lab1_BackupMsg,FormLoader.rm.GetString("Backup_Open_Web"));
            FormLoader.FormBupHome.Tip_Backup_Open_Web.SetToolTip(FormLoader.FormBupHome.pic_BackupMsg, FormLoader.rm.GetString("Backup_Open_Web"));

            FormLoader.FormBupHome.lab_Retrieving_Data.Text = FormLoader.rm.GetString("Retrieving_Data");

            // From here on the text goes to the backup advanced-settings form: tab titles,
            // buttons, schedule options, notification, cleanup and exclude texts.
            FormLoader.BackupSetAD.lab_Backup_advanced_setting.Text = FormLoader.rm.GetString("Backup_advanced_setting");

            FormLoader.BackupSetAD.tabPage_B_Schedule.Text = FormLoader.rm.GetString("backup_schedule");
            FormLoader.BackupSetAD.tabPage_B_Notification.Text = FormLoader.rm.GetString("Backup_Notification");
            FormLoader.BackupSetAD.tabPage_B_Clearup.Text = FormLoader.rm.GetString("Backup_Cleanup");
            FormLoader.BackupSetAD.tabPage_B_Exclude.Text = FormLoader.rm.GetString("Backup_Exclude");

            FormLoader.BackupSetAD.btnCancel.Text = FormLoader.rm.GetString("btn_cancel");
            FormLoader.BackupSetAD.btnApply.Text = FormLoader.rm.GetString("Apply_Btn");

            FormLoader.BackupSetAD.RB__schedule_day.Text = FormLoader.rm.GetString("backup_schedule_daily");
            FormLoader.BackupSetAD.RB_schedule_monthly.Text = FormLoader.rm.GetString("backup_schedule_monthly");
            FormLoader.BackupSetAD.RB__schedule_weekly.Text = FormLoader.rm.GetString("backup_schedule_weekly");
            FormLoader.BackupSetAD.RB_backup_noschedule.Text = FormLoader.rm.GetString("backup_noschedule");

            FormLoader.BackupSetAD.checkBox_Notify_Schedule.Text = FormLoader.rm.GetString("Panel_Remind_Msg2");

            FormLoader.BackupSetAD.txt_Notify_NoBackup.Text = FormLoader.rm.GetString("Panel_Remind_Msg");
            FormLoader.BackupSetAD.lab_Backup_Done_Letter.Text = FormLoader.rm.GetString("Backup_Done_Letter");
            FormLoader.BackupSetAD.lab_Clearup_Version.Text = FormLoader.rm.GetString("Backup_Cleanup_Msg");
            FormLoader.BackupSetAD.lab_backup_versions.Text = FormLoader.rm.GetString("Unlimited_backup_versions");
            FormLoader.BackupSetAD.lab_Clearup_days.Text = FormLoader.rm.GetString("Backup_Cleanup_Msg2");
            FormLoader.BackupSetAD.label_Clearup_Warn1.Text = FormLoader.rm.GetString("Backup_Cleanup_Msg5");
            FormLoader.BackupSetAD.label_Clearup_Warn2.Text = FormLoader.rm.GetString("Backup_Cleanup_Msg6");
            FormLoader.BackupSetAD.label_Exclude_text1.Text = FormLoader.rm.GetString("Backup_Exclude_Msg");
            FormLoader.BackupSetAD.label_Exclude_text2.Text = FormLoader.rm.GetString("Backup_Exclude_Tip");
            FormLoader.BackupSetAD.button_Exclude_Add.Text = FormLoader.rm.GetString("button_Add");
            FormLoader.BackupSetAD.Label_Shcedule_From_When.Text = FormLoader.rm.GetString("Shcedule_From_When");
            FormLoader.BackupSetAD.lab_selected_days.Text = FormLoader.rm.GetString("Schedule_selected_days");
            FormLoader.BackupSetAD.lab_package_schedule.Text = FormLoader.rm.GetString("package_schedule");

            // The restore section sets its button, three tree list column headers and the
            // update-tips tooltip; treeListView_RestoreSET must have at least three columns.
            FormLoader.FormBupHome.btn_Restore_Data.Text = FormLoader.rm.GetString("Start_Restore");
            FormLoader.FormBupHome.treeListView_RestoreSET.Columns[0].HeaderText = FormLoader.rm.GetString("Restore_Name");
            FormLoader.FormBupHome.treeListView_RestoreSET.Columns[1].HeaderText = FormLoader.rm.GetString("Date_Modified");
            FormLoader.FormBupHome.treeListView_RestoreSET.Columns[2].HeaderText = FormLoader.rm.GetString("Restore_Capacity");
            FormLoader.FormBupHome.Tip_Restore_Update_Tips.SetToolTip(FormLoader.FormBupHome.pic_Update_Tips, FormLoader.rm.GetString("Restore_Update_Tips"));

            // The restore advanced-settings form gets its title, cancel and apply buttons and
            // notice tab; the main window's restore device and time labels follow.
            FormLoader.RestoreSetAD.lab_Restore_Advance_Settings.Text = FormLoader.rm.GetString("Restore_Advance_Settings");
            FormLoader.RestoreSetAD.btn_cancel.Text = FormLoader.rm.GetString("btn_cancel");
            FormLoader.RestoreSetAD.btn_Apply.Text = FormLoader.rm.GetString("Apply_Btn");
            FormLoader.RestoreSetAD.TabPage_Restore_Notice.Text = FormLoader.rm.GetString("Restore_Notice");
            FormLoader.FormBupHome.lab_Restore_Select_Host.Text = FormLoader.rm.GetString("Restore_Select_Device");
            FormLoader.FormBupHome.lab_Restore_Select_Time.Text = FormLoader.rm.GetString("Restore_Select_Time");
            FormLoader.FormBupHome.lab_Restore_Select_Host.Text = FormLoader.rm.GetString("Restore_Select_Device");
            FormLoader.FormBupHome.lab_Restore_Select_Time.Text = FormLoader.rm.GetString("Restore_Select_Time");
            FormLoader.FormBupHome.lab_restore_data_location.Text = FormLoader.rm.GetString("restore_data_location");

            // The stop tooltip provider used for the backup stop button also covers the restore
            // stop button, with the same Stop_button text.
            FormLoader.FormBupHome.Tip_Stop.SetToolTip(FormLoader.FormBupHome.btn_RestoreStop, FormLoader.rm.GetString("Stop_button"));

            FormLoader.FormBupHome.lab_Status_20_Records.Text = FormLoader.rm.GetString("Status_20_Records");
            FormLoader.FormBupHome.TabPage_Summary.Text = FormLoader.rm.GetString("Status_User_Log");
            FormLoader.FormBupHome.TabPage_ExceptionMSG.Text = FormLoader.rm.GetString("Status_Error_Log");
            FormLoader.FormBupHome.btn_Status_Cancel_Error_Log.Text = FormLoader.rm.GetString("Status_Cancel_Error_Log");

            // The event and error lists each need at least four columns, because headers are
            // assigned to indices 0 to 3.
            FormLoader.FormBupHome.listViewEvent.Columns[0].HeaderText = FormLoader.rm.GetString("Status_Features");
            FormLoader.FormBupHome.listViewEvent.Columns[1].HeaderText = FormLoader.rm.GetString("Status_Date_Time");
            FormLoader.FormBupHome.listViewEvent.Columns[2].HeaderText = FormLoader.rm.GetString("Status_Files");
            FormLoader.FormBupHome.listViewEvent.Columns[3].HeaderText = FormLoader.rm.GetString("Record_new_backup_files");

            FormLoader.FormBupHome.listViewError.Columns[0].HeaderText = FormLoader.rm.GetString("Status_Error_Filename");
            FormLoader.FormBupHome.listViewError.Columns[1].HeaderText = FormLoader.rm.GetString("Status_Date_Time");
            FormLoader.FormBupHome.listViewError.Columns[2].HeaderText = FormLoader.rm.GetString("Status_Path");
            FormLoader.FormBupHome.listViewError.Columns[3].HeaderText = FormLoader.rm.GetString("Status_Error_Suggested");

            FormLoader.FormBupHome.lab_Info_language.Text = FormLoader.rm.GetString("Info_language");

            FormLoader.FormBupHome.lab_General_settings.Text = FormLoader.rm.GetString("General_settings");
            FormLoader.FormBupHome.CB_General_settings_1.Text = FormLoader.rm.GetString("General_settings_1");
            FormLoader.FormBupHome.CB_Shutdown_After_Backup.Text = FormLoader.rm.GetString("Shutdown_After_Backup");

            FormLoader.FormBupHome.lab_Virus_detection.Text = FormLoader.rm.GetString("Virus_detection");
            FormLoader.FormBupHome.lab_Internet_transfer_speed.Text = FormLoader.rm.GetString("Internet_transfer_speed");
            FormLoader.FormBupHome.CB_Protect_backups.Text = FormLoader.rm.GetString("Protect_backups");
            FormLoader.FormBupHome.lab_Virus_Mkt_Msg1.Text = FormLoader.rm.GetString("Virus_Mkt_Msg1");
            FormLoader.FormBupHome.lab_Virus_Mkt_Msg2.Text = FormLoader.rm.GetString("Virus_Mkt_Msg2");

            FormLoader.FormBupHome.lab_Alert_modify_files_message.Text = FormLoader.rm.GetString("Alert_modify_files_message");
            // The backup and restore speed-limit groups share the same "maximum" and "Customize"
            // strings for their radio buttons.
            FormLoader.FormBupHome.lab_Backup_speed_limit.Text = FormLoader.rm.GetString("Backup_speed_limit");
            FormLoader.FormBupHome.lab_Restore_speed_limit.Text = FormLoader.rm.GetString("Restore_speed_limit");
            FormLoader.FormBupHome.rb_B_maximum.Text = FormLoader.rm.GetString("maximum");
            FormLoader.FormBupHome.rb_R_maximum.Text = FormLoader.rm.GetString("maximum");
            FormLoader.FormBupHome.rb_B_Customize.Text = FormLoader.rm.GetString("Customize");
            FormLoader.FormBupHome.rb_R_Customize.Text = FormLoader.rm.GetString("Customize");
        }
    }
}
