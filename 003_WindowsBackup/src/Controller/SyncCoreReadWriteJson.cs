/*
 * Builds the request objects that the sync core receives for each operation: OpenID code, server
 * health, privilege checks, member info, timeline folder deletion, backup, restore and timeline
 * browsing. Each builder fills one operation section from FormLoader.CP settings, user and program
 * registry values and its own arguments. It then adds a COMMON section holding the encoded tmpXML
 * folder path, the core_version resource and the running assembly's version. Most builders first
 * call ReadCommonValue, which refreshes the static json_ credential fields that they then read.
 * Stored values have the placeholder token turned back into "=" before they are sent.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Reflection;

namespace WindowsBackup.Controller
{
    /// <summary>
    /// Every member is static, so all builders read the same json_ fields. A request therefore
    /// carries whatever the most recent ReadCommonValue call stored, even when that call came from
    /// a different builder.
    /// </summary>
    class SyncCoreReadWriteJson
    {
        /// <summary>
        /// Set by ReadCommonValue. On local login it holds CP.Sync_password with the placeholder
        /// token restored to "=". On identity-provider login it is empty. runRestore reads it
        /// without refreshing it first.
        /// </summary>
        static string json_Sync_password=string.Empty;
        /// <summary>
        /// Empty on local login. On identity-provider login it is taken from authinfo.json only
        /// when that file exists and is non-empty. Otherwise it keeps the value from an earlier
        /// call, which starts out empty.
        /// </summary>
        static string json_access_token=string.Empty; 
        /// <summary>
        /// Holds "1" when the user registry has no idP value (local login) and "2" when it has one.
        /// GetHashpwdValue also branches on this value.
        /// </summary>
        static string json_auth_type = string.Empty;
        /// <summary>
        /// Read from the program registry value KeycloakClientSecret on identity-provider login.
        /// Cleared to empty on local login.
        /// </summary>
        static string json_client_secret = string.Empty;
        static string json_idP = string.Empty;
        /// <summary>
        /// Copied raw from the user registry on every ReadCommonValue call. Only
        /// runUpdateSPMemberInfo sends it.
        /// </summary>
        static string json_isnewssubscribed = string.Empty;
        /// <summary>
        /// Read from the program registry value KeycloakHost on identity-provider login. Empty on
        /// local login.
        /// </summary>
        static string json_keycloak_host = string.Empty;
        /// <summary>
        /// When the isMyBRIVERIA resource is "true", this holds the hardware productname registry
        /// value. Otherwise it is empty.
        /// </summary>
        static string json_mac = string.Empty;
        /// <summary>
        /// When the isMyBRIVERIA resource is "true", this holds the des3_Sync result for the
        /// Windows machine GUID. Otherwise it holds the hardware productname registry value.
        /// </summary>
        static string json_productname = string.Empty;
        /// <summary>
        /// Follows the same rules as json_access_token: it is refreshed only from a non-empty
        /// authinfo.json and cleared on local login.
        /// </summary>
        static string json_refresh_token = string.Empty;
        /// <summary>
        /// Holds the encrypted JSON built by GetHashpwdValue for the current auth type, with the
        /// placeholder token restored. Only runGetSPMemberInfo and runGetSPMemberMerchandise send
        /// it.
        /// </summary>
        static string json_auth_value = string.Empty;

        #region runOpenidGetCode
        /// <summary>
        /// Needs no credential state and does not call ReadCommonValue. The frequency array is
        /// joined with ", ", so {1, 5, 10} becomes "1, 5, 10" and an empty array becomes "". A null
        /// array makes string.Join throw ArgumentNullException.
        /// </summary>
        public static object WriteJson_runOpenidGetCode(string state, int[] frequency)
        {
                // In COMMON, backslashes in the config path become forward slashes before
                // "/tmpXML" is appended, so C:\Sync gives "C:/Sync/tmpXML". That path is passed to
                // Encode with "JSON" as the third argument. The other encoded paths pass an empty
                // third argument and then replace the placeholder token instead.
                SyncRequest.Obj_runOpenidGetCode jsonObj = new SyncRequest.Obj_runOpenidGetCode
                {
                    OPENID_GET_CODE = new SyncRequest.OPENID_GET_CODE
                    {
                        state = state,
                        frequency = string.Join(", ", frequency),
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                    },

                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                // The builder is declared to return object, but the runtime type is
                // Obj_runOpenidGetCode. Any serializer that works from the runtime type sees that
                // type's fields.
                return jsonObj;
        }
        #endregion

        #region runCheckServerHealth
        /// <summary>
        /// The host argument is passed through unchanged. No registry or credential state is read
        /// apart from the COMMON section.
        /// </summary>
        public static object WriteJson_runCheckServerHealth(string host)
        {
                SyncRequest.Obj_runCheckServerHealth jsonObj = new SyncRequest.Obj_runCheckServerHealth
                {
                    CHECK_SERVER_HEALTH = new SyncRequest.CHECK_SERVER_HEALTH
                    {
                        server_host = host
                    },
                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),      
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                return jsonObj;
        }
        #endregion

        #region runCheckHardwareHasprivilege
        /// <summary>
        /// ReadCommonValue runs first, so the auth fields match the current idP registry value.
        /// With auth_type "1", the password is filled and the keycloak, token and client-secret
        /// fields are empty. With "2", the password is empty and those fields come from the program
        /// registry and authinfo.json.
        /// </summary>
        public static object WriteJson_runCheckHardwareHasprivilege()
        {
                //Save Common Value;
                ReadCommonValue();
                // activationcode, clienttype, country and channel are always sent empty.
                // manufacturer, machineid and uuid come straight from the hardware key.
                // productname and mac come from ReadCommonValue and depend on the isMyBRIVERIA
                // flag.
                SyncRequest.Obj_runCheckHardwareHasprivilege jsonObj = new SyncRequest.Obj_runCheckHardwareHasprivilege
                {
                    CHECK_HARDWARE_HASPRIVILEGE = new SyncRequest.CHECK_HARDWARE_HASPRIVILEGE
                    {
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        user_name = FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        auth_type = (json_auth_type), //[1,2
                        user_password = json_Sync_password,
                        keycloak_host = (json_keycloak_host),
                        access_token = (json_access_token).Replace("{7053eql8068}", "="),
                        refresh_token = (json_refresh_token).Replace("{7053eql8068}", "="),
                        client_secret = (json_client_secret),
                        activationcode = "",
                        manufacturer = RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "manufacturer", "").Replace("{7053eql8068}", "="),
                        productname =json_productname,
                        machineid = RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "machineid", "").Replace("{7053eql8068}", "="),
                        uuid = RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "uuid", "").Replace("{7053eql8068}", "="),
                        mac = json_mac,
                        clienttype = "",
                        country = "",
                        channel = ""
                    },

                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                return jsonObj;
        }

        #endregion

        #region runAccumulatePrivilege
        /// <summary>
        /// Sends exactly the same fields from the same sources as runCheckHardwareHasprivilege.
        /// Only the wrapper type and section name differ.
        /// </summary>
        public static object WriteJson_runAccumulatePrivilege()
        {
                //Save Common Value;
                ReadCommonValue();
                // The hardware-derived fields are read from FormLoader.RUKeyHWPath on every call,
                // so a registry change shows up in the next request.
                SyncRequest.Obj_runAccumulatePrivilege jsonObj = new SyncRequest.Obj_runAccumulatePrivilege
                {
                    ACCUMULATE_PRIVILEGE = new SyncRequest.ACCUMULATE_PRIVILEGE
                    {
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        user_name = FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        auth_type = (json_auth_type), //[1,2
                        user_password = json_Sync_password,
                        keycloak_host = (json_keycloak_host),
                        access_token = (json_access_token).Replace("{7053eql8068}", "="),
                        refresh_token = (json_refresh_token).Replace("{7053eql8068}", "="),
                        client_secret = (json_client_secret),
                        activationcode = "",
                        manufacturer = RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "manufacturer", "").Replace("{7053eql8068}", "="),
                        productname = json_productname,
                        machineid = RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "machineid", "").Replace("{7053eql8068}", "="),
                        uuid = RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "uuid", "").Replace("{7053eql8068}", "="),
                        mac = json_mac,
                        clienttype = "",
                        country = "",
                        channel = ""
                    },

                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                return jsonObj;
        }

        #endregion

        #region runGetSPMemberInfo
        /// <summary>
        /// Sends no password or token fields directly. Credentials travel only inside auth_value,
        /// which ReadCommonValue has just rebuilt through GetHashpwdValue from the registry.
        /// </summary>
        public static object WriteJson_runGetSPMemberInfo()
        {
                //Save Common Value;
                ReadCommonValue();
                SyncRequest.Obj_runGetSPMemberInfo jsonObj = new SyncRequest.Obj_runGetSPMemberInfo
                {
                    GET_SP_MEMBER_INFO = new SyncRequest.GET_SP_MEMBER_INFO
                    {
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        user_name = FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        auth_type = (json_auth_type), //[1,2
                        auth_value = json_auth_value,
                    },

                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                return jsonObj;
        }
        #endregion

        #region runUpdateSPMemberInfo
        /// <summary>
        /// Sends the same credential fields as the privilege requests, plus isnewssubscribed
        /// exactly as stored in the user registry. It sends no hardware fields.
        /// </summary>
        public static object WriteJson_runUpdateSPMemberInfo()
        {
                //Save Common Value;
                ReadCommonValue();
                SyncRequest.Obj_runUpdateSPMemberInfo jsonObj = new SyncRequest.Obj_runUpdateSPMemberInfo
                {
                    UPDATE_SP_MEMBER_INFO = new SyncRequest.UPDATE_SP_MEMBER_INFO
                    {
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        user_name =  FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        auth_type = (json_auth_type), //[1,2
                        user_password = json_Sync_password,
                        keycloak_host = (json_keycloak_host),
                        access_token = (json_access_token).Replace("{7053eql8068}", "="),
                        refresh_token = (json_refresh_token).Replace("{7053eql8068}", "="),
                        client_secret = (json_client_secret),
                        isnewssubscribed = (json_isnewssubscribed),
                    },

                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                return jsonObj;
        }
        #endregion

        #region runGetSPMemberMerchandise
        /// <summary>
        /// Sends the same fields from the same sources as runGetSPMemberInfo; only the section type
        /// differs.
        /// </summary>
        public static object WriteJson_runGetSPMemberMerchandise()
        {
                //Save Common Value;
                ReadCommonValue();
                SyncRequest.Obj_runGetSPMemberMerchandise jsonObj = new SyncRequest.Obj_runGetSPMemberMerchandise
                {
                    GET_SP_MEMBER_MERCHANDISE = new SyncRequest.GET_SP_MEMBER_MERCHANDISE
                    {
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid =  FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        user_name =  FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        auth_type = (json_auth_type), //[1,2
                        auth_value = json_auth_value,
                    },

                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                return jsonObj;
        }
        #endregion

        #region runDeleteTimeFolder
        /// <summary>
        /// The type argument appears only in the log line, not in the request. The config.ini path
        /// and the client GUID both depend on the USID registry value. The GUID is the value named
        /// by that USID under FormLoader.RUKeyPath.
        /// </summary>
        public static object WriteJson_runDeleteTimeFolder(string type)
        {
                //Save Common Value;
                ReadCommonValue();
                // The object initializer reads delete_time_folder_id before the registry reset
                // below. Moving the reset above this statement would send an empty id every time.
                SyncRequest.Obj_runDeleteTimeFolder jsonObj = new SyncRequest.Obj_runDeleteTimeFolder
                {
                    DELETE_TIME_FOLDER = new SyncRequest.DELETE_TIME_FOLDER
                    {
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        Base64ConfigIniPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/config.ini", "UTF8", "").Replace("{7053eql8068}", "="),
                        backup_plan_folder_id = RKey.GetRegistryKey(RUtility.UserRegistryPath, "entryid", ""),
                        backup_client_guid = RKey.GetRegistryKey(FormLoader.RUKeyPath, RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", ""), "").ToString(),
                        backup_client_registry_host_name = RKey.GetRegistryKey(RUtility.UserRegistryPath, "LocalHostName", "").ToString(),
                        delete_time_folder = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backupCurrent_time", ""),

                        //type: 已排除的最新 Timeline 目錄 (delete_time_folder_id=null) ; 1: 尚未排除的最新 Timeline 目錄(delete_time_folder_id有值delete_time_folder_id對應 Timeline id)

                        delete_time_folder_id = RKey.GetRegistryKey(RUtility.UserRegistryPath, "delete_time_folder_id", "")

                    },

                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                // Logs a line such as "runDeleteTimeFolder_WriteJson_1_" followed by the current
                // backupCurrent_time registry value. The registry is read again here rather than
                // reusing the value placed in the request.
                SyncCore.WriteLogUiError("runDeleteTimeFolder_WriteJson_" + type + "_" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "backupCurrent_time", ""));
                //Reset Delete time folder id;
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "delete_time_folder_id","");
                // By now delete_time_folder_id has been cleared in the registry. A second call
                // without a new id therefore sends an empty delete_time_folder_id.
                return jsonObj;
        }
        #endregion

        #region runBackup
        /// <summary>
        /// current_time is passed straight through as backup_current_time. All other options are
        /// derived from the registry, FormLoader.CP and the account package check before the
        /// request is assembled.
        /// </summary>
        public static object WriteJson_runBackup(string current_time)
        {
                //備份模式、備份封存數量
                string backup_clean_keep_versions = string.Empty;

                //備份排除列表
                //備份排除列表 是否啟用列表。若不啟用，
                string backup_exclude = string.Empty;
                // Stays empty unless the user registry has a backup_exclude_list value. In that
                // case it becomes the converted list, base64-encoded.
                string backup_exclude_list = string.Empty;

                //是否要送“OmniUtil 訊息推播”
                string is_send_omniutil_message = "0";

                //上傳網路限速
                string nLimitSpeed_upload_Limitspeed = string.Empty;

                //勒索病毒防護
                string backup_ransomware_check = string.Empty;

                //備份完成發送Email
                string backup_finish_send_email = "0";

                //資料夾最大數量
                string backup_folder_limit_mode = "0";

                //備份指令路徑在base64
                string[] base64_local_path_values = FormLoader.CP.BackupPath.Split('|');
                // String.Split always returns at least one element. An empty BackupPath therefore
                // still produces one empty segment, which gets encoded and sent.
                if (base64_local_path_values.Length >= 1)
                {
                    // Each segment is converted in place and keeps its position. "C:\Data|D:\Docs"
                    // becomes two entries, encoded from "C:/Data" and "D:/Docs", with the
                    // placeholder token restored in each.
                    for (int iCount = 0; iCount < base64_local_path_values.Length; iCount++)
                    {
                        base64_local_path_values[iCount] = Obsaza.Utility.SimpleBase64.Encode(base64_local_path_values[iCount].Replace("\\", "/"), "UTF8", "").Replace("{7053eql8068}", "=");
                    }
                }

                #region 取得備份設定選項
                //Save Common Value;
                ReadCommonValue();

                //資料夾最大數量
                //若為「清除版本」，可選擇保存最近的n個歷史備份版本，傳入指定的數字。
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count") == "count")
                {
                    // This branch runs when backup_folder_limit is "count", and also when it is
                    // missing, because the default passed is "count". An empty per-user count
                    // falls back to the backup_folder_limit_by_count_MAX value.
                    backup_clean_keep_versions = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", "");
                    if (string.IsNullOrEmpty(backup_clean_keep_versions))
                    {
                        backup_clean_keep_versions = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", "");
                    }
                }

                //備份排除列表例外檔案列表
                if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_exclude_list", "")))
                {
                    //是否啟用列表
                    backup_exclude = "1";

                    //列表。若不啟用，傳入「0」。
                    backup_exclude_list = SyncCoreReadWriteIni.Write_backup_exclude_list_JSON(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_exclude_list", ""));
                    // The raw registry list is first converted by Write_backup_exclude_list_JSON
                    // and then base64-encoded. The placeholder token is restored later, when the
                    // value is placed into BACKUP_MODE.
                    backup_exclude_list = Obsaza.Utility.SimpleBase64.Encode(backup_exclude_list, "UTF8", "");
                }
                else
                {
                    // With no exclude list, the flag is "0" and the list is the empty string.
                    backup_exclude = "0";
                    backup_exclude_list = "";
                }

                //OmniUtil 訊息推播
                if (!string.IsNullOrEmpty(FormLoader.CP.omniutils_host))
                {
                    // The flag depends only on whether omniutils_host is non-empty. The host
                    // itself is always copied into the request, even when empty.
                    is_send_omniutil_message = "1";
                }
                else
                {
                    is_send_omniutil_message = "0";
                }

                //上傳網路限速 
                //備份-上傳網路限速值。若不開啟限速，則傳入空值“Null”，若啟用限速則傳入限速值(kb)
                //上傳網路限速yes，則上傳網路頻寬upload_limit_speed需代入傳入「速度_text_value」的值
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_speed_limit", "") == "false")
                {
                    // upload_limit_speed is read only when backup_speed_limit equals exactly
                    // "false". Any other value, including a missing one, leaves the limit as the
                    // empty string.
                    nLimitSpeed_upload_Limitspeed = RKey.GetRegistryKey(RUtility.UserRegistryPath, "upload_limit_speed", "");
                }

                //勒索病毒檢查防護
                if (Account.CheckOSMPackageAttr())
                {
                    // The user's ransomware setting is sent only when Account.CheckOSMPackageAttr
                    // returns true. Otherwise "0" is sent regardless of the registry.
                    backup_ransomware_check = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check", "");
                }
                else
                {
                    backup_ransomware_check = "0";
                }

                //備份完成發送 Email ，false== 不開啟、true==開啟
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email", "") == "true")
                {
                    // Only the exact string "true" turns the email option on. "True", a missing
                    // value or anything else yields "0".
                    backup_finish_send_email = "1";
                }
                else
                {
                    backup_finish_send_email = "0";
                }

                //備份模式，若選擇清除版本則傳入「0」；若選擇保留所有版本則傳入「1」。
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "clean") == "clean")
                {
                    // This test defaults to "clean", while the keep-versions test above defaults
                    // to "count". With no registry value, the keep count is still read but the
                    // mode is "0". With "count", the mode is "1" and the keep count is sent. With
                    // "clean", the mode is "0" and the keep count stays empty.
                    backup_folder_limit_mode = "0";
                }
                else
                {
                    backup_folder_limit_mode = "1";
                }
                #endregion

                SyncRequest.Obj_runBackup jsonObj = new SyncRequest.Obj_runBackup
                {
                    BACKUP_MODE = new SyncRequest.BACKUP_MODE
                    {
                        Base64ConfigIniPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/config.ini", "UTF8", "").Replace("{7053eql8068}", "="),
                        private_cloud_gateway = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "").Replace("https://", ""),
                        is_private_cloud = RKey.GetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", ""),
                        user_password = json_Sync_password,
                        user_name = FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        Base64SyncConfigPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + FormLoader.CP.userid.Replace("{7053eql8068}", "=") + "/SyncStatus/backup.cfg", "UTF8", "").Replace("{7053eql8068}", "="), //上傳狀態全域變數設定檔
                        backup_handle_mode = "2", //傳入「2」
                        schedle_backup_action = "1", //PUSH、持續性資料備份：傳入「1」手動備份：傳入「2」                        
                        backup_plan_folder_id = RKey.GetRegistryKey(RUtility.UserRegistryPath, "entryid", ""),
                        backup_plan_folder_name = RKey.GetRegistryKey(RUtility.UserRegistryPath, "long_Projectname", ""),
                        backup_current_time = current_time,
                        backup_to_cold = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_to_cold", ""),
                        backup_to_cold_after_days = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_to_cold_after_days", ""),
                        backup_clean = backup_folder_limit_mode,
                        backup_clean_keep_versions = backup_clean_keep_versions,
                        backup_exclude = backup_exclude,
                        backup_exclude_list = backup_exclude_list.Replace("{7053eql8068}", "="),

                        backup_client_guid = RKey.GetRegistryKey(FormLoader.RUKeyPath, RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", ""), "").ToString(),
                        backup_client_registry_host_name = RKey.GetRegistryKey(RUtility.UserRegistryPath, "LocalHostName", "").ToString(),
                        is_send_omniutil_message = is_send_omniutil_message,
                        omniutil_host = FormLoader.CP.omniutils_host,
                        upload_limit_speed = nLimitSpeed_upload_Limitspeed,
                        backup_ransomware_check = backup_ransomware_check,
                        //勒索病毒檢查文件路徑 base64
                        base64_backup_ransomware_file_path = Obsaza.Utility.SimpleBase64.Encode(Application.StartupPath + "\\virus.json", "UTF8", "").Replace("{7053eql8068}", "="),
                        backup_finish_send_email = backup_finish_send_email,
                        backup_finish_send_email_language = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email_language", ""),
                        proxy_password = "0",
                        proxy_user = "0",
                        proxy_port = "0",
                        proxy = "0",
                        is_used_proxy = "0"

                    },

                    FOLDER_PATH = new SyncRequest.FOLDER_PATH
                    {
                        Base64TmpDownloadFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpDownload", "UTF8", "").Replace("{7053eql8068}", "="), //上傳暫存目錄
                        Base64TmpUploadFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpUpload", "UTF8", "").Replace("{7053eql8068}", "="),//上傳暫存目錄
                        Base64LogFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/log", "UTF8", "").Replace("{7053eql8068}", "="), //上傳Log目錄
                        Base64MirrorFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/").Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/Mirror/ScheduleBackup", "UTF8", "").Replace("{7053eql8068}", "="), //上傳Mirror目錄
                        Base64LocalFolderPath = base64_local_path_values //上傳檔案
                    },

                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                // The local paths array is placed into FOLDER_PATH in the same order as the
                // BackupPath segments.
                return jsonObj;
        }
        #endregion

        #region runRestore
        /// <summary>
        /// Does not call ReadCommonValue, so user_password is whatever the last builder that did
        /// call it stored. userpath is encoded without converting backslashes. userRestoretime
        /// selects the file Folder/browse_base_&lt;userRestoretime&gt;.json under the USID folder.
        /// </summary>
        public static object WriteJson_runRestore(string current_time, string userpath, string userRestoretime)
        {
                //還原網路限速
                string download_Limitspeed = "";
                // Uses the same rule as the backup upload limit: download_limit_speed is read only
                // when restore_speed_limit is exactly "false".
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_speed_limit", "") == "false")
                {
                    download_Limitspeed = RKey.GetRegistryKey(RUtility.UserRegistryPath, "download_limit_speed", "");
                }

                // schedle_backup_action is "2" here, while runBackup sends "1". RESTORE_PATH is
                // taken directly from FormLoader.FormBupHome.Restorepath rather than being encoded
                // like the other paths.
                SyncRequest.Obj_runRestore jsonObj = new SyncRequest.Obj_runRestore
                {
                    RESTORE_MODE = new SyncRequest.RESTORE_MODE
                    {
                        Base64ConfigIniPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/config.ini", "UTF8", "").Replace("{7053eql8068}", "="),
                        private_cloud_gateway = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "").Replace("https://", ""),
                        is_private_cloud = RKey.GetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", ""),
                        user_password = json_Sync_password,
                        user_name = FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        Base64SyncConfigPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + FormLoader.CP.userid.Replace("{7053eql8068}", "=") + "/SyncStatus/restore.cfg", "UTF8", "").Replace("{7053eql8068}", "="), //還原狀態全域變數設定檔
                        backup_handle_mode = "2", //傳入「2」
                        schedle_backup_action = "2", //PUSH、持續性資料備份：傳入「1」手動備份：傳入「2」                        
                        backup_current_time = current_time,
                        proxy_password = "0",
                        proxy_user = "0",
                        proxy_port = "0",
                        proxy = "0",
                        is_used_proxy = "0",
                        Base64BrowseBasePath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/Folder/browse_base_" + userRestoretime + ".json", "UTF8", "").Replace("{7053eql8068}", "="),
                        download_limit_speed = download_Limitspeed
                    },

                    FOLDER_PATH = new SyncRequest.FOLDER_PATH_R
                    {
                        //restorepath

                        Base64TmpDownloadFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpDownload", "UTF8", "").Replace("{7053eql8068}", "="), //下載暫存目錄
                        Base64TmpUploadFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpUpload", "UTF8", "").Replace("{7053eql8068}", "="),//下載暫存目錄
                        Base64LogFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/log", "UTF8", "").Replace("{7053eql8068}", "="), //下載Log目錄
                        Base64LocalFolderPath = Obsaza.Utility.SimpleBase64.Encode(userpath, "UTF8", "").Replace("{7053eql8068}", "="), //下載檔案
                    },

                    RESTORE_PATH = FormLoader.FormBupHome.Restorepath,

                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                // The returned object mixes two kinds of value: paths that were base64-encoded
                // here, and RESTORE_PATH, which was copied without encoding.
                return jsonObj;
        }
        #endregion

        #region runTimelineBackupGetHosts
        /// <summary>
        /// Sends only the password, not tokens. On identity-provider login, user_password is
        /// therefore empty in this request.
        /// </summary>
        public static object WriteJson_runTimelineBackupGetHosts()
        {
                //Save Common Value;
                ReadCommonValue();
                SyncRequest.Obj_runTimelineBackupGetHosts jsonObj = new SyncRequest.Obj_runTimelineBackupGetHosts
                {
                    TIMELINE_BACKUP_GET_HOSTS = new SyncRequest.TIMELINE_BACKUP_GET_HOSTS
                    {
                        Base64ConfigIniPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/config.ini", "UTF8", "").Replace("{7053eql8068}", "="),
                        private_cloud_gateway = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "").Replace("https://", ""),
                        is_private_cloud = RKey.GetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", ""),
                        user_password = json_Sync_password,
                        user_name = FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                    },
                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                return jsonObj;
        }
        #endregion

        #region runTimelineBackupGetTimes
        /// <summary>
        /// The client GUID comes from the caller rather than the registry, so hosts other than this
        /// machine can be queried.
        /// </summary>
        public static object WriteJson_runTimelineBackupGetTimes(string backup_client_guid)
        {
                //Save Common Value;
                ReadCommonValue();
                SyncRequest.Obj_runTimelineBackupGetTimes jsonObj = new SyncRequest.Obj_runTimelineBackupGetTimes
                {
                    TIMELINE_BACKUP_GET_TIMES = new SyncRequest.TIMELINE_BACKUP_GET_TIMES
                    {
                        Base64ConfigIniPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/config.ini", "UTF8", "").Replace("{7053eql8068}", "="),
                        private_cloud_gateway = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "").Replace("https://", ""),
                        is_private_cloud = RKey.GetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", ""),                      
                        user_password = json_Sync_password,
                        user_name = FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        backup_client_guid = backup_client_guid,
                    },
                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                return jsonObj;
        }
        #endregion

        #region runTimelineBackupBrowseBase
        /// <summary>
        /// base64_browse_path is expected to be encoded already and is not encoded here.
        /// backup_current_time is passed through unchanged.
        /// </summary>
        public static object WriteJson_runTimelineBackupBrowseBase(string backup_host_folder_id, string backup_current_time, string base64_browse_path)
        {
                //Save Common Value;
                ReadCommonValue();
                SyncRequest.Obj_runTimelineBackupBrowseBase jsonObj = new SyncRequest.Obj_runTimelineBackupBrowseBase
                {
                    TIMELINE_BACKUP_BROWSE_BASE = new SyncRequest.TIMELINE_BACKUP_BROWSE_BASE
                    {
                        Base64ConfigIniPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/config.ini", "UTF8", "").Replace("{7053eql8068}", "="),
                        private_cloud_gateway = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "").Replace("https://", ""),
                        is_private_cloud = RKey.GetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", ""),
                        user_password = json_Sync_password,
                        user_name = FormLoader.CP.userid.Replace("{7053eql8068}", "="),
                        prog_key = FormLoader.CP.progkey_Sync.Replace("{7053eql8068}", "="),
                        sid = FormLoader.CP.SID_Sync.Replace("{7053eql8068}", "="),
                        backup_host_folder_id = backup_host_folder_id,
                        backup_current_time=backup_current_time,
                        base64_browse_path = base64_browse_path
                    },
                    COMMON = new SyncRequest.COMMON
                    {
                        Base64TmpXMLFolderPath = Obsaza.Utility.SimpleBase64.Encode(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/tmpXML", "UTF8", "JSON"),
                        core_version = SetResXResource.Res_Rest("core_version"),
                        app_version = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };
                // Carries the same gateway and credential fields as runTimelineBackupGetHosts,
                // plus the three caller-supplied browse arguments.
                return jsonObj;
        }
        #endregion

        //Save Common Value;
        private static void ReadCommonValue()
        {
            // The login mode is chosen only by whether the user registry's idP value is missing or
            // empty. Any non-empty value selects the identity-provider branch.
            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "idP", "")))
            {
                //使用本地登入
                json_auth_type = "1";
                // The stored sync password has its placeholder token restored before it is kept
                // for the builders.
                json_Sync_password = FormLoader.CP.Sync_password.Replace("{7053eql8068}", "=");
                // Clearing the keycloak, token, secret and auth_value fields means that a switch
                // from identity-provider to local login leaves no earlier token values for the
                // builders to send.
                json_keycloak_host = "";
                json_access_token = "";
                json_refresh_token = "";
                json_client_secret = "";
                json_auth_value = "";
            }
            else
            {
                //使用IDP(keycloak)登入 , 取出 Access Token、Refresh Toke、Keycloak Url、Client secret。
                int statustAuthin;
                // Prepares the runOpenidGetAuthinfo request under the user's sync core config
                // path. The .cfg name passed to Open_SyncCore below matches this request.
                SyncCoreReadWriteIni.WriteIni_runOpenidGetAuthinfo(RUtility.UserSyncCoreConfigPath, "", "", "1");
                // The sync core run is started on a background task and waited for, so the
                // authinfo.json read below is the file left by that run.
                Task.Run(() =>
                {
                    // Wait blocks the calling thread until the sync core run returns. An exception
                    // thrown inside the task surfaces from Wait as an AggregateException.
                    statustAuthin = SyncCore.Open_SyncCore("runOpenidGetAuthinfo.cfg", "0");
                }).Wait();

                // Identity-provider login sends auth type "2" and no password; the credentials
                // come from the keycloak host, client secret and tokens.
                json_auth_type = "2";
                json_Sync_password = "";
                json_keycloak_host = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", "").Replace("{7053eql8068}", "=");
                json_client_secret = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakClientSecret", "").Replace("{7053eql8068}", "=");


                // The tokens are read from authinfo.json in the user's sync core config folder,
                // the file the run above leaves behind.
                string backup_authJsonfolder = System.IO.Path.Combine(RUtility.UserSyncCoreConfigPath, "authinfo.json");
                // If the file is missing or empty, the token fields keep their previous values and
                // the registry tokens are not updated.
                if (File.Exists(backup_authJsonfolder))
                {
                    string authinfo_result = System.IO.File.ReadAllText(backup_authJsonfolder);

                    if (!string.IsNullOrEmpty(authinfo_result))
                    {
                        //微軟的JSON解析
                        json_access_token = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<SyncRequest.Response_authinfo>(authinfo_result).access_token;
                        json_refresh_token = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<SyncRequest.Response_authinfo>(authinfo_result).refresh_token;

                        // The tokens are written back to the user registry. GetHashpwdValue reads
                        // access_token from there, not from json_access_token, so this write must
                        // happen before the call at the end of this method.
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "access_token", json_access_token);
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "refresh_token", json_refresh_token);
                    }
                }
            }
            //if isMyBRIVERIA==true product name = DES3(MachineGuid), mac = productname
            //if isMyBRIVERIA==false product name = productname, mac = ""
            if (SetResXResource.Res_Rest("isMyBRIVERIA").ToLower() == "true")
            {
                // Runs on every ReadCommonValue call, so the Windows machine GUID is read again
                // for each request built.
                string MachineGuid_pro= SyncCore.Get_WindowsMachineGuid();
                json_productname = BRIVERIACloudLib_dll.DES3.des3_Sync("MyBRIVERIA", MachineGuid_pro);
                json_mac = RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "productname", "").Replace("{7053eql8068}", "=");
            }
            else {
                // When the flag is anything other than "true" in any letter case, the hardware
                // productname is sent as-is and mac is sent empty.
                json_productname = RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "productname", "").Replace("{7053eql8068}", "=");
                json_mac = "";
            }

            // Refreshed on every call so runUpdateSPMemberInfo sends the current registry value.
            json_isnewssubscribed = RKey.GetRegistryKey(RUtility.UserRegistryPath, "isnewssubscribed", "");
            // This step has to come last. It depends on json_auth_type set above and on the
            // access_token registry value written in the identity-provider branch.
            json_auth_value = GetHashpwdValue(json_auth_type).Replace("{7053eql8068}", "=");
        }

        /// <summary>
        /// Builds a small JSON string, converts it to ASCII bytes and returns the BinaryEncrypt
        /// output. For auth type "1" it contains the MD5 of the stored password. For "2" it
        /// contains the keycloak host and access token. For any other type, or for "1" with no
        /// stored password, the empty string is encrypted.
        /// </summary>
        private static string GetHashpwdValue(string auth_type)
        {
            // Stays empty for unknown auth types and when no stored password exists.
            string HashValueJson = string.Empty;
            if (auth_type == "1")
            {
                //取出取出MD5密碼
                string pwd = RKey.GetRegistryKey(RUtility.UserRegistryPath, "USPD", "");
                // An empty USPD value skips hashing, leaving an empty string to be encrypted.
                if (!string.IsNullOrEmpty(pwd))
                {
                    // The password is lowercased before hashing and the hex digest is lowercased
                    // after. "Abc" and "abc" therefore produce the same hashpwd.
                    HashValueJson = BRIVERIACloudLib_dll.MD5Helper.ToMD5(pwd.ToLower()).ToLower();
                    // The result has the form {"hashpwd":"<lowercase md5 hex>"}.
                    HashValueJson = "{\"hashpwd\":\"" + HashValueJson + "\"}";
                }

            }
            else if (auth_type == "2")
            {
                //取出Access Token、Keycloak Url
                string access_token = RKey.GetRegistryKey(RUtility.UserRegistryPath, "access_token", "").Replace("{7053eql8068}", "=");

                // The host comes from the program registry and the token from the user registry,
                // each with the placeholder token restored. Together they give
                // {"keycloakHost":"<host>","accessToken":"<token>"}.
                HashValueJson = "{\"keycloakHost\":\"" + RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", "").Replace("{7053eql8068}", "=") + "\",";
                HashValueJson += ("\"accessToken\":\"" + access_token + "\"}");
            }
            // The JSON text is turned into bytes with ASCII encoding before encryption.
            byte[] byteArry = Encoding.ASCII.GetBytes(HashValueJson);
            // The encrypted string is returned as-is. ReadCommonValue then restores the
            // placeholder token in it before storing it as json_auth_value.
            string pwdadd = Obsaza.Utility.SimpleEncrypt.BinaryEncrypt(byteArry, true);
            return pwdadd;
        }

    }
}
