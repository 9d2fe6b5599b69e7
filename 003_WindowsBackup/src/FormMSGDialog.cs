/*
 * Asks the user whether to link an existing account, and acts on the answer through shared forms
 * held by FormLoader. OK writes the binding settings with the access token and identity provider
 * from FormOIDCRegister, then runs the sync core process on them. On status 0 it closes the
 * sign-in forms, adds folder sync for the user, turns private cloud mode off and continues the
 * OpenID login with the stored tokens. Cancel closes the sign-in view and starts a logout. Each
 * button closes this dialog before doing its work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindowsBackup.Controller;

using System.Threading.Tasks;

namespace WindowsBackup
{
    public class FormMSGDialog : Form
    {

        #region Designer

        public System.Windows.Forms.Label lab_TOPtitle;
        public System.Windows.Forms.Label lab_MSGtext;

        public AltoControls.AltoButton btn_OK;
        public AltoControls.AltoButton btn_cancel;

        private System.ComponentModel.IContainer components = null;

        public FormMSGDialog()
        {
            InitializeComponent();

            #region 強制設鎖表單
            // With ControlBox off, the title bar has no close, minimise or maximise buttons, so
            // the dialog can only be left through its two buttons.
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            #endregion

        }

        // Clean up any resources being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMSGDialog));
            this.lab_TOPtitle = new System.Windows.Forms.Label();
            this.lab_MSGtext = new System.Windows.Forms.Label();
            this.btn_OK = new AltoControls.AltoButton();
            this.btn_cancel = new AltoControls.AltoButton();
            this.SuspendLayout();
            // 
            // lab_TOPtitle
            // 
            this.lab_TOPtitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lab_TOPtitle.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_TOPtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_TOPtitle.Location = new System.Drawing.Point(-1, -1);
            this.lab_TOPtitle.Name = "lab_TOPtitle";
            this.lab_TOPtitle.Size = new System.Drawing.Size(434, 75);
            this.lab_TOPtitle.TabIndex = 13;
            this.lab_TOPtitle.Text = "連結ASUS WebStorage帳號*";
            this.lab_TOPtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_MSGtext
            // 
            this.lab_MSGtext.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_MSGtext.ForeColor = System.Drawing.Color.Black;
            this.lab_MSGtext.Location = new System.Drawing.Point(12, 92);
            this.lab_MSGtext.Name = "lab_MSGtext";
            this.lab_MSGtext.Size = new System.Drawing.Size(398, 142);
            this.lab_MSGtext.TabIndex = 14;
            this.lab_MSGtext.Text = "由於您的帳號{{ userId 0}}已存在，您是否同意將{{ userId 1}}帳號與ASUS Cloud ID連結，以繼" +
    "續使用帳號登入ASUS WebStorage服務";
            // 
            // btn_OK
            // 
            this.btn_OK.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_OK.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_OK.BackColor = System.Drawing.Color.White;
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.ForeColor = System.Drawing.Color.White;
            this.btn_OK.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_OK.Inactive2 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_OK.Location = new System.Drawing.Point(227, 264);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Radius = 5;
            this.btn_OK.Size = new System.Drawing.Size(183, 40);
            this.btn_OK.Stroke = true;
            this.btn_OK.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_OK.TabIndex = 115;
            this.btn_OK.Text = "確定X";
            this.btn_OK.Transparency = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btn_cancel.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_cancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_cancel.Inactive1 = System.Drawing.Color.White;
            this.btn_cancel.Inactive2 = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(16, 264);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Radius = 5;
            this.btn_cancel.Size = new System.Drawing.Size(194, 40);
            this.btn_cancel.Stroke = true;
            this.btn_cancel.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_cancel.TabIndex = 116;
            this.btn_cancel.Text = "取消X";
            this.btn_cancel.Transparency = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // FormMSGDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(432, 323);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.lab_MSGtext);
            this.Controls.Add(this.lab_TOPtitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMSGDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormMSGDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion




        private void FormMSGDialog_Load(object sender, EventArgs e)
        {

        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
            MSGForm_Close();
        }
        private void MSGForm_Close()
        {
            //認證視窗要關閉
            FormLoader.FormOIDCLoginView.isLoginSuccess = true;
            // Setting isLoginSuccess first makes that form's FormClosing handler skip stopping the
            // sync core process and reopening the login form.
            FormLoader.FormOIDCLoginView.Close();

            SyncCore.WriteLogUiError("logOut_Log out FormMSGDialog Normally.");
            Task task_log_out = Account.UserlogOutMode();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Close();
            //用openidbinding(自身已登入帳號連結原帳號)
            SyncCoreReadWriteIni.WriteIni_runOpenidBinding(RUtility.UserSyncCoreConfigPath, FormLoader.FormOIDCRegister.access_token, FormLoader.FormOIDCRegister.idP, RUtility.UserSyncCoreConfigPathIni);
            // Returns the status of the sync core process after it reads the binding settings just
            // written; 0 is success, and 18 and 19 each show their own resource message.
            int jsonResultBinding = SyncCore.Open_SyncCore("runOpenidBinding.cfg", "-1"); ;
            if (jsonResultBinding == 0)
            {
                FormLoader.FormOIDCLoginView.isLoginSuccess = true;//連結成功時,OIDC登入認證視窗要關閉
                FormLoader.Formlogin.Hide();
                FormLoader.FormOIDCLoginView.Close();
                SyncCore.addUserFolderSync(FormLoader.CP.userid);
                FormLoader.CP.is_private_cloud = "0";//強制關閉私雲模式
                OIDCLogInHelper.DoOIDCLogIn(this, FormLoader.FormOIDCRegister.access_token, FormLoader.FormOIDCRegister.refresh_token, FormLoader.FormOIDCRegister.idP);

            }
            else if (jsonResultBinding == 18)
            {
                MessageBox.Show(FormLoader.rm.GetString("Openid_error292"), FormLoader.FormTitle);
            }
            else if (jsonResultBinding == 19)
            {
                MessageBox.Show(FormLoader.rm.GetString("Openid_error291"), FormLoader.FormTitle);
            }
            else
            {
                MessageBox.Show(FormLoader.rm.GetString("W_login_error2"), FormLoader.FormTitle);
            }
        }
    }
}
