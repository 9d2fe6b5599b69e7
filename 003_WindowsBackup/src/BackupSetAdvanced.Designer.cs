namespace WindowsBackup
{
    partial class BackupSetAdvanced
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupSetAdvanced));
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle1 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape1 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle1 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle2 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle tabPageFormatStyle1 = new LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle3 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabStripStyle tabStripStyle1 = new LidorSystems.IntegralUI.Containers.Style.TabStripStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle4 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Controls.Style.CommandButtonFormatStyle commandButtonFormatStyle1 = new LidorSystems.IntegralUI.Controls.Style.CommandButtonFormatStyle();
            LidorSystems.IntegralUI.Controls.CommandButton commandButton1 = new LidorSystems.IntegralUI.Controls.CommandButton();
            LidorSystems.IntegralUI.Controls.Style.ControlStripStyle controlStripStyle1 = new LidorSystems.IntegralUI.Controls.Style.ControlStripStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle1 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle2 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape2 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle2 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle3 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.CommandButtonColorStyle commandButtonColorStyle1 = new LidorSystems.IntegralUI.Controls.Style.CommandButtonColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle5 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle6 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle1 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle3 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle4 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape3 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle2 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle4 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle5 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape4 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle3 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle5 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle6 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape5 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl_BackupAdv = new LidorSystems.IntegralUI.Containers.TabControl();
            this.tabPage_B_Clearup = new LidorSystems.IntegralUI.Containers.TabPage();
            this.lab_Clearup_Version_Count = new System.Windows.Forms.Label();
            this.panelCleanBackupSetting = new System.Windows.Forms.Panel();
            this.lab_backup_versions = new System.Windows.Forms.Label();
            this.rb_backup_versions = new System.Windows.Forms.RadioButton();
            this.lab_Backup_Cleanup_Msg = new System.Windows.Forms.Label();
            this.label_Clearup_Warn2 = new System.Windows.Forms.Label();
            this.label_Clearup_Warn1 = new System.Windows.Forms.Label();
            this.lab_Clearup_Version = new System.Windows.Forms.Label();
            this.pictureBox_Clearup_Warn = new System.Windows.Forms.PictureBox();
            this.numericUpDown_Clearup_Version = new System.Windows.Forms.NumericUpDown();
            this.rB_Clearup_Version = new System.Windows.Forms.RadioButton();
            this.lab_Clearup_days = new System.Windows.Forms.Label();
            this.numericUpDownradio_Clearup_days = new System.Windows.Forms.NumericUpDown();
            this.rB_Clearup_days = new System.Windows.Forms.RadioButton();
            this.tabPage1 = new LidorSystems.IntegralUI.Containers.TabPage();
            this.tabPage2 = new LidorSystems.IntegralUI.Containers.TabPage();
            this.tabPage_B_Schedule = new LidorSystems.IntegralUI.Containers.TabPage();
            this.panelScheduleBackupSetting = new System.Windows.Forms.Panel();
            this.textBox_test = new System.Windows.Forms.TextBox();
            this.lab_package_schedule = new System.Windows.Forms.LinkLabel();
            this.RB_backup_noschedule = new System.Windows.Forms.RadioButton();
            this.dTP_Schedule_selected_days = new LidorSystems.IntegralUI.Controls.DateTimePicker();
            this.CB_Weekly = new System.Windows.Forms.ComboBox();
            this.CBox_hour = new System.Windows.Forms.ComboBox();
            this.Label_Shcedule_From_When = new System.Windows.Forms.Label();
            this.lab_selected_days = new System.Windows.Forms.Label();
            this.RB_schedule_monthly = new System.Windows.Forms.RadioButton();
            this.RB__schedule_weekly = new System.Windows.Forms.RadioButton();
            this.RB__schedule_day = new System.Windows.Forms.RadioButton();
            this.tabPage_B_Notification = new LidorSystems.IntegralUI.Containers.TabPage();
            this.panelBackupNotifySetting = new System.Windows.Forms.Panel();
            this.lab_Backup_Done_Letter = new System.Windows.Forms.Label();
            this.CB_Backup_Done_Letter = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.txt_Notify_NoBackup = new System.Windows.Forms.Label();
            this.checkBox_Notify_NoBackup = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.checkBox_Notify_Schedule = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.tabPage_B_Exclude = new LidorSystems.IntegralUI.Containers.TabPage();
            this.panelBackupExcludeSetting = new System.Windows.Forms.Panel();
            this.button_Exclude_Add = new System.Windows.Forms.Button();
            this.textBox_Exclude_Add = new System.Windows.Forms.TextBox();
            this.label_Exclude_text1 = new System.Windows.Forms.Label();
            this.label_Exclude_text2 = new System.Windows.Forms.Label();
            this.panel_Exclude_list = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Exclude_list = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage3 = new LidorSystems.IntegralUI.Containers.TabPage();
            this.tabPage4 = new LidorSystems.IntegralUI.Containers.TabPage();
            this.lab_Backup_advanced_setting = new System.Windows.Forms.Label();
            this.btnApply = new AltoControls.AltoButton();
            this.btnCancel = new AltoControls.AltoButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_BackupAdv)).BeginInit();
            this.tabControl_BackupAdv.SuspendLayout();
            this.tabPage_B_Clearup.SuspendLayout();
            this.panelCleanBackupSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Clearup_Warn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Clearup_Version)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownradio_Clearup_days)).BeginInit();
            this.tabPage_B_Schedule.SuspendLayout();
            this.panelScheduleBackupSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dTP_Schedule_selected_days)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTP_Schedule_selected_days.DropDownCalendar)).BeginInit();
            this.tabPage_B_Notification.SuspendLayout();
            this.panelBackupNotifySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Backup_Done_Letter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Notify_NoBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Notify_Schedule)).BeginInit();
            this.tabPage_B_Exclude.SuspendLayout();
            this.panelBackupExcludeSetting.SuspendLayout();
            this.panel_Exclude_list.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // tabControl_BackupAdv
            // 
            this.tabControl_BackupAdv.Controls.Add(this.tabPage_B_Clearup);
            this.tabControl_BackupAdv.Cursor = System.Windows.Forms.Cursors.Default;
            borderCornerShape1.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape1.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape1.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape1.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            controlFormatStyle1.BorderCornerShape = borderCornerShape1;
            controlFormatStyle1.BorderLineStyle = LidorSystems.IntegralUI.Style.LineStyle.Dash;
            this.tabControl_BackupAdv.FormatStyle = controlFormatStyle1;
            tabPageColorStyle1.BackColor = System.Drawing.Color.White;
            tabPageColorStyle1.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle1.BorderColor = System.Drawing.Color.White;
            this.tabControl_BackupAdv.HoverPageStyle = tabPageColorStyle1;
            this.tabControl_BackupAdv.Location = new System.Drawing.Point(3, 54);
            this.tabControl_BackupAdv.Name = "tabControl_BackupAdv";
            tabPageColorStyle2.BackColor = System.Drawing.Color.White;
            tabPageColorStyle2.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle2.BorderColor = System.Drawing.Color.White;
            tabPageColorStyle2.TextColor = System.Drawing.Color.Silver;
            this.tabControl_BackupAdv.NormalPageStyle = tabPageColorStyle2;
            tabPageFormatStyle1.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            tabPageFormatStyle1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            tabPageFormatStyle1.TabContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabControl_BackupAdv.PageFormatStyle = tabPageFormatStyle1;
            this.tabControl_BackupAdv.Pages.AddRange(new LidorSystems.IntegralUI.Containers.TabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPage_B_Schedule,
            this.tabPage_B_Notification,
            this.tabPage_B_Clearup,
            this.tabPage_B_Exclude,
            this.tabPage3,
            this.tabPage4});
            this.tabControl_BackupAdv.ScrollPos = new System.Drawing.Point(0, 0);
            this.tabControl_BackupAdv.SelectedPage = this.tabPage_B_Clearup;
            tabPageColorStyle3.BackColor = System.Drawing.Color.White;
            tabPageColorStyle3.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle3.BorderColor = System.Drawing.Color.White;
            tabPageColorStyle3.TabImage = global::WindowsBackup.Properties.Resources.TabImage;
            this.tabControl_BackupAdv.SelectedPageStyle = tabPageColorStyle3;
            this.tabControl_BackupAdv.Size = new System.Drawing.Size(564, 440);
            this.tabControl_BackupAdv.TabCornerShape = LidorSystems.IntegralUI.Containers.TabCornerShape.Rectangle;
            this.tabControl_BackupAdv.TabIndex = 1;
            this.tabControl_BackupAdv.TabMode = LidorSystems.IntegralUI.Containers.TabMode.Left;
            this.tabControl_BackupAdv.TabShape = LidorSystems.IntegralUI.Containers.TabShape.Trapezoid;
            tabStripStyle1.BackColor = System.Drawing.Color.White;
            tabStripStyle1.BackFadeColor = System.Drawing.Color.White;
            tabStripStyle1.BorderColor = System.Drawing.Color.White;
            this.tabControl_BackupAdv.TabStripStyle = tabStripStyle1;
            this.tabControl_BackupAdv.VisualStyle = LidorSystems.IntegralUI.Style.VisualStyle.System;
            this.tabControl_BackupAdv.SelectedPageChanged += new LidorSystems.IntegralUI.ObjectEventHandler(this.TabControl_BackupSetAdvances_SelectedPageChanged);
            // 
            // tabPage_B_Clearup
            // 
            this.tabPage_B_Clearup.Controls.Add(this.lab_Clearup_Version_Count);
            this.tabPage_B_Clearup.Controls.Add(this.panelCleanBackupSetting);
            this.tabPage_B_Clearup.Controls.Add(this.lab_Clearup_days);
            this.tabPage_B_Clearup.Controls.Add(this.numericUpDownradio_Clearup_days);
            this.tabPage_B_Clearup.Controls.Add(this.rB_Clearup_days);
            this.tabPage_B_Clearup.Location = new System.Drawing.Point(2, 47);
            this.tabPage_B_Clearup.Name = "tabPage_B_Clearup";
            tabPageColorStyle4.BackColor = System.Drawing.Color.White;
            tabPageColorStyle4.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle4.BorderColor = System.Drawing.Color.White;
            this.tabPage_B_Clearup.NormalStyle = tabPageColorStyle4;
            this.tabPage_B_Clearup.Size = new System.Drawing.Size(560, 391);
            this.tabPage_B_Clearup.TabIndex = 0;
            this.tabPage_B_Clearup.Text = "備份清理*";
            this.tabPage_B_Clearup.TextBounds = ((System.Drawing.RectangleF)(resources.GetObject("tabPage_B_Clearup.TextBounds")));
            this.tabPage_B_Clearup.TextSize = new System.Drawing.SizeF(83.51415F, 24.73632F);
            // 
            // lab_Clearup_Version_Count
            // 
            this.lab_Clearup_Version_Count.BackColor = System.Drawing.Color.White;
            this.lab_Clearup_Version_Count.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Clearup_Version_Count.Location = new System.Drawing.Point(408, 264);
            this.lab_Clearup_Version_Count.Name = "lab_Clearup_Version_Count";
            this.lab_Clearup_Version_Count.Size = new System.Drawing.Size(54, 29);
            this.lab_Clearup_Version_Count.TabIndex = 21;
            this.lab_Clearup_Version_Count.Text = "(1-10)";
            this.lab_Clearup_Version_Count.Visible = false;
            // 
            // panelCleanBackupSetting
            // 
            this.panelCleanBackupSetting.Controls.Add(this.lab_backup_versions);
            this.panelCleanBackupSetting.Controls.Add(this.rb_backup_versions);
            this.panelCleanBackupSetting.Controls.Add(this.lab_Backup_Cleanup_Msg);
            this.panelCleanBackupSetting.Controls.Add(this.label_Clearup_Warn2);
            this.panelCleanBackupSetting.Controls.Add(this.label_Clearup_Warn1);
            this.panelCleanBackupSetting.Controls.Add(this.lab_Clearup_Version);
            this.panelCleanBackupSetting.Controls.Add(this.pictureBox_Clearup_Warn);
            this.panelCleanBackupSetting.Controls.Add(this.numericUpDown_Clearup_Version);
            this.panelCleanBackupSetting.Controls.Add(this.rB_Clearup_Version);
            this.panelCleanBackupSetting.Location = new System.Drawing.Point(24, 16);
            this.panelCleanBackupSetting.Name = "panelCleanBackupSetting";
            this.panelCleanBackupSetting.Size = new System.Drawing.Size(502, 230);
            this.panelCleanBackupSetting.TabIndex = 14;
            // 
            // lab_backup_versions
            // 
            this.lab_backup_versions.BackColor = System.Drawing.Color.White;
            this.lab_backup_versions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lab_backup_versions.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_backup_versions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_backup_versions.Location = new System.Drawing.Point(49, 96);
            this.lab_backup_versions.Name = "lab_backup_versions";
            this.lab_backup_versions.Size = new System.Drawing.Size(439, 26);
            this.lab_backup_versions.TabIndex = 22;
            this.lab_backup_versions.Text = "備份版本無上限Z";
            // 
            // rb_backup_versions
            // 
            this.rb_backup_versions.BackColor = System.Drawing.Color.White;
            this.rb_backup_versions.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rb_backup_versions.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rb_backup_versions.Location = new System.Drawing.Point(26, 96);
            this.rb_backup_versions.Name = "rb_backup_versions";
            this.rb_backup_versions.Size = new System.Drawing.Size(20, 26);
            this.rb_backup_versions.TabIndex = 21;
            this.rb_backup_versions.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rb_backup_versions.UseVisualStyleBackColor = false;
            this.rb_backup_versions.CheckedChanged += new System.EventHandler(this.radioButton_Clearup_CheckedChanged);
            // 
            // lab_Backup_Cleanup_Msg
            // 
            this.lab_Backup_Cleanup_Msg.BackColor = System.Drawing.Color.White;
            this.lab_Backup_Cleanup_Msg.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Backup_Cleanup_Msg.Location = new System.Drawing.Point(48, 14);
            this.lab_Backup_Cleanup_Msg.Name = "lab_Backup_Cleanup_Msg";
            this.lab_Backup_Cleanup_Msg.Size = new System.Drawing.Size(352, 29);
            this.lab_Backup_Cleanup_Msg.TabIndex = 20;
            this.lab_Backup_Cleanup_Msg.Visible = false;
            // 
            // label_Clearup_Warn2
            // 
            this.label_Clearup_Warn2.BackColor = System.Drawing.Color.White;
            this.label_Clearup_Warn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_Clearup_Warn2.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Clearup_Warn2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_Clearup_Warn2.Location = new System.Drawing.Point(48, 177);
            this.label_Clearup_Warn2.Name = "label_Clearup_Warn2";
            this.label_Clearup_Warn2.Size = new System.Drawing.Size(425, 44);
            this.label_Clearup_Warn2.TabIndex = 14;
            this.label_Clearup_Warn2.Text = "設定好後會在下一次排程進行清理。";
            // 
            // label_Clearup_Warn1
            // 
            this.label_Clearup_Warn1.BackColor = System.Drawing.Color.White;
            this.label_Clearup_Warn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_Clearup_Warn1.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Clearup_Warn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_Clearup_Warn1.Location = new System.Drawing.Point(48, 144);
            this.label_Clearup_Warn1.Name = "label_Clearup_Warn1";
            this.label_Clearup_Warn1.Size = new System.Drawing.Size(439, 26);
            this.label_Clearup_Warn1.TabIndex = 12;
            this.label_Clearup_Warn1.Text = "請小心 ! 刪除的版本將無法還原。";
            // 
            // lab_Clearup_Version
            // 
            this.lab_Clearup_Version.BackColor = System.Drawing.Color.White;
            this.lab_Clearup_Version.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Clearup_Version.Location = new System.Drawing.Point(131, 54);
            this.lab_Clearup_Version.Name = "lab_Clearup_Version";
            this.lab_Clearup_Version.Size = new System.Drawing.Size(356, 45);
            this.lab_Clearup_Version.TabIndex = 17;
            this.lab_Clearup_Version.Text = "我想保存最後幾個備份版本*";
            // 
            // pictureBox_Clearup_Warn
            // 
            this.pictureBox_Clearup_Warn.BackColor = System.Drawing.Color.White;
            this.pictureBox_Clearup_Warn.BackgroundImage = global::WindowsBackup.Properties.Resources.alert;
            this.pictureBox_Clearup_Warn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Clearup_Warn.Location = new System.Drawing.Point(26, 143);
            this.pictureBox_Clearup_Warn.Name = "pictureBox_Clearup_Warn";
            this.pictureBox_Clearup_Warn.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Clearup_Warn.TabIndex = 13;
            this.pictureBox_Clearup_Warn.TabStop = false;
            // 
            // numericUpDown_Clearup_Version
            // 
            this.numericUpDown_Clearup_Version.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numericUpDown_Clearup_Version.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numericUpDown_Clearup_Version.Location = new System.Drawing.Point(52, 53);
            this.numericUpDown_Clearup_Version.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Clearup_Version.Name = "numericUpDown_Clearup_Version";
            this.numericUpDown_Clearup_Version.Size = new System.Drawing.Size(72, 26);
            this.numericUpDown_Clearup_Version.TabIndex = 8;
            this.numericUpDown_Clearup_Version.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_Clearup_Version.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_Clearup_Version_KeyPress);
            this.numericUpDown_Clearup_Version.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_Clearup_Version_KeyUp);
            // 
            // rB_Clearup_Version
            // 
            this.rB_Clearup_Version.BackColor = System.Drawing.Color.White;
            this.rB_Clearup_Version.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rB_Clearup_Version.Checked = true;
            this.rB_Clearup_Version.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rB_Clearup_Version.Location = new System.Drawing.Point(26, 55);
            this.rB_Clearup_Version.Name = "rB_Clearup_Version";
            this.rB_Clearup_Version.Size = new System.Drawing.Size(20, 26);
            this.rB_Clearup_Version.TabIndex = 6;
            this.rB_Clearup_Version.TabStop = true;
            this.rB_Clearup_Version.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rB_Clearup_Version.UseVisualStyleBackColor = false;
            this.rB_Clearup_Version.CheckedChanged += new System.EventHandler(this.radioButton_Clearup_CheckedChanged);
            // 
            // lab_Clearup_days
            // 
            this.lab_Clearup_days.BackColor = System.Drawing.Color.White;
            this.lab_Clearup_days.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Clearup_days.Location = new System.Drawing.Point(168, 264);
            this.lab_Clearup_days.Name = "lab_Clearup_days";
            this.lab_Clearup_days.Size = new System.Drawing.Size(356, 45);
            this.lab_Clearup_days.TabIndex = 18;
            this.lab_Clearup_days.Text = "我想保存近幾天的備份版本*";
            this.lab_Clearup_days.Visible = false;
            // 
            // numericUpDownradio_Clearup_days
            // 
            this.numericUpDownradio_Clearup_days.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numericUpDownradio_Clearup_days.Location = new System.Drawing.Point(88, 264);
            this.numericUpDownradio_Clearup_days.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownradio_Clearup_days.Name = "numericUpDownradio_Clearup_days";
            this.numericUpDownradio_Clearup_days.Size = new System.Drawing.Size(72, 26);
            this.numericUpDownradio_Clearup_days.TabIndex = 9;
            this.numericUpDownradio_Clearup_days.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownradio_Clearup_days.Visible = false;
            // 
            // rB_Clearup_days
            // 
            this.rB_Clearup_days.BackColor = System.Drawing.Color.White;
            this.rB_Clearup_days.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rB_Clearup_days.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rB_Clearup_days.Location = new System.Drawing.Point(40, 264);
            this.rB_Clearup_days.Name = "rB_Clearup_days";
            this.rB_Clearup_days.Size = new System.Drawing.Size(20, 26);
            this.rB_Clearup_days.TabIndex = 7;
            this.rB_Clearup_days.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rB_Clearup_days.UseVisualStyleBackColor = false;
            this.rB_Clearup_days.Visible = false;
            this.rB_Clearup_days.CheckedChanged += new System.EventHandler(this.radioButton_Clearup_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Enabled = false;
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(0, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.TextBounds = ((System.Drawing.RectangleF)(resources.GetObject("tabPage1.TextBounds")));
            this.tabPage1.TextSize = new System.Drawing.SizeF(0F, 0F);
            // 
            // tabPage2
            // 
            this.tabPage2.Enabled = false;
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(0, 0);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.TextBounds = ((System.Drawing.RectangleF)(resources.GetObject("tabPage2.TextBounds")));
            this.tabPage2.TextSize = new System.Drawing.SizeF(0F, 0F);
            // 
            // tabPage_B_Schedule
            // 
            this.tabPage_B_Schedule.Controls.Add(this.panelScheduleBackupSetting);
            this.tabPage_B_Schedule.Location = new System.Drawing.Point(0, 0);
            this.tabPage_B_Schedule.Name = "tabPage_B_Schedule";
            this.tabPage_B_Schedule.Size = new System.Drawing.Size(0, 0);
            this.tabPage_B_Schedule.TabIndex = 0;
            this.tabPage_B_Schedule.Text = "自訂排程備份*";
            this.tabPage_B_Schedule.TextBounds = ((System.Drawing.RectangleF)(resources.GetObject("tabPage_B_Schedule.TextBounds")));
            this.tabPage_B_Schedule.TextSize = new System.Drawing.SizeF(118.5268F, 24.73632F);
            // 
            // panelScheduleBackupSetting
            // 
            this.panelScheduleBackupSetting.BackColor = System.Drawing.Color.White;
            this.panelScheduleBackupSetting.Controls.Add(this.textBox_test);
            this.panelScheduleBackupSetting.Controls.Add(this.lab_package_schedule);
            this.panelScheduleBackupSetting.Controls.Add(this.RB_backup_noschedule);
            this.panelScheduleBackupSetting.Controls.Add(this.dTP_Schedule_selected_days);
            this.panelScheduleBackupSetting.Controls.Add(this.CB_Weekly);
            this.panelScheduleBackupSetting.Controls.Add(this.CBox_hour);
            this.panelScheduleBackupSetting.Controls.Add(this.Label_Shcedule_From_When);
            this.panelScheduleBackupSetting.Controls.Add(this.lab_selected_days);
            this.panelScheduleBackupSetting.Controls.Add(this.RB_schedule_monthly);
            this.panelScheduleBackupSetting.Controls.Add(this.RB__schedule_weekly);
            this.panelScheduleBackupSetting.Controls.Add(this.RB__schedule_day);
            this.panelScheduleBackupSetting.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.panelScheduleBackupSetting.ForeColor = System.Drawing.Color.White;
            this.panelScheduleBackupSetting.Location = new System.Drawing.Point(24, 16);
            this.panelScheduleBackupSetting.Name = "panelScheduleBackupSetting";
            this.panelScheduleBackupSetting.Size = new System.Drawing.Size(508, 301);
            this.panelScheduleBackupSetting.TabIndex = 206;
            this.panelScheduleBackupSetting.Paint += new System.Windows.Forms.PaintEventHandler(this.panelScheduleBackupSetting_Paint);
            // 
            // textBox_test
            // 
            this.textBox_test.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.textBox_test.Location = new System.Drawing.Point(241, 60);
            this.textBox_test.Name = "textBox_test";
            this.textBox_test.Size = new System.Drawing.Size(249, 30);
            this.textBox_test.TabIndex = 208;
            this.textBox_test.Text = "2021/10/27 17:40";
            this.textBox_test.Visible = false;
            // 
            // lab_package_schedule
            // 
            this.lab_package_schedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.lab_package_schedule.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(103)))), ((int)(((byte)(44)))));
            this.lab_package_schedule.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_package_schedule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_package_schedule.LinkArea = new System.Windows.Forms.LinkArea(13, 2);
            this.lab_package_schedule.LinkColor = System.Drawing.Color.Blue;
            this.lab_package_schedule.Location = new System.Drawing.Point(1, 1);
            this.lab_package_schedule.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_package_schedule.Name = "lab_package_schedule";
            this.lab_package_schedule.Size = new System.Drawing.Size(506, 46);
            this.lab_package_schedule.TabIndex = 207;
            this.lab_package_schedule.TabStop = true;
            this.lab_package_schedule.Text = "升級方案來啟用自訂11111111111111";
            this.lab_package_schedule.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_package_schedule.UseCompatibleTextRendering = true;
            this.lab_package_schedule.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(103)))), ((int)(((byte)(44)))));
            this.lab_package_schedule.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_package_schedule_LinkClicked);
            // 
            // RB_backup_noschedule
            // 
            this.RB_backup_noschedule.AutoSize = true;
            this.RB_backup_noschedule.BackColor = System.Drawing.Color.White;
            this.RB_backup_noschedule.Checked = true;
            this.RB_backup_noschedule.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.RB_backup_noschedule.ForeColor = System.Drawing.Color.Black;
            this.RB_backup_noschedule.Location = new System.Drawing.Point(38, 60);
            this.RB_backup_noschedule.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RB_backup_noschedule.Name = "RB_backup_noschedule";
            this.RB_backup_noschedule.Size = new System.Drawing.Size(93, 26);
            this.RB_backup_noschedule.TabIndex = 92;
            this.RB_backup_noschedule.TabStop = true;
            this.RB_backup_noschedule.Text = "不排程X";
            this.RB_backup_noschedule.UseVisualStyleBackColor = false;
            this.RB_backup_noschedule.CheckedChanged += new System.EventHandler(this.radioButton_Schedule_CheckedChanged);
            // 
            // dTP_Schedule_selected_days
            // 
            commandButtonFormatStyle1.ContentSize = new System.Drawing.Size(12, 12);
            this.dTP_Schedule_selected_days.ButtonFormatStyle = commandButtonFormatStyle1;
            commandButton1.Bounds = new System.Drawing.Rectangle(186, 7, 16, 16);
            commandButton1.ButtonType = LidorSystems.IntegralUI.Controls.CommandButtonType.DropDown;
            commandButton1.ContentSize = new System.Drawing.Size(12, 12);
            commandButton1.Size = new System.Drawing.Size(16, 16);
            this.dTP_Schedule_selected_days.Buttons.AddRange(new LidorSystems.IntegralUI.Controls.CommandButton[] {
            commandButton1});
            controlStripStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dTP_Schedule_selected_days.ButtonStripStyle = controlStripStyle1;
            controlColorStyle1.BackColor = System.Drawing.Color.White;
            controlColorStyle1.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle1.BorderColor = System.Drawing.Color.Gray;
            this.dTP_Schedule_selected_days.ColorStyle = controlColorStyle1;
            this.dTP_Schedule_selected_days.CustomFormat = "yyyy/MM/dd";
            this.dTP_Schedule_selected_days.DropDownCalendar.ForeColor = System.Drawing.SystemColors.ControlText;
            controlFormatStyle2.BorderCornerRadius = 1;
            borderCornerShape2.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape2.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape2.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape2.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            controlFormatStyle2.BorderCornerShape = borderCornerShape2;
            this.dTP_Schedule_selected_days.DropDownCalendar.FormatStyle = controlFormatStyle2;
            this.dTP_Schedule_selected_days.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dTP_Schedule_selected_days.DropDownCalendar.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dTP_Schedule_selected_days.DropDownCalendar.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dTP_Schedule_selected_days.DropDownCalendar.Name = "";
            this.dTP_Schedule_selected_days.DropDownCalendar.SelectedDate = new System.DateTime(2021, 7, 20, 0, 0, 0, 0);
            controlColorStyle2.TextColor = System.Drawing.Color.Red;
            this.dTP_Schedule_selected_days.DropDownCalendar.SelectedDateStyle = controlColorStyle2;
            this.dTP_Schedule_selected_days.DropDownCalendar.Size = new System.Drawing.Size(285, 169);
            this.dTP_Schedule_selected_days.DropDownCalendar.TabIndex = 0;
            this.dTP_Schedule_selected_days.DropDownCalendar.TodayDate = new System.DateTime(2021, 7, 20, 0, 0, 0, 0);
            this.dTP_Schedule_selected_days.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            controlFormatStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.dTP_Schedule_selected_days.FormatStyle = controlFormatStyle3;
            this.dTP_Schedule_selected_days.Location = new System.Drawing.Point(290, 223);
            this.dTP_Schedule_selected_days.Name = "dTP_Schedule_selected_days";
            commandButtonColorStyle1.BackColor = System.Drawing.Color.White;
            commandButtonColorStyle1.BackFadeColor = System.Drawing.Color.LightGray;
            commandButtonColorStyle1.BorderColor = System.Drawing.Color.White;
            commandButtonColorStyle1.ForeColor = System.Drawing.Color.Black;
            this.dTP_Schedule_selected_days.NormalButtonStyle = commandButtonColorStyle1;
            this.dTP_Schedule_selected_days.Size = new System.Drawing.Size(203, 32);
            this.dTP_Schedule_selected_days.TabIndex = 117;
            this.dTP_Schedule_selected_days.Text = "2021/07/01";
            this.dTP_Schedule_selected_days.Value = new System.DateTime(2021, 7, 1, 0, 0, 0, 0);
            // 
            // CB_Weekly
            // 
            this.CB_Weekly.BackColor = System.Drawing.Color.White;
            this.CB_Weekly.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CB_Weekly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Weekly.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.CB_Weekly.ForeColor = System.Drawing.Color.Black;
            this.CB_Weekly.Location = new System.Drawing.Point(290, 167);
            this.CB_Weekly.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CB_Weekly.Name = "CB_Weekly";
            this.CB_Weekly.Size = new System.Drawing.Size(200, 31);
            this.CB_Weekly.TabIndex = 91;
            this.CB_Weekly.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CB_Weekly_DrawItem);
            // 
            // CBox_hour
            // 
            this.CBox_hour.BackColor = System.Drawing.Color.White;
            this.CBox_hour.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBox_hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_hour.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.CBox_hour.ForeColor = System.Drawing.Color.Black;
            this.CBox_hour.Items.AddRange(new object[] {
            "00:00",
            "01:00",
            "02:00",
            "03:00",
            "04:00",
            "05:00",
            "06:00",
            "07:00",
            "08:00",
            "09:00",
            "10:00",
            "11:00",
            "12:00",
            "13:00",
            "14:00",
            "15:00",
            "16:00",
            "17:00",
            "18:00",
            "19:00",
            "20:00",
            "21:00",
            "22:00",
            "23:00"});
            this.CBox_hour.Location = new System.Drawing.Point(290, 107);
            this.CBox_hour.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CBox_hour.Name = "CBox_hour";
            this.CBox_hour.Size = new System.Drawing.Size(200, 31);
            this.CBox_hour.TabIndex = 90;
            this.CBox_hour.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CBox_hour_DrawItem);
            this.CBox_hour.SelectedIndexChanged += new System.EventHandler(this.CBox_hour_SelectedIndexChanged);
            // 
            // Label_Shcedule_From_When
            // 
            this.Label_Shcedule_From_When.BackColor = System.Drawing.Color.White;
            this.Label_Shcedule_From_When.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label_Shcedule_From_When.ForeColor = System.Drawing.Color.Black;
            this.Label_Shcedule_From_When.Location = new System.Drawing.Point(167, 111);
            this.Label_Shcedule_From_When.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label_Shcedule_From_When.Name = "Label_Shcedule_From_When";
            this.Label_Shcedule_From_When.Size = new System.Drawing.Size(109, 59);
            this.Label_Shcedule_From_When.TabIndex = 89;
            this.Label_Shcedule_From_When.Text = "啟動備份於X";
            // 
            // lab_selected_days
            // 
            this.lab_selected_days.BackColor = System.Drawing.Color.White;
            this.lab_selected_days.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_selected_days.ForeColor = System.Drawing.Color.Black;
            this.lab_selected_days.Location = new System.Drawing.Point(122, 233);
            this.lab_selected_days.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_selected_days.Name = "lab_selected_days";
            this.lab_selected_days.Size = new System.Drawing.Size(157, 56);
            this.lab_selected_days.TabIndex = 83;
            this.lab_selected_days.Text = "於該月的選擇日期X";
            this.lab_selected_days.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lab_selected_days.Visible = false;
            // 
            // RB_schedule_monthly
            // 
            this.RB_schedule_monthly.AutoSize = true;
            this.RB_schedule_monthly.BackColor = System.Drawing.Color.White;
            this.RB_schedule_monthly.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.RB_schedule_monthly.ForeColor = System.Drawing.Color.Black;
            this.RB_schedule_monthly.Location = new System.Drawing.Point(38, 231);
            this.RB_schedule_monthly.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RB_schedule_monthly.Name = "RB_schedule_monthly";
            this.RB_schedule_monthly.Size = new System.Drawing.Size(76, 26);
            this.RB_schedule_monthly.TabIndex = 88;
            this.RB_schedule_monthly.Text = "每月X";
            this.RB_schedule_monthly.UseVisualStyleBackColor = false;
            this.RB_schedule_monthly.CheckedChanged += new System.EventHandler(this.radioButton_Schedule_CheckedChanged);
            // 
            // RB__schedule_weekly
            // 
            this.RB__schedule_weekly.AutoSize = true;
            this.RB__schedule_weekly.BackColor = System.Drawing.Color.White;
            this.RB__schedule_weekly.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.RB__schedule_weekly.ForeColor = System.Drawing.Color.Black;
            this.RB__schedule_weekly.Location = new System.Drawing.Point(38, 171);
            this.RB__schedule_weekly.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RB__schedule_weekly.Name = "RB__schedule_weekly";
            this.RB__schedule_weekly.Size = new System.Drawing.Size(76, 26);
            this.RB__schedule_weekly.TabIndex = 87;
            this.RB__schedule_weekly.Text = "每週X";
            this.RB__schedule_weekly.UseVisualStyleBackColor = false;
            this.RB__schedule_weekly.CheckedChanged += new System.EventHandler(this.radioButton_Schedule_CheckedChanged);
            // 
            // RB__schedule_day
            // 
            this.RB__schedule_day.AutoSize = true;
            this.RB__schedule_day.BackColor = System.Drawing.Color.White;
            this.RB__schedule_day.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.RB__schedule_day.ForeColor = System.Drawing.Color.Black;
            this.RB__schedule_day.Location = new System.Drawing.Point(38, 111);
            this.RB__schedule_day.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RB__schedule_day.Name = "RB__schedule_day";
            this.RB__schedule_day.Size = new System.Drawing.Size(76, 26);
            this.RB__schedule_day.TabIndex = 86;
            this.RB__schedule_day.Text = "每日X";
            this.RB__schedule_day.UseVisualStyleBackColor = false;
            this.RB__schedule_day.CheckedChanged += new System.EventHandler(this.radioButton_Schedule_CheckedChanged);
            // 
            // tabPage_B_Notification
            // 
            this.tabPage_B_Notification.Controls.Add(this.panelBackupNotifySetting);
            this.tabPage_B_Notification.Location = new System.Drawing.Point(0, 0);
            this.tabPage_B_Notification.Name = "tabPage_B_Notification";
            tabPageColorStyle5.BackColor = System.Drawing.Color.White;
            tabPageColorStyle5.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle5.BorderColor = System.Drawing.Color.White;
            this.tabPage_B_Notification.NormalStyle = tabPageColorStyle5;
            tabPageColorStyle6.BackColor = System.Drawing.Color.White;
            tabPageColorStyle6.BackFadeColor = System.Drawing.Color.White;
            tabPageColorStyle6.BorderColor = System.Drawing.Color.White;
            this.tabPage_B_Notification.SelectedStyle = tabPageColorStyle6;
            this.tabPage_B_Notification.Size = new System.Drawing.Size(0, 0);
            this.tabPage_B_Notification.TabIndex = 0;
            this.tabPage_B_Notification.Text = "備份通知*";
            this.tabPage_B_Notification.TextBounds = ((System.Drawing.RectangleF)(resources.GetObject("tabPage_B_Notification.TextBounds")));
            this.tabPage_B_Notification.TextSize = new System.Drawing.SizeF(83.51415F, 24.73632F);
            // 
            // panelBackupNotifySetting
            // 
            this.panelBackupNotifySetting.BackColor = System.Drawing.Color.Transparent;
            this.panelBackupNotifySetting.Controls.Add(this.lab_Backup_Done_Letter);
            this.panelBackupNotifySetting.Controls.Add(this.CB_Backup_Done_Letter);
            this.panelBackupNotifySetting.Controls.Add(this.txt_Notify_NoBackup);
            this.panelBackupNotifySetting.Controls.Add(this.checkBox_Notify_NoBackup);
            this.panelBackupNotifySetting.Controls.Add(this.checkBox_Notify_Schedule);
            this.panelBackupNotifySetting.ForeColor = System.Drawing.Color.Transparent;
            this.panelBackupNotifySetting.Location = new System.Drawing.Point(24, 16);
            this.panelBackupNotifySetting.Name = "panelBackupNotifySetting";
            this.panelBackupNotifySetting.Size = new System.Drawing.Size(509, 207);
            this.panelBackupNotifySetting.TabIndex = 2;
            // 
            // lab_Backup_Done_Letter
            // 
            this.lab_Backup_Done_Letter.BackColor = System.Drawing.Color.White;
            this.lab_Backup_Done_Letter.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Backup_Done_Letter.ForeColor = System.Drawing.Color.Black;
            this.lab_Backup_Done_Letter.Location = new System.Drawing.Point(63, 128);
            this.lab_Backup_Done_Letter.Name = "lab_Backup_Done_Letter";
            this.lab_Backup_Done_Letter.Size = new System.Drawing.Size(438, 55);
            this.lab_Backup_Done_Letter.TabIndex = 88;
            this.lab_Backup_Done_Letter.Text = "備份完成信件通知*";
            // 
            // CB_Backup_Done_Letter
            // 
            this.CB_Backup_Done_Letter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_Backup_Done_Letter.AutoCheck = true;
            checkBoxButtonStyle1.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle1.ButtonSize = new System.Drawing.Size(19, 19);
            checkBoxButtonStyle1.CheckColor = System.Drawing.Color.White;
            this.CB_Backup_Done_Letter.CheckButtonStyle = checkBoxButtonStyle1;
            this.CB_Backup_Done_Letter.Checked = true;
            this.CB_Backup_Done_Letter.CheckState = System.Windows.Forms.CheckState.Checked;
            controlColorStyle3.BackColor = System.Drawing.Color.White;
            controlColorStyle3.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle3.BorderColor = System.Drawing.Color.White;
            controlColorStyle3.TextColor = System.Drawing.Color.Black;
            this.CB_Backup_Done_Letter.ColorStyle = controlColorStyle3;
            borderCornerShape3.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape3.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape3.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape3.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            controlFormatStyle4.BorderCornerShape = borderCornerShape3;
            controlFormatStyle4.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Backup_Done_Letter.FormatStyle = controlFormatStyle4;
            this.CB_Backup_Done_Letter.Location = new System.Drawing.Point(38, 119);
            this.CB_Backup_Done_Letter.Margin = new System.Windows.Forms.Padding(4);
            this.CB_Backup_Done_Letter.Name = "CB_Backup_Done_Letter";
            this.CB_Backup_Done_Letter.Size = new System.Drawing.Size(30, 40);
            this.CB_Backup_Done_Letter.TabIndex = 89;
            this.CB_Backup_Done_Letter.CheckedChanged += new System.EventHandler(this.checkBox_Notify_CheckedChanged);
            this.CB_Backup_Done_Letter.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // txt_Notify_NoBackup
            // 
            this.txt_Notify_NoBackup.BackColor = System.Drawing.Color.White;
            this.txt_Notify_NoBackup.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_Notify_NoBackup.ForeColor = System.Drawing.Color.Black;
            this.txt_Notify_NoBackup.Location = new System.Drawing.Point(63, 79);
            this.txt_Notify_NoBackup.Name = "txt_Notify_NoBackup";
            this.txt_Notify_NoBackup.Size = new System.Drawing.Size(438, 55);
            this.txt_Notify_NoBackup.TabIndex = 1;
            this.txt_Notify_NoBackup.Text = "啟動程式時，前次備份通知我*";
            // 
            // checkBox_Notify_NoBackup
            // 
            this.checkBox_Notify_NoBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Notify_NoBackup.AutoCheck = true;
            checkBoxButtonStyle2.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle2.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle2.ButtonSize = new System.Drawing.Size(19, 19);
            checkBoxButtonStyle2.CheckColor = System.Drawing.Color.White;
            this.checkBox_Notify_NoBackup.CheckButtonStyle = checkBoxButtonStyle2;
            controlColorStyle4.BackColor = System.Drawing.Color.White;
            controlColorStyle4.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle4.BorderColor = System.Drawing.Color.White;
            controlColorStyle4.TextColor = System.Drawing.Color.Black;
            this.checkBox_Notify_NoBackup.ColorStyle = controlColorStyle4;
            borderCornerShape4.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape4.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape4.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape4.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            controlFormatStyle5.BorderCornerShape = borderCornerShape4;
            controlFormatStyle5.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox_Notify_NoBackup.FormatStyle = controlFormatStyle5;
            this.checkBox_Notify_NoBackup.Location = new System.Drawing.Point(38, 72);
            this.checkBox_Notify_NoBackup.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Notify_NoBackup.Name = "checkBox_Notify_NoBackup";
            this.checkBox_Notify_NoBackup.Size = new System.Drawing.Size(30, 39);
            this.checkBox_Notify_NoBackup.TabIndex = 87;
            this.checkBox_Notify_NoBackup.CheckedChanged += new System.EventHandler(this.checkBox_Notify_CheckedChanged);
            this.checkBox_Notify_NoBackup.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // checkBox_Notify_Schedule
            // 
            this.checkBox_Notify_Schedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxButtonStyle3.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle3.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle3.ButtonSize = new System.Drawing.Size(19, 19);
            checkBoxButtonStyle3.CheckColor = System.Drawing.Color.White;
            this.checkBox_Notify_Schedule.CheckButtonStyle = checkBoxButtonStyle3;
            this.checkBox_Notify_Schedule.Checked = true;
            this.checkBox_Notify_Schedule.CheckState = System.Windows.Forms.CheckState.Checked;
            controlColorStyle5.BackColor = System.Drawing.Color.White;
            controlColorStyle5.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle5.BorderColor = System.Drawing.Color.White;
            controlColorStyle5.TextColor = System.Drawing.Color.Black;
            this.checkBox_Notify_Schedule.ColorStyle = controlColorStyle5;
            borderCornerShape5.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape5.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape5.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            borderCornerShape5.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Rectangle;
            controlFormatStyle6.BorderCornerShape = borderCornerShape5;
            controlFormatStyle6.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle6.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox_Notify_Schedule.FormatStyle = controlFormatStyle6;
            this.checkBox_Notify_Schedule.Location = new System.Drawing.Point(38, 10);
            this.checkBox_Notify_Schedule.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Notify_Schedule.Name = "checkBox_Notify_Schedule";
            this.checkBox_Notify_Schedule.Size = new System.Drawing.Size(463, 60);
            this.checkBox_Notify_Schedule.TabIndex = 86;
            this.checkBox_Notify_Schedule.Text = "開始及結束排程備份時通知*";
            this.checkBox_Notify_Schedule.CheckedChanged += new System.EventHandler(this.checkBox_Notify_CheckedChanged);
            this.checkBox_Notify_Schedule.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // tabPage_B_Exclude
            // 
            this.tabPage_B_Exclude.Controls.Add(this.panelBackupExcludeSetting);
            this.tabPage_B_Exclude.Location = new System.Drawing.Point(0, 0);
            this.tabPage_B_Exclude.Name = "tabPage_B_Exclude";
            this.tabPage_B_Exclude.Size = new System.Drawing.Size(0, 0);
            this.tabPage_B_Exclude.TabIndex = 0;
            this.tabPage_B_Exclude.Text = "排除備份*";
            this.tabPage_B_Exclude.TextBounds = ((System.Drawing.RectangleF)(resources.GetObject("tabPage_B_Exclude.TextBounds")));
            this.tabPage_B_Exclude.TextSize = new System.Drawing.SizeF(83.51415F, 24.73632F);
            // 
            // panelBackupExcludeSetting
            // 
            this.panelBackupExcludeSetting.Controls.Add(this.button_Exclude_Add);
            this.panelBackupExcludeSetting.Controls.Add(this.textBox_Exclude_Add);
            this.panelBackupExcludeSetting.Controls.Add(this.label_Exclude_text1);
            this.panelBackupExcludeSetting.Controls.Add(this.label_Exclude_text2);
            this.panelBackupExcludeSetting.Controls.Add(this.panel_Exclude_list);
            this.panelBackupExcludeSetting.Location = new System.Drawing.Point(24, 16);
            this.panelBackupExcludeSetting.Name = "panelBackupExcludeSetting";
            this.panelBackupExcludeSetting.Size = new System.Drawing.Size(509, 320);
            this.panelBackupExcludeSetting.TabIndex = 19;
            // 
            // button_Exclude_Add
            // 
            this.button_Exclude_Add.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.button_Exclude_Add.Location = new System.Drawing.Point(312, 47);
            this.button_Exclude_Add.Name = "button_Exclude_Add";
            this.button_Exclude_Add.Size = new System.Drawing.Size(150, 30);
            this.button_Exclude_Add.TabIndex = 18;
            this.button_Exclude_Add.Text = "新增*";
            this.button_Exclude_Add.UseVisualStyleBackColor = true;
            this.button_Exclude_Add.Click += new System.EventHandler(this.button_Exclude_Add_Click);
            // 
            // textBox_Exclude_Add
            // 
            this.textBox_Exclude_Add.BackColor = System.Drawing.Color.White;
            this.textBox_Exclude_Add.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.textBox_Exclude_Add.Location = new System.Drawing.Point(42, 48);
            this.textBox_Exclude_Add.Name = "textBox_Exclude_Add";
            this.textBox_Exclude_Add.Size = new System.Drawing.Size(270, 34);
            this.textBox_Exclude_Add.TabIndex = 17;
            this.textBox_Exclude_Add.Click += new System.EventHandler(this.textBox_Exclude_Add_Click);
            // 
            // label_Exclude_text1
            // 
            this.label_Exclude_text1.BackColor = System.Drawing.Color.White;
            this.label_Exclude_text1.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Exclude_text1.Location = new System.Drawing.Point(38, 12);
            this.label_Exclude_text1.Name = "label_Exclude_text1";
            this.label_Exclude_text1.Size = new System.Drawing.Size(425, 32);
            this.label_Exclude_text1.TabIndex = 16;
            this.label_Exclude_text1.Text = "Exclude_text1.... 新增想排除的檔案類型*";
            this.label_Exclude_text1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Exclude_text2
            // 
            this.label_Exclude_text2.BackColor = System.Drawing.Color.White;
            this.label_Exclude_text2.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Exclude_text2.Location = new System.Drawing.Point(38, 80);
            this.label_Exclude_text2.Name = "label_Exclude_text2";
            this.label_Exclude_text2.Size = new System.Drawing.Size(424, 44);
            this.label_Exclude_text2.TabIndex = 15;
            this.label_Exclude_text2.Text = "Exclude_text2.....排除備份的檔案類型*";
            this.label_Exclude_text2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panel_Exclude_list
            // 
            this.panel_Exclude_list.AutoScroll = true;
            this.panel_Exclude_list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Exclude_list.Controls.Add(this.tableLayoutPanel_Exclude_list);
            this.panel_Exclude_list.Location = new System.Drawing.Point(42, 126);
            this.panel_Exclude_list.Name = "panel_Exclude_list";
            this.panel_Exclude_list.Size = new System.Drawing.Size(421, 163);
            this.panel_Exclude_list.TabIndex = 1;
            // 
            // tableLayoutPanel_Exclude_list
            // 
            this.tableLayoutPanel_Exclude_list.ColumnCount = 4;
            this.tableLayoutPanel_Exclude_list.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel_Exclude_list.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_Exclude_list.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel_Exclude_list.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_Exclude_list.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tableLayoutPanel_Exclude_list.Location = new System.Drawing.Point(12, 3);
            this.tableLayoutPanel_Exclude_list.Name = "tableLayoutPanel_Exclude_list";
            this.tableLayoutPanel_Exclude_list.RowCount = 23;
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Exclude_list.Size = new System.Drawing.Size(371, 500);
            this.tableLayoutPanel_Exclude_list.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Enabled = false;
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(0, 0);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.TextBounds = ((System.Drawing.RectangleF)(resources.GetObject("tabPage3.TextBounds")));
            this.tabPage3.TextSize = new System.Drawing.SizeF(0F, 0F);
            // 
            // tabPage4
            // 
            this.tabPage4.Enabled = false;
            this.tabPage4.Location = new System.Drawing.Point(0, 0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(0, 0);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.TextBounds = ((System.Drawing.RectangleF)(resources.GetObject("tabPage4.TextBounds")));
            this.tabPage4.TextSize = new System.Drawing.SizeF(0F, 0F);
            // 
            // lab_Backup_advanced_setting
            // 
            this.lab_Backup_advanced_setting.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Backup_advanced_setting.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.lab_Backup_advanced_setting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_Backup_advanced_setting.Location = new System.Drawing.Point(0, 0);
            this.lab_Backup_advanced_setting.Name = "lab_Backup_advanced_setting";
            this.lab_Backup_advanced_setting.Size = new System.Drawing.Size(582, 68);
            this.lab_Backup_advanced_setting.TabIndex = 10;
            this.lab_Backup_advanced_setting.Text = "備份進階設定*";
            this.lab_Backup_advanced_setting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnApply
            // 
            this.btnApply.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btnApply.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.BackColor = System.Drawing.Color.White;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btnApply.Inactive2 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btnApply.Location = new System.Drawing.Point(307, 531);
            this.btnApply.Name = "btnApply";
            this.btnApply.Radius = 5;
            this.btnApply.Size = new System.Drawing.Size(245, 40);
            this.btnApply.Stroke = true;
            this.btnApply.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "套用X";
            this.btnApply.Transparency = false;
            this.btnApply.Click += new System.EventHandler(this.BtnApplyClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnCancel.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btnCancel.Inactive1 = System.Drawing.Color.White;
            this.btnCancel.Inactive2 = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(29, 531);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 5;
            this.btnCancel.Size = new System.Drawing.Size(245, 40);
            this.btnCancel.Stroke = true;
            this.btnCancel.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btnCancel.TabIndex = 116;
            this.btnCancel.Text = "取消X";
            this.btnCancel.Transparency = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // BackupSetAdvanced
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(582, 593);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lab_Backup_advanced_setting);
            this.Controls.Add(this.tabControl_BackupAdv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BackupSetAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.BackupSetAdvanced_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_BackupAdv)).EndInit();
            this.tabControl_BackupAdv.ResumeLayout(false);
            this.tabPage_B_Clearup.ResumeLayout(false);
            this.panelCleanBackupSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Clearup_Warn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Clearup_Version)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownradio_Clearup_days)).EndInit();
            this.tabPage_B_Schedule.ResumeLayout(false);
            this.panelScheduleBackupSetting.ResumeLayout(false);
            this.panelScheduleBackupSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dTP_Schedule_selected_days.DropDownCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTP_Schedule_selected_days)).EndInit();
            this.tabPage_B_Notification.ResumeLayout(false);
            this.panelBackupNotifySetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CB_Backup_Done_Letter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Notify_NoBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Notify_Schedule)).EndInit();
            this.tabPage_B_Exclude.ResumeLayout(false);
            this.panelBackupExcludeSetting.ResumeLayout(false);
            this.panelBackupExcludeSetting.PerformLayout();
            this.panel_Exclude_list.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lab_Backup_advanced_setting;

        #region Define backup schedule UI layout

        public LidorSystems.IntegralUI.Containers.TabControl tabControl_BackupAdv;

        public LidorSystems.IntegralUI.Containers.TabPage tabPage_B_Schedule;

        public LidorSystems.IntegralUI.Containers.TabPage tabPage_B_Notification;

        public LidorSystems.IntegralUI.Containers.TabPage tabPage_B_Clearup;

        public LidorSystems.IntegralUI.Containers.TabPage tabPage_B_Exclude;

        private LidorSystems.IntegralUI.Containers.TabPage tabPage1;
        private LidorSystems.IntegralUI.Containers.TabPage tabPage2;
        private LidorSystems.IntegralUI.Containers.TabPage tabPage3;
        private LidorSystems.IntegralUI.Containers.TabPage tabPage4;

        public System.Windows.Forms.RadioButton rB_Clearup_Version;

        public System.Windows.Forms.RadioButton rB_Clearup_days;

        public System.Windows.Forms.Label label_Clearup_Warn1;

        public System.Windows.Forms.Label label_Clearup_Warn2;

        public System.Windows.Forms.Label label_Exclude_text1;

        public System.Windows.Forms.Label label_Exclude_text2;

        public System.Windows.Forms.Label lab_Clearup_Version;

        public System.Windows.Forms.Label lab_Clearup_days;

        public System.Windows.Forms.Button button_Exclude_Add;

        public System.Windows.Forms.TextBox textBox_Exclude_Add;

        public System.Windows.Forms.Label lab_selected_days;

        internal System.Windows.Forms.ComboBox CBox_hour;

        #endregion

        #region UI element

        public System.Windows.Forms.Label Label_Shcedule_From_When;

        public System.Windows.Forms.RadioButton RB_schedule_monthly;

        public System.Windows.Forms.RadioButton RB__schedule_weekly;

        public System.Windows.Forms.RadioButton RB__schedule_day;

        public System.Windows.Forms.ComboBox CB_Weekly;

        public System.Windows.Forms.Label lab_Backup_Cleanup_Msg;

        public System.Windows.Forms.RadioButton RB_backup_noschedule;

        public LidorSystems.IntegralUI.Controls.DateTimePicker dTP_Schedule_selected_days;

        public System.Windows.Forms.Label txt_Notify_NoBackup;

        public System.Windows.Forms.Label lab_Clearup_Version_Count;

        private System.Windows.Forms.NumericUpDown numericUpDown_Clearup_Version;

        private System.Windows.Forms.NumericUpDown numericUpDownradio_Clearup_days;

        public System.Windows.Forms.LinkLabel lab_package_schedule;
        public System.Windows.Forms.TextBox textBox_test;
        public System.Windows.Forms.Label lab_Backup_Done_Letter;
        public LidorSystems.IntegralUI.Controls.CheckBox CB_Backup_Done_Letter;
        public System.Windows.Forms.RadioButton rb_backup_versions;
        public System.Windows.Forms.Label lab_backup_versions;
        public LidorSystems.IntegralUI.Controls.CheckBox checkBox_Notify_Schedule;
        public LidorSystems.IntegralUI.Controls.CheckBox checkBox_Notify_NoBackup;
        #endregion
    }
}
