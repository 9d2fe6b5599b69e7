namespace WindowsBackup
{
    partial class FormOOBE
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOOBE));
            this.TabControl_OOBE = new System.Windows.Forms.TabControl();
            this.OB1 = new System.Windows.Forms.TabPage();
            this.PB_Close1 = new System.Windows.Forms.PictureBox();
            this.picbox_oobe1 = new System.Windows.Forms.PictureBox();
            this.PBox1 = new System.Windows.Forms.PictureBox();
            this.PBox_OOBE1 = new System.Windows.Forms.PictureBox();
            this.lab_OOBE_Title1 = new System.Windows.Forms.Label();
            this.lab_T1 = new System.Windows.Forms.Label();
            this.OB2 = new System.Windows.Forms.TabPage();
            this.PBox_OOBE22 = new System.Windows.Forms.PictureBox();
            this.PBox_OOBE2 = new System.Windows.Forms.PictureBox();
            this.PB_Close2 = new System.Windows.Forms.PictureBox();
            this.PBox2 = new System.Windows.Forms.PictureBox();
            this.lab_OOBE_Title2 = new System.Windows.Forms.Label();
            this.lab_T2 = new System.Windows.Forms.Label();
            this.picbox_oobe2 = new System.Windows.Forms.PictureBox();
            this.OB3 = new System.Windows.Forms.TabPage();
            this.PBox_OOBE3 = new System.Windows.Forms.PictureBox();
            this.intro_0_start_btn = new AltoControls.AltoButton();
            this.lab_OOBE_Title3 = new System.Windows.Forms.Label();
            this.lab_T3 = new System.Windows.Forms.Label();
            this.PBox3 = new System.Windows.Forms.PictureBox();
            this.PB_Close3 = new System.Windows.Forms.PictureBox();
            this.picbox_oobe3 = new System.Windows.Forms.PictureBox();
            this.TabControl_OOBE.SuspendLayout();
            this.OB1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Close1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_oobe1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_OOBE1)).BeginInit();
            this.OB2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_OOBE22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_OOBE2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Close2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_oobe2)).BeginInit();
            this.OB3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_OOBE3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Close3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_oobe3)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl_OOBE
            // 
            this.TabControl_OOBE.Controls.Add(this.OB1);
            this.TabControl_OOBE.Controls.Add(this.OB2);
            this.TabControl_OOBE.Controls.Add(this.OB3);
            this.TabControl_OOBE.ItemSize = new System.Drawing.Size(42, 20);
            this.TabControl_OOBE.Location = new System.Drawing.Point(-1, -2);
            this.TabControl_OOBE.Name = "TabControl_OOBE";
            this.TabControl_OOBE.SelectedIndex = 0;
            this.TabControl_OOBE.Size = new System.Drawing.Size(564, 500);
            this.TabControl_OOBE.TabIndex = 2;
            // 
            // OB1
            // 
            this.OB1.BackColor = System.Drawing.Color.White;
            this.OB1.Controls.Add(this.PB_Close1);
            this.OB1.Controls.Add(this.picbox_oobe1);
            this.OB1.Controls.Add(this.PBox1);
            this.OB1.Controls.Add(this.PBox_OOBE1);
            this.OB1.Controls.Add(this.lab_OOBE_Title1);
            this.OB1.Controls.Add(this.lab_T1);
            this.OB1.Location = new System.Drawing.Point(4, 24);
            this.OB1.Name = "OB1";
            this.OB1.Padding = new System.Windows.Forms.Padding(3);
            this.OB1.Size = new System.Drawing.Size(556, 472);
            this.OB1.TabIndex = 0;
            this.OB1.Text = "OB1";
            // 
            // PB_Close1
            // 
            this.PB_Close1.BackColor = System.Drawing.Color.White;
            this.PB_Close1.Image = ((System.Drawing.Image)(resources.GetObject("PB_Close1.Image")));
            this.PB_Close1.Location = new System.Drawing.Point(525, 15);
            this.PB_Close1.Name = "PB_Close1";
            this.PB_Close1.Size = new System.Drawing.Size(28, 28);
            this.PB_Close1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_Close1.TabIndex = 119;
            this.PB_Close1.TabStop = false;
            this.PB_Close1.Click += new System.EventHandler(this.PB_Close2_Click);
            // 
            // picbox_oobe1
            // 
            this.picbox_oobe1.Image = global::WindowsBackup.Properties.Resources.oobe_1;
            this.picbox_oobe1.Location = new System.Drawing.Point(1, 0);
            this.picbox_oobe1.Name = "picbox_oobe1";
            this.picbox_oobe1.Size = new System.Drawing.Size(564, 276);
            this.picbox_oobe1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picbox_oobe1.TabIndex = 120;
            this.picbox_oobe1.TabStop = false;
            // 
            // PBox1
            // 
            this.PBox1.Image = global::WindowsBackup.Properties.Resources.pagination1;
            this.PBox1.Location = new System.Drawing.Point(260, 405);
            this.PBox1.Name = "PBox1";
            this.PBox1.Size = new System.Drawing.Size(32, 6);
            this.PBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBox1.TabIndex = 115;
            this.PBox1.TabStop = false;
            // 
            // PBox_OOBE1
            // 
            this.PBox_OOBE1.Image = ((System.Drawing.Image)(resources.GetObject("PBox_OOBE1.Image")));
            this.PBox_OOBE1.Location = new System.Drawing.Point(460, 390);
            this.PBox_OOBE1.Name = "PBox_OOBE1";
            this.PBox_OOBE1.Size = new System.Drawing.Size(36, 36);
            this.PBox_OOBE1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBox_OOBE1.TabIndex = 114;
            this.PBox_OOBE1.TabStop = false;
            this.PBox_OOBE1.Click += new System.EventHandler(this.PBox_OOBE1_Click);
            // 
            // lab_OOBE_Title1
            // 
            this.lab_OOBE_Title1.BackColor = System.Drawing.Color.Transparent;
            this.lab_OOBE_Title1.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_OOBE_Title1.ForeColor = System.Drawing.Color.Black;
            this.lab_OOBE_Title1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lab_OOBE_Title1.Location = new System.Drawing.Point(9, 325);
            this.lab_OOBE_Title1.Name = "lab_OOBE_Title1";
            this.lab_OOBE_Title1.Size = new System.Drawing.Size(531, 60);
            this.lab_OOBE_Title1.TabIndex = 111;
            this.lab_OOBE_Title1.Text = "首次開啟備份功能，可使用「新建備份」XXX";
            this.lab_OOBE_Title1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lab_T1
            // 
            this.lab_T1.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_T1.ForeColor = System.Drawing.Color.FromArgb(35, 65, 132);
            this.lab_T1.Location = new System.Drawing.Point(3, 285);
            this.lab_T1.Name = "lab_T1";
            this.lab_T1.Size = new System.Drawing.Size(550, 32);
            this.lab_T1.TabIndex = 102;
            this.lab_T1.Text = "OBX";
            this.lab_T1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // OB2
            // 
            this.OB2.BackColor = System.Drawing.Color.White;
            this.OB2.Controls.Add(this.PBox_OOBE22);
            this.OB2.Controls.Add(this.PBox_OOBE2);
            this.OB2.Controls.Add(this.PB_Close2);
            this.OB2.Controls.Add(this.PBox2);
            this.OB2.Controls.Add(this.lab_OOBE_Title2);
            this.OB2.Controls.Add(this.lab_T2);
            this.OB2.Controls.Add(this.picbox_oobe2);
            this.OB2.Location = new System.Drawing.Point(4, 24);
            this.OB2.Name = "OB2";
            this.OB2.Padding = new System.Windows.Forms.Padding(3);
            this.OB2.Size = new System.Drawing.Size(556, 472);
            this.OB2.TabIndex = 1;
            this.OB2.Text = "OB2";
            // 
            // PBox_OOBE22
            // 
            this.PBox_OOBE22.Image = global::WindowsBackup.Properties.Resources.arrow2;
            this.PBox_OOBE22.Location = new System.Drawing.Point(60, 390);
            this.PBox_OOBE22.Name = "PBox_OOBE22";
            this.PBox_OOBE22.Size = new System.Drawing.Size(36, 36);
            this.PBox_OOBE22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBox_OOBE22.TabIndex = 123;
            this.PBox_OOBE22.TabStop = false;
            this.PBox_OOBE22.Click += new System.EventHandler(this.PBox_OOBE22_Click);
            // 
            // PBox_OOBE2
            // 
            this.PBox_OOBE2.Image = ((System.Drawing.Image)(resources.GetObject("PBox_OOBE2.Image")));
            this.PBox_OOBE2.Location = new System.Drawing.Point(460, 390);
            this.PBox_OOBE2.Name = "PBox_OOBE2";
            this.PBox_OOBE2.Size = new System.Drawing.Size(36, 36);
            this.PBox_OOBE2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBox_OOBE2.TabIndex = 122;
            this.PBox_OOBE2.TabStop = false;
            this.PBox_OOBE2.Click += new System.EventHandler(this.PBox_OOBE2_Click);
            // 
            // PB_Close2
            // 
            this.PB_Close2.Image = ((System.Drawing.Image)(resources.GetObject("PB_Close2.Image")));
            this.PB_Close2.Location = new System.Drawing.Point(525, 15);
            this.PB_Close2.Name = "PB_Close2";
            this.PB_Close2.Size = new System.Drawing.Size(28, 28);
            this.PB_Close2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_Close2.TabIndex = 118;
            this.PB_Close2.TabStop = false;
            this.PB_Close2.Click += new System.EventHandler(this.PB_Close2_Click);
            // 
            // PBox2
            // 
            this.PBox2.Image = ((System.Drawing.Image)(resources.GetObject("PBox2.Image")));
            this.PBox2.Location = new System.Drawing.Point(260, 405);
            this.PBox2.Name = "PBox2";
            this.PBox2.Size = new System.Drawing.Size(30, 6);
            this.PBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBox2.TabIndex = 117;
            this.PBox2.TabStop = false;
            // 
            // lab_OOBE_Title2
            // 
            this.lab_OOBE_Title2.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_OOBE_Title2.ForeColor = System.Drawing.Color.Black;
            this.lab_OOBE_Title2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lab_OOBE_Title2.Location = new System.Drawing.Point(3, 325);
            this.lab_OOBE_Title2.Name = "lab_OOBE_Title2";
            this.lab_OOBE_Title2.Size = new System.Drawing.Size(537, 60);
            this.lab_OOBE_Title2.TabIndex = 112;
            this.lab_OOBE_Title2.Text = "首次開啟備份功能，可使用「新建備份」XXX";
            this.lab_OOBE_Title2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lab_T2
            // 
            this.lab_T2.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_T2.ForeColor = System.Drawing.Color.FromArgb(35, 65, 132);
            this.lab_T2.Location = new System.Drawing.Point(0, 285);
            this.lab_T2.Name = "lab_T2";
            this.lab_T2.Size = new System.Drawing.Size(556, 32);
            this.lab_T2.TabIndex = 103;
            this.lab_T2.Text = "OBX";
            this.lab_T2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picbox_oobe2
            // 
            this.picbox_oobe2.Image = global::WindowsBackup.Properties.Resources.oobe_2;
            this.picbox_oobe2.Location = new System.Drawing.Point(0, 0);
            this.picbox_oobe2.Name = "picbox_oobe2";
            this.picbox_oobe2.Size = new System.Drawing.Size(570, 276);
            this.picbox_oobe2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picbox_oobe2.TabIndex = 121;
            this.picbox_oobe2.TabStop = false;
            // 
            // OB3
            // 
            this.OB3.BackColor = System.Drawing.Color.White;
            this.OB3.Controls.Add(this.PBox_OOBE3);
            this.OB3.Controls.Add(this.intro_0_start_btn);
            this.OB3.Controls.Add(this.lab_OOBE_Title3);
            this.OB3.Controls.Add(this.lab_T3);
            this.OB3.Controls.Add(this.PBox3);
            this.OB3.Controls.Add(this.PB_Close3);
            this.OB3.Controls.Add(this.picbox_oobe3);
            this.OB3.Location = new System.Drawing.Point(4, 24);
            this.OB3.Name = "OB3";
            this.OB3.Padding = new System.Windows.Forms.Padding(3);
            this.OB3.Size = new System.Drawing.Size(556, 472);
            this.OB3.TabIndex = 2;
            this.OB3.Text = "OB3";
            this.OB3.UseVisualStyleBackColor = true;
            // 
            // PBox_OOBE3
            // 
            this.PBox_OOBE3.Image = global::WindowsBackup.Properties.Resources.arrow2;
            this.PBox_OOBE3.Location = new System.Drawing.Point(60, 390);
            this.PBox_OOBE3.Name = "PBox_OOBE3";
            this.PBox_OOBE3.Size = new System.Drawing.Size(36, 36);
            this.PBox_OOBE3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBox_OOBE3.TabIndex = 124;
            this.PBox_OOBE3.TabStop = false;
            this.PBox_OOBE3.Click += new System.EventHandler(this.PBox_OOBE3_Click);
            // 
            // intro_0_start_btn
            // 
            this.intro_0_start_btn.Active1 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.intro_0_start_btn.Active2 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.intro_0_start_btn.BackColor = System.Drawing.Color.White;
            this.intro_0_start_btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.intro_0_start_btn.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.intro_0_start_btn.ForeColor = System.Drawing.Color.White;
            this.intro_0_start_btn.Inactive1 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.intro_0_start_btn.Inactive2 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.intro_0_start_btn.Location = new System.Drawing.Point(400, 390);
            this.intro_0_start_btn.Name = "intro_0_start_btn";
            this.intro_0_start_btn.Radius = 15;
            this.intro_0_start_btn.Size = new System.Drawing.Size(96, 36);
            this.intro_0_start_btn.Stroke = true;
            this.intro_0_start_btn.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.intro_0_start_btn.TabIndex = 122;
            this.intro_0_start_btn.Text = "開始X";
            this.intro_0_start_btn.Transparency = false;
            this.intro_0_start_btn.Click += new System.EventHandler(this.PB_Close2_Click);
            // 
            // lab_OOBE_Title3
            // 
            this.lab_OOBE_Title3.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_OOBE_Title3.ForeColor = System.Drawing.Color.Black;
            this.lab_OOBE_Title3.Location = new System.Drawing.Point(3, 325);
            this.lab_OOBE_Title3.Name = "lab_OOBE_Title3";
            this.lab_OOBE_Title3.Size = new System.Drawing.Size(547, 60);
            this.lab_OOBE_Title3.TabIndex = 112;
            this.lab_OOBE_Title3.Text = "首次開啟備份功能，可使用「新建備份」XXX";
            this.lab_OOBE_Title3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lab_T3
            // 
            this.lab_T3.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_T3.ForeColor = System.Drawing.Color.FromArgb(35, 65, 132);
            this.lab_T3.Location = new System.Drawing.Point(0, 285);
            this.lab_T3.Name = "lab_T3";
            this.lab_T3.Size = new System.Drawing.Size(556, 32);
            this.lab_T3.TabIndex = 101;
            this.lab_T3.Text = "OBX";
            this.lab_T3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PBox3
            // 
            this.PBox3.Image = ((System.Drawing.Image)(resources.GetObject("PBox3.Image")));
            this.PBox3.Location = new System.Drawing.Point(260, 405);
            this.PBox3.Name = "PBox3";
            this.PBox3.Size = new System.Drawing.Size(32, 6);
            this.PBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBox3.TabIndex = 121;
            this.PBox3.TabStop = false;
            // 
            // PB_Close3
            // 
            this.PB_Close3.Image = ((System.Drawing.Image)(resources.GetObject("PB_Close3.Image")));
            this.PB_Close3.Location = new System.Drawing.Point(525, 15);
            this.PB_Close3.Name = "PB_Close3";
            this.PB_Close3.Size = new System.Drawing.Size(28, 28);
            this.PB_Close3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_Close3.TabIndex = 120;
            this.PB_Close3.TabStop = false;
            this.PB_Close3.Click += new System.EventHandler(this.PB_Close2_Click);
            // 
            // picbox_oobe3
            // 
            this.picbox_oobe3.Image = global::WindowsBackup.Properties.Resources.oobe_3;
            this.picbox_oobe3.Location = new System.Drawing.Point(0, 0);
            this.picbox_oobe3.Name = "picbox_oobe3";
            this.picbox_oobe3.Size = new System.Drawing.Size(570, 276);
            this.picbox_oobe3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picbox_oobe3.TabIndex = 123;
            this.picbox_oobe3.TabStop = false;
            // 
            // FormOOBE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(562, 473);
            this.Controls.Add(this.TabControl_OOBE);
            this.Name = "FormOOBE";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOOBE_FormClosing);
            this.Load += new System.EventHandler(this.FormOOBE_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormOOBE_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormOOBE_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormOOBE_MouseUp);
            this.TabControl_OOBE.ResumeLayout(false);
            this.OB1.ResumeLayout(false);
            this.OB1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Close1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_oobe1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_OOBE1)).EndInit();
            this.OB2.ResumeLayout(false);
            this.OB2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_OOBE22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_OOBE2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Close2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_oobe2)).EndInit();
            this.OB3.ResumeLayout(false);
            this.OB3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_OOBE3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Close3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_oobe3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.TabControl TabControl_OOBE;
        public System.Windows.Forms.TabPage OB1;
        private System.Windows.Forms.TabPage OB2;
        private System.Windows.Forms.TabPage OB3;
        public System.Windows.Forms.Label lab_T3;
        public System.Windows.Forms.Label lab_T1;
        public System.Windows.Forms.Label lab_T2;
        public System.Windows.Forms.Label lab_OOBE_Title1;
        public System.Windows.Forms.Label lab_OOBE_Title2;
        public System.Windows.Forms.Label lab_OOBE_Title3;
        private System.Windows.Forms.PictureBox PBox_OOBE1;
        private System.Windows.Forms.PictureBox PBox1;
        private System.Windows.Forms.PictureBox PBox2;
        private System.Windows.Forms.PictureBox PB_Close2;
        private System.Windows.Forms.PictureBox PB_Close1;
        private System.Windows.Forms.PictureBox PB_Close3;
        private System.Windows.Forms.PictureBox PBox3;
        public AltoControls.AltoButton intro_0_start_btn;
        private System.Windows.Forms.PictureBox picbox_oobe1;
        private System.Windows.Forms.PictureBox picbox_oobe2;
        private System.Windows.Forms.PictureBox picbox_oobe3;
        private System.Windows.Forms.PictureBox PBox_OOBE2;
        private System.Windows.Forms.PictureBox PBox_OOBE22;
        private System.Windows.Forms.PictureBox PBox_OOBE3;
    }
}
