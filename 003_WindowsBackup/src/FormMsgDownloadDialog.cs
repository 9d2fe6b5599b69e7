/*
 * Update-download dialog whose button acts in two modes, chosen by comparing its text with
 * resource strings. In the first mode, a background task writes a download config and runs the
 * sync core to save an installer in the user's Downloads folder. A continuation on the UI thread
 * then checks the result code and the file's signature, and switches the button to the confirm
 * text. In the second mode, a click opens the downloaded file, or closes the dialog with Cancel if
 * the error message is showing.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;

namespace WindowsBackup
{
    public class FormMsgDownloadDialog : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Label lab_version_msg;
        public AltoControls.AltoButton btn_Check_Version;
        public System.Windows.Forms.Label lab_loadinggif;
        private System.ComponentModel.IContainer components = null;

        public FormMsgDownloadDialog()
        {
            InitializeComponent();
            this.MinimizeBox = false;
            this.MaximizeBox = false;
        }

        /// <summary>
        /// Positions the dialog by passing the shared FormLoader.FormDLDialog instance, not this,
        /// to SetFormPoint.
        /// </summary>
        private void FormMsgDialog_Load(object sender, EventArgs e)
        {
            Views.View_Tool.SetFormPoint(FormLoader.FormDLDialog);
        }

        /// <summary>
        /// A non-client left-button press on the caption (WM_NCLBUTTONDOWN with HTCAPTION) is
        /// rewritten as a client left-button press, so dragging the title bar does not move the
        /// dialog.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0xA1 && m.WParam.ToInt32() == 2)
            {
                m.Msg = 0x201;
                m.LParam = IntPtr.Zero;
            }
            base.WndProc(ref m);
        }


        //******************************************************
        // 修改版本檢查檔案下載功能。
        //******************************************************
        private void btn_Check_Version_Click(object sender, EventArgs e)
        {
            // 下載folder「下載」GUID={374DE290-123F-4565-9164-39C4925E467B}GetFolderFromKnownFolderGUID
            string folderGUID_Downloads = Utility.KnownFolderFinder.GetFolderFromKnownFolderGUID(new Guid("374DE290-123F-4565-9164-39C4925E467B"));
            string productChkName = Controller.SetResXResource.Res_Rest("DownloadName");
            string filePath = folderGUID_Downloads + @"\" + productChkName + ".exe";
            
            if(btn_Check_Version.Text == FormLoader.rm.GetString("check_version_msg3")) {
                // 下載。
                lab_loadinggif.Visible = true;
                btn_Check_Version.Enabled = false;
                lab_version_msg.Text = FormLoader.rm.GetString("FileSystem_ProgressBar_Download_Title");
                // Starts at -1 and is written by the task, then read in the continuation; the
                // continuation runs only after the task ends, so it sees the final value.
                int statusUPMsg = -1;
                var task = Task.Factory.StartNew(() => {
                    Controller.SyncCoreReadWriteIni.WriteIni_runCheckAndDownloadUpdate(Controller.RUtility.UserSyncCoreConfigPath, filePath);
                    statusUPMsg = Controller.SyncCore.Open_SyncCore("runCheckAndDownloadUpdate.cfg", "0");
                    return statusUPMsg;
                });

                // FromCurrentSynchronizationContext runs this on the UI thread that handled the
                // click, so labels and the button can be changed here.
                task.ContinueWith((antecedent) => { 

                    // Any non-zero code shows the connection error and turns the button to
                    // confirm, so the next click closes the dialog with Cancel.
                    if (statusUPMsg != 0) {
                        lab_version_msg.Text = FormLoader.rm.GetString("panel_connect_error");
                        btn_Check_Version.Text = FormLoader.rm.GetString("btn_confirm");
                        btn_Check_Version.Enabled = true;
                    }
                    else {
                        // 檢查更新下載的檔案是否具名簽章合格。
                        // 只要 return true 則遞送執行檔至前端，並且給予下載路徑。
                        if (!Utility.X509Certificates.CheckDownloadFileX509("", filePath)) {
                            System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("panel_connect_error"), FormLoader.FormTitle);
                        }
                        else {
                            // After a passing signature check, the wait image is removed and the
                            // loading label now shows the finished message.
                            lab_version_msg.Text = "";
                            lab_loadinggif.Text = FormLoader.rm.GetString("check_version_msg5");
                            btn_Check_Version.Text = FormLoader.rm.GetString("btn_confirm");
                            btn_Check_Version.Enabled = true;
                            // 完成後把loading圖拿掉。
                            lab_loadinggif.Image = null;
                            lab_loadinggif.Visible = true;
                        }

                    }
                },System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

            }
            else if(btn_Check_Version.Text == FormLoader.rm.GetString("btn_confirm")) {


                // The label text, not a flag, marks the failed state set by the continuation.
                if (lab_version_msg.Text == FormLoader.rm.GetString("panel_connect_error"))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
                

                // 開啟下載檔案。
                try
                {
                    // Failures to start the downloaded file are ignored, and the dialog stays
                    // open.
                    System.Diagnostics.Process.Start(filePath);
                }
                catch  {

                }
                

            }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMsgDownloadDialog));
            this.btn_Check_Version = new AltoControls.AltoButton();
            this.lab_version_msg = new System.Windows.Forms.Label();
            this.lab_loadinggif = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_Check_Version
            // 
            this.btn_Check_Version.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Check_Version.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_Check_Version.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_Check_Version.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Check_Version.BackColor = System.Drawing.Color.White;
            this.btn_Check_Version.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_Check_Version.ForeColor = System.Drawing.Color.White;
            this.btn_Check_Version.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_Check_Version.Inactive2 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_Check_Version.Location = new System.Drawing.Point(49, 132);
            this.btn_Check_Version.Name = "btn_Check_Version";
            this.btn_Check_Version.Radius = 5;
            this.btn_Check_Version.Size = new System.Drawing.Size(208, 40);
            this.btn_Check_Version.Stroke = true;
            this.btn_Check_Version.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_Check_Version.TabIndex = 11;
            this.btn_Check_Version.Text = "前往下載X";
            this.btn_Check_Version.Transparency = false;
            this.btn_Check_Version.Click += new System.EventHandler(this.btn_Check_Version_Click);
            // 
            // lab_version_msg
            // 
            this.lab_version_msg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lab_version_msg.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_version_msg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_version_msg.Location = new System.Drawing.Point(-2, 2);
            this.lab_version_msg.Name = "lab_version_msg";
            this.lab_version_msg.Size = new System.Drawing.Size(308, 57);
            this.lab_version_msg.TabIndex = 12;
            this.lab_version_msg.Text = "有新版本可以下載*";
            this.lab_version_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_loadinggif
            // 
            this.lab_loadinggif.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Bold);
            this.lab_loadinggif.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_loadinggif.Image = global::WindowsBackup.Properties.Resources.loading;
            this.lab_loadinggif.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lab_loadinggif.Location = new System.Drawing.Point(-2, 60);
            this.lab_loadinggif.Name = "lab_loadinggif";
            this.lab_loadinggif.Size = new System.Drawing.Size(297, 55);
            this.lab_loadinggif.TabIndex = 95;
            this.lab_loadinggif.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lab_loadinggif.Visible = false;
            // 
            // FormMsgDownloadDialog
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(305, 193);
            this.Controls.Add(this.lab_loadinggif);
            this.Controls.Add(this.lab_version_msg);
            this.Controls.Add(this.btn_Check_Version);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDownloadDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormMsgDialog_Load);
            this.ResumeLayout(false);

        }
    }
}
