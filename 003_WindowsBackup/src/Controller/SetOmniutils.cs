/*
 * Sends usage events to the omniutils access-log service through the sync core. GetOmniutilsHost
 * runs the same relay lookup as GetKeycloakRelay and stores the first healthy omniutils host in
 * CP.omniutils_host. SetSyncOmniutils builds the event URL with SetOmniutilsUrl and wraps it with
 * WriteJson_runSendOmniutilsMsg. It then writes runSendOmniutilsMsg.json and lets the core send it
 * on a background task. The URL uses that stored host, so GetOmniutilsHost has to run first for
 * the host part to be filled.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Script.Serialization;

namespace WindowsBackup.Controller
{
    class SetOmniutils
    {
        /// <summary>
        /// Silent on every failure, with no log or message. CP.omniutils_host then keeps whatever
        /// it held before.
        /// </summary>
        public static void GetOmniutilsHost()
        {
            Random relayHostRandom = new Random();
            SyncCoreReadWriteIni.WriteIni_runGetRelay(RUtility.UserSyncCoreConfigPath);
            int loginStatus = SyncCore.Open_SyncCore("runGetRelay.cfg", "0");

            if (loginStatus == 0)
            {
                string relay_jsonpath = Path.Combine(RUtility.UserSyncCoreConfigPath, "relay.json");

                //check relay.json file is exists --s
                if (File.Exists(relay_jsonpath))
                {
                    string content = File.ReadAllText(relay_jsonpath);

                    //relay.json file is not empty --s
                    if (!string.IsNullOrEmpty(content))
                    {
                        int Relay_status = new JavaScriptSerializer().Deserialize<SyncRequest.Response_relay>(content).status;

                        //status is 0 --s
                        if (Relay_status == 0)
                        {
                            SyncRequest.relayData relayData = new JavaScriptSerializer().Deserialize<SyncRequest.Response_relay>(content).data;

                            //Relay_status is 0 and get server_relay_status --s
                            if (relayData != null)
                            {
                                if (relayData.relays.Count > 0)
                                {
                                    int relayHostRandomLocation = 0;
                                    foreach (SyncRequest.relays item in relayData.relays)
                                    {
                                        if (item.name == "omniutils")
                                        {
                                            //relay_server_status table have omniutils host data
                                            if (item.hosts.Count > 0)
                                            {
                                                //10times check server can connect
                                                for (int i = 0; i < 10; i++)
                                                {
                                                    // Up to ten random draws, with repeats possible. The
                                                    // host is stored only when a probe passes, and the
                                                    // loop stops there.
                                                    relayHostRandomLocation = relayHostRandom.Next(item.hosts.Count);
                                                    if (OIDCLogInHelper.GetCheckServerHealth(item.hosts[relayHostRandomLocation].host.ToString()))
                                                    {
                                                        FormLoader.CP.omniutils_host = item.hosts[relayHostRandomLocation].host.ToString();
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Nothing is sent when SetOmniutilsUrl gives "", which happens when client.ini is missing.
        /// </summary>
        public static void SetSyncOmniutils(string type,string msg)
        {
            string omniutilsUrl = SetOmniutilsUrl(type, msg);
            if (omniutilsUrl != "")
            {
                object jsondata = WriteJson_runSendOmniutilsMsg(omniutilsUrl);

                string filePath = Path.Combine(RUtility.UserSyncCoreConfigPath, "runSendOmniutilsMsg.json");

                if (System.IO.File.Exists(filePath))
                {
                    // Clears attributes such as read-only first, so deleting the old request file
                    // does not fail.
                    System.IO.File.SetAttributes(filePath, FileAttributes.Normal);
                    System.IO.File.Delete(filePath);
                }

                var jsonContent = JsonConvert.SerializeObject(jsondata);
                if (!string.IsNullOrEmpty(jsonContent))
                {
                    SyncRequest.SaveJSON(filePath, jsonContent);
                    
                    // Fire-and-forget: the core's exit status is never read, and this method
                    // returns before the send finishes.
                    Task.Factory.StartNew(() => 
                    {
                        SyncCore.Open_SyncCore("runSendOmniutilsMsg.json", "0");
                    });
                }
            }
        }

        /// <summary>
        /// type is a three-digit event code; msg is used only for "004".
        /// </summary>
        public static string SetOmniutilsUrl(string type,string msg)
        {
            string action = string.Empty;
            string timelapsedId = string.Empty;
            string url = string.Empty;
            timelapsedId = type;

            StringBuilder LogFileContent = new StringBuilder();
            
            // Without client.ini the builder stays empty and "" is returned.
            string clientFilePath = Path.Combine(RUtility.UserSyncCoreConfigPath, "client.ini");
            if (File.Exists(clientFilePath))
            {
                // Runs before the SID and device fields below are appended.
                GetClientInfoHelper.Update_ClientInfoValue();

                LogFileContent.Append("https://" + FormLoader.CP.omniutils_host + "/omniutils/accesslog/?id=");
                // The id parameter is the value stored under the user id in the RUKeyPath registry
                // key, with each "=" replaced by a fixed token. Unlike the other parameters, it is
                // not URL-encoded.
                LogFileContent.Append(RKey.GetRegistryKey(FormLoader.RUKeyPath, FormLoader.CP.userid, "").ToString().Replace("=", "{7053eql8068}"));
                LogFileContent.Append("&u=" + HttpUtility.UrlEncode(FormLoader.CP.userid));
                switch (type)
                {
                    // "201" gives cmd for /TimelineBackup/backup/ plus ctp=201, and "499" gives
                    // the download path. The 00x codes clear timelapsedId, so "002" gives
                    // /TimelineBackup/close/ with no ctp.
                    case "101":
                    case "201":
                    case "301":
                    case "199":
                    case "299":
                    case "399":
                        action = "/TimelineBackup/backup/";
                        break;
                    case "401":
                    case "499":
                        action = "/TimelineBackup/download/";
                        break;
                    case "001":
                        action = "/TimelineBackup/logout/";
                        timelapsedId = "";
                        break;
                    case "002":
                        action = "/TimelineBackup/close/";
                        timelapsedId = "";
                        break;
                    case "003":
                        action = "/TimelineBackup/logfile/";
                        timelapsedId = "";
                        break;
                    case "004":
                        action = "/TimelineBackup/schedule/";
                        url = msg;
                        timelapsedId = "";
                        break;
                }
                // For an unknown code, action stays "" so cmd is empty. timelapsedId still equals
                // type, though, so ctp is still added.
                LogFileContent.Append("&cmd=" + HttpUtility.UrlEncode(action));
                // s is always 0.
                LogFileContent.Append("&s=0");
                LogFileContent.Append("&cv=" + HttpUtility.UrlEncode(Assembly.GetExecutingAssembly().GetName().Version.ToString()));
                LogFileContent.Append("&sid=" + HttpUtility.UrlEncode(FormLoader.CP.SID));
                LogFileContent.Append("&mft=" + HttpUtility.UrlEncode(FormLoader.CP.device_maker));
                LogFileContent.Append("&pn=" + HttpUtility.UrlEncode(FormLoader.CP.device_model));
                LogFileContent.Append("&os=" + HttpUtility.UrlEncode(FormLoader.CP.os_version));
                if (timelapsedId != "")
                {
                    LogFileContent.Append("&ctp=" + HttpUtility.UrlEncode(type));
                }
                if (url != "")
                {
                    // p_msg appears only for "004" and carries msg URL-encoded.
                    LogFileContent.Append("&p_msg=" + HttpUtility.UrlEncode(url));
                }
            }
            return LogFileContent.ToString();
        }


        /// <summary>
        /// Builds the object serialized into runSendOmniutilsMsg.json: the URL plus a COMMON block.
        /// That block holds the tmpXML folder path with forward slashes, base64-encoded; the core
        /// version from PrivateCloud.resx via Res_Rest, which is "" if that file is missing; and
        /// the app's assembly version.
        /// </summary>
        public static object WriteJson_runSendOmniutilsMsg(string omniutilsUrl)
        {
            var obj = new SyncRequest.Obj_runSendOmniutilsMsg
            {
                SEND_OMNISTULS_MSG = new SyncRequest.SEND_OMNISTULS_MSG
                {
                    omniutils_url = omniutilsUrl
                },
                COMMON = new SyncRequest.COMMON
                {
                    Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\","/") + "/" + "tmpXML", "UTF8", "JSON"),
                    core_version = SetResXResource.Res_Rest("core_version"),
                    app_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
                }
            };
            return obj;
        }
    }
}
