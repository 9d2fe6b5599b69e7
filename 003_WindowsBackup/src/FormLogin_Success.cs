/*
 * A post-sign-in window shows the account nickname and total capacity, and its button finishes
 * setting up the signed-in user. That setup stores a per-user key and entry values in the
 * registry, sets the registry paths other code reads, starts folder sync, then hides this window
 * and runs the main loader as a modal dialog. Only after that dialog returns does the button clear
 * exclude settings, start timers and maybe show a popup. The load handler picks the project combo
 * box's visibility from the "isTWCC" resource flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WindowsBackup.Controller;
using WindowsBackup.Views;

namespace WindowsBackup
{
    public class FormLogin_Success : Form
    {
        private string backup_to_cold = string.Empty;
        private string backup_to_cold_after_days = string.Empty;
        public AltoControls.AltoButton btn_intro_0_start;
        private IContainer components = null;
        private ComboBox CB_Projectname;
        /// <summary>
        /// Becomes the last segment of the backup plan registry path; only the non-"isTWCC" branch
        /// of the click handler assigns it.
        /// </summary>
        private string entryid = string.Empty;
        public System.Windows.Forms.Label lab_ID;
        public System.Windows.Forms.Label lab_intro_0_title;
        public System.Windows.Forms.Label lab_Login_Page_Cloud_ID;
        public System.Windows.Forms.Label lab_Success_Page_Space;
        public System.Windows.Forms.Label lab_TotalCapacity;
        public System.Windows.Forms.Label lab_VN1umber;
        private string long_Projectname = string.Empty;
        public PictureBox picBox_Success;
        private string Projectname = string.Empty;

        public FormLogin_Success()
        {
            this.InitializeComponent();
            // Removes the title-bar buttons, so the start button is the way forward.
            base.ControlBox = false;
        }

        private void btn_LoginSuccess_Click(object sender, EventArgs e)
        {
            // If the combo box shows this resource string, the same text is shown as a message and
            // no setup runs.
            if (this.CB_Projectname.Text == FormLoader.rm.GetString("intro_0_message2"))
            {
                MessageBox.Show(FormLoader.rm.GetString("intro_0_message2"));
            }
            else
            {
                if (SetResXResource.Res_Rest("isTWCC").ToLower() != "true")
                {
                    entryid = "Snapshot";
                    Projectname = "";
                    long_Projectname = "";
                }
                try
                {
                    // An empty type only creates a key when none is stored for this user.
                    this.CreateUKey("");
                    RUtility.UserRegistryPath = FormLoader.RKeyPath + FormLoader.CP.userid;
                    // With userid "u1" and entryid "Snapshot", the plan path is RKeyPath +
                    // "u1\Backup\Snapshot".
                    RUtility.UserBackupPlanRegistryPath = FormLoader.RKeyPath + FormLoader.CP.userid + @"\Backup\" + entryid;
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "entryid", entryid);
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "long_Projectname", long_Projectname);
                    Account.Set_RegistryKeyFolder();
                    // Reads "USID" from the user path just set, or passes "" if it is absent.
                    SyncCore.addUserFolderSync(RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", ""));
                    View_Tool.createIcon("done", "");
                    base.Hide();
                    FormLoader.Formloader.showOOBE = true;
                    // ShowDialog blocks until the main window closes, so every step below runs
                    // only after that. Hiding first keeps this window off screen in the meantime.
                    // Mono disables hidden windows too for this window's own dialog and keeps them
                    // so when it ends by hiding; the loader is shown again at a later sign-in.
                    FormLoader.Formloader.Enabled = true;
                    FormLoader.Formloader.ShowDialog(this);
                    FormLoader.BackupSetAD.strNowExcludeListSetting.Clear();
                    View_PageInfo.Set_Timer_Space_Expired_Msg();
                    // The popup appears only when snapshot is not enabled for the account.
                    if (!Account.Get_SnapshotEnable())
                    {
                        View_LoadUI.IniLangUI_FormMsgPOPUP();
                        FormLoader.FormMsgPOPUP.ShowDialog();
                    }
                    View_Tool.Set_Timer_UpdateServer("Now");
                }
                catch (Exception exception)
                {
                    // A failure at any step is logged and swallowed, so later steps are skipped
                    // and this window may already be hidden.
                    SyncCore.WriteLogUiError("ExceptionError-btn_LoginSuccess_Click_" + exception.ToString());
                }
            }
        }
        /// <summary>
        /// Stores a 32-hex-digit GUID under RUKeyPath, named by userid, when the stored value is
        /// empty or type is "8001"; otherwise the existing value is kept.
        /// </summary>
        public void CreateUKey(string type)
        {
            string registryKey = RKey.GetRegistryKey(FormLoader.RUKeyPath, FormLoader.CP.userid, "");
            if (registryKey == "" || type == "8001")
            {
                registryKey = Guid.NewGuid().ToString("N");
                RKey.SetRegistryKey(FormLoader.RUKeyPath, FormLoader.CP.userid, registryKey);
            }
        }
        private void FormLogin_Success_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is cancelled and the form is only hidden, so the same
            // instance can be shown again.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            base.Hide();
        }

        private void FormLoginSuccess_Load(object sender, EventArgs e)
        {
            // When ToggleSwitchUI returns false, the combo box keeps its designer default of
            // hidden.
            if (View_LoadUI.ToggleSwitchUI())
            {
                if (SetResXResource.Res_Rest("isTWCC").ToLower() == "true")
                {
                    this.CB_Projectname.Visible = true;

                    backup_to_cold = "1";
                    backup_to_cold_after_days = "0";
                }
                else
                {
                    this.CB_Projectname.Visible = false;

                    backup_to_cold = "0";
                    backup_to_cold_after_days = "0";
                }
                
            }
            this.lab_Login_Page_Cloud_ID.Text = FormLoader.CP.nickname;
            // Integer division truncates; 2048 gives "2 GB" and 1500 gives "1 GB".
            this.lab_TotalCapacity.Text = (Convert.ToInt64(FormLoader.CP.TotalCapacity) / 1024L).ToString() + " GB";
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The start button's Click is wired here to btn_LoginSuccess_Click, and Load and
        /// FormClosing to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin_Success));
            this.picBox_Success = new System.Windows.Forms.PictureBox();
            this.lab_intro_0_title = new System.Windows.Forms.Label();
            this.CB_Projectname = new System.Windows.Forms.ComboBox();
            this.btn_intro_0_start = new AltoControls.AltoButton();
            this.lab_Success_Page_Space = new System.Windows.Forms.Label();
            this.lab_ID = new System.Windows.Forms.Label();
            this.lab_VN1umber = new System.Windows.Forms.Label();
            this.lab_Login_Page_Cloud_ID = new System.Windows.Forms.Label();
            this.lab_TotalCapacity = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Success)).BeginInit();
            this.SuspendLayout();
            // 
            // picBox_Success
            // 
            this.picBox_Success.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picBox_Success.Location = new System.Drawing.Point(335, 82);
            this.picBox_Success.Name = "picBox_Success";
            this.picBox_Success.Size = new System.Drawing.Size(231, 224);
            this.picBox_Success.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_Success.TabIndex = 0;
            this.picBox_Success.TabStop = false;
            // 
            // lab_intro_0_title
            // 
            this.lab_intro_0_title.Font = new System.Drawing.Font("微軟正黑體", 19.8F, System.Drawing.FontStyle.Bold);
            this.lab_intro_0_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_intro_0_title.Location = new System.Drawing.Point(-2, 323);
            this.lab_intro_0_title.Name = "lab_intro_0_title";
            this.lab_intro_0_title.Size = new System.Drawing.Size(887, 72);
            this.lab_intro_0_title.TabIndex = 6;
            this.lab_intro_0_title.Text = "成功登入";
            this.lab_intro_0_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CB_Projectname
            // 
            this.CB_Projectname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CB_Projectname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Projectname.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_Projectname.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Projectname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.CB_Projectname.FormattingEnabled = true;
            this.CB_Projectname.Location = new System.Drawing.Point(253, 544);
            this.CB_Projectname.Name = "CB_Projectname";
            this.CB_Projectname.Size = new System.Drawing.Size(433, 31);
            this.CB_Projectname.TabIndex = 9;
            this.CB_Projectname.Visible = false;
            // 
            // btn_intro_0_start
            // 
            this.btn_intro_0_start.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_intro_0_start.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_intro_0_start.BackColor = System.Drawing.Color.White;
            this.btn_intro_0_start.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_intro_0_start.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold);
            this.btn_intro_0_start.ForeColor = System.Drawing.Color.White;
            this.btn_intro_0_start.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_intro_0_start.Inactive2 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_intro_0_start.Location = new System.Drawing.Point(312, 490);
            this.btn_intro_0_start.Name = "btn_intro_0_start";
            this.btn_intro_0_start.Radius = ((byte)(5));
            this.btn_intro_0_start.Size = new System.Drawing.Size(276, 40);
            this.btn_intro_0_start.Stroke = true;
            this.btn_intro_0_start.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_intro_0_start.TabIndex = 105;
            this.btn_intro_0_start.Text = "登入";
            this.btn_intro_0_start.Transparency = false;
            this.btn_intro_0_start.Click += new System.EventHandler(this.btn_LoginSuccess_Click);
            // 
            // lab_Success_Page_Space
            // 
            this.lab_Success_Page_Space.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Success_Page_Space.ForeColor = System.Drawing.Color.Black;
            this.lab_Success_Page_Space.Location = new System.Drawing.Point(35, 446);
            this.lab_Success_Page_Space.Name = "lab_Success_Page_Space";
            this.lab_Success_Page_Space.Size = new System.Drawing.Size(347, 41);
            this.lab_Success_Page_Space.TabIndex = 107;
            this.lab_Success_Page_Space.Text = "總空間";
            this.lab_Success_Page_Space.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lab_ID
            // 
            this.lab_ID.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_ID.ForeColor = System.Drawing.Color.Black;
            this.lab_ID.Location = new System.Drawing.Point(148, 410);
            this.lab_ID.Name = "lab_ID";
            this.lab_ID.Size = new System.Drawing.Size(234, 22);
            this.lab_ID.TabIndex = 106;
            this.lab_ID.Text = "ID";
            this.lab_ID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lab_VN1umber
            // 
            this.lab_VN1umber.AutoSize = true;
            this.lab_VN1umber.Font = new System.Drawing.Font("微軟正黑體 Light", 8F);
            this.lab_VN1umber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lab_VN1umber.Location = new System.Drawing.Point(800, 550);
            this.lab_VN1umber.Name = "lab_VN1umber";
            this.lab_VN1umber.Size = new System.Drawing.Size(46, 18);
            this.lab_VN1umber.TabIndex = 108;
            this.lab_VN1umber.Text = "1.0.0.0";
            // 
            // lab_Login_Page_Cloud_ID
            // 
            this.lab_Login_Page_Cloud_ID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Login_Page_Cloud_ID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_Login_Page_Cloud_ID.Location = new System.Drawing.Point(423, 407);
            this.lab_Login_Page_Cloud_ID.Name = "lab_Login_Page_Cloud_ID";
            this.lab_Login_Page_Cloud_ID.Size = new System.Drawing.Size(423, 25);
            this.lab_Login_Page_Cloud_ID.TabIndex = 109;
            this.lab_Login_Page_Cloud_ID.Text = "XXXX";
            // 
            // lab_TotalCapacity
            // 
            this.lab_TotalCapacity.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_TotalCapacity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_TotalCapacity.Location = new System.Drawing.Point(423, 443);
            this.lab_TotalCapacity.Name = "lab_TotalCapacity";
            this.lab_TotalCapacity.Size = new System.Drawing.Size(423, 25);
            this.lab_TotalCapacity.TabIndex = 110;
            this.lab_TotalCapacity.Text = "XXXGB";
            // 
            // FormLogin_Success
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(882, 593);
            this.Controls.Add(this.lab_TotalCapacity);
            this.Controls.Add(this.lab_Login_Page_Cloud_ID);
            this.Controls.Add(this.lab_VN1umber);
            this.Controls.Add(this.lab_Success_Page_Space);
            this.Controls.Add(this.lab_ID);
            this.Controls.Add(this.btn_intro_0_start);
            this.Controls.Add(this.CB_Projectname);
            this.Controls.Add(this.lab_intro_0_title);
            this.Controls.Add(this.picBox_Success);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin_Success";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xxxxx";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogin_Success_FormClosing);
            this.Load += new System.EventHandler(this.FormLoginSuccess_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Success)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
