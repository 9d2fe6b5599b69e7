namespace WindowsBackup
{
    partial class FormLogin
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

        public System.Windows.Forms.Label lab_logintitle;
        public System.Windows.Forms.Label lab_logintitle2;
        public System.Windows.Forms.Label lab_ID;
        public System.Windows.Forms.Label lab_Password;
        public System.Windows.Forms.TextBox txt_UserID;
        public System.Windows.Forms.TextBox txt_Password;
        public System.Windows.Forms.LinkLabel linkLabel_ForgotPWD;
        public AltoControls.AltoButton btn_login;
        public AltoControls.AltoButton btn_Privatelogin;
        public AltoControls.AltoButton btn_back;
        public System.Windows.Forms.Label lab_Login_Page_Or;
        public AltoControls.AltoButton btn_gmailLogin;
        public AltoControls.AltoButton btn_FBLogin;
        public System.Windows.Forms.LinkLabel lab_Login_No_Account;
        public System.Windows.Forms.Label lab_VN1umber;
        public System.Windows.Forms.PictureBox picBoxlog;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.lab_logintitle = new System.Windows.Forms.Label();
            this.lab_logintitle2 = new System.Windows.Forms.Label();
            this.lab_ID = new System.Windows.Forms.Label();
            this.lab_Password = new System.Windows.Forms.Label();
            this.txt_UserID = new System.Windows.Forms.TextBox();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.linkLabel_ForgotPWD = new System.Windows.Forms.LinkLabel();
            this.btn_login = new AltoControls.AltoButton();
            this.btn_Privatelogin = new AltoControls.AltoButton();
            this.btn_back = new AltoControls.AltoButton();
            this.lab_Login_Page_Or = new System.Windows.Forms.Label();
            this.btn_gmailLogin = new AltoControls.AltoButton();
            this.btn_FBLogin = new AltoControls.AltoButton();
            this.lab_Login_No_Account = new System.Windows.Forms.LinkLabel();
            this.lab_VN1umber = new System.Windows.Forms.Label();
            this.picBoxlog = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxlog)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_logintitle2
            // 
            this.lab_logintitle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_logintitle2.ForeColor = System.Drawing.Color.FromArgb(35, 55, 100);
            this.lab_logintitle2.Location = new System.Drawing.Point(456, 96);
            this.lab_logintitle2.Name = "lab_logintitle2";
            this.lab_logintitle2.Size = new System.Drawing.Size(414, 28);
            this.lab_logintitle2.TabIndex = 0;
            this.lab_logintitle2.Text = "歡迎使用X";
            // 
            // lab_logintitle
            // 
            this.lab_logintitle.Font = new System.Drawing.Font("Segoe UI", 19.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_logintitle.ForeColor = System.Drawing.Color.FromArgb(35, 55, 100);
            this.lab_logintitle.Location = new System.Drawing.Point(456, 126);
            this.lab_logintitle.Name = "lab_logintitle";
            this.lab_logintitle.Size = new System.Drawing.Size(414, 45);
            this.lab_logintitle.TabIndex = 1;
            this.lab_logintitle.Text = "登入X";
            // 
            // lab_ID
            // 
            this.lab_ID.Font = new System.Drawing.Font("微軟正黑體", 10.8F);
            this.lab_ID.ForeColor = System.Drawing.Color.Black;
            this.lab_ID.Location = new System.Drawing.Point(456, 190);
            this.lab_ID.Name = "lab_ID";
            this.lab_ID.Size = new System.Drawing.Size(348, 22);
            this.lab_ID.TabIndex = 2;
            this.lab_ID.Text = "帳號X";
            // 
            // txt_UserID
            // 
            this.txt_UserID.BackColor = System.Drawing.Color.FromArgb(250, 251, 251);
            this.txt_UserID.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_UserID.ForeColor = System.Drawing.Color.FromArgb(35, 65, 132);
            this.txt_UserID.Location = new System.Drawing.Point(456, 216);
            this.txt_UserID.Name = "txt_UserID";
            this.txt_UserID.Size = new System.Drawing.Size(348, 38);
            this.txt_UserID.TabIndex = 3;
            // 
            // lab_Password
            // 
            this.lab_Password.Font = new System.Drawing.Font("微軟正黑體", 10.8F);
            this.lab_Password.ForeColor = System.Drawing.Color.Black;
            this.lab_Password.Location = new System.Drawing.Point(456, 264);
            this.lab_Password.Name = "lab_Password";
            this.lab_Password.Size = new System.Drawing.Size(348, 22);
            this.lab_Password.TabIndex = 4;
            this.lab_Password.Text = "密碼X";
            // 
            // txt_Password
            // 
            this.txt_Password.BackColor = System.Drawing.Color.FromArgb(250, 251, 251);
            this.txt_Password.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_Password.ForeColor = System.Drawing.Color.FromArgb(35, 65, 132);
            this.txt_Password.Location = new System.Drawing.Point(456, 290);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(348, 38);
            this.txt_Password.TabIndex = 5;
            // 
            // linkLabel_ForgotPWD
            // 
            this.linkLabel_ForgotPWD.ActiveLinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.linkLabel_ForgotPWD.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.linkLabel_ForgotPWD.LinkColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.linkLabel_ForgotPWD.Location = new System.Drawing.Point(456, 334);
            this.linkLabel_ForgotPWD.Name = "linkLabel_ForgotPWD";
            this.linkLabel_ForgotPWD.Size = new System.Drawing.Size(348, 22);
            this.linkLabel_ForgotPWD.TabIndex = 6;
            this.linkLabel_ForgotPWD.TabStop = true;
            this.linkLabel_ForgotPWD.Text = "忘記密碼X";
            this.linkLabel_ForgotPWD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ForgotPWD_LinkClicked);
            // 
            // btn_login
            // 
            this.btn_login.Active1 = System.Drawing.Color.FromArgb(35, 55, 100);
            this.btn_login.Active2 = System.Drawing.Color.FromArgb(35, 55, 100);
            this.btn_login.BackColor = System.Drawing.Color.White;
            this.btn_login.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_login.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_login.ForeColor = System.Drawing.Color.White;
            this.btn_login.Inactive1 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_login.Inactive2 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_login.Location = new System.Drawing.Point(456, 364);
            this.btn_login.Name = "btn_login";
            this.btn_login.Radius = 5;
            this.btn_login.Size = new System.Drawing.Size(348, 40);
            this.btn_login.Stroke = true;
            this.btn_login.StrokeColor = System.Drawing.Color.Empty;
            this.btn_login.TabIndex = 7;
            this.btn_login.Text = "登入x";
            this.btn_login.Transparency = false;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // btn_Privatelogin
            // 
            this.btn_Privatelogin.Active1 = System.Drawing.Color.FromArgb(35, 55, 100);
            this.btn_Privatelogin.Active2 = System.Drawing.Color.FromArgb(35, 55, 100);
            this.btn_Privatelogin.BackColor = System.Drawing.Color.White;
            this.btn_Privatelogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Privatelogin.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_Privatelogin.ForeColor = System.Drawing.Color.White;
            this.btn_Privatelogin.Inactive1 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_Privatelogin.Inactive2 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_Privatelogin.Location = new System.Drawing.Point(456, 364);
            this.btn_Privatelogin.Name = "btn_Privatelogin";
            this.btn_Privatelogin.Radius = 5;
            this.btn_Privatelogin.Size = new System.Drawing.Size(348, 40);
            this.btn_Privatelogin.Stroke = true;
            this.btn_Privatelogin.StrokeColor = System.Drawing.Color.Empty;
            this.btn_Privatelogin.TabIndex = 8;
            this.btn_Privatelogin.Text = "登入x";
            this.btn_Privatelogin.Transparency = false;
            this.btn_Privatelogin.Visible = false;
            this.btn_Privatelogin.Click += new System.EventHandler(this.btn_Privatelogin_Click);
            // 
            // btn_back
            // 
            this.btn_back.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_back.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_back.BackColor = System.Drawing.Color.White;
            this.btn_back.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_back.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_back.ForeColor = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_back.Inactive1 = System.Drawing.Color.White;
            this.btn_back.Inactive2 = System.Drawing.Color.White;
            this.btn_back.Location = new System.Drawing.Point(456, 414);
            this.btn_back.Name = "btn_back";
            this.btn_back.Radius = 5;
            this.btn_back.Size = new System.Drawing.Size(348, 40);
            this.btn_back.Stroke = true;
            this.btn_back.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_back.TabIndex = 9;
            this.btn_back.Text = "返回X";
            this.btn_back.Transparency = false;
            this.btn_back.Visible = false;
            this.btn_back.Click += new System.EventHandler(this.btn_back_Click);
            // 
            // lab_Login_Page_Or
            // 
            this.lab_Login_Page_Or.AutoSize = true;
            this.lab_Login_Page_Or.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Login_Page_Or.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Login_Page_Or.Location = new System.Drawing.Point(620, 416);
            this.lab_Login_Page_Or.Name = "lab_Login_Page_Or";
            this.lab_Login_Page_Or.Size = new System.Drawing.Size(38, 22);
            this.lab_Login_Page_Or.TabIndex = 10;
            this.lab_Login_Page_Or.Text = "或X";
            this.lab_Login_Page_Or.Visible = false;
            // 
            // btn_gmailLogin
            // 
            this.btn_gmailLogin.Active1 = System.Drawing.Color.Transparent;
            this.btn_gmailLogin.Active2 = System.Drawing.Color.Transparent;
            this.btn_gmailLogin.BackColor = System.Drawing.Color.Transparent;
            this.btn_gmailLogin.BackgroundImage = global::WindowsBackup.Properties.Resources.google;
            this.btn_gmailLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_gmailLogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_gmailLogin.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_gmailLogin.ForeColor = System.Drawing.Color.White;
            this.btn_gmailLogin.Inactive1 = System.Drawing.Color.Transparent;
            this.btn_gmailLogin.Inactive2 = System.Drawing.Color.Transparent;
            this.btn_gmailLogin.Location = new System.Drawing.Point(456, 446);
            this.btn_gmailLogin.Name = "btn_gmailLogin";
            this.btn_gmailLogin.Radius = 5;
            this.btn_gmailLogin.Size = new System.Drawing.Size(160, 40);
            this.btn_gmailLogin.Stroke = true;
            this.btn_gmailLogin.StrokeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn_gmailLogin.TabIndex = 11;
            this.btn_gmailLogin.Transparency = false;
            this.btn_gmailLogin.Visible = false;
            this.btn_gmailLogin.Click += new System.EventHandler(this.btn_gmailLogin_Click);
            // 
            // btn_FBLogin
            // 
            this.btn_FBLogin.Active1 = System.Drawing.Color.Transparent;
            this.btn_FBLogin.Active2 = System.Drawing.Color.Transparent;
            this.btn_FBLogin.BackColor = System.Drawing.Color.Transparent;
            this.btn_FBLogin.BackgroundImage = global::WindowsBackup.Properties.Resources.fb;
            this.btn_FBLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_FBLogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_FBLogin.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_FBLogin.ForeColor = System.Drawing.Color.Transparent;
            this.btn_FBLogin.Inactive1 = System.Drawing.Color.Transparent;
            this.btn_FBLogin.Inactive2 = System.Drawing.Color.Transparent;
            this.btn_FBLogin.Location = new System.Drawing.Point(644, 446);
            this.btn_FBLogin.Name = "btn_FBLogin";
            this.btn_FBLogin.Radius = 5;
            this.btn_FBLogin.Size = new System.Drawing.Size(160, 40);
            this.btn_FBLogin.Stroke = true;
            this.btn_FBLogin.StrokeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn_FBLogin.TabIndex = 12;
            this.btn_FBLogin.Transparency = false;
            this.btn_FBLogin.Visible = false;
            this.btn_FBLogin.Click += new System.EventHandler(this.btn_FBLogin_Click);
            // 
            // lab_Login_No_Account
            // 
            this.lab_Login_No_Account.ActiveLinkColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Login_No_Account.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Login_No_Account.LinkColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Login_No_Account.LinkVisited = true;
            this.lab_Login_No_Account.Location = new System.Drawing.Point(456, 510);
            this.lab_Login_No_Account.Name = "lab_Login_No_Account";
            this.lab_Login_No_Account.Size = new System.Drawing.Size(348, 37);
            this.lab_Login_No_Account.TabIndex = 13;
            this.lab_Login_No_Account.TabStop = true;
            this.lab_Login_No_Account.Text = "還沒有帳號嗎? %立即註冊%";
            this.lab_Login_No_Account.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_Login_No_Account_LinkClicked);
            // 
            // lab_VN1umber 版本號
            // 
            this.lab_VN1umber.AutoSize = true;
            this.lab_VN1umber.Font = new System.Drawing.Font("微軟正黑體", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_VN1umber.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_VN1umber.Location = new System.Drawing.Point(800, 570);
            this.lab_VN1umber.Name = "lab_VN1umber";
            this.lab_VN1umber.Size = new System.Drawing.Size(49, 18);
            this.lab_VN1umber.TabIndex = 14;
            this.lab_VN1umber.Text = "1.0.0.0";
            // 
            // picBoxlog
            // 
            this.picBoxlog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picBoxlog.Location = new System.Drawing.Point(0, 0);
            this.picBoxlog.Name = "picBoxlog";
            this.picBoxlog.Size = new System.Drawing.Size(420, 616);
            this.picBoxlog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxlog.TabIndex = 15;
            this.picBoxlog.TabStop = false;
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(885, 612);
            this.Controls.Add(this.lab_VN1umber);
            this.Controls.Add(this.lab_Login_No_Account);
            this.Controls.Add(this.btn_FBLogin);
            this.Controls.Add(this.btn_gmailLogin);
            this.Controls.Add(this.lab_Login_Page_Or);
            this.Controls.Add(this.btn_back);
            this.Controls.Add(this.btn_Privatelogin);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.linkLabel_ForgotPWD);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.lab_Password);
            this.Controls.Add(this.txt_UserID);
            this.Controls.Add(this.lab_ID);
            this.Controls.Add(this.lab_logintitle);
            this.Controls.Add(this.lab_logintitle2);
            this.Controls.Add(this.picBoxlog);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XXXX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogin_FormClosing);
            this.Load += new System.EventHandler(this.FormLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxlog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
