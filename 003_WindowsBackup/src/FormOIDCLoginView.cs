/*
 * Shows a waiting screen while an OpenID Connect sign-in runs through an external sync core
 * process. Load fetches identity-server host data on a worker thread and stores the host and
 * client secret in the registry. It then opens the authorization URL, and getOpenIDCode obtains an
 * authorization code. getAuthInfo passes that code on before OIDCLogInHelper.CheckAuthinfo
 * finishes the login. Each blocking sync core call runs on a background task, and its result is
 * handled on the UI thread. isLoginSuccess decides whether closing this form sends the user back
 * to the login form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Web;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using WindowsBackup.Controller;
using WindowsBackup.Views;

using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WindowsBackup
{
    public class FormOIDCLoginView : Form
    {
        /// <summary>
        /// Checked by FormClosing: while false, closing this form stops the sync core process and
        /// shows the login form again; other forms set it true before they close this one after a
        /// successful login or binding.
        /// </summary>
        public bool isLoginSuccess = false;
        public String keycloakHost = string.Empty;
        public String loginType = string.Empty;
        public static String OIDC_LOGIN_TYPE_GOOGLE = "google";
        public static String OIDC_LOGIN_TYPE_FACEBOOK = "facebook";
        /// <summary>
        /// When loginType equals this value, Load only shows the connecting text and spinner and
        /// starts no sign-in request.
        /// </summary>
        public static String OIDC_LOGIN_TYPE_LoginLoading = "loginloading";
        private String keycloakURL = string.Empty;
        private String redirect_uri = string.Empty;
        /// <summary>
        /// Filled on a worker thread in Load and read in the continuations; getOpenIDCode uses its
        /// hostData.frequency, so it must be set before that call.
        /// </summary>
        private OIDCLogInHelper.keycloakData keycloakData = null;
        
        Obsaza.Utility.SpinningCircles spinning_circles;
        private System.Windows.Forms.Label label_loading;
        private System.Windows.Forms.Label label_worning;

        private System.ComponentModel.IContainer components = null;

        public FormOIDCLoginView()
        {
            InitializeComponent();
        }

        private void FormOIDCLoginView_Load(object sender, EventArgs e)
        {
            int temp_Height;
            int temp_Width;
            temp_Height = this.Height;
            temp_Width = this.Width;

            this.Text = FormLoader.CP.ClientName;

            //內部轉圈圈像素控制
            spinning_circles = new Obsaza.Utility.SpinningCircles(2);
            spinning_circles.Size = new System.Drawing.Size(80, 80);
            int spinning_circles_width = spinning_circles.Size.Width;
            // Centres the 80-pixel spinner horizontally and sets it 100 pixels above the middle;
            // for a form 900 wide, x = 450 - 40 = 410.
            spinning_circles.Location = new System.Drawing.Point((this.Width / 2) - (spinning_circles_width / 2), (this.Height / 2) - 100);
            this.Controls.Add(spinning_circles);
            //預設文字
            label_loading.Text = "";
            label_worning.Text = "";

            label_loading.Text = FormLoader.rm.GetString("panel_connecting");
            int label_loading_width = label_loading.Size.Width;
            // With the 881-pixel label from InitializeComponent and a form 900 wide, x = 450 - 440
            // = 10, and the label's top sits at half the height.
            label_loading.Location = new System.Drawing.Point((this.Width / 2) - (label_loading_width / 2), (this.Height / 2));
            if (FormLoader.FormOIDCLoginView.loginType != OIDC_LOGIN_TYPE_LoginLoading)
            {
                View_LoadUI.SetCLIENTIni();//防止Client Client_filter_e.ini無建立

                label_worning.Text = FormLoader.rm.GetString("Open_ID_Error_reminder");
                label_loading_width = label_worning.Size.Width; ;
                // Places the reminder a third of the height below the middle, centred the same way
                // as the loading label.
                label_worning.Location = new System.Drawing.Point((this.Width / 2) - (label_loading_width / 2), (this.Height / 2)+(this.Height/3));
                // GetKeycloakRelay blocks, so it runs off the UI thread; the continuation is
                // queued on the UI synchronization context, which lets it show message boxes and
                // touch controls, and it starts only after keycloakData has been assigned.
                Task<int> task = Task.Factory.StartNew(() =>
                {
                    //這個工作會佔用掉thread
                    keycloakData = OIDCLogInHelper.GetKeycloakRelay();
                    return 0;
                });
                task.ContinueWith((antecedent) =>
                {
                    // The checks run in order, so each later one can assume the earlier values are
                    // non-null; a hostData with a null host falls through with no message.
                    if (keycloakData == null)
                    {
                        MessageBox.Show("clientInfo or keycloakData is null", FormLoader.FormTitle);
                    }
                    else if (FormLoader.CP.clientInfo_status != 0 || keycloakData.status != 0)
                    {
                        SyncCore.WriteLogUiError("FormOIDCLoginView_FormOIDCLoginView_Load(006)-runGetClientInfo clientInfo_status != 0 || keycloakData.status  != 0.");
                        MessageBox.Show(FormLoader.rm.GetString("Openid_Login_Failed"), FormLoader.FormTitle);
                    }
                    else if (keycloakData.hostData == null)
                    {
                        MessageBox.Show("keycloakData.hostData is null", FormLoader.FormTitle);
                    }
                    else if(keycloakData.hostData.host != null)
                    {
                        RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", keycloakData.hostData.host);
                        RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakClientSecret", keycloakData.hostData.clientSecret);
                        string redirectUri = "";
                        string statepost = "";
                        string labState = RKey.GetRegistryKey(FormLoader.RKeyPath, "IsLabMode", "");
                        if (labState == "1")
                        {
                            redirectUri = "https://syncportal01.example/rest/openid/login";
                        }
                        else
                        {
                            redirectUri = "https://" + FormLoader.CP.SP_DomainURL + "/rest/openid/login";
                        }
                        // The state is the SID, a dash and a fresh GUID, so each attempt gets a
                        // distinct value; the same string is handed to getOpenIDCode together with
                        // the redirect URI.
                        statepost = FormLoader.CP.SID + "-" + System.Guid.NewGuid().ToString();
                        // Builds an OpenID Connect authorization-code request; kc_idp_hint takes
                        // the loginType of the shared FormLoader instance, and only device_name is
                        // URL-encoded, while the other values are appended as they are.
                        keycloakURL = "https://" + keycloakData.hostData.host +
                                  "/auth/realms/omnistor/protocol/openid-connect/auth?" +
                                  "response_type=code&scope=openid&" +
                                  "state=" + statepost + "&" +
                                  "redirect_uri=" + redirectUri + "&" +
                                  "kc_idp_hint=" + FormLoader.FormOIDCLoginView.loginType + "&" +
                                  "client_id=" + FormLoader.CP.SID + "&x-asc-sid=" + FormLoader.CP.SID + "&" +
                                  "x-asc-sid-version=" + FormLoader.CP.client_version + "&x-asc-device-name=" + System.Web.HttpUtility.UrlEncode(FormLoader.CP.device_name) + "&x-asc-device-maker=" + FormLoader.CP.device_maker + "&" +
                                  "x-asc-device-model=" + FormLoader.CP.device_model + "&x-asc-os-version=" + FormLoader.CP.os_version;
                        if (loginType == OIDC_LOGIN_TYPE_GOOGLE)
                        {
                            keycloakURL += "&" + "prompt=select_account consent";
                        }
                        View_RegUI.Open_Url(keycloakURL);
                        // Runs after the URL is opened and needs the same redirect URI, which
                        // getAuthInfo later writes out together with the code.
                        getOpenIDCode(statepost, redirectUri);

                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            
        }

        /// <summary>
        /// Writes runOpenidGetCode.json from the state and the host's frequency, then runs the sync
        /// core process on it in the background. On status 0 it reads code.json and passes a
        /// non-empty authCode to getAuthInfo with is_refresh "0". Status 24 shows the timeout
        /// message, and any other status is logged and shows the login failure message.
        /// </summary>
        private void getOpenIDCode(String state, String redirectUri)//關鍵是取得authCode
        {
            object obj = SyncCoreReadWriteJson.WriteJson_runOpenidGetCode(state, keycloakData.hostData.frequency);
            String FilePathCode = Path.Combine(RUtility.UserSyncCoreConfigPath, "code.json");
            // Deleting code.json first keeps a file from an earlier attempt from being read as
            // this attempt's result; clearing the attributes lets File.Delete remove a read-only
            // file.
            if (File.Exists(FilePathCode))
            {
                File.SetAttributes(FilePathCode, FileAttributes.Normal);
                File.Delete(FilePathCode);
            }
            String json_value = JsonConvert.SerializeObject(obj);
            if (!string.IsNullOrEmpty(json_value))
            {
                SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runOpenidGetCode.json"), json_value);
                int statusOpenidGetCode = -999;
                Task<int> task = Task.Factory.StartNew(() =>
                {
                    //這個工作會佔用掉thread
                    statusOpenidGetCode = SyncCore.Open_SyncCore("runOpenidGetCode.json", "0");

                    return statusOpenidGetCode;
                }, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
                task.ContinueWith((antecedent) =>
                {
                    int result = antecedent.Result;
                    if (result == 0)
                    {
                        if (File.Exists(FilePathCode))
                        {
                            String json = File.ReadAllText(FilePathCode);
                            if (!string.IsNullOrEmpty(json))
                            {
                                int result_code = (new System.Web.Script.Serialization.JavaScriptSerializer()).Deserialize<SyncRequest.Response_code>(json).status;
                                // A missing file, empty text, a nonzero status or an empty
                                // authCode ends the flow here with no message.
                                if (result_code == 0)
                                {
                                    //取得authCode
                                    string authCode = (new System.Web.Script.Serialization.JavaScriptSerializer()).Deserialize<SyncRequest.Response_code>(json).data.authCode;
                                    if (!string.IsNullOrEmpty(authCode))
                                    {
                                        getAuthInfo(redirectUri, authCode, "0");
                                    }
                                }
                            }
                        }
                    }
                    else if (result == 24)
                    {
                        MessageBox.Show(FormLoader.rm.GetString("Openid_Time out"), FormLoader.FormTitle);
                    }
                    else
                    {
                        SyncCore.WriteLogUiError("FormOIDCLoginView_getOpenIDCode(007)-runOpenidGetCode.json statusMSG_" + result.ToString());
                        MessageBox.Show(FormLoader.rm.GetString("Openid_Login_Failed"), FormLoader.FormTitle);                        
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        /// <summary>
        /// Public and also takes is_refresh values other than "0". It writes
        /// runOpenidGetAuthinfo.cfg and runs the sync core process off the UI thread. On status 0
        /// it hands this form to OIDCLogInHelper.CheckAuthinfo; any other status does nothing.
        /// </summary>
        public void getAuthInfo(string redirectUri, string authCode, string is_refresh)//關鍵是取得認證資訊
        {
            SyncCoreReadWriteIni.WriteIni_runOpenidGetAuthinfo(RUtility.UserSyncCoreConfigPath, authCode, redirectUri, is_refresh);
            Task<int> task = Task.Factory.StartNew(() =>
            {
                //這個工作會佔用掉thread
                int statusOpenidGetAuthinfo = SyncCore.Open_SyncCore("runOpenidGetAuthinfo.cfg", "0");
                return statusOpenidGetAuthinfo;
            }, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
            task.ContinueWith((antecedent) =>
            {
                int result = antecedent.Result;
                if (result == 0)
                {
                    if (is_refresh == "0")
                    {
                        this.TopMost = true;//0不是refresh才會串接認證登入系統
                    }
                    //嘗試認證登入
                    OIDCLogInHelper.CheckAuthinfo(this, is_refresh);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Does not cancel the close: when no login succeeded, it stops a running sync_core
        /// process, shows the login form again and hides this form.
        /// </summary>
        private void FormOIDCLoginView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isLoginSuccess)
            {
                //如有執行SyncCore Service先關閉構建執行中狀態
                if (SyncCore.IsProcessExist("sync_core") == true)
                {
                    SyncCore.Close_SyncStart("sync_core");
                }

                FormLoader.Formlogin.Show();
                this.Hide();
            }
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOIDCLoginView));
            this.label_loading = new System.Windows.Forms.Label();
            this.label_worning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_loading
            // 
            this.label_loading.Font = new System.Drawing.Font("微軟正黑體", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.label_loading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.label_loading.Location = new System.Drawing.Point(3, 321);
            this.label_loading.Name = "label_loading";
            this.label_loading.Size = new System.Drawing.Size(881, 22);
            this.label_loading.TabIndex = 1;
            this.label_loading.Text = "Loading.....";
            this.label_loading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_worning
            // 
            this.label_worning.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_worning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.label_worning.Location = new System.Drawing.Point(-1, 478);
            this.label_worning.Name = "label_worning";
            this.label_worning.Size = new System.Drawing.Size(885, 63);
            this.label_worning.TabIndex = 2;
            this.label_worning.Text = "如果登入失敗請按右上角\"X\"回登入頁重新登入";
            this.label_worning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormOIDCLoginView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 601);
            this.Controls.Add(this.label_worning);
            this.Controls.Add(this.label_loading);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.Name = "FormOIDCLoginView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOIDCLoginView_FormClosing);
            this.Load += new System.EventHandler(this.FormOIDCLoginView_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
