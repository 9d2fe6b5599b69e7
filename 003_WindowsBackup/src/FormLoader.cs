/*
 * Hidden start-up window that owns one static instance of every other window plus shared state
 * (client profile CP, registry paths, key and IV strings, resource set rm, title), so the rest of
 * the program reaches them through FormLoader. On Load it selects the Lab or Production URL, loads
 * language and ini settings, and sets the registry and sync-config paths. It then reads the
 * program key's CurrentUser value. If Account.get_currentUser() reports a user, it builds and
 * shows the backup home, syncs the password, sets the schedule, starts file watchers and listens
 * for power changes. Otherwise it shows the private or normal sign-in window, unless auto start is
 * set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsaza.Utility;
using System.Resources;
using System.Management;
using Microsoft.Win32;
using WindowsBackup.Views;

namespace WindowsBackup
{
    public class FormLoader : System.Windows.Forms.Form
    {
        #region "Form物件實體化"

        //建立主要的表單使用實體。
        public static FormLoader Formloader = new FormLoader();
        /// <summary>
        /// Static initializers run when the type is first touched, so every window exists before
        /// Load runs. Later code shows or hides these same instances rather than creating new ones.
        /// </summary>
        public static FormLogin Formlogin = new FormLogin();
        public static FormRegister FormReg = new FormRegister();
        public static FormOOBE FormOOBE = new FormOOBE();

        public static FormOIDCLoginView FormOIDCLoginView = new FormOIDCLoginView(); // OIDC前置表單。
        public static FormOIDCRegister FormOIDCRegister = new FormOIDCRegister(); // OIDC前置後產生的登入前台表單。

        public static FormLogin_Private login_privat = new FormLogin_Private();
        public static FormLogin_Success FormLSuccess = new FormLogin_Success();

        public static FormBackupHome FormBupHome = new FormBackupHome();

        public static RestoreDATASetting RestoreDSet = new RestoreDATASetting();

        public static BackupSetAdvanced BackupSetAD = new BackupSetAdvanced();

        public static RestoreSetAdvanced RestoreSetAD = new RestoreSetAdvanced();

        public static FormMsgDownloadDialog FormDLDialog = new FormMsgDownloadDialog();

        public static FormMSGDialog FormMSGDialog = new FormMSGDialog();

        public static FormMsgHasprivilege FormMsgHasprivilege = new FormMsgHasprivilege();

        public static FormMsgErrorLog FormMsgErrorLog = new FormMsgErrorLog();

        public static FormMsgCaptcha FormCaptcha = new FormMsgCaptcha();

        public static FormMsgShutdown FormMsgShutdown = new FormMsgShutdown();

        public static FormNewHandTeaching FormNoviceTeaching = new FormNewHandTeaching();

        public static BackupSetAddPath BackupSetAddPath = new BackupSetAddPath();

        public static FormMsgPOPUP FormMsgPOPUP = new FormMsgPOPUP();

        #endregion
        #region "變數宣告"

        /// <summary>
        /// Client profile shared by all windows; Load fills it through View_LoadUI.initCP and reads
        /// SetAutoStart and password from it.
        /// </summary>
        public static WindowsBackup.Controller.ClientProfile CP = new Controller.ClientProfile();

        /// <summary>
        /// Load copies RKeyPath into RUtility.ProgramRegistryPath, so whatever these strings hold
        /// when Load runs decides which registry key is read.
        /// </summary>
        public static string RUKeyHWPath = string.Empty;
        public static string RUKeyPath = string.Empty;
        public static string RKeyPath = string.Empty;
        public static string strKey = string.Empty;
        public static string strIV = string.Empty;
        
        public static string FormTitle = string.Empty;

        /// <summary>
        /// Resource set that localized texts are read from with GetString; the download dialog
        /// compares its button text against these strings to decide what a click does.
        /// </summary>
        public static System.Resources.ResXResourceSet rm;

        public System.Windows.Forms.NotifyIcon Icon_done;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Form事件"

        public FormLoader()
        {
            InitializeComponent();
        }


        private void FormLoader_Load(object sender, EventArgs e)
        {
            // The window is hidden before any setup work, so it never appears while the other
            // windows are prepared.
            this.Visible = false;

            // 更改Lab or Production 環境

            WindowsBackup.Controller.Account.Set_ChangeLabOrProductionUrl();

            View_LoadUI.setPrivateCloudValue();
            View_LoadUI.IniLangUI();
            View_LoadUI.changeIni();

            //測試通知的部分
            View_Tool.createIcon("done", "");


            //讀取CorClientDesktopTool註冊檔內容做程式的值
            Controller.RUtility.ProgramRegistryPath = RKeyPath;
            // The trimmed resource values are joined with a backslash under AppData; for example
            // Sync_Config_Path "Cfg" and ProductCodeName "App" give %AppData%\Cfg\App.
            Controller.RUtility.UserSyncCoreConfigPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), Controller.SetResXResource.Res_Rest("Sync_Config_Path").Trim() + "\\" + Controller.SetResXResource.Res_Rest("ProductCodeName").Trim());

            // The program key's CurrentUser value, read with an empty default, is what initCP
            // fills the profile from.
            string RKeyResultCP = Controller.RKey.GetRegistryKey(Controller.RUtility.ProgramRegistryPath, "CurrentUser", "");



            if (Controller.Account.get_currentUser())
            {
                View_LoadUI.initCP(RKeyResultCP);
                View_LoadUI.IniLangUI();
                View_Tool.createMenu();
                // 把Client Profile的使用者Password同步給Syncwirte.cfg項目。
                Controller.SyncCore.Sync_password(CP.password);
                // 執行設置OmniUtils位置的Host。
                Controller.SetOmniutils.GetOmniutilsHost();
                View_LoadUI.IniFormBackupHomeUI();
                View_SetPage.Set_CheckBox_UI();
                View_PageInfo.Set_Timer_Space_Expired_Msg();
                View_PageInfo.SetUserPackageattrs();
                Controller.UserSchedule.SetBackUpSchedule();
                View_StatusLog.SaveUserErrorLog();
                // The home window is shown first; the Backup tab and Summary page are then
                // selected so it always opens on the same view.
                FormBupHome.Show();
                FormBupHome.TabControl_Backup.SelectedPage = FormBupHome.TabPage_Backup;
                FormBupHome.TabControl_Status.SelectedPage = FormBupHome.TabPage_Summary;

                Controller.Status_Backup.Set_BackUpStatusToRegistryKey(-1);
                Controller.Status_Restore.Set_RestoreStatusToRegistryKey(-1, "");

                View_BackupList.ShowBackup_ListView("0");

                if (CP.SetAutoStart)
                {
                    Controller.UserSchedule.Set_FormHideShow(false);
                }

                // showOOBE is cleared before the intro dialog opens, so the intro runs at most
                // once per loader instance. The home window is restored to Normal first so it sits
                // behind the dialog.
                if (showOOBE)
                {
                    showOOBE = false;
                    FormBupHome.WindowState = FormWindowState.Normal;
                    FormOOBE.OOBEShowDialog();
                }

                //  新手教學
                if (!CP.SetAutoStart)
                {
                    // The beginner hints appear only when auto start is off and
                    // Get_SnapshotEnable() is true.
                    if (Controller.Account.Get_SnapshotEnable())
                    {
                        Controller.Account.UpdateShow_FomeNewHandTeaching("Backup");
                    }
                }
                // Under Mono a dialog gives back the windows it disabled (hidden ones too) only
                // when it really closes; the intro and the hints above end by hiding.
                FormBupHome.Enabled = true;

                System.IO.FileSystemWatcher watcher = null;
                watcher = Controller.Account.call_SyncWatchStatus_FileSystemWatcher(watcher);


                // 執行程式啟動固定先啟用系統休眠，有需要可以再作修改功能。
                //啟用顯示器使用狀態的API
                SystemSleep.RestoreForCurrentThread();

                System.IO.FileSystemWatcher syncStatewatcher = null;
                syncStatewatcher = Controller.SyncCore.call_Sync_FileSystemWatcher("Contextmenu", syncStatewatcher);

                //呼叫調整螢幕狀態是否進行備份與還原處理。
                Microsoft.Win32.SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(OnPowerChange);
            }
            else
            {
                // The sign-in windows, hidden, were disabled the same way (by the sign-in's success
                // window and the loader it shows); they are given back before one is shown.
                foreach (Form form in Application.OpenForms)
                    form.Enabled = true;
                // When ToggleSwitchUI() is true, the private sign-in window is used instead of the
                // normal one; with auto start set, no sign-in window opens and the loader stays
                // hidden.
                if (View_LoadUI.ToggleSwitchUI())
                {
                    if (!CP.SetAutoStart) {
                        login_privat.Show();
                    }
                    
                }
                else
                {
                    // Registration defaults are reset and both login fields cleared, so no earlier
                    // input shows. The country list is loaded before the login window appears.
                    View_RegUI.txt_DefaultText();
                    Formlogin.txt_UserID.Text = String.Empty;
                    Formlogin.txt_Password.Text = String.Empty;

                    Controller.GetCountry.GetCountryList();

                    if (!CP.SetAutoStart) {

                        // Focus is set after Show, because a hidden control cannot take focus. The
                        // label's EULA link is only rebuilt when its text contains a '%'
                        // placeholder.
                        Formlogin.Show();
                        Formlogin.txt_UserID.Focus();
                        //  Login Label change EULA Url
                        if (Formlogin.lab_Login_No_Account.Text.IndexOf("%") < 0) { } else
                            View_RegUI.Set_Lnk_EULA_Url(Formlogin.lab_Login_No_Account, Formlogin.lab_Login_No_Account.Text, "");
                    }
                }
            }

            //用意背景執行
            this.Hide();
        }

        /// <summary>
        /// Shown fires after Load, so hiding here covers the window WinForms displays once Load
        /// returns.
        /// </summary>
        private void FormLoader_Shown(object sender, EventArgs e)
        {
            //用意背景執行
            this.Hide();
        }

        /// <summary>
        /// Subscribed only in the signed-in branch of Load. On resume the schedule is rebuilt and
        /// the next-backup label refreshed, since times may have passed while asleep; Suspend does
        /// nothing.
        /// </summary>
        private void OnPowerChange(object s, PowerModeChangedEventArgs e)
        {
            switch (e.Mode)
            {
                case PowerModes.Resume:
                    Controller.UserSchedule.SetBackUpSchedule();
                    FormBupHome.lab_NextTime.Text = View_BackupList.UpdateBackupNextTime();
                    break;
                case PowerModes.Suspend:

                    break;
            }
        }
        #endregion

        /// <summary>
        /// Read only by Load; it must be set to true before Load runs for the intro dialog to
        /// appear.
        /// </summary>
        public bool showOOBE = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Icon_done is created in the components container, so Dispose releases the tray icon with
        /// the form. The form is borderless, minimized and out of the taskbar, which keeps it out
        /// of sight.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLoader));
            this.Icon_done = new System.Windows.Forms.NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // Icon_done
            // 
            this.Icon_done.Visible = true;
            // 
            // FormLoader
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(154, 53);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormLoader";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.FormLoader_Load);
            this.Shown += new System.EventHandler(this.FormLoader_Shown);
            this.ResumeLayout(false);

        }
    }



}
