/*
 * Runs the main backup window for a signed-in user: the settings, backup, restore and status tabs,
 * plus refusing Windows shutdown while an operation is blocking it. Load checks the registry for a
 * current user. If it finds one, it prepares account folders, the schedule, the default tab pages,
 * border painting and the restore tree's wheel handler. If it finds none, it closes the form and
 * logs the user out. WndProc runs for every window message, while the tab handlers mute the shared
 * error-log watcher and re-focus the selected page whenever the tab changes. Restore-tree scroll
 * state is held in public fields so that code outside the form can read and reset it.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Containers;
using System.Diagnostics;
using LidorSystems.IntegralUI.Lists;
using System.Runtime.InteropServices;
using System.Data;
using WindowsBackup.Controller;
using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Controls;
using WindowsBackup.Views;
using System.Data.SqlTypes;

namespace WindowsBackup
{
    public partial class FormBackupHome : Form
    {
        #region TreeListView Scroll Status Variable
        /// <summary>
        /// Scroll-tracking state for treeListView_RestoreSET. The starting values (init, zero
        /// counts and a first showing node of -1) mean no scroll position has been recorded yet.
        /// </summary>
        public RestoreTreeViewWheelMoveEventEnum restoreTreeViewWheelMoveEvent = RestoreTreeViewWheelMoveEventEnum.init;
        public int restoreTreeViewScrollHeight = 0;
        public int restoreTreeViewTotalVisibleNodeCount = 0;
        public int restoreTreeViewFirstShowingNode = -1;
        public bool isRestoreTreeViewFocusedNodeChanged = false;
        public int restoreTreeViewScrollPos_Y = 0;
        private int restoreTreeViewFirstNodeCount = 0;
        #endregion

        #region WatcherControl

        /// <summary>
        /// Static, so one watcher is shared by every FormBackupHome instance. Changing the backup
        /// tab switches its events off.
        /// </summary>
        public static FileSystemWatcher errorWatcher;

        #endregion

        #region Controls
        /// <summary>
        /// Restore paths as a SyncRequest array. It is null until something assigns it.
        /// </summary>
        public SyncRequest.RESTORE_PATH[] Restorepath;
        public System.Windows.Forms.ErrorProvider errorSpace_Full;
        public LidorSystems.IntegralUI.Containers.TabControl TabControl_Backup;
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_General;
        public System.Windows.Forms.SplitContainer split_info;
        public System.Windows.Forms.LinkLabel link_Info_Space_Full_Msg;
        public System.Windows.Forms.Label lab_Info_accountinfo;
        public System.Windows.Forms.Label lab_Device1;
        public System.Windows.Forms.Label lab_usedcapacity;
        public System.Windows.Forms.Label lab_CurrentPackage;
        public System.Windows.Forms.Label lab_Info_Expiration_Data;
        public System.Windows.Forms.Label lab_Info_CurrentPackage;
        public AltoControls.AltoButton btn_Upgrade;
        public System.Windows.Forms.Label lab_Info_Device_Maximum;
        public AltoControls.AltoButton Button_logout;
        public System.Windows.Forms.Label lab_Info_account;
        public System.Windows.Forms.Label lab_Info_Using_Space;
        public System.Windows.Forms.Label lab_account;
        public System.Windows.Forms.Label lab_TotalCapacity;
        public System.Windows.Forms.Label lab_info;
        private LidorSystems.IntegralUI.Containers.TabPage TabPage_Blank;
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_RestoreList;
        public System.Windows.Forms.Label lab_restore;
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_Status;
        public System.Windows.Forms.Label lab_status;
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_Backup;
        private System.Windows.Forms.Panel pan_backup;
        public System.Windows.Forms.Label lab_BU3;
        public System.Windows.Forms.Label lab_BU2;
        public System.Windows.Forms.Label lab_BU1;
        public AltoControls.AltoButton btn_Backup;
        public System.Windows.Forms.Label lab_backup;
        internal LidorSystems.IntegralUI.Lists.ListView ListView_BackUp;
        public System.Windows.Forms.Button Btn_Plus;
        public System.Windows.Forms.Button Btn_Less;
        public AltoControls.AltoButton Btn__Advanced_setting;
        public System.Windows.Forms.ToolTip Tip_Backup_Add_Path;
        public System.Windows.Forms.ToolTip Tip_Backup_Delete_Path;
        public System.Windows.Forms.Label lab_BackupPath;
        public System.Windows.Forms.Label lab_LastTime;
        public System.Windows.Forms.Label lab_NextTime;
        public System.Windows.Forms.Label lab_FilesBackup1;
        public System.Windows.Forms.Label lab_FilesBackup2;
        public System.Windows.Forms.Label lab_FilesBackup3;
        public LidorSystems.IntegralUI.Controls.ProgressBar PBar_BackUP;
        public AltoControls.AltoButton btn_Restore_Data;
        public System.Windows.Forms.ToolTip Tip_Restore_Update_Tips;
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_ExceptionMSG;
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_Summary;
        public LidorSystems.IntegralUI.Containers.TabControl TabControl_Status;
        public LidorSystems.IntegralUI.Lists.ListView listViewEvent;
        public LidorSystems.IntegralUI.Lists.ListView listViewError;
        public AltoControls.AltoButton btn_Status_Cancel_Error_Log;
        public System.Windows.Forms.Label lab_Status_20_Records;
        public System.Windows.Forms.ErrorProvider errorStatusLog;
        public System.Windows.Forms.Label lab_Device2;
        public System.Windows.Forms.PictureBox pictureBox_ErrorDevice;
        public System.Windows.Forms.ToolTip Tip_ErrorDevice;
        public System.Windows.Forms.Label lab_OIDC_account;
        public System.Windows.Forms.Label lab_Get_more_space;
        public System.Windows.Forms.Label lab_Info_OIDC_account;
        public System.Windows.Forms.Label lab_Expiration_Data;
        public System.Windows.Forms.Label lab_BU4;
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_SET;
        public System.Windows.Forms.Label lab_set;
        public System.Windows.Forms.SplitContainer split_info_language;
        public System.Windows.Forms.Label lab_Info_language;
        public System.Windows.Forms.ComboBox Cb_Language;
        public AltoControls.AltoButton Button_ChangeLanguage;
        public System.Windows.Forms.SplitContainer split_General_settings;
        public System.Windows.Forms.Label lab_General_settings;
        public LidorSystems.IntegralUI.Controls.CheckBox CB_General_settings_1;
        public System.Windows.Forms.SplitContainer split_Virus_detection;
        public LidorSystems.IntegralUI.Controls.CheckBox CB_Protect_backups;
        public System.Windows.Forms.SplitContainer split_Internet_transfer;
        public System.Windows.Forms.Label lab_Internet_transfer_speed;
        public System.Windows.Forms.Label lab_Restore_speed_limit;
        public System.Windows.Forms.Label lab_Backup_speed_limit;
        public System.Windows.Forms.RadioButton rb_R_maximum;
        public System.Windows.Forms.RadioButton rb_B_maximum;
        public System.Windows.Forms.RadioButton rb_B_Customize;
        public System.Windows.Forms.RadioButton rb_R_Customize;
        public System.Windows.Forms.ComboBox CB_Restore_speed_limit;
        public System.Windows.Forms.ComboBox CB_Backup_speed_limit;
        public System.Windows.Forms.Label lab_B_MB;
        public System.Windows.Forms.Label lab_R_MB;
        public System.Windows.Forms.PictureBox btn_BackupStop;
        public System.Windows.Forms.PictureBox btn_BackupSuspend;
        public System.Windows.Forms.ToolTip Tip_Stop;
        public System.Windows.Forms.ToolTip Tip_Pause;
        public System.Windows.Forms.Label lab_Alert_modify_files_message;
        public System.Windows.Forms.LinkLabel lab_BRIVERIA_Terms2;
        public LidorSystems.IntegralUI.Containers.TabControl TabControl_info;
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_Plan_Info;
        private LidorSystems.IntegralUI.Containers.TabPage tabPage1;
        public System.Windows.Forms.Panel pnl_info;
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_Promotion_inf;
        public System.Windows.Forms.Panel pnl_Promotion_inf;
        public System.Windows.Forms.Label lab_endtime;
        public System.Windows.Forms.Label lab_displayname;
        public System.Windows.Forms.Label lab_Event_Name;
        public System.Windows.Forms.Label lab_Info_Expiration_Data2;
        public System.Windows.Forms.LinkLabel lab_Virus_Mkt_Msg2;
        public System.Windows.Forms.Label lab_Virus_detection;
        public System.Windows.Forms.Label lab_Virus_Mkt_Msg1;
        public LidorSystems.IntegralUI.Controls.CheckBox CB_Shutdown_After_Backup;
        public System.Windows.Forms.Label lab_Upgrade_plan;
        public AltoControls.AltoButton btn_BackupNow;
        private System.Windows.Forms.Panel pan_restore;
        public System.Windows.Forms.PictureBox btn_RestoreStop;
        public System.Windows.Forms.Label lab_restore_percent;
        public System.Windows.Forms.PictureBox btn_RestoreSuspend;
        public System.Windows.Forms.PictureBox picBox_restore_ripple;
        public System.Windows.Forms.Label lab_Restore_content;
        public LidorSystems.IntegralUI.Controls.ProgressBar PBar_Restore;
        public System.Windows.Forms.Label lab_Restore_status_title;
        public System.Windows.Forms.Label lab_Restore_status_content;
        private System.Windows.Forms.Panel pan_restore_setting;
        public System.Windows.Forms.Label lab_restore_file_count;
        public System.Windows.Forms.ComboBox CB_Restore_Select_Time;
        public System.Windows.Forms.ComboBox CB_Restore_Select_Host;
        public System.Windows.Forms.Label lab_Restore_Select_Time;
        public System.Windows.Forms.Label lab_Restore_Select_Host;
        public LidorSystems.IntegralUI.Lists.TreeListView treeListView_RestoreSET;
        public System.Windows.Forms.TextBox txt_restore_data_location;
        public System.Windows.Forms.Label lab_restore_data_location;
        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.PictureBox pic_Update_Tips;
        public System.Windows.Forms.PictureBox picbox_path;
        public System.Windows.Forms.PictureBox pic_Advanced_setting;
        public System.Windows.Forms.PictureBox pic_BackupMsg;
        public System.Windows.Forms.Label lab_Advanced_setting;
        public System.Windows.Forms.Label lab1_BackupMsg;
        public System.Windows.Forms.ToolTip Tip_Backup_Open_Web;
        public System.Windows.Forms.Label lab_Retrieving_Data;
        public System.Windows.Forms.Label lab_loadinggif;
        /// <summary>
        /// Holds the components the designer creates, so they can be disposed with the form. It
        /// stays null if no such component is added.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// InitializeComponent creates every control field above. It must run before Load or any
        /// handler touches them, or those fields are still null.
        /// </summary>
        public FormBackupHome()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// When isBlocked is set and the message is 0x0011 (the Win32 WM_QUERYENDSESSION query), a
        /// Result of 0 tells Windows that this window refuses to end the session. The reason text
        /// is registered with ShutdownBlockReasonCreate, and a reminder box is shown. Every other
        /// message gets Result 1 and then passes to base.WndProc, which may replace that result.
        /// </summary>
        protected override void WndProc(ref Message aMessage)
        {
            if (isBlocked && aMessage.Msg == 0x0011)
            {
                // The flag is raised before the modal box opens, so other code sees a pending
                // shutdown while the user reads the reminder.
                systemShutdown = true;
                aMessage.Result = (IntPtr)0;
                var resm = FormLoader.rm.GetString("Shutdown_Reminder");
                // Windows shows this string on its shutdown screen for this window. It is the same
                // resource text as the message box.
                ShutdownBlockReasonCreate(this.Handle, resm);
                DialogResult result = MessageBox.Show(FormLoader.rm.GetString("Shutdown_Reminder"), FormLoader.FormTitle, MessageBoxButtons.OK);
                if (result == DialogResult.OK)
                {
                    SyncCore.WriteLogUiError("User Windows Shutdown!");
                    // With OK as the only button, clicking it always clears the flag after
                    // logging. The message itself has already been answered with 0, so this
                    // shutdown stays refused.
                    systemShutdown = false;                        
                }  
            }
            else
            {
                aMessage.Result = (IntPtr)1;
                base.WndProc(ref aMessage);
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool ShutdownBlockReasonCreate(
        IntPtr hWnd,
        [MarshalAs(UnmanagedType.LPWStr)]string pwszReason);       
        

        /// <summary>
        /// An empty or missing CurrentUser registry value, or any exception during setup, sends
        /// both paths to the same exit: close the form, write a UI error log line, and start logout
        /// without awaiting it.
        /// </summary>
        private void FormBackupHome_Load(object sender, System.EventArgs e)
        {
            try
            {
                var user = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", "");
                if (!string.IsNullOrEmpty(user))
                {
                    // This flag is set before anything else runs, so other forms can tell the
                    // backup home has started loading for this user.
                    FormLoader.CP.CheckFormBackupload = true;
                    Account.Set_RegistryKeyFolder();
                    UserSchedule.SetBackUpSchedule();

                    this.TabControl_Backup.SelectedPage = this.TabPage_Backup;
                    this.TabControl_Status.SelectedPage = this.TabPage_Summary;
                    this.TabControl_info.SelectedPage = this.TabPage_Plan_Info;
                    // Item sizes are adjusted first. The two fixed sizes that follow then override
                    // whatever it set for pan_backup and ListView_BackUp.
                    this.FormReSizeChangeItemSize();
                    pan_backup.Size = new Size(750, 130);
                    ListView_BackUp.Size = new Size(750, 350);
                    // FormClosing is subscribed here instead of in the designer, so the closing
                    // handler is attached only when a user is present.
                    this.FormClosing += FormBackupHome_FormClosing;

                    // Each settings split panel gets the same painter, which draws a single grey
                    // bottom line as a separator.
                    this.split_info.Panel1.Paint += Panel_Paint1;
                    this.split_info_language.Panel1.Paint += Panel_Paint1;
                    this.split_General_settings.Panel1.Paint += Panel_Paint1;
                    this.split_Virus_detection.Panel1.Paint += Panel_Paint1;
                    this.split_Internet_transfer.Panel1.Paint += Panel_Paint1;
                    // The restore tree's MouseWheel is attached in code. The handler feeds the
                    // scroll-status fields declared at the top.
                    this.treeListView_RestoreSET.MouseWheel += new MouseEventHandler(restoreTreeView_MouseWheel);

                    // Rounds pan_backup's corners with a 15-pixel radius.
                    WindowsBackup.Views.View_SetUIStyle.SetPanelRadius(pan_backup, 15);

                    CheckForIllegalCrossThreadCalls = false;


                    // The link is built only when the label text contains a '%' placeholder. For
                    // example, "Read %terms%" gives an IndexOf of 5, which is at least 0, so the
                    // link is set. Text with no '%' gives -1 and is left as plain text.
                    if (!(lab_Virus_Mkt_Msg2.Text.IndexOf("%") < 0))
                        View_RegUI.Set_Lnk_EULA_Url(lab_Virus_Mkt_Msg2, lab_Virus_Mkt_Msg2.Text, "Virus_Mkt");
                    
                    // Centers the form on the primary screen's full bounds. For example, a
                    // 1920x1080 screen and an 800x600 form give Top = (1080-600)/2 = 240 and Left
                    // = (1920-800)/2 = 560.
                    this.Top = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;
                    this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;

                    //restore selection
                    if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "")))
                    {
                        // The default restore folder is written only when the user's key is empty.
                        // It is the C drive root plus the localized "DownloadName" resource, so a
                        // location the user already chose is never overwritten.
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "C:\\" + SetResXResource.Res_Rest("DownloadName"));
                    }
                }
                else
                {
                    // Close runs before the log and logout calls, so the window goes away even if
                    // logout takes time. The discard "_ =" means the logout result is not awaited.
                    Close();
                    SyncCore.WriteLogUiError("logOutError_FormBackupHome_currentUser is Null!");
                    _ = Account.UserlogOutMode();
                }
            }
            catch (Exception ex)
            {
                Close();
                SyncCore.WriteLogUiError("logOutError_FormBackupHome_Ex_" + ex.ToString());
                _ = Account.UserlogOutMode();
            }
        }

        /// <summary>
        /// ControlPaint.DrawBorder takes its sides in the order left, top, right, bottom. White
        /// left, top and right edges blend into the panel, so only the grey (204,204,204) bottom
        /// line shows. Because e.ClipRectangle is used, the lines follow the area being repainted,
        /// not the whole panel.
        /// </summary>
        public void Panel_Paint1(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Same call as Panel_Paint1, but all four sides are grey (204,204,204), giving a full
        /// 1-pixel box.
        /// </summary>
        public void Panel_Paint4(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid, Color.FromArgb(204, 204, 204) ,1, ButtonBorderStyle.Solid, Color.FromArgb(204, 204, 204) , 1, ButtonBorderStyle.Solid, Color.FromArgb(204, 204, 204) , 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Each time the form is activated it moves to the front. If a form named
        /// "FormNewHandTeaching" is open, FormLoader.FormNoviceTeaching is then raised above it, so
        /// the tutorial is never covered by this window.
        /// </summary>
        private void FormBackupHome_Activated(object sender,EventArgs e)
        {
            this.BringToFront();
            var openForms = Application.OpenForms;
            Form dd = openForms["FormNewHandTeaching"];
            if (dd != null)
            {
                FormLoader.FormNoviceTeaching.BringToFront(); //whether NoviceTeaching form is open
            }
        }

        #region <lab_info>
        /// <summary>
        /// Asks Account for the marketing URL that goes with the code "12" and opens it through
        /// View_RegUI.
        /// </summary>
        private void lab_Upgrade_plan_Click(object sender, EventArgs e)
        {
            var url = Account.GetURLMarketing("12");
            View_RegUI.Open_Url(url);
        }
        #endregion

        /// <summary>
        /// Focusing the selected page whenever the tab control is entered keeps the page's handlers
        /// running, as the comment below notes. It uses the sender cast to the IntegralUI
        /// TabControl and the index of TabControl_Backup's selected page.
        /// </summary>
        private void TabControl_Backup_Enter(object sender, EventArgs e)
        {
            //avoid the method suspending when enter in the tab page.
            ((sender as LidorSystems.IntegralUI.Containers.TabControl).Pages[TabControl_Backup.SelectedPage.Index]).Focus();
        }

        /// <summary>
        /// Runs on every tab switch. The shared error watcher stops raising events first, so
        /// file-change callbacks don't fire while another page is showing.
        /// </summary>
        private void TabControl_Backup_SelectedPageChanged(object sender, ObjectEventArgs e)
        {
            if (errorWatcher != null)
            {
                errorWatcher.EnableRaisingEvents = false;
            }

            // This goes through the global FormLoader.FormBupHome instance, not this, to re-enable
            // the Backup page. Item sizes are then recomputed for the newly shown page before it
            // takes focus.
            FormLoader.FormBupHome.TabPage_Backup.Enabled = true;
            FormReSizeChangeItemSize();
            (TabControl_Backup.Pages[TabControl_Backup.SelectedPage.Index]).Focus();
        }
    }
}
