namespace WindowsBackup {
    partial class FormNewHandTeaching {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btn_BackupAdd = new AltoControls.AltoButton();
            this.picbox_keyhead_b = new System.Windows.Forms.PictureBox();
            this.picbox_BackupAdd = new System.Windows.Forms.PictureBox();
            this.lab_Backup_Press_Down = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_keyhead_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_BackupAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_BackupAdd
            // 
            this.btn_BackupAdd.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_BackupAdd.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_BackupAdd.BackColor = System.Drawing.Color.White;
            this.btn_BackupAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_BackupAdd.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_BackupAdd.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_BackupAdd.Inactive1 = System.Drawing.Color.White;
            this.btn_BackupAdd.Inactive2 = System.Drawing.Color.White;
            this.btn_BackupAdd.Location = new System.Drawing.Point(256, 608);
            this.btn_BackupAdd.Name = "btn_BackupAdd";
            this.btn_BackupAdd.Radius = 5;
            this.btn_BackupAdd.Size = new System.Drawing.Size(166, 40);
            this.btn_BackupAdd.Stroke = true;
            this.btn_BackupAdd.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_BackupAdd.TabIndex = 120;
            this.btn_BackupAdd.Text = "新建備份x";
            this.btn_BackupAdd.Transparency = false;
            this.btn_BackupAdd.Click += new System.EventHandler(this.picbox_BackupAdd_Click);
            // 
            // picbox_keyhead_b
            // 
            this.picbox_keyhead_b.BackColor = System.Drawing.Color.Black;
            this.picbox_keyhead_b.Image = global::WindowsBackup.Properties.Resources.keyheadclick;
            this.picbox_keyhead_b.Location = new System.Drawing.Point(440, 608);
            this.picbox_keyhead_b.Margin = new System.Windows.Forms.Padding(0);
            this.picbox_keyhead_b.Name = "picbox_keyhead_b";
            this.picbox_keyhead_b.Size = new System.Drawing.Size(56, 64);
            this.picbox_keyhead_b.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picbox_keyhead_b.TabIndex = 122;
            this.picbox_keyhead_b.TabStop = false;
            // 
            // picbox_BackupAdd
            // 
            this.picbox_BackupAdd.BackColor = System.Drawing.Color.Transparent;
            this.picbox_BackupAdd.Image = global::WindowsBackup.Properties.Resources.Rectangle6;
            this.picbox_BackupAdd.Location = new System.Drawing.Point(245, 599);
            this.picbox_BackupAdd.Name = "picbox_BackupAdd";
            this.picbox_BackupAdd.Size = new System.Drawing.Size(188, 61);
            this.picbox_BackupAdd.TabIndex = 0;
            this.picbox_BackupAdd.TabStop = false;
            this.picbox_BackupAdd.Click += new System.EventHandler(this.picbox_BackupAdd_Click);
            // 
            // lab_Backup_Press_Down
            // 
            this.lab_Backup_Press_Down.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lab_Backup_Press_Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lab_Backup_Press_Down.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Backup_Press_Down.ForeColor = System.Drawing.Color.White;
            this.lab_Backup_Press_Down.Image = global::WindowsBackup.Properties.Resources.Rectangle8;
            this.lab_Backup_Press_Down.Location = new System.Drawing.Point(240, 289);
            this.lab_Backup_Press_Down.Name = "lab_Backup_Press_Down";
            this.lab_Backup_Press_Down.Size = new System.Drawing.Size(563, 86);
            this.lab_Backup_Press_Down.TabIndex = 0;
            this.lab_Backup_Press_Down.Text = "點擊「新建備份」或「＋」進行備份路徑設定X";
            this.lab_Backup_Press_Down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormNewHandTeaching
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1031, 685);
            this.Controls.Add(this.lab_Backup_Press_Down);
            this.Controls.Add(this.picbox_keyhead_b);
            this.Controls.Add(this.btn_BackupAdd);
            this.Controls.Add(this.picbox_BackupAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormNewHandTeaching";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.Color.Black;
            this.Activated += new System.EventHandler(this.FormNewHandTeaching_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormNewHandTeaching_FormClosed);
            this.Load += new System.EventHandler(this.FormNoviceTeaching_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picbox_keyhead_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_BackupAdd)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picbox_BackupAdd;
        public AltoControls.AltoButton btn_BackupAdd;
        private System.Windows.Forms.PictureBox picbox_keyhead_b;
        public System.Windows.Forms.Label lab_Backup_Press_Down;
    }
}
