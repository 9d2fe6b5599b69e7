using System;
using System.Windows.Forms;
using BRIVERIACloudLib_dll;
using WindowsBackup.Controller;
using LidorSystems.IntegralUI.Style;
using LidorSystems.IntegralUI.Controls.Style;

namespace WindowsBackup
{
    public class FormLogin_Private : Form
    {
        public FormLogin_Private()
        {
            InitializeComponent();
        }

        private string SGUrl = string.Empty;

        private void FormLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            Environment.Exit(Environment.ExitCode);
            this.Close();
            this.Dispose();
        }

        private void FormLogin_private_Load(object sender, EventArgs e)
        {
            //如果 Res_Rest("remember_service_url")=="true" Checked=True
            CB_remember_service_url.Checked = Convert.ToBoolean(SetResXResource.Res_Rest("remember_service_url").ToLower());
            if (CB_remember_service_url.Checked)
            {
                CB_remember_service_url.CheckButtonStyle.CheckedImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\" + WindowsBackup.FormLoader.CP.PictureFloder + "\\" + "checkbox-checked.png");
            }
            else
            {
                CB_remember_service_url.CheckButtonStyle.CheckedImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\" + WindowsBackup.FormLoader.CP.PictureFloder + "\\" + "checkbox -unchecked.png");
            }

            txt_SGUrl.Text = SetResXResource.Res_Rest("SGURL");
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            SGUrl = txt_SGUrl.Text.Trim();
            if (string.IsNullOrEmpty(SGUrl))
            {
                MessageBox.Show(FormLoader.rm.GetString("login_error2"), WindowsBackup.FormLoader.FormTitle); return;
            }
            else if (!string.IsNullOrEmpty(SGUrl))
            {
                if (!Webrequest.WebRequest_(SGUrl))
                {
                    MessageBox.Show(FormLoader.rm.GetString("login_error3"), WindowsBackup.FormLoader.FormTitle); return;
                }

                SetResXResource.Res_Writer("remember_service_url", CB_remember_service_url.Checked.ToString());
                if (CB_remember_service_url.Checked)
                {
                    SetResXResource.Res_Writer("SGURL", SGUrl);
                }

                FormLoader.CP.SGUrl = SGUrl;
                FormLoader.CP.is_private_cloud = "1";
                FormLoader.Formlogin.Show();
                this.Hide();
            }
        }

        //SSO
        private void lab_SSO_login_Click(object sender, EventArgs e)
        {
            SGUrl = txt_SGUrl.Text.Trim();
            if (string.IsNullOrEmpty(SGUrl))
            {
                MessageBox.Show(FormLoader.rm.GetString("login_error2"), WindowsBackup.FormLoader.FormTitle); return;
            }
            else if (!string.IsNullOrEmpty(SGUrl))
            {
                FormLoader.CP.SGUrl = SGUrl;
                FormLoader.CP.is_private_cloud = "1";


                SyncCore.Sync_password("");

                SyncCoreReadWriteIni.WriteIni_runCheckSAMLEnable();
                int result = SyncCore.Open_SyncCore("runCheckSAMLEnable.cfg", "-1");
                if (result == 0)
                {
                    return;
                }
                else if (result == 30)
                {
                    return;
                }
                else
                {
                    MessageBox.Show(FormLoader.rm.GetString("login_error3"), WindowsBackup.FormLoader.FormTitle);
                }
            }

        }

        #region DESIGNER

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public System.Windows.Forms.Label lab_logintitle;
        public System.Windows.Forms.Label lab_SG;
        public System.Windows.Forms.PictureBox picBoxlog;
        public System.Windows.Forms.TextBox txt_SGUrl;

        public LidorSystems.IntegralUI.Controls.CheckBox CB_remember_service_url;
        public AltoControls.AltoButton lab_SSO_login;
        public AltoControls.AltoButton btn_login;
        public System.Windows.Forms.Label lab_Login_Page_Or;
        public System.Windows.Forms.Label lab_VN1umber;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin_Private));
            this.lab_logintitle = new System.Windows.Forms.Label(); //title
            this.lab_SG = new System.Windows.Forms.Label();
            this.txt_SGUrl = new System.Windows.Forms.TextBox();

            this.CB_remember_service_url = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.lab_SSO_login = new AltoControls.AltoButton();

            this.btn_login = new AltoControls.AltoButton();
            this.lab_Login_Page_Or = new System.Windows.Forms.Label();
            this.lab_VN1umber = new System.Windows.Forms.Label();
            this.picBoxlog = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.CB_remember_service_url)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxlog)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_logintitle
            // 
            this.lab_logintitle.Font = new System.Drawing.Font("Segoe UI", 19.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_logintitle.ForeColor = System.Drawing.Color.FromArgb(35, 55, 100);
            this.lab_logintitle.Location = new System.Drawing.Point(456, 162);
            this.lab_logintitle.Name = "lab_logintitle";
            this.lab_logintitle.Size = new System.Drawing.Size(414, 45);
            this.lab_logintitle.TabIndex = 0;
            this.lab_logintitle.Text = "Welcome to OmniStor";
            //
            // lab_SG
            // 
            this.lab_SG.Font = new System.Drawing.Font("微軟正黑體", 10.8F);
            this.lab_SG.ForeColor = System.Drawing.Color.Black;
            this.lab_SG.Location = new System.Drawing.Point(456, 226);
            this.lab_SG.Name = "lab_SG";
            this.lab_SG.Size = new System.Drawing.Size(348, 22);
            this.lab_SG.TabIndex = 9;
            this.lab_SG.Text = "服務網址";
            // 
            // txt_SGUrl
            // 
            this.txt_SGUrl.BackColor = System.Drawing.Color.FromArgb(250, 251, 251);
            this.txt_SGUrl.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_SGUrl.ForeColor = System.Drawing.Color.FromArgb(35, 65, 132);
            this.txt_SGUrl.Location = new System.Drawing.Point(456, 254);
            this.txt_SGUrl.Name = "txt_SGUrl";
            this.txt_SGUrl.Size = new System.Drawing.Size(348, 38);
            this.txt_SGUrl.TabIndex = 8;


            CheckBoxButtonStyle checkBoxButtonStyle1 = new CheckBoxButtonStyle();
            ControlColorStyle controlColorStyle1 = new ControlColorStyle();
            ControlFormatStyle controlFormatStyle1 = new ControlFormatStyle();

            //CB_remember_service_url

            checkBoxButtonStyle1.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle1.ButtonSize = new System.Drawing.Size(20, 20);
            checkBoxButtonStyle1.CheckColor = System.Drawing.Color.White;
            CB_remember_service_url.CheckButtonStyle = checkBoxButtonStyle1;
            controlColorStyle1.TextColor = System.Drawing.Color.Black;
            CB_remember_service_url.ColorStyle = controlColorStyle1;

            controlFormatStyle1.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            CB_remember_service_url.FormatStyle = controlFormatStyle1;
            this.CB_remember_service_url.Location = new System.Drawing.Point(456, 302);
            this.CB_remember_service_url.Margin = new System.Windows.Forms.Padding(4);
            this.CB_remember_service_url.Name = "CB_remember_service_url";
            this.CB_remember_service_url.Size = new System.Drawing.Size(238, 42);
            this.CB_remember_service_url.TabIndex = 45;
            this.CB_remember_service_url.Text = "記住XXXXXXX";
            //
            // lab_SSO_login
            //
            this.lab_SSO_login.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.lab_SSO_login.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.lab_SSO_login.BackColor = System.Drawing.Color.White;
            this.lab_SSO_login.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lab_SSO_login.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_SSO_login.ForeColor = System.Drawing.Color.FromArgb(35, 65, 132);
            this.lab_SSO_login.Inactive1 = System.Drawing.Color.White;
            this.lab_SSO_login.Inactive2 = System.Drawing.Color.White;
            this.lab_SSO_login.Location = new System.Drawing.Point(456, 438);
            this.lab_SSO_login.Name = "lab_SSO_login";
            this.lab_SSO_login.Radius = 5;
            this.lab_SSO_login.Size = new System.Drawing.Size(348, 40);
            this.lab_SSO_login.Stroke = true;
            this.lab_SSO_login.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_SSO_login.TabIndex = 106;
            this.lab_SSO_login.Text = "使用單一登入(SSO)";
            this.lab_SSO_login.Transparency = false;
            this.lab_SSO_login.Click += new System.EventHandler(this.lab_SSO_login_Click);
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
            this.btn_login.Location = new System.Drawing.Point(456, 346);
            this.btn_login.Name = "btn_login";
            this.btn_login.Radius = 5;
            this.btn_login.Size = new System.Drawing.Size(348, 40);
            this.btn_login.Stroke = true;
            this.btn_login.StrokeColor = System.Drawing.Color.Empty;
            this.btn_login.TabIndex = 107;
            this.btn_login.Text = "登入x";
            this.btn_login.Transparency = false;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            //
            //lab_Login_Page_Or 或顯示
            //
            this.lab_Login_Page_Or.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Login_Page_Or.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_Login_Page_Or.Location = new System.Drawing.Point(623, 402);
            this.lab_Login_Page_Or.Name = "lab_Login_Page_Or";
            this.lab_Login_Page_Or.Size = new System.Drawing.Size(27, 22);
            this.lab_Login_Page_Or.TabIndex = 108;
            this.lab_Login_Page_Or.Text = "或";
            //
            //lab_VN1umber 版本號
            //
            this.lab_VN1umber.AutoSize = true;
            this.lab_VN1umber.Font = new System.Drawing.Font("微軟正黑體", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_VN1umber.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_VN1umber.Location = new System.Drawing.Point(800, 550);
            this.lab_VN1umber.Name = "lab_VN1umber";
            this.lab_VN1umber.Size = new System.Drawing.Size(49, 18);
            this.lab_VN1umber.TabIndex = 109;
            this.lab_VN1umber.Text = "1.0.0.0";
            // 
            // picBoxlog
            // 
            this.picBoxlog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picBoxlog.Location = new System.Drawing.Point(0, 0);
            this.picBoxlog.Name = "picBoxlog";
            this.picBoxlog.Size = new System.Drawing.Size(420, 616);
            this.picBoxlog.TabIndex = 2;
            this.picBoxlog.TabStop = false;
            // 
            // FormLogin_private
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(885, 612);
            this.Controls.Add(this.lab_VN1umber);
            this.Controls.Add(this.lab_Login_Page_Or);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.lab_SSO_login);
            this.Controls.Add(this.CB_remember_service_url);
            this.Controls.Add(this.lab_SG);
            this.Controls.Add(this.txt_SGUrl);
            this.Controls.Add(this.picBoxlog);
            this.Controls.Add(this.lab_logintitle);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.DarkRed;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormLogin_Private";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XXXX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogin_FormClosing);
            this.Load += new System.EventHandler(this.FormLogin_private_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CB_remember_service_url)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxlog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion DESIGNER
    }
}
