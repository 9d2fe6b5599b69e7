/*
 * Drives the OpenID sign-in through the external sync core. Each step writes a config or JSON file
 * into the user's sync-core config folder, runs the core on it with SyncCore.Open_SyncCore, then
 * reads the status it returns or the JSON file it produced. GetKeycloakRelay asks the core for the
 * relay list and picks a reachable identity-server host, probing hosts with GetCheckServerHealth.
 * CheckAuthinfo reads authinfo.json, copies the user id and tokens into shared FormLoader state
 * and registry paths, then either opens the registration form or calls DoOIDCLogIn. DoOIDCLogIn
 * turns the core's login status into the next window or an error message.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using WindowsBackup.Views;

namespace WindowsBackup.Controller
{
    class OIDCLogInHelper
    {
        /// <summary>
        /// Result of GetKeycloakRelay. status -999 means no matching relay entry was found or an
        /// error was reported, 0 means a healthy host was found, and -1 means hosts existed but all
        /// ten probes failed.
        /// </summary>
        public class keycloakData
        {
            public int status;
            public SyncRequest.hostData hostData { get; set; }
        }

        public static keycloakData GetKeycloakRelay()
        {
            // One generator per call; Next(count) returns an index from 0 to count-1.
            Random RelayRandom = new Random();
            keycloakData returndata = new keycloakData();
            returndata.status = -999;

            // Order matters: the relay config must be written before the core runs, and the core
            // must finish before relay.json is read.
            SyncCoreReadWriteIni.WriteIni_runGetRelay(RUtility.UserSyncCoreConfigPath);
            int loginStatus = SyncCore.Open_SyncCore("runGetRelay.cfg", "0");

            if (loginStatus == 0)
            {
                string relay_jsonpath = Path.Combine(RUtility.UserSyncCoreConfigPath, "relay.json");

                //check relay.json file is exists --s
                if (File.Exists(relay_jsonpath))
                {
                    string content = System.IO.File.ReadAllText(relay_jsonpath);

                    //relay.json file is not empty --s
                    if (!string.IsNullOrEmpty(content))
                    {
                        // The text is parsed again for each field. A status other than 0 means the
                        // core returned no usable relay list.
                        int Relay_status = new JavaScriptSerializer().Deserialize<SyncRequest.Response_relay>(content).status;

                        //status is 0 --s
                        if (Relay_status == 0)
                        {
                            var relayData = new JavaScriptSerializer().Deserialize<SyncRequest.Response_relay>(content).data;

                            //Relay_status is 0 and get server_relay_status --s
                            if (relayData != null)
                            {
                                // An empty relay list returns the default -999 result with no
                                // message to the user.
                                if (relayData.relays.Count > 0)
                                {
                                    int relayRandom = 0;
                                    foreach (SyncRequest.relays item in relayData.relays)
                                    {
                                        // Every entry with this name is scanned, so a later
                                        // matching entry would restart the probing and overwrite
                                        // hostData.
                                        if (item.name == "keycloak")
                                        {
                                            if (item.hosts.Count > 0)
                                            {
                                                // Set to 0 before probing; only ten failed probes
                                                // turn it into -1.
                                                returndata.status = 0;

                                                for (int i = 0; i < 10; i++)
                                                {
                                                    // Draws with replacement, so the same host can be
                                                    // probed more than once. With three hosts, all ten
                                                    // draws could land on one of them.
                                                    relayRandom = RelayRandom.Next(item.hosts.Count);
                                                    returndata.hostData = item.hosts[relayRandom];

                                                    if (GetCheckServerHealth(returndata.hostData.host.ToString()))
                                                    {
                                                        break;
                                                    }

                                                    // On the last attempt with no healthy host the
                                                    // status drops to -1, but hostData keeps the last
                                                    // host tried. Callers must check status, not just
                                                    // hostData.
                                                    if (i ==9)
                                                    {
                                                        returndata.status = -1;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    //select hosts fail --s
                                    if (returndata.hostData == null)
                                    {
                                        // Returns -999 here when no entry with the name was in the
                                        // list; the fall-through below returns the same object.
                                        return returndata;
                                    }
                                }
                                else
                                {
                                    return returndata;
                                }
                            }
                            else
                            {
                                // Each failure branch logs a numbered tag, shows the same
                                // login-failed text, then falls through to return -999.
                                SyncCore.WriteLogUiError("OIDCLogInHelper_GetKeycloakRelay_(001)-relay.json is null!");
                                MessageBox.Show(FormLoader.rm.GetString("Openid_Login_Failed"), FormLoader.FormTitle);
                            }
                        }
                        else
                        {
                            SyncCore.WriteLogUiError("OIDCLogInHelper_GetKeycloakRelay(002)-relay.json status not 0!");
                            MessageBox.Show(FormLoader.rm.GetString("Openid_Login_Failed"), FormLoader.FormTitle);
                        }
                    }
                    else
                    {
                        SyncCore.WriteLogUiError("OIDCLogInHelper_GetKeycloakRelay(003)-relay.json file is empty!");
                        MessageBox.Show(FormLoader.rm.GetString("Openid_Login_Failed"), FormLoader.FormTitle);
                    }
                }
                else
                {
                    SyncCore.WriteLogUiError("OIDCLogInHelper_GetKeycloakRelay(004)-do not have relay.json file!Status_" + loginStatus.ToString() + ".");
                    MessageBox.Show(FormLoader.rm.GetString("Openid_Login_Failed"), FormLoader.FormTitle);
                }
            }
            else
            {
                SyncCore.WriteLogUiError("OIDCLogInHelper_GetKeycloakRelay(005)-Run sync core fail!Status_" + loginStatus.ToString() + ".");
                // A non-zero core exit shows a different message from the relay-file problems
                // above.
                MessageBox.Show(FormLoader.rm.GetString("login_error3"), FormLoader.FormTitle);
            }

            return returndata;
        }

        /// <summary>
        /// Any is_refresh other than "0" only refreshes the stored ids, tokens and paths, without
        /// opening forms or logging in.
        /// </summary>
        public static void CheckAuthinfo(System.Windows.Forms.Form form, string is_refresh)
        {
            string authinfo_jsonpath = Path.Combine(RUtility.UserSyncCoreConfigPath, "authinfo.json");

            if (System.IO.File.Exists(authinfo_jsonpath))
            {
                string Authinfo_content = System.IO.File.ReadAllText(authinfo_jsonpath);
                if (!string.IsNullOrEmpty(Authinfo_content))
                {
                    // Each field comes from its own parse of the same text. A field absent from
                    // the JSON comes back null, or 0 for existence.
                    string userId = new JavaScriptSerializer().Deserialize<SyncRequest.Response_authinfo>(Authinfo_content).userId;

                    string idP = new JavaScriptSerializer().Deserialize<SyncRequest.Response_authinfo>(Authinfo_content).idP;

                    string access_token = new JavaScriptSerializer().Deserialize<SyncRequest.Response_authinfo>(Authinfo_content).access_token;

                    string refresh_token = new JavaScriptSerializer().Deserialize<SyncRequest.Response_authinfo>(Authinfo_content).refresh_token;

                    int existence = new JavaScriptSerializer().Deserialize<SyncRequest.Response_authinfo>(Authinfo_content).existence;

                    FormLoader.FormOIDCRegister.userId = userId;
                    FormLoader.FormOIDCRegister.idP = idP;
                    FormLoader.FormOIDCRegister.access_token = access_token;
                    FormLoader.FormOIDCRegister.refresh_token = refresh_token;

                    FormLoader.CP.userid = userId;
                    // The password is blanked; this path signs in with tokens only.
                    FormLoader.CP.password = "";

                    // The per-user registry key and the config.ini path both follow the user id.
                    // For example, user "u1" with config folder C:\cfg gives
                    // C:/cfg/Users/u1/config.ini.
                    RUtility.UserRegistryPath = FormLoader.RKeyPath + FormLoader.CP.userid;
                    RUtility.UserSyncCoreConfigPathIni = RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + FormLoader.CP.userid + "/config.ini";
                    if (is_refresh == "0")
                    {
                        // existence 0 sends the user to the OIDC registration form. Any other
                        // value is treated as an existing account and logs in directly.
                        if (existence == 0)
                        {
                            FormLoader.FormOIDCRegister.Show();
                            form.Hide();
                        }
                        else
                        {
                            // Registers the user's sync folder and marks the session as not
                            // private-cloud before the core login runs.
                            SyncCore.addUserFolderSync(FormLoader.CP.userid);
                            FormLoader.CP.is_private_cloud = "0";

                            DoOIDCLogIn(form, access_token, refresh_token, idP);
                        }
                    }
                }
                else
                {
                    //file is empty --s
                    MessageBox.Show("authinfo.json file is empty", FormLoader.FormTitle);
                    //file is empty --e
                }
            }
            else
            {
                // A missing or empty authinfo.json only shows a message and leaves shared state
                // unchanged.
                MessageBox.Show("do not have authinfo.json file", FormLoader.FormTitle);
            }
        }

        /// <summary>
        /// Writes the access token, idP and the user's config.ini path into runOpenidLogin.cfg,
        /// runs the core, then maps the returned status to the next step. Every outcome is logged
        /// at the end.
        /// </summary>
        public static void DoOIDCLogIn(System.Windows.Forms.Form form, string access_token, string refresh_token, string idP)
        {
            SyncCoreReadWriteIni.WriteIni_runOpenidLogin(RUtility.UserSyncCoreConfigPath, access_token, idP, RUtility.UserSyncCoreConfigPathIni);
            int loginStatus = SyncCore.Open_SyncCore("runOpenidLogin.cfg", "-1");

            if (loginStatus == 0)
            {
                // Tokens and idP are written to the per-user registry only after a successful core
                // login.
                FormLoader.FormOIDCLoginView.isLoginSuccess = true;
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "idP", idP);
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "access_token", access_token);
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "refresh_token", refresh_token);

                FormLoader.CP.CheckLogout = false;

                // Compares with the open form named FormOIDCLoginView: the login view is closed,
                // while any other calling form is just hidden.
                if (form == System.Windows.Forms.Application.OpenForms["FormOIDCLoginView"])
                {
                    FormLoader.FormOIDCLoginView.Close();
                }
                else
                {
                    form.Hide();
                }

                // Last step of the success path, after the calling window is out of the way.
                Account.SigninSuccessCallUserInfo("S");

            }
            else if (loginStatus == 15)
            {
                // Statuses 15 and 16 both reopen the registration form in OpenID mode, passing the
                // tokens plus the host and client secret from the program registry. 15 shows the
                // terms message and selects tab Reg4; 16 shows the privacy message and selects tab
                // Reg5.
                string CustomHost = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", "");
                string client_secret = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakClientSecret", "");
                View_Tool.ShowBalloonTip(FormLoader.rm.GetString("ASUS_Backup_Panel"), FormLoader.rm.GetString("ASUS_Terms_Msg"), 1000, "done");

                FormLoader.FormReg.auth_type = FormRegister.AUTH_TYPE_OPENID;
                FormLoader.FormReg.keycloak_host = CustomHost;
                FormLoader.FormReg.access_token = access_token;
                FormLoader.FormReg.refresh_token = refresh_token;
                FormLoader.FormReg.client_secret = client_secret;
                FormLoader.FormReg.idP = idP;
                // Show comes before the tab is selected. The calling form is hidden unless it is
                // the registration form itself.
                FormLoader.FormReg.Show();
                FormLoader.FormReg.TabControl_Register.SelectedTab = FormLoader.FormReg.TabControl_Register.TabPages["Reg4"];
                if (form != System.Windows.Forms.Application.OpenForms["FormRegister"])
                {
                    form.Hide();
                }
            }
            else if (loginStatus == 16)
            {
                string CustomHost = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", "");
                string client_secret = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakClientSecret", "");
                View_Tool.ShowBalloonTip(FormLoader.rm.GetString("ASUS_Backup_Panel"), FormLoader.rm.GetString("agree_to_privacy"), 1000, "done");

                FormLoader.FormReg.auth_type = FormRegister.AUTH_TYPE_OPENID;
                FormLoader.FormReg.keycloak_host = CustomHost;
                FormLoader.FormReg.access_token = access_token;
                FormLoader.FormReg.refresh_token = refresh_token;
                FormLoader.FormReg.client_secret = client_secret;
                FormLoader.FormReg.idP = idP;
                FormLoader.FormReg.Show();
                FormLoader.FormReg.TabControl_Register.SelectedTab = FormLoader.FormReg.TabControl_Register.TabPages["Reg5"];
                if (form != System.Windows.Forms.Application.OpenForms["FormRegister"])
                {
                    form.Hide();
                }
            }
            else if (loginStatus == 18)
            {
                // Statuses 18 and 19 show distinct OpenID error texts and leave the calling form
                // open.
                MessageBox.Show(FormLoader.rm.GetString("Openid_error292"), FormLoader.FormTitle);
            }
            else if (loginStatus == 19)
            {
                MessageBox.Show(FormLoader.rm.GetString("Openid_error291"), FormLoader.FormTitle);
            }
            else if (loginStatus == 21)
            {
                // Status 21 shows an error, then opens a fixed download URL.
                MessageBox.Show(FormLoader.rm.GetString("SG_Error_1300"), FormLoader.FormTitle);
                View_RegUI.Open_Url("https://storage-portal.example/download");
            }
            else if (loginStatus == 25)
            {
                // Status 25 creates a fresh message dialog each time, keeps it topmost, then loads
                // its localized text.
                FormLoader.FormMSGDialog = new FormMSGDialog();
                FormLoader.FormMSGDialog.Show();
                FormLoader.FormMSGDialog.TopMost = true;
                View_LoadUI.IniLangUI_MSGDialog();
            }
            else
            {
                // Any other status, including negative ones, gets the generic login error.
                MessageBox.Show(FormLoader.rm.GetString("W_login_error2"), FormLoader.FormTitle);
            }

            // Logged for every status, including success.
            SyncCore.WriteLogUiError("runOpenidLogin_loginStatus_" + loginStatus.ToString());
        }


        /// <summary>
        /// Returns true unless the core run on runCheckServerHealth.json exits non-zero. If
        /// serialization yields no text, the core is not run and the host counts as healthy.
        /// </summary>
        public static bool GetCheckServerHealth(string hostUrl)
        {
            bool result = true;
            var jsondata = SyncCoreReadWriteJson.WriteJson_runCheckServerHealth(hostUrl);
            string filePath = Path.Combine(RUtility.UserSyncCoreConfigPath, "runCheckServerHealth.json");

            var jsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(jsondata);
            if (!string.IsNullOrEmpty(jsonContent))
            {
                // The file must be saved before the core runs, since the core is pointed at it by
                // file name.
                SyncRequest.SaveJSON(filePath, jsonContent);
                int loginStatus = SyncCore.Open_SyncCore("runCheckServerHealth.json", "0");

                if (loginStatus != 0)
                {
                    result = false;
                }
            }
            return result;
        }
    }
}
