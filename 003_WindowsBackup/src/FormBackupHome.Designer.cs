namespace WindowsBackup
{
    partial class FormBackupHome
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle1 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape1 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle1 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle2 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle tabPageFormatStyle1 = new LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle3 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabStripStyle tabStripStyle1 = new LidorSystems.IntegralUI.Containers.Style.TabStripStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle4 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle5 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn1 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn2 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn3 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn4 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle6 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn1 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn2 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn3 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn4 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle7 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle2 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape2 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle8 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle9 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle tabPageFormatStyle2 = new LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle10 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabStripStyle tabStripStyle2 = new LidorSystems.IntegralUI.Containers.Style.TabStripStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle11 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn5 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn6 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn7 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn8 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn9 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle12 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn10 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn11 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn12 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn13 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn14 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle13 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle3 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape3 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle14 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle15 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle tabPageFormatStyle3 = new LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle16 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabStripStyle tabStripStyle3 = new LidorSystems.IntegralUI.Containers.Style.TabStripStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle17 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle18 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle19 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle20 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle1 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle1 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle4 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle2 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle2 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle5 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle3 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle3 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle6 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            this.errorSpace_Full = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorStatusLog = new System.Windows.Forms.ErrorProvider(this.components);
            this.Tip_Backup_Add_Path = new System.Windows.Forms.ToolTip(this.components);
            this.Tip_Backup_Delete_Path = new System.Windows.Forms.ToolTip(this.components);
            this.Tip_Restore_Update_Tips = new System.Windows.Forms.ToolTip(this.components);
            this.Tip_ErrorDevice = new System.Windows.Forms.ToolTip(this.components);
            this.Tip_Stop = new System.Windows.Forms.ToolTip(this.components);
            this.Tip_Pause = new System.Windows.Forms.ToolTip(this.components);
            this.Tip_Backup_Open_Web = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.TabControl_Backup = new LidorSystems.IntegralUI.Containers.TabControl();
            this.TabPage_Blank = new LidorSystems.IntegralUI.Containers.TabPage();
            this.TabPage_Backup = new LidorSystems.IntegralUI.Containers.TabPage();
            this.lab_backup = new System.Windows.Forms.Label();
            this.pic_Advanced_setting = new System.Windows.Forms.PictureBox();
            this.lab_Advanced_setting = new System.Windows.Forms.Label();
            this.pic_BackupMsg = new System.Windows.Forms.PictureBox();
            this.lab1_BackupMsg = new System.Windows.Forms.Label();
            this.pan_backup = new System.Windows.Forms.Panel();
            this.lab_BU4 = new System.Windows.Forms.Label();
            this.PBar_BackUP = new LidorSystems.IntegralUI.Controls.ProgressBar();
            this.btn_BackupSuspend = new System.Windows.Forms.PictureBox();
            this.btn_BackupStop = new System.Windows.Forms.PictureBox();
            this.lab_BU1 = new System.Windows.Forms.Label();
            this.lab_FilesBackup1 = new System.Windows.Forms.Label();
            this.lab_FilesBackup2 = new System.Windows.Forms.Label();
            this.lab_FilesBackup3 = new System.Windows.Forms.Label();
            this.lab_BU2 = new System.Windows.Forms.Label();
            this.lab_LastTime = new System.Windows.Forms.Label();
            this.lab_BU3 = new System.Windows.Forms.Label();
            this.lab_NextTime = new System.Windows.Forms.Label();
            this.lab_BackupPath = new System.Windows.Forms.Label();
            this.ListView_BackUp = new LidorSystems.IntegralUI.Lists.ListView();
            this.Btn_Plus = new System.Windows.Forms.Button();
            this.Btn_Less = new System.Windows.Forms.Button();
            this.btn_Backup = new AltoControls.AltoButton();
            this.Btn__Advanced_setting = new AltoControls.AltoButton();
            this.btn_BackupNow = new AltoControls.AltoButton();
            this.TabPage_RestoreList = new LidorSystems.IntegralUI.Containers.TabPage();
            this.lab_restore = new System.Windows.Forms.Label();
            this.pan_restore = new System.Windows.Forms.Panel();
            this.lab_Restore_status_title = new System.Windows.Forms.Label();
            this.lab_Restore_content = new System.Windows.Forms.Label();
            this.lab_Restore_status_content = new System.Windows.Forms.Label();
            this.lab_restore_file_count = new System.Windows.Forms.Label();
            this.lab_restore_percent = new System.Windows.Forms.Label();
            this.PBar_Restore = new LidorSystems.IntegralUI.Controls.ProgressBar();
            this.btn_Restore_Data = new AltoControls.AltoButton();
            this.picBox_restore_ripple = new System.Windows.Forms.PictureBox();
            this.btn_RestoreSuspend = new System.Windows.Forms.PictureBox();
            this.btn_RestoreStop = new System.Windows.Forms.PictureBox();
            this.pan_restore_setting = new System.Windows.Forms.Panel();
            this.lab_Restore_Select_Host = new System.Windows.Forms.Label();
            this.pic_Update_Tips = new System.Windows.Forms.PictureBox();
            this.lab_Restore_Select_Time = new System.Windows.Forms.Label();
            this.CB_Restore_Select_Host = new System.Windows.Forms.ComboBox();
            this.CB_Restore_Select_Time = new System.Windows.Forms.ComboBox();
            this.treeListView_RestoreSET = new LidorSystems.IntegralUI.Lists.TreeListView();
            this.lab_Retrieving_Data = new System.Windows.Forms.Label();
            this.lab_loadinggif = new System.Windows.Forms.Label();
            this.lab_restore_data_location = new System.Windows.Forms.Label();
            this.txt_restore_data_location = new System.Windows.Forms.TextBox();
            this.picbox_path = new System.Windows.Forms.PictureBox();
            this.TabPage_Status = new LidorSystems.IntegralUI.Containers.TabPage();
            this.lab_status = new System.Windows.Forms.Label();
            this.btn_Status_Cancel_Error_Log = new AltoControls.AltoButton();
            this.TabControl_Status = new LidorSystems.IntegralUI.Containers.TabControl();
            this.TabPage_Summary = new LidorSystems.IntegralUI.Containers.TabPage();
            this.listViewEvent = new LidorSystems.IntegralUI.Lists.ListView();
            this.lab_Status_20_Records = new System.Windows.Forms.Label();
            this.TabPage_ExceptionMSG = new LidorSystems.IntegralUI.Containers.TabPage();
            this.listViewError = new LidorSystems.IntegralUI.Lists.ListView();
            this.TabPage_General = new LidorSystems.IntegralUI.Containers.TabPage();
            this.lab_info = new System.Windows.Forms.Label();
            this.split_info = new System.Windows.Forms.SplitContainer();
            this.lab_Info_accountinfo = new System.Windows.Forms.Label();
            this.lab_Info_account = new System.Windows.Forms.Label();
            this.lab_account = new System.Windows.Forms.Label();
            this.lab_Info_OIDC_account = new System.Windows.Forms.Label();
            this.lab_OIDC_account = new System.Windows.Forms.Label();
            this.lab_Info_Using_Space = new System.Windows.Forms.Label();
            this.lab_usedcapacity = new System.Windows.Forms.Label();
            this.lab_TotalCapacity = new System.Windows.Forms.Label();
            this.lab_Get_more_space = new System.Windows.Forms.Label();
            this.lab_Info_Device_Maximum = new System.Windows.Forms.Label();
            this.lab_Device1 = new System.Windows.Forms.Label();
            this.lab_Device2 = new System.Windows.Forms.Label();
            this.pictureBox_ErrorDevice = new System.Windows.Forms.PictureBox();
            this.link_Info_Space_Full_Msg = new System.Windows.Forms.LinkLabel();
            this.Button_logout = new AltoControls.AltoButton();
            this.TabControl_info = new LidorSystems.IntegralUI.Containers.TabControl();
            this.TabPage_Plan_Info = new LidorSystems.IntegralUI.Containers.TabPage();
            this.pnl_info = new System.Windows.Forms.Panel();
            this.lab_Info_CurrentPackage = new System.Windows.Forms.Label();
            this.lab_CurrentPackage = new System.Windows.Forms.Label();
            this.lab_Info_Expiration_Data = new System.Windows.Forms.Label();
            this.lab_Expiration_Data = new System.Windows.Forms.Label();
            this.lab_Upgrade_plan = new System.Windows.Forms.Label();
            this.btn_Upgrade = new AltoControls.AltoButton();
            this.TabPage_Promotion_inf = new LidorSystems.IntegralUI.Containers.TabPage();
            this.pnl_Promotion_inf = new System.Windows.Forms.Panel();
            this.lab_Event_Name = new System.Windows.Forms.Label();
            this.lab_displayname = new System.Windows.Forms.Label();
            this.lab_Info_Expiration_Data2 = new System.Windows.Forms.Label();
            this.lab_endtime = new System.Windows.Forms.Label();
            this.tabPage1 = new LidorSystems.IntegralUI.Containers.TabPage();
            this.lab_BRIVERIA_Terms2 = new System.Windows.Forms.LinkLabel();
            this.TabPage_SET = new LidorSystems.IntegralUI.Containers.TabPage();
            this.lab_set = new System.Windows.Forms.Label();
            this.split_info_language = new System.Windows.Forms.SplitContainer();
            this.lab_Info_language = new System.Windows.Forms.Label();
            this.Cb_Language = new System.Windows.Forms.ComboBox();
            this.Button_ChangeLanguage = new AltoControls.AltoButton();
            this.split_Virus_detection = new System.Windows.Forms.SplitContainer();
            this.lab_Virus_detection = new System.Windows.Forms.Label();
            this.CB_Protect_backups = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.lab_Alert_modify_files_message = new System.Windows.Forms.Label();
            this.lab_Virus_Mkt_Msg1 = new System.Windows.Forms.Label();
            this.lab_Virus_Mkt_Msg2 = new System.Windows.Forms.LinkLabel();
            this.split_Internet_transfer = new System.Windows.Forms.SplitContainer();
            this.lab_Internet_transfer_speed = new System.Windows.Forms.Label();
            this.lab_Backup_speed_limit = new System.Windows.Forms.Label();
            this.rb_B_maximum = new System.Windows.Forms.RadioButton();
            this.rb_B_Customize = new System.Windows.Forms.RadioButton();
            this.CB_Backup_speed_limit = new System.Windows.Forms.ComboBox();
            this.lab_B_MB = new System.Windows.Forms.Label();
            this.lab_Restore_speed_limit = new System.Windows.Forms.Label();
            this.rb_R_maximum = new System.Windows.Forms.RadioButton();
            this.rb_R_Customize = new System.Windows.Forms.RadioButton();
            this.CB_Restore_speed_limit = new System.Windows.Forms.ComboBox();
            this.lab_R_MB = new System.Windows.Forms.Label();
            this.split_General_settings = new System.Windows.Forms.SplitContainer();
            this.lab_General_settings = new System.Windows.Forms.Label();
            this.CB_General_settings_1 = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.CB_Shutdown_After_Backup = new LidorSystems.IntegralUI.Controls.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl_Backup)).BeginInit();
            this.TabControl_Backup.SuspendLayout();
            this.TabPage_Blank.SuspendLayout();
            this.TabPage_Backup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Advanced_setting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_BackupMsg)).BeginInit();
            this.pan_backup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BackupSuspend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BackupStop)).BeginInit();
            this.TabPage_RestoreList.SuspendLayout();
            this.pan_restore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_restore_ripple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_RestoreSuspend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_RestoreStop)).BeginInit();
            this.pan_restore_setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Update_Tips)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_path)).BeginInit();
            this.TabPage_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl_Status)).BeginInit();
            this.TabControl_Status.SuspendLayout();
            this.TabPage_Summary.SuspendLayout();
            this.TabPage_ExceptionMSG.SuspendLayout();
            this.TabPage_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_info)).BeginInit();
            this.split_info.SuspendLayout();
            this.split_info.Panel1.SuspendLayout();
            this.split_info.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ErrorDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl_info)).BeginInit();
            this.TabControl_info.SuspendLayout();
            this.TabPage_Plan_Info.SuspendLayout();
            this.pnl_info.SuspendLayout();
            this.TabPage_Promotion_inf.SuspendLayout();
            this.pnl_Promotion_inf.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.TabPage_SET.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_info_language)).BeginInit();
            this.split_info_language.SuspendLayout();
            this.split_info_language.Panel1.SuspendLayout();
            this.split_info_language.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_Virus_detection)).BeginInit();
            this.split_Virus_detection.SuspendLayout();
            this.split_Virus_detection.Panel1.SuspendLayout();
            this.split_Virus_detection.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Protect_backups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.split_Internet_transfer)).BeginInit();
            this.split_Internet_transfer.SuspendLayout();
            this.split_Internet_transfer.Panel1.SuspendLayout();
            this.split_Internet_transfer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_General_settings)).BeginInit();
            this.split_General_settings.SuspendLayout();
            this.split_General_settings.Panel1.SuspendLayout();
            this.split_General_settings.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_General_settings_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Shutdown_After_Backup)).BeginInit();
            this.SuspendLayout();
            // 
            // errorSpace_Full
            // 
            this.errorSpace_Full.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorSpace_Full.ContainerControl = this;
            // 
            // errorStatusLog
            // 
            this.errorStatusLog.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorStatusLog.ContainerControl = this;
            // 
            // Tip_Backup_Add_Path
            // 
            // 
            // Tip_Backup_Delete_Path
            // 
            // 
            // Tip_Restore_Update_Tips
            // 
            // 
            // Tip_ErrorDevice
            // 
            // 
            // Tip_Stop
            // 
            // 
            // Tip_Pause
            // 
            // 
            // Tip_Backup_Open_Web
            // 
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // TabControl_Backup
            // 
            this.TabControl_Backup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl_Backup.Controls.Add(this.TabPage_Backup);
            this.TabControl_Backup.Cursor = System.Windows.Forms.Cursors.Default;
            borderCornerShape1.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape1.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape1.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape1.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            controlFormatStyle1.BorderCornerShape = borderCornerShape1;
            controlFormatStyle1.BorderLineStyle = LidorSystems.IntegralUI.Style.LineStyle.None;
            this.TabControl_Backup.FormatStyle = controlFormatStyle1;
            tabPageColorStyle1.BackColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle1.BackFadeColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle1.BorderColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle1.TextColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.TabControl_Backup.HoverPageStyle = tabPageColorStyle1;
            this.TabControl_Backup.Location = new System.Drawing.Point(0, 0);
            this.TabControl_Backup.Name = "TabControl_Backup";
            tabPageColorStyle2.BackColor = System.Drawing.Color.White;
            tabPageColorStyle2.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle2.BorderColor = System.Drawing.Color.White;
            tabPageColorStyle2.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.TabControl_Backup.NormalPageStyle = tabPageColorStyle2;
            tabPageFormatStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F);
            tabPageFormatStyle1.Padding = new System.Windows.Forms.Padding(24, 14, 120, 14);
            tabPageFormatStyle1.TabContentAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabControl_Backup.PageFormatStyle = tabPageFormatStyle1;
            this.TabControl_Backup.Pages.AddRange(new LidorSystems.IntegralUI.Containers.TabPage[] {
            this.TabPage_Blank,
            this.TabPage_Backup,
            this.TabPage_RestoreList,
            this.TabPage_Status,
            this.TabPage_General,
            this.TabPage_SET});
            this.TabControl_Backup.SelectedPage = this.TabPage_Backup;
            tabPageColorStyle3.BackColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle3.BackFadeColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle3.BorderColor = System.Drawing.Color.FromArgb(34, 80, 172);
            tabPageColorStyle3.TextColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.TabControl_Backup.SelectedPageStyle = tabPageColorStyle3;
            this.TabControl_Backup.Size = new System.Drawing.Size(1020, 640);
            this.TabControl_Backup.TabCornerShape = LidorSystems.IntegralUI.Containers.TabCornerShape.Rectangle;
            this.TabControl_Backup.TabIndex = 1;
            this.TabControl_Backup.TabMode = LidorSystems.IntegralUI.Containers.TabMode.Left;
            tabStripStyle1.BackColor = System.Drawing.Color.White;
            tabStripStyle1.BackFadeColor = System.Drawing.Color.White;
            tabStripStyle1.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.TabControl_Backup.TabStripStyle = tabStripStyle1;
            this.TabControl_Backup.SelectedPageChanged += new LidorSystems.IntegralUI.ObjectEventHandler(this.TabControl_Backup_SelectedPageChanged);
            this.TabControl_Backup.Enter += new System.EventHandler(this.TabControl_Backup_Enter);
            // 
            // TabPage_Blank
            // 
            this.TabPage_Blank.Enabled = false;
            this.TabPage_Blank.Location = new System.Drawing.Point(0, 0);
            this.TabPage_Blank.Name = "TabPage_Blank";
            tabPageColorStyle4.BackColor = System.Drawing.Color.White;
            tabPageColorStyle4.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle4.BorderColor = System.Drawing.Color.White;
            this.TabPage_Blank.NormalStyle = tabPageColorStyle4;
            this.TabPage_Blank.Size = new System.Drawing.Size(0, 0);
            this.TabPage_Blank.TabIndex = 0;
            this.TabPage_Blank.Text = "";
            // 
            // TabPage_Backup
            // 
            this.TabPage_Backup.Controls.Add(this.lab_backup);
            this.TabPage_Backup.Controls.Add(this.pic_Advanced_setting);
            this.TabPage_Backup.Controls.Add(this.lab_Advanced_setting);
            this.TabPage_Backup.Controls.Add(this.pic_BackupMsg);
            this.TabPage_Backup.Controls.Add(this.lab1_BackupMsg);
            this.TabPage_Backup.Controls.Add(this.pan_backup);
            this.TabPage_Backup.Controls.Add(this.ListView_BackUp);
            this.TabPage_Backup.Controls.Add(this.Btn_Plus);
            this.TabPage_Backup.Controls.Add(this.Btn_Less);
            this.TabPage_Backup.Controls.Add(this.btn_Backup);
            this.TabPage_Backup.Controls.Add(this.Btn__Advanced_setting);
            this.TabPage_Backup.Controls.Add(this.btn_BackupNow);
            this.TabPage_Backup.Image = global::WindowsBackup.Properties.Resources.tab_backup_gray;
            this.TabPage_Backup.Location = new System.Drawing.Point(232, 2);
            this.TabPage_Backup.Name = "TabPage_Backup";
            tabPageColorStyle5.BackColor = System.Drawing.Color.White;
            tabPageColorStyle5.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle5.BorderColor = System.Drawing.Color.White;
            this.TabPage_Backup.NormalStyle = tabPageColorStyle5;
            this.TabPage_Backup.Size = new System.Drawing.Size(786, 636);
            this.TabPage_Backup.TabIndex = 0;
            this.TabPage_Backup.Text = "備份*";
            // 
            // lab_backup
            // 
            this.lab_backup.BackColor = System.Drawing.Color.White;
            this.lab_backup.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.lab_backup.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_backup.Location = new System.Drawing.Point(12, 12);
            this.lab_backup.Name = "lab_backup";
            this.lab_backup.Size = new System.Drawing.Size(400, 40);
            this.lab_backup.TabIndex = 2;
            this.lab_backup.Text = "備份*";
            this.lab_backup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_Advanced_setting
            // 
            this.pic_Advanced_setting.BackColor = System.Drawing.Color.White;
            this.pic_Advanced_setting.BackgroundImage = global::WindowsBackup.Properties.Resources.settings_blue2;
            this.pic_Advanced_setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_Advanced_setting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Advanced_setting.Location = new System.Drawing.Point(480, 32);
            this.pic_Advanced_setting.Name = "pic_Advanced_setting";
            this.pic_Advanced_setting.Size = new System.Drawing.Size(20, 20);
            this.pic_Advanced_setting.TabIndex = 3;
            this.pic_Advanced_setting.TabStop = false;
            this.pic_Advanced_setting.Click += new System.EventHandler(this.Btn__advanced_setting_Click);
            // 
            // lab_Advanced_setting
            // 
            this.lab_Advanced_setting.BackColor = System.Drawing.Color.White;
            this.lab_Advanced_setting.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Advanced_setting.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Advanced_setting.Location = new System.Drawing.Point(505, 34);
            this.lab_Advanced_setting.Name = "lab_Advanced_setting";
            this.lab_Advanced_setting.Size = new System.Drawing.Size(120, 20);
            this.lab_Advanced_setting.TabIndex = 4;
            this.lab_Advanced_setting.Text = "進階設定*";
            this.lab_Advanced_setting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Advanced_setting.Click += new System.EventHandler(this.Btn__advanced_setting_Click);
            // 
            // pic_BackupMsg
            // 
            this.pic_BackupMsg.BackColor = System.Drawing.Color.White;
            this.pic_BackupMsg.BackgroundImage = global::WindowsBackup.Properties.Resources.icon_open_new_page;
            this.pic_BackupMsg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_BackupMsg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_BackupMsg.Location = new System.Drawing.Point(635, 32);
            this.pic_BackupMsg.Name = "pic_BackupMsg";
            this.pic_BackupMsg.Size = new System.Drawing.Size(20, 20);
            this.pic_BackupMsg.TabIndex = 5;
            this.pic_BackupMsg.TabStop = false;
            this.pic_BackupMsg.Click += new System.EventHandler(this.pic_BackupMsg_Click);
            // 
            // lab1_BackupMsg
            // 
            this.lab1_BackupMsg.BackColor = System.Drawing.Color.White;
            this.lab1_BackupMsg.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab1_BackupMsg.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab1_BackupMsg.Location = new System.Drawing.Point(660, 34);
            this.lab1_BackupMsg.Name = "lab1_BackupMsg";
            this.lab1_BackupMsg.Size = new System.Drawing.Size(100, 20);
            this.lab1_BackupMsg.TabIndex = 6;
            this.lab1_BackupMsg.Text = "網頁版*";
            this.lab1_BackupMsg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab1_BackupMsg.Click += new System.EventHandler(this.pic_BackupMsg_Click);
            // 
            // pan_backup
            // 
            this.pan_backup.Controls.Add(this.lab_BU4);
            this.pan_backup.Controls.Add(this.PBar_BackUP);
            this.pan_backup.Controls.Add(this.btn_BackupSuspend);
            this.pan_backup.Controls.Add(this.btn_BackupStop);
            this.pan_backup.Controls.Add(this.lab_BU1);
            this.pan_backup.Controls.Add(this.lab_FilesBackup1);
            this.pan_backup.Controls.Add(this.lab_FilesBackup2);
            this.pan_backup.Controls.Add(this.lab_FilesBackup3);
            this.pan_backup.Controls.Add(this.lab_BU2);
            this.pan_backup.Controls.Add(this.lab_LastTime);
            this.pan_backup.Controls.Add(this.lab_BU3);
            this.pan_backup.Controls.Add(this.lab_NextTime);
            this.pan_backup.Controls.Add(this.lab_BackupPath);
            this.pan_backup.BackColor = System.Drawing.Color.White;
            this.pan_backup.Location = new System.Drawing.Point(12, 65);
            this.pan_backup.Name = "pan_backup";
            this.pan_backup.Size = new System.Drawing.Size(750, 130);
            this.pan_backup.TabIndex = 7;
            // 
            // lab_BU4
            // 
            this.lab_BU4.BackColor = System.Drawing.Color.White;
            this.lab_BU4.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_BU4.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_BU4.Location = new System.Drawing.Point(10, 40);
            this.lab_BU4.Name = "lab_BU4";
            this.lab_BU4.Size = new System.Drawing.Size(530, 50);
            this.lab_BU4.TabIndex = 8;
            this.lab_BU4.Text = "請按下新增備份*";
            this.lab_BU4.Visible = false;
            // 
            // PBar_BackUP
            // 
            this.PBar_BackUP.Location = new System.Drawing.Point(10, 55);
            this.PBar_BackUP.Name = "PBar_BackUP";
            this.PBar_BackUP.ProgressStyle = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PBar_BackUP.Size = new System.Drawing.Size(710, 10);
            this.PBar_BackUP.TabIndex = 9;
            this.PBar_BackUP.Visible = false;
            // 
            // btn_BackupSuspend
            // 
            this.btn_BackupSuspend.BackColor = System.Drawing.Color.White;
            this.btn_BackupSuspend.BackgroundImage = global::WindowsBackup.Properties.Resources.icon_menu_audio_pause;
            this.btn_BackupSuspend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_BackupSuspend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_BackupSuspend.Location = new System.Drawing.Point(637, 81);
            this.btn_BackupSuspend.Name = "btn_BackupSuspend";
            this.btn_BackupSuspend.Size = new System.Drawing.Size(26, 26);
            this.btn_BackupSuspend.TabIndex = 10;
            this.btn_BackupSuspend.TabStop = false;
            this.btn_BackupSuspend.Tag = "0";
            this.btn_BackupSuspend.Visible = false;
            this.btn_BackupSuspend.Click += new System.EventHandler(this.btn_BackupPause_Click);
            // 
            // btn_BackupStop
            // 
            this.btn_BackupStop.BackColor = System.Drawing.Color.White;
            this.btn_BackupStop.BackgroundImage = global::WindowsBackup.Properties.Resources.stop;
            this.btn_BackupStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_BackupStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_BackupStop.Location = new System.Drawing.Point(673, 81);
            this.btn_BackupStop.Name = "btn_BackupStop";
            this.btn_BackupStop.Size = new System.Drawing.Size(26, 26);
            this.btn_BackupStop.TabIndex = 11;
            this.btn_BackupStop.TabStop = false;
            this.btn_BackupStop.Visible = false;
            this.btn_BackupStop.Click += new System.EventHandler(this.btn_BackupStop_Click);
            // 
            // lab_BU1
            // 
            this.lab_BU1.BackColor = System.Drawing.Color.White;
            this.lab_BU1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_BU1.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_BU1.Location = new System.Drawing.Point(8, 3);
            this.lab_BU1.Name = "lab_BU1";
            this.lab_BU1.Size = new System.Drawing.Size(400, 36);
            this.lab_BU1.TabIndex = 12;
            this.lab_BU1.Text = "備份狀態*";
            this.lab_BU1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_FilesBackup1
            // 
            this.lab_FilesBackup1.BackColor = System.Drawing.Color.White;
            this.lab_FilesBackup1.Font = new System.Drawing.Font("微軟正黑體", 9F);
            this.lab_FilesBackup1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_FilesBackup1.Location = new System.Drawing.Point(420, 32);
            this.lab_FilesBackup1.Name = "lab_FilesBackup1";
            this.lab_FilesBackup1.Size = new System.Drawing.Size(120, 20);
            this.lab_FilesBackup1.TabIndex = 13;
            this.lab_FilesBackup1.Text = "";
            this.lab_FilesBackup1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lab_FilesBackup1.Visible = false;
            // 
            // lab_FilesBackup2
            // 
            this.lab_FilesBackup2.BackColor = System.Drawing.Color.White;
            this.lab_FilesBackup2.Font = new System.Drawing.Font("微軟正黑體", 9F);
            this.lab_FilesBackup2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_FilesBackup2.Location = new System.Drawing.Point(540, 32);
            this.lab_FilesBackup2.Name = "lab_FilesBackup2";
            this.lab_FilesBackup2.Size = new System.Drawing.Size(130, 20);
            this.lab_FilesBackup2.TabIndex = 14;
            this.lab_FilesBackup2.Text = "";
            this.lab_FilesBackup2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lab_FilesBackup2.Visible = false;
            // 
            // lab_FilesBackup3
            // 
            this.lab_FilesBackup3.BackColor = System.Drawing.Color.White;
            this.lab_FilesBackup3.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_FilesBackup3.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_FilesBackup3.Location = new System.Drawing.Point(674, 32);
            this.lab_FilesBackup3.Name = "lab_FilesBackup3";
            this.lab_FilesBackup3.Size = new System.Drawing.Size(60, 20);
            this.lab_FilesBackup3.TabIndex = 15;
            this.lab_FilesBackup3.Text = "";
            this.lab_FilesBackup3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lab_FilesBackup3.Visible = false;
            // 
            // lab_BU2
            // 
            this.lab_BU2.BackColor = System.Drawing.Color.White;
            this.lab_BU2.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_BU2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_BU2.Location = new System.Drawing.Point(10, 42);
            this.lab_BU2.Name = "lab_BU2";
            this.lab_BU2.Size = new System.Drawing.Size(160, 24);
            this.lab_BU2.TabIndex = 16;
            this.lab_BU2.Text = "上次備份*";
            // 
            // lab_LastTime
            // 
            this.lab_LastTime.BackColor = System.Drawing.Color.White;
            this.lab_LastTime.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_LastTime.ForeColor = System.Drawing.Color.Black;
            this.lab_LastTime.Location = new System.Drawing.Point(170, 42);
            this.lab_LastTime.Name = "lab_LastTime";
            this.lab_LastTime.Size = new System.Drawing.Size(370, 24);
            this.lab_LastTime.TabIndex = 17;
            this.lab_LastTime.Text = "";
            // 
            // lab_BU3
            // 
            this.lab_BU3.BackColor = System.Drawing.Color.White;
            this.lab_BU3.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_BU3.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_BU3.Location = new System.Drawing.Point(10, 72);
            this.lab_BU3.Name = "lab_BU3";
            this.lab_BU3.Size = new System.Drawing.Size(160, 24);
            this.lab_BU3.TabIndex = 18;
            this.lab_BU3.Text = "下次備份*";
            // 
            // lab_NextTime
            // 
            this.lab_NextTime.BackColor = System.Drawing.Color.White;
            this.lab_NextTime.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_NextTime.ForeColor = System.Drawing.Color.Black;
            this.lab_NextTime.Location = new System.Drawing.Point(170, 72);
            this.lab_NextTime.Name = "lab_NextTime";
            this.lab_NextTime.Size = new System.Drawing.Size(370, 24);
            this.lab_NextTime.TabIndex = 19;
            this.lab_NextTime.Text = "";
            // 
            // lab_BackupPath
            // 
            this.lab_BackupPath.BackColor = System.Drawing.Color.White;
            this.lab_BackupPath.Font = new System.Drawing.Font("微軟正黑體", 9F);
            this.lab_BackupPath.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_BackupPath.Location = new System.Drawing.Point(10, 100);
            this.lab_BackupPath.Name = "lab_BackupPath";
            this.lab_BackupPath.Size = new System.Drawing.Size(600, 25);
            this.lab_BackupPath.TabIndex = 20;
            this.lab_BackupPath.Text = "";
            // 
            // ListView_BackUp
            // 
            this.ListView_BackUp.BackColor = System.Drawing.Color.White;
            listViewColumn1.HeaderText = "   備份路徑*";
            listViewColumn1.Width = 465;
            listViewColumn2.HeaderText = "狀態*";
            listViewColumn2.Width = 127;
            listViewColumn3.HeaderText = "全部刪除*";
            listViewColumn3.Width = 90;
            listViewColumn4.HeaderText = "";
            listViewColumn4.Width = 60;
            this.ListView_BackUp.Columns.Add(listViewColumn1);
            this.ListView_BackUp.Columns.Add(listViewColumn2);
            this.ListView_BackUp.Columns.Add(listViewColumn3);
            this.ListView_BackUp.Columns.Add(listViewColumn4);
            this.ListView_BackUp.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.ListView_BackUp.Location = new System.Drawing.Point(12, 210);
            this.ListView_BackUp.Name = "ListView_BackUp";
            this.ListView_BackUp.Size = new System.Drawing.Size(750, 350);
            this.ListView_BackUp.TabIndex = 21;
            this.ListView_BackUp.ColumnClick += new LidorSystems.IntegralUI.ObjectClickEventHandler(this.ListView_BackUp_ColumnClick);
            // 
            // Btn_Plus
            // 
            this.Btn_Plus.BackColor = System.Drawing.Color.White;
            this.Btn_Plus.BackgroundImage = global::WindowsBackup.Properties.Resources.add_r_4;
            this.Btn_Plus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Btn_Plus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Plus.FlatAppearance.BorderSize = 0;
            this.Btn_Plus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Plus.Location = new System.Drawing.Point(12, 585);
            this.Btn_Plus.Name = "Btn_Plus";
            this.Btn_Plus.Size = new System.Drawing.Size(30, 30);
            this.Btn_Plus.TabIndex = 22;
            this.Btn_Plus.UseVisualStyleBackColor = false;
            this.Btn_Plus.Click += new System.EventHandler(this.btn_Backup_Click);
            // 
            // Btn_Less
            // 
            this.Btn_Less.BackColor = System.Drawing.Color.White;
            this.Btn_Less.BackgroundImage = global::WindowsBackup.Properties.Resources.minus_r2;
            this.Btn_Less.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Btn_Less.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Less.FlatAppearance.BorderSize = 0;
            this.Btn_Less.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Less.Location = new System.Drawing.Point(52, 585);
            this.Btn_Less.Name = "Btn_Less";
            this.Btn_Less.Size = new System.Drawing.Size(30, 30);
            this.Btn_Less.TabIndex = 23;
            this.Btn_Less.UseVisualStyleBackColor = false;
            this.Btn_Less.Click += new System.EventHandler(this.Btn_Less_Click);
            // 
            // btn_Backup
            // 
            this.btn_Backup.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_Backup.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_Backup.BackColor = System.Drawing.Color.White;
            this.btn_Backup.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_Backup.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Backup.Inactive1 = System.Drawing.Color.White;
            this.btn_Backup.Inactive2 = System.Drawing.Color.White;
            this.btn_Backup.Location = new System.Drawing.Point(418, 580);
            this.btn_Backup.Name = "btn_Backup";
            this.btn_Backup.Radius = 5;
            this.btn_Backup.Size = new System.Drawing.Size(166, 40);
            this.btn_Backup.Stroke = true;
            this.btn_Backup.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Backup.TabIndex = 24;
            this.btn_Backup.Text = "新增備份*";
            this.btn_Backup.Transparency = false;
            this.btn_Backup.Click += new System.EventHandler(this.btn_Backup_Click);
            // 
            // Btn__Advanced_setting
            // 
            this.Btn__Advanced_setting.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.Btn__Advanced_setting.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.Btn__Advanced_setting.BackColor = System.Drawing.Color.White;
            this.Btn__Advanced_setting.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Btn__Advanced_setting.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.Btn__Advanced_setting.Inactive1 = System.Drawing.Color.White;
            this.Btn__Advanced_setting.Inactive2 = System.Drawing.Color.White;
            this.Btn__Advanced_setting.Location = new System.Drawing.Point(418, 580);
            this.Btn__Advanced_setting.Name = "Btn__Advanced_setting";
            this.Btn__Advanced_setting.Radius = 5;
            this.Btn__Advanced_setting.Size = new System.Drawing.Size(166, 40);
            this.Btn__Advanced_setting.Stroke = true;
            this.Btn__Advanced_setting.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.Btn__Advanced_setting.TabIndex = 25;
            this.Btn__Advanced_setting.Text = "進階設定*";
            this.Btn__Advanced_setting.Transparency = false;
            this.Btn__Advanced_setting.Visible = false;
            this.Btn__Advanced_setting.Click += new System.EventHandler(this.Btn__advanced_setting_Click);
            // 
            // btn_BackupNow
            // 
            this.btn_BackupNow.Active1 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_BackupNow.Active2 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_BackupNow.BackColor = System.Drawing.Color.White;
            this.btn_BackupNow.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_BackupNow.ForeColor = System.Drawing.Color.White;
            this.btn_BackupNow.Inactive1 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_BackupNow.Inactive2 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_BackupNow.Location = new System.Drawing.Point(594, 580);
            this.btn_BackupNow.Name = "btn_BackupNow";
            this.btn_BackupNow.Radius = 5;
            this.btn_BackupNow.Size = new System.Drawing.Size(166, 40);
            this.btn_BackupNow.Stroke = true;
            this.btn_BackupNow.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_BackupNow.TabIndex = 26;
            this.btn_BackupNow.Text = "立即備份*";
            this.btn_BackupNow.Transparency = false;
            this.btn_BackupNow.Click += new System.EventHandler(this.btn_BackupNow_Click);
            // 
            // TabPage_RestoreList
            // 
            this.TabPage_RestoreList.Controls.Add(this.lab_restore);
            this.TabPage_RestoreList.Controls.Add(this.pan_restore);
            this.TabPage_RestoreList.Controls.Add(this.pan_restore_setting);
            this.TabPage_RestoreList.Image = global::WindowsBackup.Properties.Resources.tab_retrieve_gray;
            this.TabPage_RestoreList.Location = new System.Drawing.Point(232, 2);
            this.TabPage_RestoreList.Name = "TabPage_RestoreList";
            tabPageColorStyle6.BackColor = System.Drawing.Color.White;
            tabPageColorStyle6.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle6.BorderColor = System.Drawing.Color.White;
            this.TabPage_RestoreList.NormalStyle = tabPageColorStyle6;
            this.TabPage_RestoreList.Size = new System.Drawing.Size(786, 636);
            this.TabPage_RestoreList.TabIndex = 0;
            this.TabPage_RestoreList.Text = "還原*";
            // 
            // lab_restore
            // 
            this.lab_restore.BackColor = System.Drawing.Color.White;
            this.lab_restore.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.lab_restore.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_restore.Location = new System.Drawing.Point(12, 12);
            this.lab_restore.Name = "lab_restore";
            this.lab_restore.Size = new System.Drawing.Size(400, 40);
            this.lab_restore.TabIndex = 27;
            this.lab_restore.Text = "還原*";
            this.lab_restore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pan_restore
            // 
            this.pan_restore.Controls.Add(this.lab_Restore_status_title);
            this.pan_restore.Controls.Add(this.lab_Restore_content);
            this.pan_restore.Controls.Add(this.lab_Restore_status_content);
            this.pan_restore.Controls.Add(this.lab_restore_file_count);
            this.pan_restore.Controls.Add(this.lab_restore_percent);
            this.pan_restore.Controls.Add(this.PBar_Restore);
            this.pan_restore.Controls.Add(this.btn_Restore_Data);
            this.pan_restore.Controls.Add(this.picBox_restore_ripple);
            this.pan_restore.Controls.Add(this.btn_RestoreSuspend);
            this.pan_restore.Controls.Add(this.btn_RestoreStop);
            this.pan_restore.BackColor = System.Drawing.Color.White;
            this.pan_restore.Location = new System.Drawing.Point(12, 65);
            this.pan_restore.Name = "pan_restore";
            this.pan_restore.Size = new System.Drawing.Size(750, 130);
            this.pan_restore.TabIndex = 28;
            // 
            // lab_Restore_status_title
            // 
            this.lab_Restore_status_title.BackColor = System.Drawing.Color.White;
            this.lab_Restore_status_title.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Restore_status_title.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Restore_status_title.Location = new System.Drawing.Point(8, 3);
            this.lab_Restore_status_title.Name = "lab_Restore_status_title";
            this.lab_Restore_status_title.Size = new System.Drawing.Size(180, 44);
            this.lab_Restore_status_title.TabIndex = 29;
            this.lab_Restore_status_title.Text = "還原狀態*";
            this.lab_Restore_status_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_Restore_content
            // 
            this.lab_Restore_content.BackColor = System.Drawing.Color.White;
            this.lab_Restore_content.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Restore_content.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Restore_content.Location = new System.Drawing.Point(9, 33);
            this.lab_Restore_content.Name = "lab_Restore_content";
            this.lab_Restore_content.Size = new System.Drawing.Size(532, 50);
            this.lab_Restore_content.TabIndex = 30;
            this.lab_Restore_content.Text = "請選擇要還原的檔案*";
            // 
            // lab_Restore_status_content
            // 
            this.lab_Restore_status_content.BackColor = System.Drawing.Color.White;
            this.lab_Restore_status_content.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Restore_status_content.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Restore_status_content.Location = new System.Drawing.Point(8, 45);
            this.lab_Restore_status_content.Name = "lab_Restore_status_content";
            this.lab_Restore_status_content.Size = new System.Drawing.Size(532, 80);
            this.lab_Restore_status_content.TabIndex = 31;
            this.lab_Restore_status_content.Text = "";
            this.lab_Restore_status_content.Visible = false;
            // 
            // lab_restore_file_count
            // 
            this.lab_restore_file_count.BackColor = System.Drawing.Color.White;
            this.lab_restore_file_count.Font = new System.Drawing.Font("微軟正黑體", 9F);
            this.lab_restore_file_count.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_restore_file_count.Location = new System.Drawing.Point(550, 32);
            this.lab_restore_file_count.Name = "lab_restore_file_count";
            this.lab_restore_file_count.Size = new System.Drawing.Size(120, 20);
            this.lab_restore_file_count.TabIndex = 32;
            this.lab_restore_file_count.Text = "";
            this.lab_restore_file_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lab_restore_file_count.Visible = false;
            // 
            // lab_restore_percent
            // 
            this.lab_restore_percent.BackColor = System.Drawing.Color.White;
            this.lab_restore_percent.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_restore_percent.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_restore_percent.Location = new System.Drawing.Point(674, 32);
            this.lab_restore_percent.Name = "lab_restore_percent";
            this.lab_restore_percent.Size = new System.Drawing.Size(60, 20);
            this.lab_restore_percent.TabIndex = 33;
            this.lab_restore_percent.Text = "";
            this.lab_restore_percent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lab_restore_percent.Visible = false;
            // 
            // PBar_Restore
            // 
            this.PBar_Restore.Location = new System.Drawing.Point(10, 55);
            this.PBar_Restore.Name = "PBar_Restore";
            this.PBar_Restore.ProgressStyle = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PBar_Restore.Size = new System.Drawing.Size(710, 10);
            this.PBar_Restore.TabIndex = 34;
            this.PBar_Restore.Visible = false;
            // 
            // btn_Restore_Data
            // 
            this.btn_Restore_Data.Active1 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_Restore_Data.Active2 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_Restore_Data.BackColor = System.Drawing.Color.White;
            this.btn_Restore_Data.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_Restore_Data.ForeColor = System.Drawing.Color.White;
            this.btn_Restore_Data.Inactive1 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Restore_Data.Inactive2 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Restore_Data.Location = new System.Drawing.Point(548, 44);
            this.btn_Restore_Data.Name = "btn_Restore_Data";
            this.btn_Restore_Data.Radius = 5;
            this.btn_Restore_Data.Size = new System.Drawing.Size(190, 40);
            this.btn_Restore_Data.Stroke = true;
            this.btn_Restore_Data.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Restore_Data.TabIndex = 35;
            this.btn_Restore_Data.Text = "開始還原*";
            this.btn_Restore_Data.Transparency = false;
            this.btn_Restore_Data.Click += new System.EventHandler(this.Button_RestoreSetting_Click);
            // 
            // picBox_restore_ripple
            // 
            this.picBox_restore_ripple.BackColor = System.Drawing.Color.White;
            this.picBox_restore_ripple.BackgroundImage = global::WindowsBackup.Properties.Resources.loadingR;
            this.picBox_restore_ripple.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBox_restore_ripple.Location = new System.Drawing.Point(539, 33);
            this.picBox_restore_ripple.Name = "picBox_restore_ripple";
            this.picBox_restore_ripple.Size = new System.Drawing.Size(208, 62);
            this.picBox_restore_ripple.TabIndex = 36;
            this.picBox_restore_ripple.TabStop = false;
            this.picBox_restore_ripple.Visible = false;
            // 
            // btn_RestoreSuspend
            // 
            this.btn_RestoreSuspend.BackColor = System.Drawing.Color.White;
            this.btn_RestoreSuspend.BackgroundImage = global::WindowsBackup.Properties.Resources.icon_menu_audio_pause;
            this.btn_RestoreSuspend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_RestoreSuspend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RestoreSuspend.Location = new System.Drawing.Point(637, 81);
            this.btn_RestoreSuspend.Name = "btn_RestoreSuspend";
            this.btn_RestoreSuspend.Size = new System.Drawing.Size(26, 26);
            this.btn_RestoreSuspend.TabIndex = 37;
            this.btn_RestoreSuspend.TabStop = false;
            this.btn_RestoreSuspend.Visible = false;
            // 
            // btn_RestoreStop
            // 
            this.btn_RestoreStop.BackColor = System.Drawing.Color.White;
            this.btn_RestoreStop.BackgroundImage = global::WindowsBackup.Properties.Resources.stop;
            this.btn_RestoreStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_RestoreStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RestoreStop.Location = new System.Drawing.Point(673, 81);
            this.btn_RestoreStop.Name = "btn_RestoreStop";
            this.btn_RestoreStop.Size = new System.Drawing.Size(26, 26);
            this.btn_RestoreStop.TabIndex = 38;
            this.btn_RestoreStop.TabStop = false;
            this.btn_RestoreStop.Visible = false;
            this.btn_RestoreStop.Click += new System.EventHandler(this.btn_RestoreStop_Click);
            // 
            // pan_restore_setting
            // 
            this.pan_restore_setting.Controls.Add(this.lab_Restore_Select_Host);
            this.pan_restore_setting.Controls.Add(this.pic_Update_Tips);
            this.pan_restore_setting.Controls.Add(this.lab_Restore_Select_Time);
            this.pan_restore_setting.Controls.Add(this.CB_Restore_Select_Host);
            this.pan_restore_setting.Controls.Add(this.CB_Restore_Select_Time);
            this.pan_restore_setting.Controls.Add(this.treeListView_RestoreSET);
            this.pan_restore_setting.Controls.Add(this.lab_Retrieving_Data);
            this.pan_restore_setting.Controls.Add(this.lab_loadinggif);
            this.pan_restore_setting.Controls.Add(this.lab_restore_data_location);
            this.pan_restore_setting.Controls.Add(this.txt_restore_data_location);
            this.pan_restore_setting.Controls.Add(this.picbox_path);
            this.pan_restore_setting.BackColor = System.Drawing.Color.White;
            this.pan_restore_setting.Location = new System.Drawing.Point(12, 210);
            this.pan_restore_setting.Name = "pan_restore_setting";
            this.pan_restore_setting.Size = new System.Drawing.Size(750, 400);
            this.pan_restore_setting.TabIndex = 39;
            // 
            // lab_Restore_Select_Host
            // 
            this.lab_Restore_Select_Host.AutoSize = true;
            this.lab_Restore_Select_Host.BackColor = System.Drawing.Color.White;
            this.lab_Restore_Select_Host.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Restore_Select_Host.ForeColor = System.Drawing.Color.Black;
            this.lab_Restore_Select_Host.Location = new System.Drawing.Point(16, 10);
            this.lab_Restore_Select_Host.Name = "lab_Restore_Select_Host";
            this.lab_Restore_Select_Host.Size = new System.Drawing.Size(100, 22);
            this.lab_Restore_Select_Host.TabIndex = 40;
            this.lab_Restore_Select_Host.Text = "選擇裝置*";
            this.lab_Restore_Select_Host.SizeChanged += new System.EventHandler(this.lab_Restore_Select_Host_SizeChanged);
            // 
            // pic_Update_Tips
            // 
            this.pic_Update_Tips.BackColor = System.Drawing.Color.White;
            this.pic_Update_Tips.BackgroundImage = global::WindowsBackup.Properties.Resources.help;
            this.pic_Update_Tips.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_Update_Tips.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Update_Tips.Location = new System.Drawing.Point(126, 10);
            this.pic_Update_Tips.Name = "pic_Update_Tips";
            this.pic_Update_Tips.Size = new System.Drawing.Size(20, 20);
            this.pic_Update_Tips.TabIndex = 41;
            this.pic_Update_Tips.TabStop = false;
            this.pic_Update_Tips.Click += new System.EventHandler(this.pic_Update_Tips_Click);
            // 
            // lab_Restore_Select_Time
            // 
            this.lab_Restore_Select_Time.BackColor = System.Drawing.Color.White;
            this.lab_Restore_Select_Time.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Restore_Select_Time.ForeColor = System.Drawing.Color.Black;
            this.lab_Restore_Select_Time.Location = new System.Drawing.Point(380, 10);
            this.lab_Restore_Select_Time.Name = "lab_Restore_Select_Time";
            this.lab_Restore_Select_Time.Size = new System.Drawing.Size(340, 22);
            this.lab_Restore_Select_Time.TabIndex = 42;
            this.lab_Restore_Select_Time.Text = "選擇備份時間*";
            // 
            // CB_Restore_Select_Host
            // 
            this.CB_Restore_Select_Host.BackColor = System.Drawing.Color.White;
            this.CB_Restore_Select_Host.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Restore_Select_Host.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_Restore_Select_Host.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Restore_Select_Host.ForeColor = System.Drawing.Color.Black;
            this.CB_Restore_Select_Host.FormattingEnabled = true;
            this.CB_Restore_Select_Host.DropDownWidth = 340;
            this.CB_Restore_Select_Host.Location = new System.Drawing.Point(20, 40);
            this.CB_Restore_Select_Host.Name = "CB_Restore_Select_Host";
            this.CB_Restore_Select_Host.Size = new System.Drawing.Size(340, 27);
            this.CB_Restore_Select_Host.TabIndex = 43;
            this.CB_Restore_Select_Host.DropDownClosed += new System.EventHandler(this.CB_Restore_Select_Host_DropDownClosed);
            // 
            // CB_Restore_Select_Time
            // 
            this.CB_Restore_Select_Time.BackColor = System.Drawing.Color.White;
            this.CB_Restore_Select_Time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Restore_Select_Time.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_Restore_Select_Time.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Restore_Select_Time.ForeColor = System.Drawing.Color.Black;
            this.CB_Restore_Select_Time.FormattingEnabled = true;
            this.CB_Restore_Select_Time.DropDownWidth = 340;
            this.CB_Restore_Select_Time.IntegralHeight = false;
            this.CB_Restore_Select_Time.Location = new System.Drawing.Point(380, 40);
            this.CB_Restore_Select_Time.Name = "CB_Restore_Select_Time";
            this.CB_Restore_Select_Time.Size = new System.Drawing.Size(340, 27);
            this.CB_Restore_Select_Time.TabIndex = 44;
            this.CB_Restore_Select_Time.DropDownClosed += new System.EventHandler(this.CB_Restore_Select_Time_DropDownClosed);
            // 
            // treeListView_RestoreSET
            // 
            this.treeListView_RestoreSET.BackColor = System.Drawing.Color.White;
            treeListViewColumn1.HeaderText = "名稱*";
            treeListViewColumn1.Width = 426;
            treeListViewColumn2.HeaderText = "修改日期*";
            treeListViewColumn2.Width = 142;
            treeListViewColumn3.HeaderText = "大小*";
            treeListViewColumn3.Width = 142;
            treeListViewColumn4.HeaderText = "";
            treeListViewColumn4.Width = 0;
            this.treeListView_RestoreSET.CheckBoxes = true;
            this.treeListView_RestoreSET.Columns.Add(treeListViewColumn1);
            this.treeListView_RestoreSET.Columns.Add(treeListViewColumn2);
            this.treeListView_RestoreSET.Columns.Add(treeListViewColumn3);
            this.treeListView_RestoreSET.Columns.Add(treeListViewColumn4);
            this.treeListView_RestoreSET.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.treeListView_RestoreSET.Location = new System.Drawing.Point(20, 80);
            this.treeListView_RestoreSET.Name = "treeListView_RestoreSET";
            this.treeListView_RestoreSET.Size = new System.Drawing.Size(710, 275);
            this.treeListView_RestoreSET.TabIndex = 45;
            this.treeListView_RestoreSET.AfterCheck += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeListView_RestoreSET_AfterCheck);
            this.treeListView_RestoreSET.AfterCollapse += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeListView_RestoreSET_AfterCollapse);
            this.treeListView_RestoreSET.AfterExpand += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeListView_RestoreSET_AfterExpand);
            this.treeListView_RestoreSET.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeListView_RestoreSET_AfterSelect);
            this.treeListView_RestoreSET.FocusedNodeChanged += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeListView_RestoreSET_FocusedNodeChanged);
            this.treeListView_RestoreSET.ItemSelectionChanged += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeListView_RestoreSET_ItemSelectionChanged);
            this.treeListView_RestoreSET.NodeAdded += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeListView_RestoreSET_NodeAdded_1);
            this.treeListView_RestoreSET.ScrollPosChanged += new System.EventHandler(this.treeListView_RestoreSET_ScrollPosChanged);
            // 
            // lab_Retrieving_Data
            // 
            this.lab_Retrieving_Data.AutoSize = true;
            this.lab_Retrieving_Data.BackColor = System.Drawing.Color.White;
            this.lab_Retrieving_Data.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Retrieving_Data.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Retrieving_Data.Location = new System.Drawing.Point(310, 210);
            this.lab_Retrieving_Data.Name = "lab_Retrieving_Data";
            this.lab_Retrieving_Data.Size = new System.Drawing.Size(120, 22);
            this.lab_Retrieving_Data.TabIndex = 46;
            this.lab_Retrieving_Data.Text = "資料讀取中*";
            this.lab_Retrieving_Data.Visible = false;
            // 
            // lab_loadinggif
            // 
            this.lab_loadinggif.BackColor = System.Drawing.Color.Transparent;
            this.lab_loadinggif.Image = global::WindowsBackup.Properties.Resources.loading;
            this.lab_loadinggif.Location = new System.Drawing.Point(445, 200);
            this.lab_loadinggif.Name = "lab_loadinggif";
            this.lab_loadinggif.Size = new System.Drawing.Size(40, 40);
            this.lab_loadinggif.TabIndex = 47;
            this.lab_loadinggif.Visible = false;
            // 
            // lab_restore_data_location
            // 
            this.lab_restore_data_location.BackColor = System.Drawing.Color.White;
            this.lab_restore_data_location.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_restore_data_location.ForeColor = System.Drawing.Color.Black;
            this.lab_restore_data_location.Location = new System.Drawing.Point(16, 365);
            this.lab_restore_data_location.Name = "lab_restore_data_location";
            this.lab_restore_data_location.Size = new System.Drawing.Size(89, 25);
            this.lab_restore_data_location.TabIndex = 48;
            this.lab_restore_data_location.Text = "還原位置*";
            this.lab_restore_data_location.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_restore_data_location
            // 
            this.txt_restore_data_location.BackColor = System.Drawing.Color.FromArgb(250, 251, 251);
            this.txt_restore_data_location.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txt_restore_data_location.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_restore_data_location.ForeColor = System.Drawing.Color.Black;
            this.txt_restore_data_location.Location = new System.Drawing.Point(105, 365);
            this.txt_restore_data_location.Name = "txt_restore_data_location";
            this.txt_restore_data_location.ReadOnly = true;
            this.txt_restore_data_location.Size = new System.Drawing.Size(575, 27);
            this.txt_restore_data_location.TabIndex = 49;
            this.txt_restore_data_location.Click += new System.EventHandler(this.picbox_path_Click);
            // 
            // picbox_path
            // 
            this.picbox_path.BackColor = System.Drawing.Color.White;
            this.picbox_path.BackgroundImage = global::WindowsBackup.Properties.Resources.browse;
            this.picbox_path.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picbox_path.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picbox_path.Location = new System.Drawing.Point(690, 360);
            this.picbox_path.Name = "picbox_path";
            this.picbox_path.Size = new System.Drawing.Size(40, 35);
            this.picbox_path.TabIndex = 50;
            this.picbox_path.TabStop = false;
            this.picbox_path.Click += new System.EventHandler(this.picbox_path_Click);
            // 
            // TabPage_Status
            // 
            this.TabPage_Status.Controls.Add(this.lab_status);
            this.TabPage_Status.Controls.Add(this.btn_Status_Cancel_Error_Log);
            this.TabPage_Status.Controls.Add(this.TabControl_Status);
            this.TabPage_Status.Image = global::WindowsBackup.Properties.Resources.tab_status_gray;
            this.TabPage_Status.Location = new System.Drawing.Point(232, 2);
            this.TabPage_Status.Name = "TabPage_Status";
            tabPageColorStyle7.BackColor = System.Drawing.Color.White;
            tabPageColorStyle7.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle7.BorderColor = System.Drawing.Color.White;
            this.TabPage_Status.NormalStyle = tabPageColorStyle7;
            this.TabPage_Status.Size = new System.Drawing.Size(786, 636);
            this.TabPage_Status.TabIndex = 0;
            this.TabPage_Status.Text = "狀態*";
            // 
            // lab_status
            // 
            this.lab_status.BackColor = System.Drawing.Color.White;
            this.lab_status.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.lab_status.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_status.Location = new System.Drawing.Point(12, 12);
            this.lab_status.Name = "lab_status";
            this.lab_status.Size = new System.Drawing.Size(400, 40);
            this.lab_status.TabIndex = 51;
            this.lab_status.Text = "狀態*";
            this.lab_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Status_Cancel_Error_Log
            // 
            this.btn_Status_Cancel_Error_Log.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_Status_Cancel_Error_Log.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_Status_Cancel_Error_Log.BackColor = System.Drawing.Color.White;
            this.btn_Status_Cancel_Error_Log.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_Status_Cancel_Error_Log.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Status_Cancel_Error_Log.Inactive1 = System.Drawing.Color.White;
            this.btn_Status_Cancel_Error_Log.Inactive2 = System.Drawing.Color.White;
            this.btn_Status_Cancel_Error_Log.Location = new System.Drawing.Point(10, 550);
            this.btn_Status_Cancel_Error_Log.Name = "btn_Status_Cancel_Error_Log";
            this.btn_Status_Cancel_Error_Log.Radius = 5;
            this.btn_Status_Cancel_Error_Log.Size = new System.Drawing.Size(200, 40);
            this.btn_Status_Cancel_Error_Log.Stroke = true;
            this.btn_Status_Cancel_Error_Log.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Status_Cancel_Error_Log.TabIndex = 52;
            this.btn_Status_Cancel_Error_Log.Text = "清除錯誤記錄*";
            this.btn_Status_Cancel_Error_Log.Transparency = false;
            this.btn_Status_Cancel_Error_Log.Visible = false;
            this.btn_Status_Cancel_Error_Log.Click += new System.EventHandler(this.btn_Status_Cancel_Error_Log_Click);
            // 
            // TabControl_Status
            // 
            this.TabControl_Status.Controls.Add(this.TabPage_Summary);
            this.TabControl_Status.Cursor = System.Windows.Forms.Cursors.Default;
            borderCornerShape2.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape2.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape2.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape2.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            controlFormatStyle2.BorderCornerShape = borderCornerShape2;
            controlFormatStyle2.BorderLineStyle = LidorSystems.IntegralUI.Style.LineStyle.None;
            this.TabControl_Status.FormatStyle = controlFormatStyle2;
            tabPageColorStyle8.BackColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle8.BackFadeColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle8.BorderColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle8.TextColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.TabControl_Status.HoverPageStyle = tabPageColorStyle8;
            this.TabControl_Status.Location = new System.Drawing.Point(12, 60);
            this.TabControl_Status.Name = "TabControl_Status";
            tabPageColorStyle9.BackColor = System.Drawing.Color.White;
            tabPageColorStyle9.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle9.BorderColor = System.Drawing.Color.White;
            tabPageColorStyle9.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.TabControl_Status.NormalPageStyle = tabPageColorStyle9;
            tabPageFormatStyle2.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            tabPageFormatStyle2.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            tabPageFormatStyle2.TabContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TabControl_Status.PageFormatStyle = tabPageFormatStyle2;
            this.TabControl_Status.Pages.AddRange(new LidorSystems.IntegralUI.Containers.TabPage[] {
            this.TabPage_Summary,
            this.TabPage_ExceptionMSG});
            this.TabControl_Status.SelectedPage = this.TabPage_Summary;
            tabPageColorStyle10.BackColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle10.BackFadeColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle10.BorderColor = System.Drawing.Color.FromArgb(34, 80, 172);
            tabPageColorStyle10.TextColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.TabControl_Status.SelectedPageStyle = tabPageColorStyle10;
            this.TabControl_Status.Size = new System.Drawing.Size(750, 570);
            this.TabControl_Status.TabCornerShape = LidorSystems.IntegralUI.Containers.TabCornerShape.Rectangle;
            this.TabControl_Status.TabIndex = 53;
            tabStripStyle2.BackColor = System.Drawing.Color.White;
            tabStripStyle2.BackFadeColor = System.Drawing.Color.White;
            tabStripStyle2.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.TabControl_Status.TabStripStyle = tabStripStyle2;
            this.TabControl_Status.SelectedPageChanged += new LidorSystems.IntegralUI.ObjectEventHandler(this.tabControlStatus_SelectedPageChanged);
            // 
            // TabPage_Summary
            // 
            this.TabPage_Summary.Controls.Add(this.listViewEvent);
            this.TabPage_Summary.Controls.Add(this.lab_Status_20_Records);
            this.TabPage_Summary.Location = new System.Drawing.Point(1, 39);
            this.TabPage_Summary.Name = "TabPage_Summary";
            tabPageColorStyle11.BackColor = System.Drawing.Color.White;
            tabPageColorStyle11.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle11.BorderColor = System.Drawing.Color.White;
            this.TabPage_Summary.NormalStyle = tabPageColorStyle11;
            this.TabPage_Summary.Size = new System.Drawing.Size(748, 530);
            this.TabPage_Summary.TabIndex = 0;
            this.TabPage_Summary.Text = "使用記錄*";
            // 
            // listViewEvent
            // 
            this.listViewEvent.BackColor = System.Drawing.Color.White;
            listViewColumn5.HeaderText = "功能*";
            listViewColumn5.Width = 149;
            listViewColumn6.HeaderText = "日期時間*";
            listViewColumn6.Width = 187;
            listViewColumn7.HeaderText = "檔案*";
            listViewColumn7.Width = 194;
            listViewColumn8.HeaderText = "新備份檔案*";
            listViewColumn8.Width = 224;
            listViewColumn9.HeaderText = "";
            listViewColumn9.Width = 0;
            this.listViewEvent.Columns.Add(listViewColumn5);
            this.listViewEvent.Columns.Add(listViewColumn6);
            this.listViewEvent.Columns.Add(listViewColumn7);
            this.listViewEvent.Columns.Add(listViewColumn8);
            this.listViewEvent.Columns.Add(listViewColumn9);
            this.listViewEvent.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.listViewEvent.Location = new System.Drawing.Point(0, 0);
            this.listViewEvent.Name = "listViewEvent";
            this.listViewEvent.Size = new System.Drawing.Size(748, 400);
            this.listViewEvent.TabIndex = 54;
            // 
            // lab_Status_20_Records
            // 
            this.lab_Status_20_Records.BackColor = System.Drawing.Color.White;
            this.lab_Status_20_Records.Font = new System.Drawing.Font("微軟正黑體", 9F);
            this.lab_Status_20_Records.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Status_20_Records.Location = new System.Drawing.Point(10, 410);
            this.lab_Status_20_Records.Name = "lab_Status_20_Records";
            this.lab_Status_20_Records.Size = new System.Drawing.Size(720, 25);
            this.lab_Status_20_Records.TabIndex = 55;
            this.lab_Status_20_Records.Text = "僅顯示最近20筆記錄*";
            // 
            // TabPage_ExceptionMSG
            // 
            this.TabPage_ExceptionMSG.Controls.Add(this.listViewError);
            this.TabPage_ExceptionMSG.Location = new System.Drawing.Point(1, 39);
            this.TabPage_ExceptionMSG.Name = "TabPage_ExceptionMSG";
            tabPageColorStyle12.BackColor = System.Drawing.Color.White;
            tabPageColorStyle12.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle12.BorderColor = System.Drawing.Color.White;
            this.TabPage_ExceptionMSG.NormalStyle = tabPageColorStyle12;
            this.TabPage_ExceptionMSG.Size = new System.Drawing.Size(748, 530);
            this.TabPage_ExceptionMSG.TabIndex = 0;
            this.TabPage_ExceptionMSG.Text = "錯誤記錄*";
            // 
            // listViewError
            // 
            this.listViewError.BackColor = System.Drawing.Color.White;
            listViewColumn10.HeaderText = "檔案名稱*";
            listViewColumn10.Width = 224;
            listViewColumn11.HeaderText = "日期時間*";
            listViewColumn11.Width = 149;
            listViewColumn12.HeaderText = "路徑*";
            listViewColumn12.Width = 299;
            listViewColumn13.HeaderText = "建議*";
            listViewColumn13.Width = 336;
            listViewColumn14.HeaderText = "";
            listViewColumn14.Width = 0;
            this.listViewError.Columns.Add(listViewColumn10);
            this.listViewError.Columns.Add(listViewColumn11);
            this.listViewError.Columns.Add(listViewColumn12);
            this.listViewError.Columns.Add(listViewColumn13);
            this.listViewError.Columns.Add(listViewColumn14);
            this.listViewError.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.listViewError.Location = new System.Drawing.Point(0, 0);
            this.listViewError.Name = "listViewError";
            this.listViewError.Size = new System.Drawing.Size(748, 400);
            this.listViewError.TabIndex = 56;
            // 
            // TabPage_General
            // 
            this.TabPage_General.Controls.Add(this.lab_info);
            this.TabPage_General.Controls.Add(this.split_info);
            this.TabPage_General.Controls.Add(this.TabControl_info);
            this.TabPage_General.Controls.Add(this.lab_BRIVERIA_Terms2);
            this.TabPage_General.Image = global::WindowsBackup.Properties.Resources.tab_info_gray;
            this.TabPage_General.Location = new System.Drawing.Point(232, 2);
            this.TabPage_General.Name = "TabPage_General";
            tabPageColorStyle13.BackColor = System.Drawing.Color.White;
            tabPageColorStyle13.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle13.BorderColor = System.Drawing.Color.White;
            this.TabPage_General.NormalStyle = tabPageColorStyle13;
            this.TabPage_General.Size = new System.Drawing.Size(786, 636);
            this.TabPage_General.TabIndex = 0;
            this.TabPage_General.Text = "總覽*";
            // 
            // lab_info
            // 
            this.lab_info.BackColor = System.Drawing.Color.White;
            this.lab_info.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.lab_info.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_info.Location = new System.Drawing.Point(12, 12);
            this.lab_info.Name = "lab_info";
            this.lab_info.Size = new System.Drawing.Size(400, 40);
            this.lab_info.TabIndex = 57;
            this.lab_info.Text = "總覽*";
            this.lab_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // split_info
            // 
            this.split_info.Panel1.Controls.Add(this.lab_Info_accountinfo);
            this.split_info.Panel2.Controls.Add(this.lab_Info_account);
            this.split_info.Panel2.Controls.Add(this.lab_account);
            this.split_info.Panel2.Controls.Add(this.lab_Info_OIDC_account);
            this.split_info.Panel2.Controls.Add(this.lab_OIDC_account);
            this.split_info.Panel2.Controls.Add(this.lab_Info_Using_Space);
            this.split_info.Panel2.Controls.Add(this.lab_usedcapacity);
            this.split_info.Panel2.Controls.Add(this.lab_TotalCapacity);
            this.split_info.Panel2.Controls.Add(this.lab_Get_more_space);
            this.split_info.Panel2.Controls.Add(this.lab_Info_Device_Maximum);
            this.split_info.Panel2.Controls.Add(this.lab_Device1);
            this.split_info.Panel2.Controls.Add(this.lab_Device2);
            this.split_info.Panel2.Controls.Add(this.pictureBox_ErrorDevice);
            this.split_info.Panel2.Controls.Add(this.link_Info_Space_Full_Msg);
            this.split_info.Panel2.Controls.Add(this.Button_logout);
            this.split_info.BackColor = System.Drawing.Color.White;
            this.split_info.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split_info.IsSplitterFixed = true;
            this.split_info.Location = new System.Drawing.Point(12, 60);
            this.split_info.Name = "split_info";
            this.split_info.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.split_info.Size = new System.Drawing.Size(750, 250);
            this.split_info.SplitterDistance = 30;
            this.split_info.SplitterWidth = 1;
            this.split_info.TabIndex = 58;
            // 
            // lab_Info_accountinfo
            // 
            this.lab_Info_accountinfo.BackColor = System.Drawing.Color.White;
            this.lab_Info_accountinfo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Info_accountinfo.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Info_accountinfo.Location = new System.Drawing.Point(16, 3);
            this.lab_Info_accountinfo.Name = "lab_Info_accountinfo";
            this.lab_Info_accountinfo.Size = new System.Drawing.Size(500, 25);
            this.lab_Info_accountinfo.TabIndex = 59;
            this.lab_Info_accountinfo.Text = "帳號資訊*";
            // 
            // lab_Info_account
            // 
            this.lab_Info_account.BackColor = System.Drawing.Color.White;
            this.lab_Info_account.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Info_account.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Info_account.Location = new System.Drawing.Point(16, 10);
            this.lab_Info_account.Name = "lab_Info_account";
            this.lab_Info_account.Size = new System.Drawing.Size(200, 25);
            this.lab_Info_account.TabIndex = 60;
            this.lab_Info_account.Text = "帳號*";
            // 
            // lab_account
            // 
            this.lab_account.BackColor = System.Drawing.Color.White;
            this.lab_account.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_account.ForeColor = System.Drawing.Color.Black;
            this.lab_account.Location = new System.Drawing.Point(230, 10);
            this.lab_account.Name = "lab_account";
            this.lab_account.Size = new System.Drawing.Size(480, 25);
            this.lab_account.TabIndex = 61;
            this.lab_account.Text = "";
            // 
            // lab_Info_OIDC_account
            // 
            this.lab_Info_OIDC_account.BackColor = System.Drawing.Color.White;
            this.lab_Info_OIDC_account.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Info_OIDC_account.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Info_OIDC_account.Location = new System.Drawing.Point(16, 40);
            this.lab_Info_OIDC_account.Name = "lab_Info_OIDC_account";
            this.lab_Info_OIDC_account.Size = new System.Drawing.Size(200, 25);
            this.lab_Info_OIDC_account.TabIndex = 62;
            this.lab_Info_OIDC_account.Text = "登入方式*";
            this.lab_Info_OIDC_account.Visible = false;
            // 
            // lab_OIDC_account
            // 
            this.lab_OIDC_account.BackColor = System.Drawing.Color.White;
            this.lab_OIDC_account.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_OIDC_account.ForeColor = System.Drawing.Color.Black;
            this.lab_OIDC_account.Location = new System.Drawing.Point(230, 40);
            this.lab_OIDC_account.Name = "lab_OIDC_account";
            this.lab_OIDC_account.Size = new System.Drawing.Size(480, 25);
            this.lab_OIDC_account.TabIndex = 63;
            this.lab_OIDC_account.Text = "";
            this.lab_OIDC_account.Visible = false;
            // 
            // lab_Info_Using_Space
            // 
            this.lab_Info_Using_Space.BackColor = System.Drawing.Color.White;
            this.lab_Info_Using_Space.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Info_Using_Space.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Info_Using_Space.Location = new System.Drawing.Point(16, 70);
            this.lab_Info_Using_Space.Name = "lab_Info_Using_Space";
            this.lab_Info_Using_Space.Size = new System.Drawing.Size(200, 25);
            this.lab_Info_Using_Space.TabIndex = 64;
            this.lab_Info_Using_Space.Text = "使用空間*";
            // 
            // lab_usedcapacity
            // 
            this.lab_usedcapacity.AutoSize = true;
            this.lab_usedcapacity.BackColor = System.Drawing.Color.White;
            this.lab_usedcapacity.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_usedcapacity.ForeColor = System.Drawing.Color.Black;
            this.lab_usedcapacity.Location = new System.Drawing.Point(230, 70);
            this.lab_usedcapacity.Name = "lab_usedcapacity";
            this.lab_usedcapacity.Size = new System.Drawing.Size(10, 22);
            this.lab_usedcapacity.TabIndex = 65;
            this.lab_usedcapacity.Text = "";
            // 
            // lab_TotalCapacity
            // 
            this.lab_TotalCapacity.BackColor = System.Drawing.Color.White;
            this.lab_TotalCapacity.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_TotalCapacity.ForeColor = System.Drawing.Color.Black;
            this.lab_TotalCapacity.Location = new System.Drawing.Point(330, 70);
            this.lab_TotalCapacity.Name = "lab_TotalCapacity";
            this.lab_TotalCapacity.Size = new System.Drawing.Size(220, 25);
            this.lab_TotalCapacity.TabIndex = 66;
            this.lab_TotalCapacity.Text = "";
            // 
            // lab_Get_more_space
            // 
            this.lab_Get_more_space.BackColor = System.Drawing.Color.White;
            this.lab_Get_more_space.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Get_more_space.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Get_more_space.Location = new System.Drawing.Point(560, 70);
            this.lab_Get_more_space.Name = "lab_Get_more_space";
            this.lab_Get_more_space.Size = new System.Drawing.Size(170, 25);
            this.lab_Get_more_space.TabIndex = 67;
            this.lab_Get_more_space.Text = "取得更多空間*";
            this.lab_Get_more_space.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Get_more_space.Visible = false;
            this.lab_Get_more_space.Click += new System.EventHandler(this.lab_Get_more_space_Click);
            // 
            // lab_Info_Device_Maximum
            // 
            this.lab_Info_Device_Maximum.BackColor = System.Drawing.Color.White;
            this.lab_Info_Device_Maximum.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Info_Device_Maximum.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Info_Device_Maximum.Location = new System.Drawing.Point(16, 100);
            this.lab_Info_Device_Maximum.Name = "lab_Info_Device_Maximum";
            this.lab_Info_Device_Maximum.Size = new System.Drawing.Size(200, 25);
            this.lab_Info_Device_Maximum.TabIndex = 68;
            this.lab_Info_Device_Maximum.Text = "裝置數量*";
            // 
            // lab_Device1
            // 
            this.lab_Device1.BackColor = System.Drawing.Color.White;
            this.lab_Device1.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Device1.ForeColor = System.Drawing.Color.Black;
            this.lab_Device1.Location = new System.Drawing.Point(230, 100);
            this.lab_Device1.Name = "lab_Device1";
            this.lab_Device1.Size = new System.Drawing.Size(10, 25);
            this.lab_Device1.TabIndex = 69;
            this.lab_Device1.Text = "";
            // 
            // lab_Device2
            // 
            this.lab_Device2.BackColor = System.Drawing.Color.White;
            this.lab_Device2.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Device2.ForeColor = System.Drawing.Color.Black;
            this.lab_Device2.Location = new System.Drawing.Point(240, 100);
            this.lab_Device2.Name = "lab_Device2";
            this.lab_Device2.Size = new System.Drawing.Size(90, 25);
            this.lab_Device2.TabIndex = 70;
            this.lab_Device2.Text = "";
            // 
            // pictureBox_ErrorDevice
            // 
            this.pictureBox_ErrorDevice.BackColor = System.Drawing.Color.White;
            this.pictureBox_ErrorDevice.BackgroundImage = global::WindowsBackup.Properties.Resources.alert;
            this.pictureBox_ErrorDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_ErrorDevice.Location = new System.Drawing.Point(330, 101);
            this.pictureBox_ErrorDevice.Name = "pictureBox_ErrorDevice";
            this.pictureBox_ErrorDevice.Size = new System.Drawing.Size(22, 20);
            this.pictureBox_ErrorDevice.TabIndex = 71;
            this.pictureBox_ErrorDevice.TabStop = false;
            this.pictureBox_ErrorDevice.Visible = false;
            // 
            // link_Info_Space_Full_Msg
            // 
            this.link_Info_Space_Full_Msg.ActiveLinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.link_Info_Space_Full_Msg.BackColor = System.Drawing.Color.White;
            this.link_Info_Space_Full_Msg.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.link_Info_Space_Full_Msg.ForeColor = System.Drawing.Color.Black;
            this.link_Info_Space_Full_Msg.LinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.link_Info_Space_Full_Msg.Location = new System.Drawing.Point(16, 135);
            this.link_Info_Space_Full_Msg.Name = "link_Info_Space_Full_Msg";
            this.link_Info_Space_Full_Msg.Size = new System.Drawing.Size(620, 25);
            this.link_Info_Space_Full_Msg.TabIndex = 72;
            this.link_Info_Space_Full_Msg.TabStop = true;
            this.link_Info_Space_Full_Msg.Text = "";
            this.link_Info_Space_Full_Msg.Visible = false;
            this.link_Info_Space_Full_Msg.VisitedLinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.link_Info_Space_Full_Msg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_Info_Space_Full_Msg_LinkClicked);
            // 
            // Button_logout
            // 
            this.Button_logout.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.Button_logout.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.Button_logout.BackColor = System.Drawing.Color.White;
            this.Button_logout.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Button_logout.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.Button_logout.Inactive1 = System.Drawing.Color.White;
            this.Button_logout.Inactive2 = System.Drawing.Color.White;
            this.Button_logout.Location = new System.Drawing.Point(560, 170);
            this.Button_logout.Name = "Button_logout";
            this.Button_logout.Radius = 5;
            this.Button_logout.Size = new System.Drawing.Size(166, 40);
            this.Button_logout.Stroke = true;
            this.Button_logout.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.Button_logout.TabIndex = 73;
            this.Button_logout.Text = "登出*";
            this.Button_logout.Transparency = false;
            this.Button_logout.Click += new System.EventHandler(this.btn_logout_Click);
            // 
            // TabControl_info
            // 
            this.TabControl_info.Controls.Add(this.TabPage_Plan_Info);
            this.TabControl_info.Cursor = System.Windows.Forms.Cursors.Default;
            borderCornerShape3.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape3.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape3.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape3.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            controlFormatStyle3.BorderCornerShape = borderCornerShape3;
            controlFormatStyle3.BorderLineStyle = LidorSystems.IntegralUI.Style.LineStyle.None;
            this.TabControl_info.FormatStyle = controlFormatStyle3;
            tabPageColorStyle14.BackColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle14.BackFadeColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle14.BorderColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle14.TextColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.TabControl_info.HoverPageStyle = tabPageColorStyle14;
            this.TabControl_info.Location = new System.Drawing.Point(12, 320);
            this.TabControl_info.Name = "TabControl_info";
            tabPageColorStyle15.BackColor = System.Drawing.Color.White;
            tabPageColorStyle15.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle15.BorderColor = System.Drawing.Color.White;
            tabPageColorStyle15.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.TabControl_info.NormalPageStyle = tabPageColorStyle15;
            tabPageFormatStyle3.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            tabPageFormatStyle3.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            tabPageFormatStyle3.TabContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TabControl_info.PageFormatStyle = tabPageFormatStyle3;
            this.TabControl_info.Pages.AddRange(new LidorSystems.IntegralUI.Containers.TabPage[] {
            this.TabPage_Plan_Info,
            this.TabPage_Promotion_inf,
            this.tabPage1});
            this.TabControl_info.SelectedPage = this.TabPage_Plan_Info;
            tabPageColorStyle16.BackColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle16.BackFadeColor = System.Drawing.Color.FromArgb(236, 243, 255);
            tabPageColorStyle16.BorderColor = System.Drawing.Color.FromArgb(34, 80, 172);
            tabPageColorStyle16.TextColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.TabControl_info.SelectedPageStyle = tabPageColorStyle16;
            this.TabControl_info.Size = new System.Drawing.Size(750, 200);
            this.TabControl_info.TabCornerShape = LidorSystems.IntegralUI.Containers.TabCornerShape.Rectangle;
            this.TabControl_info.TabIndex = 74;
            tabStripStyle3.BackColor = System.Drawing.Color.White;
            tabStripStyle3.BackFadeColor = System.Drawing.Color.White;
            tabStripStyle3.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.TabControl_info.TabStripStyle = tabStripStyle3;
            this.TabControl_info.SelectedPageChanged += new LidorSystems.IntegralUI.ObjectEventHandler(this.tabControl_info_SelectedPageChanged);
            // 
            // TabPage_Plan_Info
            // 
            this.TabPage_Plan_Info.Controls.Add(this.pnl_info);
            this.TabPage_Plan_Info.Location = new System.Drawing.Point(1, 39);
            this.TabPage_Plan_Info.Name = "TabPage_Plan_Info";
            tabPageColorStyle17.BackColor = System.Drawing.Color.White;
            tabPageColorStyle17.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle17.BorderColor = System.Drawing.Color.White;
            this.TabPage_Plan_Info.NormalStyle = tabPageColorStyle17;
            this.TabPage_Plan_Info.Size = new System.Drawing.Size(748, 160);
            this.TabPage_Plan_Info.TabIndex = 0;
            this.TabPage_Plan_Info.Text = "方案資訊*";
            // 
            // pnl_info
            // 
            this.pnl_info.Controls.Add(this.lab_Info_CurrentPackage);
            this.pnl_info.Controls.Add(this.lab_CurrentPackage);
            this.pnl_info.Controls.Add(this.lab_Info_Expiration_Data);
            this.pnl_info.Controls.Add(this.lab_Expiration_Data);
            this.pnl_info.Controls.Add(this.lab_Upgrade_plan);
            this.pnl_info.Controls.Add(this.btn_Upgrade);
            this.pnl_info.BackColor = System.Drawing.Color.White;
            this.pnl_info.Location = new System.Drawing.Point(9, 14);
            this.pnl_info.Name = "pnl_info";
            this.pnl_info.Size = new System.Drawing.Size(730, 115);
            this.pnl_info.TabIndex = 75;
            // 
            // lab_Info_CurrentPackage
            // 
            this.lab_Info_CurrentPackage.BackColor = System.Drawing.Color.White;
            this.lab_Info_CurrentPackage.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Info_CurrentPackage.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Info_CurrentPackage.Location = new System.Drawing.Point(16, 10);
            this.lab_Info_CurrentPackage.Name = "lab_Info_CurrentPackage";
            this.lab_Info_CurrentPackage.Size = new System.Drawing.Size(200, 25);
            this.lab_Info_CurrentPackage.TabIndex = 76;
            this.lab_Info_CurrentPackage.Text = "目前方案*";
            // 
            // lab_CurrentPackage
            // 
            this.lab_CurrentPackage.BackColor = System.Drawing.Color.White;
            this.lab_CurrentPackage.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_CurrentPackage.ForeColor = System.Drawing.Color.Black;
            this.lab_CurrentPackage.Location = new System.Drawing.Point(230, 10);
            this.lab_CurrentPackage.Name = "lab_CurrentPackage";
            this.lab_CurrentPackage.Size = new System.Drawing.Size(480, 25);
            this.lab_CurrentPackage.TabIndex = 77;
            this.lab_CurrentPackage.Text = "";
            // 
            // lab_Info_Expiration_Data
            // 
            this.lab_Info_Expiration_Data.BackColor = System.Drawing.Color.White;
            this.lab_Info_Expiration_Data.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Info_Expiration_Data.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Info_Expiration_Data.Location = new System.Drawing.Point(16, 45);
            this.lab_Info_Expiration_Data.Name = "lab_Info_Expiration_Data";
            this.lab_Info_Expiration_Data.Size = new System.Drawing.Size(200, 25);
            this.lab_Info_Expiration_Data.TabIndex = 78;
            this.lab_Info_Expiration_Data.Text = "到期日*";
            // 
            // lab_Expiration_Data
            // 
            this.lab_Expiration_Data.BackColor = System.Drawing.Color.White;
            this.lab_Expiration_Data.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Expiration_Data.ForeColor = System.Drawing.Color.Black;
            this.lab_Expiration_Data.Location = new System.Drawing.Point(230, 45);
            this.lab_Expiration_Data.Name = "lab_Expiration_Data";
            this.lab_Expiration_Data.Size = new System.Drawing.Size(300, 25);
            this.lab_Expiration_Data.TabIndex = 79;
            this.lab_Expiration_Data.Text = "";
            // 
            // lab_Upgrade_plan
            // 
            this.lab_Upgrade_plan.BackColor = System.Drawing.Color.White;
            this.lab_Upgrade_plan.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Upgrade_plan.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Upgrade_plan.Location = new System.Drawing.Point(16, 80);
            this.lab_Upgrade_plan.Name = "lab_Upgrade_plan";
            this.lab_Upgrade_plan.Size = new System.Drawing.Size(300, 25);
            this.lab_Upgrade_plan.TabIndex = 80;
            this.lab_Upgrade_plan.Text = "升級方案*";
            this.lab_Upgrade_plan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Upgrade_plan.Visible = false;
            this.lab_Upgrade_plan.Click += new System.EventHandler(this.lab_Upgrade_plan_Click);
            // 
            // btn_Upgrade
            // 
            this.btn_Upgrade.Active1 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_Upgrade.Active2 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_Upgrade.BackColor = System.Drawing.Color.White;
            this.btn_Upgrade.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_Upgrade.ForeColor = System.Drawing.Color.White;
            this.btn_Upgrade.Inactive1 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Upgrade.Inactive2 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Upgrade.Location = new System.Drawing.Point(560, 65);
            this.btn_Upgrade.Name = "btn_Upgrade";
            this.btn_Upgrade.Radius = 5;
            this.btn_Upgrade.Size = new System.Drawing.Size(150, 40);
            this.btn_Upgrade.Stroke = true;
            this.btn_Upgrade.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Upgrade.TabIndex = 81;
            this.btn_Upgrade.Text = "升級*";
            this.btn_Upgrade.Transparency = false;
            this.btn_Upgrade.Visible = false;
            this.btn_Upgrade.Click += new System.EventHandler(this.btn_Upgrade_Click);
            // 
            // TabPage_Promotion_inf
            // 
            this.TabPage_Promotion_inf.Controls.Add(this.pnl_Promotion_inf);
            this.TabPage_Promotion_inf.Location = new System.Drawing.Point(1, 39);
            this.TabPage_Promotion_inf.Name = "TabPage_Promotion_inf";
            tabPageColorStyle18.BackColor = System.Drawing.Color.White;
            tabPageColorStyle18.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle18.BorderColor = System.Drawing.Color.White;
            this.TabPage_Promotion_inf.NormalStyle = tabPageColorStyle18;
            this.TabPage_Promotion_inf.Size = new System.Drawing.Size(748, 160);
            this.TabPage_Promotion_inf.TabIndex = 0;
            this.TabPage_Promotion_inf.Text = "優惠資訊*";
            this.TabPage_Promotion_inf.Visible = false;
            // 
            // pnl_Promotion_inf
            // 
            this.pnl_Promotion_inf.Controls.Add(this.lab_Event_Name);
            this.pnl_Promotion_inf.Controls.Add(this.lab_displayname);
            this.pnl_Promotion_inf.Controls.Add(this.lab_Info_Expiration_Data2);
            this.pnl_Promotion_inf.Controls.Add(this.lab_endtime);
            this.pnl_Promotion_inf.BackColor = System.Drawing.Color.White;
            this.pnl_Promotion_inf.Location = new System.Drawing.Point(9, 14);
            this.pnl_Promotion_inf.Name = "pnl_Promotion_inf";
            this.pnl_Promotion_inf.Size = new System.Drawing.Size(730, 115);
            this.pnl_Promotion_inf.TabIndex = 82;
            // 
            // lab_Event_Name
            // 
            this.lab_Event_Name.BackColor = System.Drawing.Color.White;
            this.lab_Event_Name.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lab_Event_Name.ForeColor = System.Drawing.Color.Black;
            this.lab_Event_Name.Location = new System.Drawing.Point(10, 20);
            this.lab_Event_Name.Name = "lab_Event_Name";
            this.lab_Event_Name.Size = new System.Drawing.Size(164, 25);
            this.lab_Event_Name.TabIndex = 83;
            this.lab_Event_Name.Text = "活動名稱*";
            this.lab_Event_Name.Visible = false;
            // 
            // lab_displayname
            // 
            this.lab_displayname.BackColor = System.Drawing.Color.White;
            this.lab_displayname.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lab_displayname.ForeColor = System.Drawing.Color.Black;
            this.lab_displayname.Location = new System.Drawing.Point(180, 20);
            this.lab_displayname.Name = "lab_displayname";
            this.lab_displayname.Size = new System.Drawing.Size(530, 25);
            this.lab_displayname.TabIndex = 84;
            this.lab_displayname.Text = "";
            this.lab_displayname.Visible = false;
            // 
            // lab_Info_Expiration_Data2
            // 
            this.lab_Info_Expiration_Data2.BackColor = System.Drawing.Color.White;
            this.lab_Info_Expiration_Data2.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lab_Info_Expiration_Data2.ForeColor = System.Drawing.Color.Black;
            this.lab_Info_Expiration_Data2.Location = new System.Drawing.Point(10, 50);
            this.lab_Info_Expiration_Data2.Name = "lab_Info_Expiration_Data2";
            this.lab_Info_Expiration_Data2.Size = new System.Drawing.Size(164, 25);
            this.lab_Info_Expiration_Data2.TabIndex = 85;
            this.lab_Info_Expiration_Data2.Text = "到期日*";
            this.lab_Info_Expiration_Data2.Visible = false;
            // 
            // lab_endtime
            // 
            this.lab_endtime.BackColor = System.Drawing.Color.White;
            this.lab_endtime.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lab_endtime.ForeColor = System.Drawing.Color.Black;
            this.lab_endtime.Location = new System.Drawing.Point(180, 50);
            this.lab_endtime.Name = "lab_endtime";
            this.lab_endtime.Size = new System.Drawing.Size(530, 25);
            this.lab_endtime.TabIndex = 86;
            this.lab_endtime.Text = "";
            this.lab_endtime.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Enabled = false;
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            tabPageColorStyle19.BackColor = System.Drawing.Color.White;
            tabPageColorStyle19.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle19.BorderColor = System.Drawing.Color.White;
            this.tabPage1.NormalStyle = tabPageColorStyle19;
            this.tabPage1.Size = new System.Drawing.Size(0, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "";
            // 
            // lab_BRIVERIA_Terms2
            // 
            this.lab_BRIVERIA_Terms2.ActiveLinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_BRIVERIA_Terms2.BackColor = System.Drawing.Color.White;
            this.lab_BRIVERIA_Terms2.Font = new System.Drawing.Font("微軟正黑體", 9F);
            this.lab_BRIVERIA_Terms2.ForeColor = System.Drawing.Color.Black;
            this.lab_BRIVERIA_Terms2.LinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_BRIVERIA_Terms2.Location = new System.Drawing.Point(0, 605);
            this.lab_BRIVERIA_Terms2.Name = "lab_BRIVERIA_Terms2";
            this.lab_BRIVERIA_Terms2.Size = new System.Drawing.Size(786, 25);
            this.lab_BRIVERIA_Terms2.TabIndex = 87;
            this.lab_BRIVERIA_Terms2.TabStop = true;
            this.lab_BRIVERIA_Terms2.Text = "隱私權政策 % 使用條款 %";
            this.lab_BRIVERIA_Terms2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_BRIVERIA_Terms2.VisitedLinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_BRIVERIA_Terms2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_BRIVERIA_Terms2_LinkClicked);
            // 
            // TabPage_SET
            // 
            this.TabPage_SET.Controls.Add(this.lab_set);
            this.TabPage_SET.Controls.Add(this.split_info_language);
            this.TabPage_SET.Controls.Add(this.split_Virus_detection);
            this.TabPage_SET.Controls.Add(this.split_Internet_transfer);
            this.TabPage_SET.Controls.Add(this.split_General_settings);
            this.TabPage_SET.Image = global::WindowsBackup.Properties.Resources.settings_gray;
            this.TabPage_SET.Location = new System.Drawing.Point(232, 2);
            this.TabPage_SET.Name = "TabPage_SET";
            tabPageColorStyle20.BackColor = System.Drawing.Color.White;
            tabPageColorStyle20.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle20.BorderColor = System.Drawing.Color.White;
            this.TabPage_SET.NormalStyle = tabPageColorStyle20;
            this.TabPage_SET.Size = new System.Drawing.Size(786, 636);
            this.TabPage_SET.TabIndex = 0;
            this.TabPage_SET.Text = "設定*";
            // 
            // lab_set
            // 
            this.lab_set.BackColor = System.Drawing.Color.White;
            this.lab_set.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.lab_set.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_set.Location = new System.Drawing.Point(12, 12);
            this.lab_set.Name = "lab_set";
            this.lab_set.Size = new System.Drawing.Size(400, 40);
            this.lab_set.TabIndex = 88;
            this.lab_set.Text = "設定*";
            this.lab_set.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // split_info_language
            // 
            this.split_info_language.Panel1.Controls.Add(this.lab_Info_language);
            this.split_info_language.Panel2.Controls.Add(this.Cb_Language);
            this.split_info_language.Panel2.Controls.Add(this.Button_ChangeLanguage);
            this.split_info_language.BackColor = System.Drawing.Color.White;
            this.split_info_language.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split_info_language.IsSplitterFixed = true;
            this.split_info_language.Location = new System.Drawing.Point(12, 60);
            this.split_info_language.Name = "split_info_language";
            this.split_info_language.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.split_info_language.Size = new System.Drawing.Size(750, 100);
            this.split_info_language.SplitterDistance = 30;
            this.split_info_language.SplitterWidth = 1;
            this.split_info_language.TabIndex = 89;
            // 
            // lab_Info_language
            // 
            this.lab_Info_language.BackColor = System.Drawing.Color.White;
            this.lab_Info_language.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Info_language.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Info_language.Location = new System.Drawing.Point(15, 4);
            this.lab_Info_language.Name = "lab_Info_language";
            this.lab_Info_language.Size = new System.Drawing.Size(500, 22);
            this.lab_Info_language.TabIndex = 90;
            this.lab_Info_language.Text = "語言*";
            // 
            // Cb_Language
            // 
            this.Cb_Language.BackColor = System.Drawing.Color.White;
            this.Cb_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb_Language.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Cb_Language.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Cb_Language.ForeColor = System.Drawing.Color.Black;
            this.Cb_Language.FormattingEnabled = true;
            this.Cb_Language.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Cb_Language.ItemHeight = 22;
            this.Cb_Language.Location = new System.Drawing.Point(16, 20);
            this.Cb_Language.Name = "Cb_Language";
            this.Cb_Language.Size = new System.Drawing.Size(300, 28);
            this.Cb_Language.TabIndex = 91;
            this.Cb_Language.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Cb_Language_DrawItem);
            this.Cb_Language.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Cb_Language_KeyPress);
            // 
            // Button_ChangeLanguage
            // 
            this.Button_ChangeLanguage.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.Button_ChangeLanguage.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.Button_ChangeLanguage.BackColor = System.Drawing.Color.White;
            this.Button_ChangeLanguage.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Button_ChangeLanguage.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.Button_ChangeLanguage.Inactive1 = System.Drawing.Color.White;
            this.Button_ChangeLanguage.Inactive2 = System.Drawing.Color.White;
            this.Button_ChangeLanguage.Location = new System.Drawing.Point(560, 14);
            this.Button_ChangeLanguage.Name = "Button_ChangeLanguage";
            this.Button_ChangeLanguage.Radius = 5;
            this.Button_ChangeLanguage.Size = new System.Drawing.Size(166, 40);
            this.Button_ChangeLanguage.Stroke = true;
            this.Button_ChangeLanguage.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.Button_ChangeLanguage.TabIndex = 92;
            this.Button_ChangeLanguage.Text = "變更設定*";
            this.Button_ChangeLanguage.Transparency = false;
            this.Button_ChangeLanguage.Click += new System.EventHandler(this.Button_ChangeLanguage_Click);
            // 
            // split_Virus_detection
            // 
            this.split_Virus_detection.Panel1.Controls.Add(this.lab_Virus_detection);
            this.split_Virus_detection.Panel2.Controls.Add(this.CB_Protect_backups);
            this.split_Virus_detection.Panel2.Controls.Add(this.lab_Alert_modify_files_message);
            this.split_Virus_detection.Panel2.Controls.Add(this.lab_Virus_Mkt_Msg1);
            this.split_Virus_detection.Panel2.Controls.Add(this.lab_Virus_Mkt_Msg2);
            this.split_Virus_detection.BackColor = System.Drawing.Color.White;
            this.split_Virus_detection.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split_Virus_detection.IsSplitterFixed = true;
            this.split_Virus_detection.Location = new System.Drawing.Point(12, 170);
            this.split_Virus_detection.Name = "split_Virus_detection";
            this.split_Virus_detection.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.split_Virus_detection.Size = new System.Drawing.Size(750, 90);
            this.split_Virus_detection.SplitterDistance = 30;
            this.split_Virus_detection.SplitterWidth = 1;
            this.split_Virus_detection.TabIndex = 93;
            // 
            // lab_Virus_detection
            // 
            this.lab_Virus_detection.BackColor = System.Drawing.Color.White;
            this.lab_Virus_detection.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Virus_detection.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Virus_detection.Location = new System.Drawing.Point(15, 4);
            this.lab_Virus_detection.Name = "lab_Virus_detection";
            this.lab_Virus_detection.Size = new System.Drawing.Size(500, 22);
            this.lab_Virus_detection.TabIndex = 94;
            this.lab_Virus_detection.Text = "勒索病毒偵測*";
            // 
            // CB_Protect_backups
            // 
            this.CB_Protect_backups.AutoCheck = true;
            checkBoxButtonStyle1.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            checkBoxButtonStyle1.ButtonSize = new System.Drawing.Size(19, 19);
            checkBoxButtonStyle1.CheckColor = System.Drawing.Color.White;
            this.CB_Protect_backups.CheckButtonStyle = checkBoxButtonStyle1;
            controlColorStyle1.BackColor = System.Drawing.Color.White;
            controlColorStyle1.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle1.BorderColor = System.Drawing.Color.White;
            controlColorStyle1.TextColor = System.Drawing.Color.Black;
            this.CB_Protect_backups.ColorStyle = controlColorStyle1;
            controlFormatStyle4.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Protect_backups.FormatStyle = controlFormatStyle4;
            this.CB_Protect_backups.Location = new System.Drawing.Point(16, 3);
            this.CB_Protect_backups.Margin = new System.Windows.Forms.Padding(4);
            this.CB_Protect_backups.Name = "CB_Protect_backups";
            this.CB_Protect_backups.Size = new System.Drawing.Size(710, 28);
            this.CB_Protect_backups.TabIndex = 95;
            this.CB_Protect_backups.Text = "保護備份*";
            this.CB_Protect_backups.Click += new System.EventHandler(this.CB_Protect_backups_Click);
            // 
            // lab_Alert_modify_files_message
            // 
            this.lab_Alert_modify_files_message.BackColor = System.Drawing.Color.White;
            this.lab_Alert_modify_files_message.Font = new System.Drawing.Font("微軟正黑體", 9F);
            this.lab_Alert_modify_files_message.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Alert_modify_files_message.Location = new System.Drawing.Point(42, 31);
            this.lab_Alert_modify_files_message.Name = "lab_Alert_modify_files_message";
            this.lab_Alert_modify_files_message.Size = new System.Drawing.Size(690, 25);
            this.lab_Alert_modify_files_message.TabIndex = 96;
            this.lab_Alert_modify_files_message.Text = "";
            // 
            // lab_Virus_Mkt_Msg1
            // 
            this.lab_Virus_Mkt_Msg1.BackColor = System.Drawing.Color.White;
            this.lab_Virus_Mkt_Msg1.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Virus_Mkt_Msg1.ForeColor = System.Drawing.Color.Black;
            this.lab_Virus_Mkt_Msg1.Location = new System.Drawing.Point(16, 5);
            this.lab_Virus_Mkt_Msg1.Name = "lab_Virus_Mkt_Msg1";
            this.lab_Virus_Mkt_Msg1.Size = new System.Drawing.Size(710, 25);
            this.lab_Virus_Mkt_Msg1.TabIndex = 97;
            this.lab_Virus_Mkt_Msg1.Text = "";
            this.lab_Virus_Mkt_Msg1.Visible = false;
            // 
            // lab_Virus_Mkt_Msg2
            // 
            this.lab_Virus_Mkt_Msg2.ActiveLinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Virus_Mkt_Msg2.BackColor = System.Drawing.Color.White;
            this.lab_Virus_Mkt_Msg2.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Virus_Mkt_Msg2.ForeColor = System.Drawing.Color.Black;
            this.lab_Virus_Mkt_Msg2.LinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Virus_Mkt_Msg2.Location = new System.Drawing.Point(16, 31);
            this.lab_Virus_Mkt_Msg2.Name = "lab_Virus_Mkt_Msg2";
            this.lab_Virus_Mkt_Msg2.Size = new System.Drawing.Size(710, 25);
            this.lab_Virus_Mkt_Msg2.TabIndex = 98;
            this.lab_Virus_Mkt_Msg2.TabStop = true;
            this.lab_Virus_Mkt_Msg2.Text = "";
            this.lab_Virus_Mkt_Msg2.Visible = false;
            this.lab_Virus_Mkt_Msg2.VisitedLinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Virus_Mkt_Msg2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_Virus_Mkt_Msg2_LinkClicked);
            // 
            // split_Internet_transfer
            // 
            this.split_Internet_transfer.Panel1.Controls.Add(this.lab_Internet_transfer_speed);
            this.split_Internet_transfer.Panel2.Controls.Add(this.lab_Backup_speed_limit);
            this.split_Internet_transfer.Panel2.Controls.Add(this.rb_B_maximum);
            this.split_Internet_transfer.Panel2.Controls.Add(this.rb_B_Customize);
            this.split_Internet_transfer.Panel2.Controls.Add(this.CB_Backup_speed_limit);
            this.split_Internet_transfer.Panel2.Controls.Add(this.lab_B_MB);
            this.split_Internet_transfer.Panel2.Controls.Add(this.lab_Restore_speed_limit);
            this.split_Internet_transfer.Panel2.Controls.Add(this.rb_R_maximum);
            this.split_Internet_transfer.Panel2.Controls.Add(this.rb_R_Customize);
            this.split_Internet_transfer.Panel2.Controls.Add(this.CB_Restore_speed_limit);
            this.split_Internet_transfer.Panel2.Controls.Add(this.lab_R_MB);
            this.split_Internet_transfer.BackColor = System.Drawing.Color.White;
            this.split_Internet_transfer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split_Internet_transfer.IsSplitterFixed = true;
            this.split_Internet_transfer.Location = new System.Drawing.Point(12, 280);
            this.split_Internet_transfer.Name = "split_Internet_transfer";
            this.split_Internet_transfer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.split_Internet_transfer.Size = new System.Drawing.Size(750, 200);
            this.split_Internet_transfer.SplitterDistance = 30;
            this.split_Internet_transfer.SplitterWidth = 1;
            this.split_Internet_transfer.TabIndex = 99;
            // 
            // lab_Internet_transfer_speed
            // 
            this.lab_Internet_transfer_speed.BackColor = System.Drawing.Color.White;
            this.lab_Internet_transfer_speed.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Internet_transfer_speed.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_Internet_transfer_speed.Location = new System.Drawing.Point(15, 4);
            this.lab_Internet_transfer_speed.Name = "lab_Internet_transfer_speed";
            this.lab_Internet_transfer_speed.Size = new System.Drawing.Size(500, 22);
            this.lab_Internet_transfer_speed.TabIndex = 100;
            this.lab_Internet_transfer_speed.Text = "網路傳輸速度*";
            // 
            // lab_Backup_speed_limit
            // 
            this.lab_Backup_speed_limit.BackColor = System.Drawing.Color.White;
            this.lab_Backup_speed_limit.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Backup_speed_limit.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Backup_speed_limit.Location = new System.Drawing.Point(16, 8);
            this.lab_Backup_speed_limit.Name = "lab_Backup_speed_limit";
            this.lab_Backup_speed_limit.Size = new System.Drawing.Size(700, 25);
            this.lab_Backup_speed_limit.TabIndex = 101;
            this.lab_Backup_speed_limit.Text = "上傳速度*";
            // 
            // rb_B_maximum
            // 
            this.rb_B_maximum.AutoCheck = false;
            this.rb_B_maximum.BackColor = System.Drawing.Color.White;
            this.rb_B_maximum.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.rb_B_maximum.ForeColor = System.Drawing.Color.Black;
            this.rb_B_maximum.Location = new System.Drawing.Point(30, 38);
            this.rb_B_maximum.Name = "rb_B_maximum";
            this.rb_B_maximum.Size = new System.Drawing.Size(200, 28);
            this.rb_B_maximum.TabIndex = 102;
            this.rb_B_maximum.TabStop = true;
            this.rb_B_maximum.Text = "最大速度*";
            this.rb_B_maximum.UseVisualStyleBackColor = false;
            this.rb_B_maximum.Click += new System.EventHandler(this.RadiosBClick);
            // 
            // rb_B_Customize
            // 
            this.rb_B_Customize.AutoCheck = false;
            this.rb_B_Customize.BackColor = System.Drawing.Color.White;
            this.rb_B_Customize.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.rb_B_Customize.ForeColor = System.Drawing.Color.Black;
            this.rb_B_Customize.Location = new System.Drawing.Point(240, 38);
            this.rb_B_Customize.Name = "rb_B_Customize";
            this.rb_B_Customize.Size = new System.Drawing.Size(150, 28);
            this.rb_B_Customize.TabIndex = 103;
            this.rb_B_Customize.TabStop = true;
            this.rb_B_Customize.Text = "自訂*";
            this.rb_B_Customize.UseVisualStyleBackColor = false;
            this.rb_B_Customize.Click += new System.EventHandler(this.RadiosBClick);
            // 
            // CB_Backup_speed_limit
            // 
            this.CB_Backup_speed_limit.BackColor = System.Drawing.Color.White;
            this.CB_Backup_speed_limit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Backup_speed_limit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_Backup_speed_limit.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Backup_speed_limit.ForeColor = System.Drawing.Color.Black;
            this.CB_Backup_speed_limit.FormattingEnabled = true;
            this.CB_Backup_speed_limit.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "20",
            "50",
            "100"});
            this.CB_Backup_speed_limit.Location = new System.Drawing.Point(400, 38);
            this.CB_Backup_speed_limit.Name = "CB_Backup_speed_limit";
            this.CB_Backup_speed_limit.Size = new System.Drawing.Size(100, 27);
            this.CB_Backup_speed_limit.TabIndex = 104;
            this.CB_Backup_speed_limit.DropDownClosed += new System.EventHandler(this.CB_Backup_speed_limit_DropDownClosed);
            // 
            // lab_B_MB
            // 
            this.lab_B_MB.BackColor = System.Drawing.Color.White;
            this.lab_B_MB.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_B_MB.ForeColor = System.Drawing.Color.Black;
            this.lab_B_MB.Location = new System.Drawing.Point(505, 40);
            this.lab_B_MB.Name = "lab_B_MB";
            this.lab_B_MB.Size = new System.Drawing.Size(60, 25);
            this.lab_B_MB.TabIndex = 105;
            this.lab_B_MB.Text = "MB/s";
            // 
            // lab_Restore_speed_limit
            // 
            this.lab_Restore_speed_limit.BackColor = System.Drawing.Color.White;
            this.lab_Restore_speed_limit.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Restore_speed_limit.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Restore_speed_limit.Location = new System.Drawing.Point(16, 85);
            this.lab_Restore_speed_limit.Name = "lab_Restore_speed_limit";
            this.lab_Restore_speed_limit.Size = new System.Drawing.Size(700, 25);
            this.lab_Restore_speed_limit.TabIndex = 106;
            this.lab_Restore_speed_limit.Text = "下載速度*";
            // 
            // rb_R_maximum
            // 
            this.rb_R_maximum.AutoCheck = false;
            this.rb_R_maximum.BackColor = System.Drawing.Color.White;
            this.rb_R_maximum.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.rb_R_maximum.ForeColor = System.Drawing.Color.Black;
            this.rb_R_maximum.Location = new System.Drawing.Point(30, 115);
            this.rb_R_maximum.Name = "rb_R_maximum";
            this.rb_R_maximum.Size = new System.Drawing.Size(200, 28);
            this.rb_R_maximum.TabIndex = 107;
            this.rb_R_maximum.TabStop = true;
            this.rb_R_maximum.Text = "最大速度*";
            this.rb_R_maximum.UseVisualStyleBackColor = false;
            this.rb_R_maximum.Click += new System.EventHandler(this.RadiosRClick);
            // 
            // rb_R_Customize
            // 
            this.rb_R_Customize.AutoCheck = false;
            this.rb_R_Customize.BackColor = System.Drawing.Color.White;
            this.rb_R_Customize.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.rb_R_Customize.ForeColor = System.Drawing.Color.Black;
            this.rb_R_Customize.Location = new System.Drawing.Point(240, 115);
            this.rb_R_Customize.Name = "rb_R_Customize";
            this.rb_R_Customize.Size = new System.Drawing.Size(150, 28);
            this.rb_R_Customize.TabIndex = 108;
            this.rb_R_Customize.TabStop = true;
            this.rb_R_Customize.Text = "自訂*";
            this.rb_R_Customize.UseVisualStyleBackColor = false;
            this.rb_R_Customize.Click += new System.EventHandler(this.RadiosRClick);
            // 
            // CB_Restore_speed_limit
            // 
            this.CB_Restore_speed_limit.BackColor = System.Drawing.Color.White;
            this.CB_Restore_speed_limit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Restore_speed_limit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_Restore_speed_limit.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Restore_speed_limit.ForeColor = System.Drawing.Color.Black;
            this.CB_Restore_speed_limit.FormattingEnabled = true;
            this.CB_Restore_speed_limit.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "20",
            "50",
            "100"});
            this.CB_Restore_speed_limit.Location = new System.Drawing.Point(400, 115);
            this.CB_Restore_speed_limit.Name = "CB_Restore_speed_limit";
            this.CB_Restore_speed_limit.Size = new System.Drawing.Size(100, 27);
            this.CB_Restore_speed_limit.TabIndex = 109;
            this.CB_Restore_speed_limit.DropDownClosed += new System.EventHandler(this.CB_Restore_speed_limit_DropDownClosed);
            // 
            // lab_R_MB
            // 
            this.lab_R_MB.BackColor = System.Drawing.Color.White;
            this.lab_R_MB.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_R_MB.ForeColor = System.Drawing.Color.Black;
            this.lab_R_MB.Location = new System.Drawing.Point(505, 117);
            this.lab_R_MB.Name = "lab_R_MB";
            this.lab_R_MB.Size = new System.Drawing.Size(60, 25);
            this.lab_R_MB.TabIndex = 110;
            this.lab_R_MB.Text = "MB/s";
            // 
            // split_General_settings
            // 
            this.split_General_settings.Panel1.Controls.Add(this.lab_General_settings);
            this.split_General_settings.Panel2.Controls.Add(this.CB_General_settings_1);
            this.split_General_settings.Panel2.Controls.Add(this.CB_Shutdown_After_Backup);
            this.split_General_settings.BackColor = System.Drawing.Color.White;
            this.split_General_settings.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split_General_settings.IsSplitterFixed = true;
            this.split_General_settings.Location = new System.Drawing.Point(12, 490);
            this.split_General_settings.Name = "split_General_settings";
            this.split_General_settings.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.split_General_settings.Size = new System.Drawing.Size(750, 100);
            this.split_General_settings.SplitterDistance = 30;
            this.split_General_settings.SplitterWidth = 1;
            this.split_General_settings.TabIndex = 111;
            // 
            // lab_General_settings
            // 
            this.lab_General_settings.BackColor = System.Drawing.Color.White;
            this.lab_General_settings.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_General_settings.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_General_settings.Location = new System.Drawing.Point(15, 4);
            this.lab_General_settings.Name = "lab_General_settings";
            this.lab_General_settings.Size = new System.Drawing.Size(500, 22);
            this.lab_General_settings.TabIndex = 112;
            this.lab_General_settings.Text = "一般設定*";
            // 
            // CB_General_settings_1
            // 
            this.CB_General_settings_1.AutoCheck = true;
            checkBoxButtonStyle2.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle2.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle2.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            checkBoxButtonStyle2.ButtonSize = new System.Drawing.Size(19, 19);
            checkBoxButtonStyle2.CheckColor = System.Drawing.Color.White;
            this.CB_General_settings_1.CheckButtonStyle = checkBoxButtonStyle2;
            controlColorStyle2.BackColor = System.Drawing.Color.White;
            controlColorStyle2.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle2.BorderColor = System.Drawing.Color.White;
            controlColorStyle2.TextColor = System.Drawing.Color.Black;
            this.CB_General_settings_1.ColorStyle = controlColorStyle2;
            controlFormatStyle5.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_General_settings_1.FormatStyle = controlFormatStyle5;
            this.CB_General_settings_1.Location = new System.Drawing.Point(16, 3);
            this.CB_General_settings_1.Margin = new System.Windows.Forms.Padding(4);
            this.CB_General_settings_1.Name = "CB_General_settings_1";
            this.CB_General_settings_1.Size = new System.Drawing.Size(710, 28);
            this.CB_General_settings_1.TabIndex = 113;
            this.CB_General_settings_1.Text = "一般設定1*";
            this.CB_General_settings_1.Click += new System.EventHandler(this.CB_General_settings_1_Click);
            // 
            // CB_Shutdown_After_Backup
            // 
            this.CB_Shutdown_After_Backup.AutoCheck = true;
            checkBoxButtonStyle3.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle3.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle3.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            checkBoxButtonStyle3.ButtonSize = new System.Drawing.Size(19, 19);
            checkBoxButtonStyle3.CheckColor = System.Drawing.Color.White;
            this.CB_Shutdown_After_Backup.CheckButtonStyle = checkBoxButtonStyle3;
            controlColorStyle3.BackColor = System.Drawing.Color.White;
            controlColorStyle3.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle3.BorderColor = System.Drawing.Color.White;
            controlColorStyle3.TextColor = System.Drawing.Color.Black;
            this.CB_Shutdown_After_Backup.ColorStyle = controlColorStyle3;
            controlFormatStyle6.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Shutdown_After_Backup.FormatStyle = controlFormatStyle6;
            this.CB_Shutdown_After_Backup.Location = new System.Drawing.Point(16, 35);
            this.CB_Shutdown_After_Backup.Margin = new System.Windows.Forms.Padding(4);
            this.CB_Shutdown_After_Backup.Name = "CB_Shutdown_After_Backup";
            this.CB_Shutdown_After_Backup.Size = new System.Drawing.Size(710, 28);
            this.CB_Shutdown_After_Backup.TabIndex = 114;
            this.CB_Shutdown_After_Backup.Text = "備份完成後關機*";
            this.CB_Shutdown_After_Backup.Click += new System.EventHandler(this.CB_General_settings_2_Click);
            // 
            // FormBackupHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 640);
            this.Controls.Add(this.TabControl_Backup);
            this.Name = "FormBackupHome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.FormBackupHome_Activated);
            this.Load += new System.EventHandler(this.FormBackupHome_Load);
            this.Resize += new System.EventHandler(this.FormBackupHome_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl_Backup)).EndInit();
            this.TabControl_Backup.ResumeLayout(false);
            this.TabPage_Blank.ResumeLayout(false);
            this.TabPage_Blank.PerformLayout();
            this.TabPage_Backup.ResumeLayout(false);
            this.TabPage_Backup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Advanced_setting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_BackupMsg)).EndInit();
            this.pan_backup.ResumeLayout(false);
            this.pan_backup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BackupSuspend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BackupStop)).EndInit();
            this.TabPage_RestoreList.ResumeLayout(false);
            this.TabPage_RestoreList.PerformLayout();
            this.pan_restore.ResumeLayout(false);
            this.pan_restore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_restore_ripple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_RestoreSuspend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_RestoreStop)).EndInit();
            this.pan_restore_setting.ResumeLayout(false);
            this.pan_restore_setting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Update_Tips)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_path)).EndInit();
            this.TabPage_Status.ResumeLayout(false);
            this.TabPage_Status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl_Status)).EndInit();
            this.TabControl_Status.ResumeLayout(false);
            this.TabPage_Summary.ResumeLayout(false);
            this.TabPage_Summary.PerformLayout();
            this.TabPage_ExceptionMSG.ResumeLayout(false);
            this.TabPage_ExceptionMSG.PerformLayout();
            this.TabPage_General.ResumeLayout(false);
            this.TabPage_General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_info)).EndInit();
            this.split_info.Panel1.ResumeLayout(false);
            this.split_info.Panel1.PerformLayout();
            this.split_info.Panel2.ResumeLayout(false);
            this.split_info.Panel2.PerformLayout();
            this.split_info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ErrorDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl_info)).EndInit();
            this.TabControl_info.ResumeLayout(false);
            this.TabPage_Plan_Info.ResumeLayout(false);
            this.TabPage_Plan_Info.PerformLayout();
            this.pnl_info.ResumeLayout(false);
            this.pnl_info.PerformLayout();
            this.TabPage_Promotion_inf.ResumeLayout(false);
            this.TabPage_Promotion_inf.PerformLayout();
            this.pnl_Promotion_inf.ResumeLayout(false);
            this.pnl_Promotion_inf.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.TabPage_SET.ResumeLayout(false);
            this.TabPage_SET.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_info_language)).EndInit();
            this.split_info_language.Panel1.ResumeLayout(false);
            this.split_info_language.Panel1.PerformLayout();
            this.split_info_language.Panel2.ResumeLayout(false);
            this.split_info_language.Panel2.PerformLayout();
            this.split_info_language.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.split_Virus_detection)).EndInit();
            this.split_Virus_detection.Panel1.ResumeLayout(false);
            this.split_Virus_detection.Panel1.PerformLayout();
            this.split_Virus_detection.Panel2.ResumeLayout(false);
            this.split_Virus_detection.Panel2.PerformLayout();
            this.split_Virus_detection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CB_Protect_backups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.split_Internet_transfer)).EndInit();
            this.split_Internet_transfer.Panel1.ResumeLayout(false);
            this.split_Internet_transfer.Panel1.PerformLayout();
            this.split_Internet_transfer.Panel2.ResumeLayout(false);
            this.split_Internet_transfer.Panel2.PerformLayout();
            this.split_Internet_transfer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.split_General_settings)).EndInit();
            this.split_General_settings.Panel1.ResumeLayout(false);
            this.split_General_settings.Panel1.PerformLayout();
            this.split_General_settings.Panel2.ResumeLayout(false);
            this.split_General_settings.Panel2.PerformLayout();
            this.split_General_settings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CB_General_settings_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Shutdown_After_Backup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
