/*
 * A dialog that takes a captcha answer for the login flow. OK closes it, then passes the trimmed
 * entry to the shared login form's Login_Judgment. An empty entry instead clears that form's
 * password box and shows a localized error. The refresh icon reads a captcha URL from runLogin.cfg
 * and passes it to Account.CaptchaURL.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using WindowsBackup.Controller;

namespace WindowsBackup
{
    public class FormMsgCaptcha : Form
    {
        public AltoControls.AltoButton btn_OK;
        public AltoControls.AltoButton btn_cancel;
        public System.Windows.Forms.Label lab_TOPtitle;
        public System.Windows.Forms.Label lab_captcha_title;
        public System.Windows.Forms.PictureBox pic_captcha;
        public System.Windows.Forms.Label lab_captcha_enter;
        public System.Windows.Forms.Label lab_note1;
        public System.Windows.Forms.PictureBox pic_refresh;
        public System.Windows.Forms.TextBox txt_captcha;
        private System.ComponentModel.IContainer components = null;

        public FormMsgCaptcha()
        {
            InitializeComponent();
            // With the control box off, the fixed tool window has no title-bar close button, so
            // the two buttons are the way to dismiss it.
            this.ControlBox = false;
        }


        //enter:驗證碼
        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
            // The test runs on untrimmed text, so input of only spaces passes it and reaches
            // Login_Judgment as an empty string.
            if (!string.IsNullOrEmpty(txt_captcha.Text))
            {
                FormLoader.Formlogin.Login_Judgment(txt_captcha.Text.Trim());
            }
            else
            {
                FormLoader.Formlogin.txt_Password.Text = "";
                MessageBox.Show(FormLoader.rm.GetString("captcha_error2"), FormLoader.FormTitle);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pic_refresh_Click(object sender, EventArgs e)
        {
            string captcha_url = string.Empty;
            // A placeholder token in the stored value is turned into "=" before use. An empty
            // value or "default" skips the Account call.
            captcha_url = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPath + "\\runLogin.cfg", "LOGIN_MODE", "chaptcha_url").Replace("{7053eql8068}", "=");

            if (!string.IsNullOrEmpty(captcha_url) && captcha_url != "default")
            {
                Account.CaptchaURL(captcha_url);
            }
        }

        private void pic_refresh_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
            ToolTip1.SetToolTip(this.pic_refresh, "Refresh");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons carry DialogResult.OK, so a modal caller gets OK from either one.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_OK = new AltoControls.AltoButton();
            this.btn_cancel = new AltoControls.AltoButton();
            this.lab_TOPtitle = new System.Windows.Forms.Label();
            this.lab_captcha_title = new System.Windows.Forms.Label();
            this.lab_captcha_enter = new System.Windows.Forms.Label();
            this.lab_note1 = new System.Windows.Forms.Label();
            this.pic_refresh = new System.Windows.Forms.PictureBox();
            this.pic_captcha = new System.Windows.Forms.PictureBox();
            this.txt_captcha = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_refresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_captcha)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Active1 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_OK.Active2 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_OK.BackColor = System.Drawing.Color.White;
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.ForeColor = System.Drawing.Color.White;
            this.btn_OK.Inactive1 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_OK.Inactive2 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_OK.Location = new System.Drawing.Point(245, 298);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Radius = 5;
            this.btn_OK.Size = new System.Drawing.Size(183, 40);
            this.btn_OK.Stroke = true;
            this.btn_OK.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_OK.TabIndex = 117;
            this.btn_OK.Text = "確定X";
            this.btn_OK.Transparency = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_cancel.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_cancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_cancel.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_cancel.Inactive1 = System.Drawing.Color.White;
            this.btn_cancel.Inactive2 = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(37, 298);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Radius = 5;
            this.btn_cancel.Size = new System.Drawing.Size(194, 40);
            this.btn_cancel.Stroke = true;
            this.btn_cancel.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_cancel.TabIndex = 118;
            this.btn_cancel.Text = "取消X";
            this.btn_cancel.Transparency = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // lab_TOPtitle
            // 
            this.lab_TOPtitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lab_TOPtitle.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_TOPtitle.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_TOPtitle.Location = new System.Drawing.Point(26, 15);
            this.lab_TOPtitle.Name = "lab_TOPtitle";
            this.lab_TOPtitle.Size = new System.Drawing.Size(434, 49);
            this.lab_TOPtitle.TabIndex = 119;
            this.lab_TOPtitle.Text = "安全性認證*";
            this.lab_TOPtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lab_captcha_title
            // 
            this.lab_captcha_title.BackColor = System.Drawing.Color.Transparent;
            this.lab_captcha_title.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_captcha_title.ForeColor = System.Drawing.Color.Black;
            this.lab_captcha_title.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lab_captcha_title.Location = new System.Drawing.Point(4, 68);
            this.lab_captcha_title.Name = "lab_captcha_title";
            this.lab_captcha_title.Size = new System.Drawing.Size(456, 46);
            this.lab_captcha_title.TabIndex = 120;
            this.lab_captcha_title.Text = "您的帳號因系統要求需進行安全性認證。X";
            this.lab_captcha_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_captcha_enter
            // 
            this.lab_captcha_enter.BackColor = System.Drawing.Color.Transparent;
            this.lab_captcha_enter.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_captcha_enter.ForeColor = System.Drawing.Color.Black;
            this.lab_captcha_enter.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lab_captcha_enter.Location = new System.Drawing.Point(134, 193);
            this.lab_captcha_enter.Name = "lab_captcha_enter";
            this.lab_captcha_enter.Size = new System.Drawing.Size(323, 44);
            this.lab_captcha_enter.TabIndex = 122;
            this.lab_captcha_enter.Text = "圖形驗證碼X";
            this.lab_captcha_enter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_note1
            // 
            this.lab_note1.AutoSize = true;
            this.lab_note1.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_note1.ForeColor = System.Drawing.Color.FromArgb(255, 69, 58);
            this.lab_note1.Location = new System.Drawing.Point(105, 203);
            this.lab_note1.Name = "lab_note1";
            this.lab_note1.Size = new System.Drawing.Size(25, 31);
            this.lab_note1.TabIndex = 123;
            this.lab_note1.Text = "*";
            // 
            // pic_refresh
            // 
            this.pic_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_refresh.Image = global::WindowsBackup.Properties.Resources.group;
            this.pic_refresh.Location = new System.Drawing.Point(332, 144);
            this.pic_refresh.Name = "pic_refresh";
            this.pic_refresh.Size = new System.Drawing.Size(24, 24);
            this.pic_refresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_refresh.TabIndex = 124;
            this.pic_refresh.TabStop = false;
            this.pic_refresh.Click += new System.EventHandler(this.pic_refresh_Click);
            this.pic_refresh.MouseHover += new System.EventHandler(this.pic_refresh_MouseHover);
            // 
            // pic_captcha
            // 
            this.pic_captcha.Location = new System.Drawing.Point(111, 128);
            this.pic_captcha.Name = "pic_captcha";
            this.pic_captcha.Size = new System.Drawing.Size(200, 60);
            this.pic_captcha.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_captcha.TabIndex = 121;
            this.pic_captcha.TabStop = false;
            // 
            // txt_captcha
            // 
            this.txt_captcha.BackColor = System.Drawing.Color.FromArgb(250, 251, 251);
            this.txt_captcha.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_captcha.ForeColor = System.Drawing.Color.FromArgb(35, 65, 132);
            this.txt_captcha.Location = new System.Drawing.Point(111, 237);
            this.txt_captcha.Name = "txt_captcha";
            this.txt_captcha.Size = new System.Drawing.Size(245, 38);
            this.txt_captcha.TabIndex = 125;
            // 
            // FormMsgCaptcha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(481, 356);
            this.Controls.Add(this.txt_captcha);
            this.Controls.Add(this.pic_refresh);
            this.Controls.Add(this.lab_note1);
            this.Controls.Add(this.lab_captcha_enter);
            this.Controls.Add(this.pic_captcha);
            this.Controls.Add(this.lab_captcha_title);
            this.Controls.Add(this.lab_TOPtitle);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormCaptcha";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pic_refresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_captcha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
