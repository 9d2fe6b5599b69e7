/*
 * Asks the user whether to claim a privilege for the account. On load, it makes sure the
 * isnewssubscribed registry value exists and styles the opt-in checkbox through the shared
 * registration form. Confirm hides the dialog, then calls SetUpdateSPMemberInfo only if the box is
 * ticked, then GetCheckAccumulatePrivilege. Give up closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Drawing2D;
using WindowsBackup.Controller;
using LidorSystems.IntegralUI.Lists;
using System.Web;

namespace WindowsBackup
{
    public class FormMsgHasprivilege : Form
    {
        public AltoControls.AltoButton btn_Confirm_get;
        public AltoControls.AltoButton btn_Give_up;
        public System.Windows.Forms.Label lab_captcha_title;
        public System.Windows.Forms.PictureBox pic_question;
        public System.Windows.Forms.Label lab_Reward_Remind_Msg;
        public LidorSystems.IntegralUI.Controls.CheckBox CB_Reward_Remind_Msg;
        public System.Windows.Forms.Label lab_accumulate_msg2;
        private System.ComponentModel.IContainer components = null;

        public FormMsgHasprivilege()
        {
            InitializeComponent();
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
        }

        private void FormMsgHasprivilege_Load(object sender, EventArgs e)
        {
            // Only a missing or empty value is replaced with "0", and any stored value is kept. So
            // reopening the dialog never resets a saved choice.
            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "isnewssubscribed", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "isnewssubscribed", "0");
            }
            FormLoader.FormReg.CheckBoxStyle(CB_Reward_Remind_Msg);
        }

        private void btn_Give_up_Click(object sender, EventArgs e)
        {
            if (FormLoader.FormMsgHasprivilege.lab_accumulate_msg2.Text == FormLoader.rm.GetString("Get_success"))
            {
                this.Close();
            }
            else
            {
                this.Close();
            }
        }

        private void btn_Confirm_get_Click(object sender, EventArgs e)
        {
            // This hides the instance held by FormLoader, not this one. It acts on this dialog
            // only when FormLoader holds this same object.
            FormLoader.FormMsgHasprivilege.Visible = false;

            // The member-info update runs only with the box ticked, and it always runs before the
            // privilege check.
            if (this.CB_Reward_Remind_Msg.Checked)
            {
                LogInHelper.SetUpdateSPMemberInfo();
            };
            LogInHelper.GetCheckAccumulatePrivilege();
        }

        private void CB_Reward_Remind_Msg_Click(object sender, EventArgs e)
        {
            // Casting the sender lets the same styling call serve whichever checkbox raised the
            // event. A sender of another type would throw InvalidCastException.
            LidorSystems.IntegralUI.Controls.CheckBox cb = (LidorSystems.IntegralUI.Controls.CheckBox)sender;
            FormLoader.FormReg.CheckBoxStyle(cb);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMsgHasprivilege));
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle1 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle1 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle1 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            this.btn_Confirm_get = new AltoControls.AltoButton();
            this.btn_Give_up = new AltoControls.AltoButton();
            this.lab_captcha_title = new System.Windows.Forms.Label();
            this.pic_question = new System.Windows.Forms.PictureBox();
            this.lab_Reward_Remind_Msg = new System.Windows.Forms.Label();
            this.CB_Reward_Remind_Msg = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.lab_accumulate_msg2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_question)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Reward_Remind_Msg)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Confirm_get
            // 
            this.btn_Confirm_get.Active1 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_Confirm_get.Active2 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_Confirm_get.BackColor = System.Drawing.Color.White;
            this.btn_Confirm_get.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Confirm_get.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Confirm_get.ForeColor = System.Drawing.Color.White;
            this.btn_Confirm_get.Inactive1 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Confirm_get.Inactive2 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Confirm_get.Location = new System.Drawing.Point(58, 310);
            this.btn_Confirm_get.Name = "btn_Confirm_get";
            this.btn_Confirm_get.Radius = 5;
            this.btn_Confirm_get.Size = new System.Drawing.Size(183, 40);
            this.btn_Confirm_get.Stroke = true;
            this.btn_Confirm_get.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Confirm_get.TabIndex = 119;
            this.btn_Confirm_get.Text = "確認獲取X";
            this.btn_Confirm_get.Transparency = false;
            this.btn_Confirm_get.Click += new System.EventHandler(this.btn_Confirm_get_Click);
            // 
            // btn_Give_up
            // 
            this.btn_Give_up.Active1 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_Give_up.Active2 = System.Drawing.Color.FromArgb(236, 243, 255);
            this.btn_Give_up.BackColor = System.Drawing.Color.White;
            this.btn_Give_up.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Give_up.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Give_up.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Give_up.Inactive1 = System.Drawing.Color.White;
            this.btn_Give_up.Inactive2 = System.Drawing.Color.White;
            this.btn_Give_up.Location = new System.Drawing.Point(267, 310);
            this.btn_Give_up.Name = "btn_Give_up";
            this.btn_Give_up.Radius = 5;
            this.btn_Give_up.Size = new System.Drawing.Size(183, 40);
            this.btn_Give_up.Stroke = true;
            this.btn_Give_up.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_Give_up.TabIndex = 120;
            this.btn_Give_up.Text = "放棄X";
            this.btn_Give_up.Transparency = false;
            this.btn_Give_up.Click += new System.EventHandler(this.btn_Give_up_Click);
            // 
            // lab_captcha_title
            // 
            this.lab_captcha_title.BackColor = System.Drawing.Color.Transparent;
            this.lab_captcha_title.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_captcha_title.ForeColor = System.Drawing.Color.Black;
            this.lab_captcha_title.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lab_captcha_title.Location = new System.Drawing.Point(83, 2);
            this.lab_captcha_title.Name = "lab_captcha_title";
            this.lab_captcha_title.Size = new System.Drawing.Size(406, 127);
            this.lab_captcha_title.TabIndex = 121;
            this.lab_captcha_title.Text = "恭喜您！可領取ASUS特定裝置贈送的200GB/1年免費空間。是否以此帳號立即取得?x";
            this.lab_captcha_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_question
            // 
            this.pic_question.Image = ((System.Drawing.Image)(resources.GetObject("pic_question.Image")));
            this.pic_question.Location = new System.Drawing.Point(28, 60);
            this.pic_question.Name = "pic_question";
            this.pic_question.Size = new System.Drawing.Size(38, 38);
            this.pic_question.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_question.TabIndex = 122;
            this.pic_question.TabStop = false;
            // 
            // lab_Reward_Remind_Msg
            // 
            this.lab_Reward_Remind_Msg.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Reward_Remind_Msg.ForeColor = System.Drawing.Color.Black;
            this.lab_Reward_Remind_Msg.Location = new System.Drawing.Point(129, 225);
            this.lab_Reward_Remind_Msg.Name = "lab_Reward_Remind_Msg";
            this.lab_Reward_Remind_Msg.Size = new System.Drawing.Size(360, 73);
            this.lab_Reward_Remind_Msg.TabIndex = 124;
            this.lab_Reward_Remind_Msg.Text = "我願意收到華碩雲端的產品、服務更新訊息與優惠活動X";
            // 
            // CB_Reward_Remind_Msg
            // 
            checkBoxButtonStyle1.Alignment = LidorSystems.IntegralUI.VerticalAlignment.Top;
            checkBoxButtonStyle1.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            checkBoxButtonStyle1.ButtonSize = new System.Drawing.Size(22, 22);
            checkBoxButtonStyle1.CheckColor = System.Drawing.Color.White;
            this.CB_Reward_Remind_Msg.CheckButtonStyle = checkBoxButtonStyle1;
            controlColorStyle1.BackColor = System.Drawing.Color.White;
            controlColorStyle1.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle1.BorderColor = System.Drawing.Color.White;
            controlColorStyle1.DropMarkerColor = System.Drawing.Color.White;
            controlColorStyle1.TextColor = System.Drawing.Color.White;
            this.CB_Reward_Remind_Msg.ColorStyle = controlColorStyle1;
            controlFormatStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.CB_Reward_Remind_Msg.FormatStyle = controlFormatStyle1;
            this.CB_Reward_Remind_Msg.Location = new System.Drawing.Point(82, 222);
            this.CB_Reward_Remind_Msg.Margin = new System.Windows.Forms.Padding(4);
            this.CB_Reward_Remind_Msg.Name = "CB_Reward_Remind_Msg";
            this.CB_Reward_Remind_Msg.Size = new System.Drawing.Size(40, 47);
            this.CB_Reward_Remind_Msg.TabIndex = 123;
            this.CB_Reward_Remind_Msg.Click += new System.EventHandler(this.CB_Reward_Remind_Msg_Click);
            // 
            // lab_accumulate_msg2
            // 
            this.lab_accumulate_msg2.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_accumulate_msg2.ForeColor = System.Drawing.Color.Red;
            this.lab_accumulate_msg2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lab_accumulate_msg2.Location = new System.Drawing.Point(83, 131);
            this.lab_accumulate_msg2.Name = "lab_accumulate_msg2";
            this.lab_accumulate_msg2.Size = new System.Drawing.Size(406, 87);
            this.lab_accumulate_msg2.TabIndex = 125;
            this.lab_accumulate_msg2.Text = "提醒~同一台裝置限定領取一次!X";
            // 
            // FormMsgHasprivilege
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(517, 368);
            this.Controls.Add(this.lab_accumulate_msg2);
            this.Controls.Add(this.lab_Reward_Remind_Msg);
            this.Controls.Add(this.CB_Reward_Remind_Msg);
            this.Controls.Add(this.pic_question);
            this.Controls.Add(this.lab_captcha_title);
            this.Controls.Add(this.btn_Confirm_get);
            this.Controls.Add(this.btn_Give_up);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMsgHasprivilege";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormMsgHasprivilege_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_question)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Reward_Remind_Msg)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
