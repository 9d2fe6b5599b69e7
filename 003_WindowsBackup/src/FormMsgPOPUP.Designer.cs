namespace WindowsBackup {
    partial class FormMsgPOPUP {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMsgPOPUP));
            this.btn_upgrade = new AltoControls.AltoButton();
            this.panel_Shutdown = new System.Windows.Forms.Panel();
            this.lab_upgrade_plan_Msg = new System.Windows.Forms.Label();
            this.pictureBox_ErrorDevice = new System.Windows.Forms.PictureBox();
            this.panel_Shutdown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ErrorDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_upgrade
            // 
            this.btn_upgrade.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_upgrade.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_upgrade.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btn_upgrade.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_upgrade.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_upgrade.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_upgrade.Inactive1 = System.Drawing.Color.White;
            this.btn_upgrade.Inactive2 = System.Drawing.Color.White;
            this.btn_upgrade.Location = new System.Drawing.Point(408, 16);
            this.btn_upgrade.Name = "btn_upgrade";
            this.btn_upgrade.Radius = 5;
            this.btn_upgrade.Size = new System.Drawing.Size(222, 40);
            this.btn_upgrade.Stroke = true;
            this.btn_upgrade.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_upgrade.TabIndex = 119;
            this.btn_upgrade.Text = "升級方案X";
            this.btn_upgrade.Transparency = false;
            this.btn_upgrade.Click += new System.EventHandler(this.btn_upgrade_Click);
            // 
            // panel_Shutdown
            // 
            this.panel_Shutdown.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_Shutdown.Controls.Add(this.btn_upgrade);
            this.panel_Shutdown.Location = new System.Drawing.Point(-2, 184);
            this.panel_Shutdown.Name = "panel_Shutdown";
            this.panel_Shutdown.Size = new System.Drawing.Size(657, 79);
            this.panel_Shutdown.TabIndex = 120;
            // 
            // lab_upgrade_plan_Msg
            // 
            this.lab_upgrade_plan_Msg.BackColor = System.Drawing.Color.Transparent;
            this.lab_upgrade_plan_Msg.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_upgrade_plan_Msg.ForeColor = System.Drawing.Color.Black;
            this.lab_upgrade_plan_Msg.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lab_upgrade_plan_Msg.Location = new System.Drawing.Point(80, 32);
            this.lab_upgrade_plan_Msg.Name = "lab_upgrade_plan_Msg";
            this.lab_upgrade_plan_Msg.Size = new System.Drawing.Size(480, 88);
            this.lab_upgrade_plan_Msg.TabIndex = 122;
            this.lab_upgrade_plan_Msg.Text = "請前往升級方案來啟用備份功能。..";
            this.lab_upgrade_plan_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_ErrorDevice
            // 
            this.pictureBox_ErrorDevice.BackColor = System.Drawing.Color.White;
            this.pictureBox_ErrorDevice.BackgroundImage = global::WindowsBackup.Properties.Resources.alert;
            this.pictureBox_ErrorDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_ErrorDevice.Location = new System.Drawing.Point(32, 64);
            this.pictureBox_ErrorDevice.Name = "pictureBox_ErrorDevice";
            this.pictureBox_ErrorDevice.Size = new System.Drawing.Size(26, 24);
            this.pictureBox_ErrorDevice.TabIndex = 123;
            this.pictureBox_ErrorDevice.TabStop = false;
            // 
            // FormMsgPOPUP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(653, 257);
            this.Controls.Add(this.pictureBox_ErrorDevice);
            this.Controls.Add(this.lab_upgrade_plan_Msg);
            this.Controls.Add(this.panel_Shutdown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMsgPOPUP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel_Shutdown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ErrorDevice)).EndInit();
            this.ResumeLayout(false);
        }

        public AltoControls.AltoButton btn_upgrade;
        private System.Windows.Forms.Panel panel_Shutdown;
        public System.Windows.Forms.Label lab_upgrade_plan_Msg;
        public System.Windows.Forms.PictureBox pictureBox_ErrorDevice;
    }
}
