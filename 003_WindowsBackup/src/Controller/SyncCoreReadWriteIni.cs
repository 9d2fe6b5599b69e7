/*
 * Writes the INI-style run*.cfg files that each describe one requested operation, such as login,
 * registration, backup, restore, folder browsing, update checks and OpenID sign-in, and reads
 * values back from such files. Most WriteIni_run methods first delete an earlier copy of their
 * file, then write one named section through IniManager from FormLoader.CP state, registry values
 * read through RKey, UI selections and their own arguments. Some add the fixed proxy keys, and all
 * finish with WriteIni_COMMON. Paths are stored with forward slashes and Base64-encoded, and "="
 * is often swapped for the token {7053eql8068}, which ReadIniData swaps back before decrypting
 * certain keys.
 */
using ASUSCloudLib_dll;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using WindowsBackup.Views;
using Obsaza.Utility;
using System.Data;
using System.Reflection;
using LidorSystems.IntegralUI.Lists;
using System.Text;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace WindowsBackup.Controller
{
    /// <summary>
    /// Static helpers with no fields of their own; all shared state comes from FormLoader, the
    /// registry through RKey and the user's folders under the path argument, so callers must have
    /// that state filled before calling a writer.
    /// </summary>
    class SyncCoreReadWriteIni
    {
        //runGetRelay
        public static void WriteIni_runGetRelay( string path)
        {
            // An earlier file is removed first. SetAttributes to Normal clears a read-only flag,
            // which would otherwise make File.Delete throw.
            if (File.Exists(path + "\\" + "runGetRelay.cfg"))
            {
                File.SetAttributes(path + "\\" + "runGetRelay.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runGetRelay.cfg");
            }
            // The IniManager is bound to the file path; every key below goes into that one file,
            // in the order written.
            IniManager iniWrite = new IniManager(path + "\\" + "runGetRelay.cfg");
            iniWrite.WriteIniFile("GET_RELAY", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("GET_RELAY", "sid", FormLoader.CP.SID_Sync);
            // The COMMON section is added last, after the operation's own section, as in every
            // writer in this class.
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runRegister
        public static void WriteIni_runRegister(string path)
        {
            //建用戶端資料夾
            SyncCore.addUserFolderSync(FormLoader.CP.userid);

            if (File.Exists(path + "\\" + "runRegister.cfg "))
            {
                File.SetAttributes(path + "\\" + "runRegister.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runRegister.cfg ");
            }

            // The registration XML is turned into ASCII bytes and passed through
            // SimpleEncrypt.BinaryEncrypt, so encrypt_xml_postdata holds the encrypted form rather
            // than readable XML. ASCII encoding turns any non-ASCII character into "?".
            string EncryptXMLData = SyncCoreReadWriteXml.WriteXmlRegister();
            byte[] postDatabin = System.Text.Encoding.ASCII.GetBytes(EncryptXMLData);
            string postData = SimpleEncrypt.BinaryEncrypt(postDatabin, true);

            IniManager iniWrite = new IniManager(path + "\\" + "runRegister.cfg");
            iniWrite.WriteIniFile("REGISTER_MODE", "encrypt_xml_postdata", postData);
            iniWrite.WriteIniFile("REGISTER_MODE", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("REGISTER_MODE", "sid", FormLoader.CP.SID_Sync);
            // Unlike the backup and restore writers, which read the password from the registry,
            // the password here comes from FormLoader.CP.Sync_password.
            iniWrite.WriteIniFile("REGISTER_MODE", "user_password", FormLoader.CP.Sync_password);
            iniWrite.WriteIniFile("REGISTER_MODE", "user_name", FormLoader.CP.userid);
            iniWrite.WriteIniFile("REGISTER_MODE", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("REGISTER_MODE", "sid", FormLoader.CP.SID_Sync);
            // The profile fields come from FormLoader.CP as the caller left them and are written
            // without checks, so empty values reach the file as empty keys.
            iniWrite.WriteIniFile("REGISTER_MODE", "edmforasus", FormLoader.CP.Reg_edmforasus);
            iniWrite.WriteIniFile("REGISTER_MODE", "isnewssubscribed", FormLoader.CP.Reg_isnewssubscribed);
            iniWrite.WriteIniFile("REGISTER_MODE", "birthday", FormLoader.CP.Reg_Birthday);
            iniWrite.WriteIniFile("REGISTER_MODE", "country", FormLoader.CP.Reg_Country);
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runLogin
        public static void WriteIni_runLogin(string path, string is_private_cloud, string private_cloud_gateway, string userid, string str_chaptcha)
        {
            String configPath = "";
            String Base64ConfigPath = "";

            if (File.Exists(path + "\\" + "runLogin.cfg"))
            {
                // The old runLogin.cfg is kept when a captcha value is given. The branch below
                // reads validateid and sessionid from the runLogin.cfg under
                // RUtility.UserSyncCoreConfigPath, and when path is that folder, deleting the file
                // first would lose them.
                if (str_chaptcha == "-1")
                {
                    File.SetAttributes(path + "\\" + "runLogin.cfg", FileAttributes.Normal);
                    File.Delete(path + "\\" + "runLogin.cfg");
                }
            }

            IniManager iniWrite = new IniManager(path + "\\" + "runLogin.cfg");
            // With an empty or null path, Base64ConfigIniPath stays empty. For path "C:\Data" and
            // userid "u1", configPath becomes "C:/Data/Users/u1/config.ini", the file that
            // WriteIni_Config writes, and that string is then Base64-encoded as UTF-8.
            if (!string.IsNullOrEmpty(path))
            {
                configPath = path.Replace("\\", "/") + "/" + "Users" + "/" + userid + "/" + "config.ini";
                Base64ConfigPath = SimpleBase64.Encode(configPath, "UTF8", "");
            }

            // Any value other than "-1" means a captcha round. The validateid and sessionid from
            // the previous login file are carried into this one.
            if (str_chaptcha != "-1")
            {
                string validateid = string.Empty;
                string sessionid = string.Empty;

                // ReadIniData already turns {7053eql8068} back into "=" and returns an empty
                // string when the file is missing, so these reads yield plain text or empty.
                validateid = ReadIniData(RUtility.UserSyncCoreConfigPath + "\\" + "runLogin.cfg", "LOGIN_MODE", "validateid");
                sessionid = ReadIniData(RUtility.UserSyncCoreConfigPath + "\\" + "runLogin.cfg", "LOGIN_MODE", "sessionid");
                
                // This second replacement finds nothing to change after ReadIniData's own swap.
                // The values are written back with "=" in plain form.
                validateid = validateid.Replace("{7053eql8068}", "=");
                sessionid = sessionid.Replace("{7053eql8068}", "=");

               
                iniWrite.WriteIniFile("LOGIN_MODE", "validateid", validateid);
                iniWrite.WriteIniFile("LOGIN_MODE", "sessionid", sessionid);
            }

            iniWrite.WriteIniFile("LOGIN_MODE", "Base64ConfigIniPath", Base64ConfigPath);
            // twm_login_mode is always "3" for this password login.
            iniWrite.WriteIniFile("LOGIN_MODE", "twm_login_mode", "3");
            iniWrite.WriteIniFile("LOGIN_MODE", "is_private_cloud", is_private_cloud);

            // The gateway key is written only for is_private_cloud "1", trimmed of surrounding
            // spaces. Any other value leaves the key out entirely.
            if (is_private_cloud == "1")
            {
                iniWrite.WriteIniFile("LOGIN_MODE", "private_cloud_gateway", private_cloud_gateway.Trim());
            }

            iniWrite.WriteIniFile("LOGIN_MODE", "user_name", userid);
            iniWrite.WriteIniFile("LOGIN_MODE", "user_password", FormLoader.CP.Sync_password);
            iniWrite.WriteIniFile("LOGIN_MODE", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("LOGIN_MODE", "sid", FormLoader.CP.SID_Sync);
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runUpdateServiceConsentterms
        public static void WriteIni_runUpdateServiceConsentterms(string path, string termsType, string auth_type, string keycloak_host, string access_token
                                                                    , string refresh_token, string client_secret)
        {
            if (File.Exists(path + "\\" + "runUpdateServiceConsentterms.cfg"))
            {
                File.SetAttributes(path + "\\" + "runUpdateServiceConsentterms.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runUpdateServiceConsentterms.cfg");
            }
            IniManager iniWrite = new IniManager(path + "\\" + "runUpdateServiceConsentterms.cfg");
            iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "user_password", FormLoader.CP.Sync_password);
            iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "user_name", FormLoader.CP.userid);
            iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "sid", FormLoader.CP.SID_Sync);

            iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "auth_type", auth_type);
            iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "keycloak_host", keycloak_host);
            iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "access_token", access_token);
            iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "refresh_token", refresh_token);
            iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "client_secret", client_secret);

            // "S" selects the service agreement and "P" the privacy policy. Any other termsType
            // writes no terms key at all.
            if (termsType == "S")
            {
                iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "terms", "serviceagreement");
            }
            else if (termsType == "P")
            {
                iniWrite.WriteIniFile("UPDATE_SERVICE_CONSENTTERMS_MODE", "terms", "privacypolicy");
            }

            
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runLogout
        public static void WriteIni_runLogout(string path, string is_private_cloud, string private_cloud_gateway, string userid)
        {
            String configPath = "";
            String Base64ConfigPath = "";

            // Logout builds the same Base64 config.ini path as login but writes no password and no
            // captcha data.
            if (File.Exists(path + "\\" + "runLogout.cfg"))
            {
                File.SetAttributes(path + "\\" + "runLogout.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runLogout.cfg");
            }
            
            IniManager iniWrite = new IniManager(path + "\\" + "runLogout.cfg");
            // An empty or null path leaves Base64ConfigIniPath empty instead of encoding a
            // relative path.
            if (!string.IsNullOrEmpty(path))
            {
                configPath = path.Replace("\\", "/") + "/" + "Users" + "/" + userid + "/" + "config.ini";
                Base64ConfigPath = SimpleBase64.Encode(configPath, "UTF8", "");
            }
            iniWrite.WriteIniFile("LOGOUT_MODE", "Base64ConfigIniPath", Base64ConfigPath);
            iniWrite.WriteIniFile("LOGOUT_MODE", "is_private_cloud", is_private_cloud);

            if (is_private_cloud == "1")
            {
                iniWrite.WriteIniFile("LOGOUT_MODE", "private_cloud_gateway", private_cloud_gateway.Trim());
            }

            iniWrite.WriteIniFile("LOGOUT_MODE", "user_name", userid);
            iniWrite.WriteIniFile("LOGOUT_MODE", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("LOGOUT_MODE", "sid", FormLoader.CP.SID_Sync);
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runGetUserInfo
        public static void WriteIni_runGetUserInfo(string path, string is_private_cloud, string userid, string user_password, string backup_client_guid)
        {
            String configPath = "";
            String Base64ConfigPath = "";

            // Unlike the other run writers, this one opens runGetUserInfo.cfg without deleting an
            // existing copy first.
            IniManager iniWrite = new IniManager(path + "\\" + "runGetUserInfo.cfg");
            if (!string.IsNullOrEmpty(path))
            {
                configPath = path.Replace("\\", "/") + "/" + "Users" + "/" + userid + "/" + "config.ini";
                Base64ConfigPath = SimpleBase64.Encode(configPath, "UTF8", "");
            }

            iniWrite.WriteIniFile("GET_USER_INFO", "Base64ConfigIniPath", Base64ConfigPath);
            iniWrite.WriteIniFile("GET_USER_INFO", "is_private_cloud", is_private_cloud);

            if (is_private_cloud == "1")
            {
                // The gateway here comes from the registry value SGUrl, trimmed, with "=" replaced
                // by the token, instead of from the argument that the login and logout writers
                // use.
                iniWrite.WriteIniFile("GET_USER_INFO", "private_cloud_gateway", RKey.GetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "").Trim().Replace("=", "{7053eql8068}"));
            }

            iniWrite.WriteIniFile("GET_USER_INFO", "user_password", user_password);
            iniWrite.WriteIniFile("GET_USER_INFO", "user_name", userid);
            iniWrite.WriteIniFile("GET_USER_INFO", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("GET_USER_INFO", "sid", FormLoader.CP.SID_Sync);
            // For is_private_cloud "0" or "1" the folder id is the fixed text "snapshot". Any
            // other value, including empty, falls back to the registry value entryid.
            if (is_private_cloud == "0" || is_private_cloud == "1")
            {
                iniWrite.WriteIniFile("GET_USER_INFO", "backup_plan_folder_id", "snapshot");
            }
            else
            {
                iniWrite.WriteIniFile("GET_USER_INFO", "backup_plan_folder_id", RKey.GetRegistryKey(RUtility.UserRegistryPath, "entryid", ""));
            }
            
            iniWrite.WriteIniFile("GET_USER_INFO", "backup_client_guid", backup_client_guid);
            // Proxy keys go into the GET_USER_INFO section itself, before the COMMON section is
            // added.
            WriteIni_proxy("GET_USER_INFO", iniWrite);
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;

        }
        //runGetRegisterCountryList
        public static void WriteIni_runGetRegisterCountryList(string path)
        {
            if (File.Exists(path + "\\" + "runGetRegisterCountryList.cfg"))
            {
                File.SetAttributes(path + "\\" + "runGetRegisterCountryList.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runGetRegisterCountryList.cfg");
            }

            IniManager iniWrite = new IniManager(path + "\\" + "runGetRegisterCountryList.cfg");
            iniWrite.WriteIniFile("GET_REGISTER_COUNTRY_LIST", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("GET_REGISTER_COUNTRY_LIST", "sid", FormLoader.CP.SID_Sync);

            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runBackUp
        public static void WriteIni_runBackUp(string path, string userid, string userpath,string current_time)
        {
            string backup_exclude_list = string.Empty;
            string Base64LocalPath = string.Empty;

            if (File.Exists(path + "\\" + "runBackup.cfg"))
            {
                File.SetAttributes(path + "\\" + "runBackup.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runBackup.cfg");
            }
            IniManager iniWrite = new IniManager(path + "\\" + "runBackup.cfg");
            // The config.ini path here uses the registry value USID as the user folder, while the
            // sync status, log and mirror paths below use the userid argument. The two folders
            // match only when the values are equal.
            iniWrite.WriteIniFile("BACKUP_MODE", "Base64ConfigIniPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "Users" + "/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/" + "config.ini", "UTF8", ""));
            iniWrite.WriteIniFile("BACKUP_MODE", "private_cloud_gateway", RKey.GetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "").Replace("https://", ""));
            iniWrite.WriteIniFile("BACKUP_MODE", "is_private_cloud", RKey.GetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", ""));
            // The password comes from the registry value Syn_password, not from FormLoader.CP.
            iniWrite.WriteIniFile("BACKUP_MODE", "user_password", RKey.GetRegistryKey(RUtility.UserRegistryPath, "Syn_password", ""));
            iniWrite.WriteIniFile("BACKUP_MODE", "user_name", userid);
            iniWrite.WriteIniFile("BACKUP_MODE", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("BACKUP_MODE", "sid", FormLoader.CP.SID_Sync);
            // For path "C:\Data" and userid "u1" this encodes
            // "C:/Data/Users/u1/SyncStatus/backup.cfg". Restore uses restore.cfg in the same
            // folder.
            iniWrite.WriteIniFile("BACKUP_MODE", "Base64SyncConfigPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "Users" + "/" + userid + "/SyncStatus/backup.cfg", "UTF8", ""));
            // Fixed codes. The restore writer uses the same backup_handle_mode "2" but
            // schedle_backup_action "2" instead of "1".
            iniWrite.WriteIniFile("BACKUP_MODE", "backup_handle_mode", "2");
            iniWrite.WriteIniFile("BACKUP_MODE", "schedle_backup_action", "1");
            iniWrite.WriteIniFile("BACKUP_MODE", "backup_plan_folder_id", RKey.GetRegistryKey(RUtility.UserRegistryPath, "entryid", ""));
            iniWrite.WriteIniFile("BACKUP_MODE", "backup_plan_folder_name", RKey.GetRegistryKey(RUtility.UserRegistryPath, "long_Projectname", ""));
            iniWrite.WriteIniFile("BACKUP_MODE", "backup_current_time", current_time);
            iniWrite.WriteIniFile("BACKUP_MODE", "backup_to_cold", RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_to_cold", ""));
            iniWrite.WriteIniFile("BACKUP_MODE", "backup_to_cold_after_days", RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_to_cold_after_days", ""));

            // The default "count" means an absent backup_folder_limit also enters this branch,
            // writing backup_clean "1" and a version count.
            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count") == "count")
            {
                iniWrite.WriteIniFile("BACKUP_MODE", "backup_clean", "1");
                string latestversion = string.Empty;
                latestversion = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", "");
                // An empty per-user count falls back to backup_folder_limit_by_count_MAX. If both
                // are empty, backup_clean_keep_versions is written empty.
                if (string.IsNullOrEmpty(latestversion))
                {
                    latestversion = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", "");
                }
                iniWrite.WriteIniFile("BACKUP_MODE", "backup_clean_keep_versions", latestversion);
            }
            // This check uses a different default. With backup_folder_limit absent, both checks
            // match, so backup_clean is written "1" above and then overwritten with "0" here,
            // while backup_clean_keep_versions stays in the file.
            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "clean") == "clean")
            {
                iniWrite.WriteIniFile("BACKUP_MODE", "backup_clean", "0");
            }

            // Exclusion is switched on only when the registry list is non-empty. An empty list
            // writes backup_exclude "0" and no list key.
            if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_exclude_list", "")))
            {
                iniWrite.WriteIniFile("BACKUP_MODE", "backup_exclude", "1");        
                // The comma-separated registry list becomes JSON and is then Base64-encoded as
                // UTF-8. For example, "a,b" becomes {"exclude" : ["a","b"]} before encoding.
                backup_exclude_list = Write_backup_exclude_list_JSON(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_exclude_list", ""));
                backup_exclude_list = SimpleBase64.Encode(backup_exclude_list, "UTF8", "");
                iniWrite.WriteIniFile("BACKUP_MODE", "backup_exclude_list", backup_exclude_list);
            }
            else
            {
                iniWrite.WriteIniFile("BACKUP_MODE", "backup_exclude", "0");
            }
            // The client GUID is stored under a value named after the userid in
            // FormLoader.RUKeyPath. Its "=" characters are swapped for the token, as with the host
            // name below.
            iniWrite.WriteIniFile("BACKUP_MODE", "backup_client_guid",
                RKey.GetRegistryKey(FormLoader.RUKeyPath, userid, "").ToString().Replace("=", "{7053eql8068}"));

            iniWrite.WriteIniFile("BACKUP_MODE", "backup_client_registry_host_name",
                RKey.GetRegistryKey(RUtility.UserRegistryPath, "LocalHostName", "").ToString().Replace("=", "{7053eql8068}"));

            // The omniutil keys are added only when the host is neither empty nor null. Otherwise
            // neither is_send_omniutil_message nor omniutil_host appears in the file.
            if (FormLoader.CP.omniutils_host!="" &&FormLoader.CP.omniutils_host !=null)
            {
                iniWrite.WriteIniFile("BACKUP_MODE", "is_send_omniutil_message", "1");
                iniWrite.WriteIniFile("BACKUP_MODE", "omniutil_host", FormLoader.CP.omniutils_host);
            }
            // The upload limit is written only when backup_speed_limit is exactly "false". Any
            // other value, including absent, leaves upload_limit_speed out.
            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_speed_limit", "") == "false")
            {
                iniWrite.WriteIniFile("BACKUP_MODE", "upload_limit_speed",
                RKey.GetRegistryKey(RUtility.UserRegistryPath, "upload_limit_speed", ""));
            }
            // The ransomware check can be on only when Account.CheckOSMPackageAttr returns true
            // and SnapshotEnableRansomwareFileTypeDetect is "1". In every other case "0" is
            // written.
            if (Account.CheckOSMPackageAttr())
            {
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "SnapshotEnableRansomwareFileTypeDetect", "") != "1")
                {
                    iniWrite.WriteIniFile("BACKUP_MODE", "backup_ransomware_check", "0");
                    // The registry value is also forced to "0", so later reads of
                    // backup_ransomware_check agree with what was written to the file.
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check", "0");
                }
                else
                {
                    iniWrite.WriteIniFile("BACKUP_MODE", "backup_ransomware_check",
                    RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check", ""));
                }
            }
            else
            {
                iniWrite.WriteIniFile("BACKUP_MODE", "backup_ransomware_check", "0");
            }
            // Only the exact text "true" enables the finish e-mail. The language key is written
            // only together with it.
            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email", "") == "true")
            {
                iniWrite.WriteIniFile("BACKUP_MODE", "backup_finish_send_email", "1");
                iniWrite.WriteIniFile("BACKUP_MODE", "backup_finish_send_email_language",
                RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email_language", ""));
            }
            // Proxy keys go into BACKUP_MODE before the separate FOLDER_PATH section is started.
            WriteIni_proxy("BACKUP_MODE", iniWrite);
            iniWrite.WriteIniFile("FOLDER_PATH", "Base64TmpDownloadFolderPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "tmpDownload", "UTF8", ""));
            iniWrite.WriteIniFile("FOLDER_PATH", "Base64TmpUploadFolderPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "tmpUpload", "UTF8", ""));
            iniWrite.WriteIniFile("FOLDER_PATH", "Base64LogFolderPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "Users" + "/" + userid + "/" + "log", "UTF8", ""));
            iniWrite.WriteIniFile("FOLDER_PATH", "Base64MirrorFolderPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "Users" + "/" + userid + "/" + "Mirror" + "/" + "ScheduleBackup", "UTF8", ""));

            // An empty or null userpath writes an empty Base64LocalFolderPath instead of encoding
            // nothing.
            if (!string.IsNullOrEmpty(userpath))
            {                
                 Base64LocalPath = SimpleBase64.Encode(userpath, "UTF8", "");
            }
            iniWrite.WriteIniFile("FOLDER_PATH", "Base64LocalFolderPath", Base64LocalPath);
            
            // WriteIni_COMMON runs after FOLDER_PATH, so COMMON is the last section added to the
            // backup file.
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
           
        }
        //runRestore
        public static void WriteIni_runRestore(string path, string userid, string userpath, string current_time, string RestoreServiceID, string RestoreServerIsFolder)
        {
            string Base64LocalPath = string.Empty;
            if (File.Exists(path + "\\" + "runRestore.cfg"))
            {
                File.SetAttributes(path + "\\" + "runRestore.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runRestore.cfg");
            }
            // Restore mirrors the backup writer's account and path keys, but reads the target host
            // from the UI and the items to restore from FormLoader.FormBupHome.Restorepath.
            IniManager iniWrite = new IniManager(path + "\\" + "runRestore.cfg");
            iniWrite.WriteIniFile("RESTORE_MODE", "Base64ConfigIniPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "Users" + "/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/" + "config.ini", "UTF8", ""));
            iniWrite.WriteIniFile("RESTORE_MODE", "is_private_cloud", RKey.GetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", ""));
            iniWrite.WriteIniFile("RESTORE_MODE", "private_cloud_gateway", RKey.GetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "").Replace("https://", ""));
            iniWrite.WriteIniFile("RESTORE_MODE", "user_password", RKey.GetRegistryKey(RUtility.UserRegistryPath, "Syn_password", ""));
            iniWrite.WriteIniFile("RESTORE_MODE", "user_name", userid);

            iniWrite.WriteIniFile("RESTORE_MODE", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("RESTORE_MODE", "sid", FormLoader.CP.SID_Sync);
            iniWrite.WriteIniFile("RESTORE_MODE", "Base64SyncConfigPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "Users" + "/" + userid + "/" + "SyncStatus" + "/" + "restore.cfg", "UTF8", ""));
            iniWrite.WriteIniFile("RESTORE_MODE", "backup_handle_mode", "2");
            iniWrite.WriteIniFile("RESTORE_MODE", "schedle_backup_action", "2");            
            iniWrite.WriteIniFile("RESTORE_MODE", "backup_current_time", current_time);
            // FormBupHome must be loaded with a host selected in CB_Restore_Select_Host, because
            // SelectedValue is converted to text without a null check.
            iniWrite.WriteIniFile("RESTORE_MODE", "restore_host_folder_id", FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedValue.ToString());
            // As with upload, download_limit_speed is written only when restore_speed_limit is
            // exactly "false".
            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_speed_limit", "") == "false")
            {
                iniWrite.WriteIniFile("RESTORE_MODE", "download_limit_speed",
                RKey.GetRegistryKey(RUtility.UserRegistryPath, "download_limit_speed", ""));
            }
            WriteIni_proxy("RESTORE_MODE", iniWrite);
            iniWrite.WriteIniFile("FOLDER_PATH", "Base64TmpDownloadFolderPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "tmpDownload", "UTF8", ""));
            iniWrite.WriteIniFile("FOLDER_PATH", "Base64TmpUploadFolderPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "tmpUpload", "UTF8", ""));
            iniWrite.WriteIniFile("FOLDER_PATH", "Base64LogFolderPath",
                SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "Users" + "/" + userid + "/" + "log", "UTF8", ""));            
            if (!string.IsNullOrEmpty(userpath))
            {
                Base64LocalPath = SimpleBase64.Encode(userpath, "UTF8", "");
            }
            iniWrite.WriteIniFile("FOLDER_PATH", "Base64LocalFolderPath", Base64LocalPath);

            // Each Restorepath entry with a non-empty path becomes one key in RESTORE_PATH, with
            // the path as the key name and is_folder as its value. Entries with an empty path are
            // skipped.
            if (FormLoader.FormBupHome.Restorepath.Length != 0)
            {
                for (int i = 0; i < FormLoader.FormBupHome.Restorepath.Length; i++)
                {
                    if (FormLoader.FormBupHome.Restorepath[i].path!="")
                    {
                        iniWrite.WriteIniFile("RESTORE_PATH", FormLoader.FormBupHome.Restorepath[i].path,
                            FormLoader.FormBupHome.Restorepath[i].is_folder);
                    }
                     
                }
            }

            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;

        }
        //runGetClientInfo
        public static void WriteIni_runGetClientInfo(string path)
        {
            if (File.Exists(path + "\\" + "runGetClientInfo.cfg"))
            {
                File.SetAttributes(path + "\\" + "runGetClientInfo.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runGetClientInfo.cfg");
            }
            // This file holds nothing but the COMMON section.
            IniManager iniWrite = new IniManager(path + "\\" + "runGetClientInfo.cfg");
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runBrowseFolder
        public static void WriteIni_runBrowseFolder(string path, string entryid)
        {
            if (File.Exists(path + "\\" + "runBrowseFolder.cfg"))
            {
                File.SetAttributes(path + "\\" + "runBrowseFolder.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runBrowseFolder.cfg");
            }
            IniManager iniWrite = new IniManager(path + "\\" + "runBrowseFolder.cfg");

            // Browsing takes every account value from the registry, including prog_key and SID,
            // rather than from FormLoader.CP as most other writers do. The USID folder supplies
            // both the sync.cfg and config.ini paths.
            iniWrite.WriteIniFile("BROWSE_FOLDER", "Base64SyncConfigPath",
            SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "Users" + "/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/" + "SyncStatus" + "/" + "sync.cfg", "UTF8", ""));
            iniWrite.WriteIniFile("BROWSE_FOLDER", "Base64ConfigIniPath",
            SimpleBase64.Encode(path.Replace("\\", "/") + "/" + "Users" + "/" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "/" + "config.ini", "UTF8", ""));
            // browse_folder_id is the caller's entryid, written unchanged.
            iniWrite.WriteIniFile("BROWSE_FOLDER", "browse_folder_id", entryid);
            iniWrite.WriteIniFile("BROWSE_FOLDER", "user_password", RKey.GetRegistryKey(RUtility.UserRegistryPath, "Syn_password", ""));
            iniWrite.WriteIniFile("BROWSE_FOLDER", "user_name", RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", ""));
            iniWrite.WriteIniFile("BROWSE_FOLDER", "private_cloud_gateway", RKey.GetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "").Replace("https://", ""));
            iniWrite.WriteIniFile("BROWSE_FOLDER", "is_private_cloud", RKey.GetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", ""));
            iniWrite.WriteIniFile("BROWSE_FOLDER", "prog_key", RKey.GetRegistryKey(RUtility.UserRegistryPath, "prog_key", ""));
            iniWrite.WriteIniFile("BROWSE_FOLDER", "sid", RKey.GetRegistryKey(RUtility.UserRegistryPath, "SID", ""));

            // Fixed flags: not shared, has children, storage type "0".
            iniWrite.WriteIniFile("BROWSE_FOLDER", "browse_folder_is_shared", "0");
            iniWrite.WriteIniFile("BROWSE_FOLDER", "browse_folder_has_children", "1");
            iniWrite.WriteIniFile("BROWSE_FOLDER", "browse_folder_storage_type", "0");
            WriteIni_proxy("BROWSE_FOLDER", iniWrite);
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runCheckUpdate
        public static void WriteIni_runCheckUpdate(string path)
        {
            if (File.Exists(path + "\\" + "runCheckUpdate.cfg"))
            {
                File.SetAttributes(path + "\\" + "runCheckUpdate.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runCheckUpdate.cfg");
            }
            IniManager iniWrite = new IniManager(path + "\\" + "runCheckUpdate.cfg");
            iniWrite.WriteIniFile("CHECK_UPDATE_MODE", "update_url", FormLoader.CP.BackupUpdateVersionURL + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runCheckAndDownloadUpdate
        public static void WriteIni_runCheckAndDownloadUpdate(string path, string filePath)
        {
            if (File.Exists(path + "\\" + "runCheckAndDownloadUpdate.cfg"))
            {
                File.SetAttributes(path + "\\" + "runCheckAndDownloadUpdate.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runCheckAndDownloadUpdate.cfg");
            }
            IniManager iniWrite = new IniManager(path + "\\" + "runCheckAndDownloadUpdate.cfg");
            // "=" in the file path is swapped for the token before Base64 encoding. For example,
            // "C:\a=b.exe" is encoded as "C:\a{7053eql8068}b.exe".
            iniWrite.WriteIniFile("CHECK_UPDATE_AND_DOWNLOAD_MODE", "update_file_path", SimpleBase64.Encode(filePath.Replace("=", "{7053eql8068}"), "UTF8", ""));
            iniWrite.WriteIniFile("CHECK_UPDATE_AND_DOWNLOAD_MODE", "update_url", FormLoader.CP.BackupUpdateVersionURL + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runOpenidGetAuthinfo
        public static void WriteIni_runOpenidGetAuthinfo(string path, string code, string redirect_uri, string is_refresh)
        {
            if (File.Exists(path + "\\" + "runOpenidGetAuthinfo.cfg"))
            {
                File.SetAttributes(path + "\\" + "runOpenidGetAuthinfo.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runOpenidGetAuthinfo.cfg");
            }
            IniManager iniWrite = new IniManager(path + "\\" + "runOpenidGetAuthinfo.cfg");
            // The host and client secret come from the program-wide registry path, not the
            // per-user one.
            iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "keycloak_host", RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", ""));
            iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "client_secret", RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakClientSecret", ""));

            iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "is_refresh", is_refresh);

            // "0" means a code exchange, so code and redirect_uri are written and refresh_token is
            // blanked. Any other value is a refresh, where code and redirect_uri are blanked, so
            // all three keys are present either way.
            if (is_refresh == "0")
            {
                iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "code", code);
                iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "redirect_uri", redirect_uri);
                iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "refresh_token", "");
            }
            else
            {
                iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "code", "");
                iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "redirect_uri", "");
                // A refresh token held by FormOIDCRegister takes priority. Only when it is empty
                // is the stored registry value used.
                if (FormLoader.FormOIDCRegister.refresh_token == "")
                {
                    iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "refresh_token",
                        RKey.GetRegistryKey(RUtility.UserRegistryPath, "refresh_token", ""));
                }              
                else
                {
                    iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "refresh_token", FormLoader.FormOIDCRegister.refresh_token);
                }
            }

            iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("OPENID_GET_AUTHINFO", "sid", FormLoader.CP.SID_Sync);

            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runOpenidRegister
        public static void WriteIni_runOpenidRegister(string path, string access_token, string idp)
        {
            //建用戶端資料夾
            SyncCore.addUserFolderSync(FormLoader.CP.userid);
            if (File.Exists(path + "\\" + "runOpenidRegister.cfg"))
            {
                File.SetAttributes(path + "\\" + "runOpenidRegister.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runOpenidRegister.cfg");
            }


            IniManager iniWrite = new IniManager(path + "\\" + "runOpenidRegister.cfg");
            // The access token and idp come from the caller, while the user, e-mail and profile
            // fields come from FormLoader.CP.
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "keycloak_host", RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", ""));

            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "access_token", access_token);
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "idp", idp);


            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "user_name", FormLoader.CP.userid);
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "email", FormLoader.CP.email);
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "sid", FormLoader.CP.SID_Sync);
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "edmforasus", FormLoader.CP.Reg_edmforasus);
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "isnewssubscribed", FormLoader.CP.Reg_isnewssubscribed);
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "birthday", FormLoader.CP.Reg_Birthday);
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "country", FormLoader.CP.Reg_Country);

            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "clienttype", "0");
            // Hardware values are copied exactly as stored under FormLoader.RUKeyHWPath, without
            // any decoding here.
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "manufacturer", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "manufacturer", ""));
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "productname", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "productname", ""));
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "machineid", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "machineid", ""));
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "uuid", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "uuid", ""));
            iniWrite.WriteIniFile("OPENID_REGISTER_MODE", "mac", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "mac", ""));

            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runOpenidLogin
        public static void WriteIni_runOpenidLogin(string path, string access_token, string idp, string config_ini_path)
        {
            if (File.Exists(path + "\\" + "runOpenidLogin.cfg"))
            {
                File.SetAttributes(path + "\\" + "runOpenidLogin.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runOpenidLogin.cfg");
            }
            // Unlike the password login, the config.ini path is passed in by the caller, and only
            // its Base64 form is written.
            IniManager iniWrite = new IniManager(path + "\\" + "runOpenidLogin.cfg");
            iniWrite.WriteIniFile("OPENID_LOGIN", "keycloak_host", RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", ""));

            iniWrite.WriteIniFile("OPENID_LOGIN", "access_token", access_token);
            iniWrite.WriteIniFile("OPENID_LOGIN", "idp", idp);

            iniWrite.WriteIniFile("OPENID_LOGIN", "user_name", FormLoader.CP.userid);
            iniWrite.WriteIniFile("OPENID_LOGIN", "Base64ConfigIniPath", SimpleBase64.Encode(config_ini_path, "UTF8", ""));
            iniWrite.WriteIniFile("OPENID_LOGIN", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("OPENID_LOGIN", "sid", FormLoader.CP.SID_Sync);

            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;

        }
        //runOpenidLogout
        public static void WriteIni_runOpenidLogout(string path, string access_token, string client_secret, string refresh_token)
        {
            // The access token, client secret and refresh token all come from the caller, and only
            // the host is read from the registry.
            if (File.Exists(path + "\\" + "runOpenidLogout.cfg"))
            {
                File.SetAttributes(path + "\\" + "runOpenidLogout.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runOpenidLogout.cfg");
            }
            IniManager iniWrite = new IniManager(path + "\\" + "runOpenidLogout.cfg");
            iniWrite.WriteIniFile("OPENID_LOGOUT", "keycloak_host", RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", ""));

            iniWrite.WriteIniFile("OPENID_LOGOUT", "access_token", access_token);
            iniWrite.WriteIniFile("OPENID_LOGOUT", "client_secret", client_secret);
            iniWrite.WriteIniFile("OPENID_LOGOUT", "refresh_token", refresh_token);

            iniWrite.WriteIniFile("OPENID_LOGOUT", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("OPENID_LOGOUT", "sid", FormLoader.CP.SID_Sync);
            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;

        }

        //runOpenidBinding
        public static void WriteIni_runOpenidBinding(string path, string access_token, string idp, string config_ini_path)
        {
            // Binding writes the same keys as the OpenID login file, under the OPENID_BINDING
            // section.
            if (File.Exists(path + "\\" + "runOpenidBinding.cfg"))
            {
                File.SetAttributes(path + "\\" + "runOpenidBinding.cfg", FileAttributes.Normal);
                File.Delete(path + "\\" + "runOpenidBinding.cfg");
            }
            IniManager iniWrite = new IniManager(path + "\\" + "runOpenidBinding.cfg");
            iniWrite.WriteIniFile("OPENID_BINDING", "keycloak_host", RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakHost", ""));

            iniWrite.WriteIniFile("OPENID_BINDING", "access_token", access_token);
            iniWrite.WriteIniFile("OPENID_BINDING", "idp", idp);
            iniWrite.WriteIniFile("OPENID_BINDING", "user_name", FormLoader.CP.userid);
            iniWrite.WriteIniFile("OPENID_BINDING", "Base64ConfigIniPath", SimpleBase64.Encode(config_ini_path, "UTF8", ""));
            iniWrite.WriteIniFile("OPENID_BINDING", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("OPENID_BINDING", "sid", FormLoader.CP.SID_Sync);

            WriteIni_COMMON(path, iniWrite);
            iniWrite = null;
        }
        //runCheckSAMLEnable
        public static void WriteIni_runCheckSAMLEnable()
        {
            // This writer takes no path and always uses RUtility.UserSyncCoreConfigPath, both for
            // the file and for the COMMON paths.
            if (File.Exists(RUtility.UserSyncCoreConfigPath + "\\" + "runCheckSAMLEnable.cfg"))
            {
                File.SetAttributes(RUtility.UserSyncCoreConfigPath + "\\" + "runCheckSAMLEnable.cfg", FileAttributes.Normal);
                File.Delete(RUtility.UserSyncCoreConfigPath + "\\" + "runCheckSAMLEnable.cfg");
            }
            IniManager iniWrite = new IniManager(RUtility.UserSyncCoreConfigPath + "\\" + "runCheckSAMLEnable.cfg");

            // As elsewhere, the gateway key is added only when is_private_cloud is "1". Here it is
            // written as SGUrl is held, without trimming or prefix removal.
            iniWrite.WriteIniFile("CHECK_SAML_ENABLE", "is_private_cloud", FormLoader.CP.is_private_cloud);

            if (FormLoader.CP.is_private_cloud == "1")
            {
                iniWrite.WriteIniFile("CHECK_SAML_ENABLE", "private_cloud_gateway", FormLoader.CP.SGUrl);
            }

            // Here the proxy keys are written before prog_key and sid, all in the same
            // CHECK_SAML_ENABLE section.
            WriteIni_proxy("CHECK_SAML_ENABLE", iniWrite);
            iniWrite.WriteIniFile("CHECK_SAML_ENABLE", "prog_key", FormLoader.CP.progkey_Sync);
            iniWrite.WriteIniFile("CHECK_SAML_ENABLE", "sid", FormLoader.CP.SID_Sync);

            WriteIni_COMMON(RUtility.UserSyncCoreConfigPath, iniWrite);
            iniWrite = null;

        }

        #region Common
        //Common
        public static void WriteIni_COMMON(string path, IniManager iniWriteCommon)
        {
            // Adds the COMMON section shared by every run file: the temporary XML folder, the core
            // version from the resource text and the version of the running assembly.
            string tmpXMLPath = string.Empty;
            string Base64TmpXMLPath = string.Empty; ;

            // An empty or null path leaves Base64TmpXMLFolderPath empty. For "C:\Data" the encoded
            // text is "C:/Data/tmpXML".
            if (!string.IsNullOrEmpty(path))
            {
                tmpXMLPath = path.Replace("\\", "/") + "/" + "tmpXML";
                Base64TmpXMLPath = SimpleBase64.Encode(tmpXMLPath, "UTF8", "");
            }
            iniWriteCommon.WriteIniFile("COMMON", "Base64TmpXMLFolderPath", Base64TmpXMLPath);
            // core_version is read from a resource entry through SetResXResource, while
            // app_version is the running assembly's version.
            iniWriteCommon.WriteIniFile("COMMON", "core_version", SetResXResource.Res_Rest("core_version")); 
            iniWriteCommon.WriteIniFile("COMMON", "app_version", Assembly.GetExecutingAssembly().GetName().Version.ToString());


            SyncCore.Get_WindowsMachineGuid();

        }//WriteIni_COMMON

        //write proxy on cfg
        public static void WriteIni_proxy( string section, IniManager iniWriteproxy)
        {
            // All five proxy keys are written as "0" in the given section. No proxy values are
            // read from anywhere, so the file always says no proxy is used.
            iniWriteproxy.WriteIniFile(section, "proxy_password", "0");
            iniWriteproxy.WriteIniFile(section, "proxy_user", "0");
            iniWriteproxy.WriteIniFile(section, "proxy_port", "0");
            iniWriteproxy.WriteIniFile(section, "proxy", "0");
            iniWriteproxy.WriteIniFile(section, "is_used_proxy", "0");
        }
        #endregion
        //WriteIni_Config
        public static void WriteIni_Config(string path, string userid, string Encrypt)
        {
            if (!Directory.Exists(path + "\\Users\\" + userid))
            {
                Directory.CreateDirectory(path + "\\Users\\" + userid);
            }
            IniManager iniWrite = new IniManager(path + "\\Users\\" + userid + "\\config.ini");
            // The gateway is written only when View_LoadUI.ToggleSwitchUI() returns true.
            // Otherwise it is written as an empty string.
            if (View_LoadUI.ToggleSwitchUI())
            {
                iniWrite.WriteIniFile("USER_INFO", "Gateway", FormLoader.CP.SGUrl);
            }
            else
            {
                iniWrite.WriteIniFile("USER_INFO", "Gateway", "");
            }

            iniWrite.WriteIniFile("USER_INFO", "Encrypt", Encrypt);
            iniWrite.WriteIniFile("USER_INFO", "Account", userid);

            iniWrite = null;
        }

        //ReadIniData
        public static string ReadIniData(String iniFilePath, String section, String keyName)
        {

            // Returns a value with the token turned back into "=". Certain key names are also
            // decrypted with the machine GUID, and every failure or missing file yields an empty
            // string.
            string data = string.Empty;

            // The machine GUID is fetched on every call, even for keys that are not decrypted. It
            // serves as the key for each Decrypt3DES call below.
            String machineguid = SyncCore.Get_WindowsMachineGuid();

            // For the five hardware key names the file is not read at all. The section argument
            // itself is taken as the encoded value.
            if (keyName == "manufacturer" || keyName == "productname" || keyName == "machineid" || keyName == "uuid" || keyName == "mac")
            {
                data = section;
                data = data.Replace("{7053eql8068}", "=");
                if (data != "")
                {
                    // A non-empty value is decrypted with the machine GUID. An empty decryption
                    // result is returned as an empty string, and an empty input is returned
                    // unchanged.
                    data = ASUSCloudLib_dll.DES3.Decrypt3DES(data, machineguid);
                    if (string.IsNullOrEmpty(data))
                    {
                        return string.Empty;
                    }
                }

                return data;

            }
            else
            {
                // A missing file returns an empty string and never the "default" fallback.
                if (File.Exists(iniFilePath))
                {
                    IniManager iniWrite = new IniManager(iniFilePath);
                    // "default" is passed as the fallback for a missing key, so callers can get
                    // that text back instead of an empty string.
                    data = iniWrite.ReadIniFile(section, keyName, "default");
                    data = data.Replace("{7053eql8068}", "=");
                    iniWrite = null;

                    // The relay values are stored encrypted as a JSON array of strings. After
                    // decryption the first element is returned, e.g. ["host1","host2"] yields
                    // "host1".
                    if ((keyName == "webrelay" || keyName == "inforelay") && data != "")
                    {
                        if (data != "")
                        {
                            data = ASUSCloudLib_dll.DES3.Decrypt3DES(data, machineguid);
                            if (string.IsNullOrEmpty(data))
                            {
                                return string.Empty;
                            }

                            JavaScriptSerializer js = new JavaScriptSerializer();
                            // If Deserialize returns null, data keeps the decrypted JSON text
                            // instead of an element.
                            List<string> jsdata = js.Deserialize<List<string>>(data);
                            if (jsdata != null)
                            {
                                data = jsdata[0].ToString();
                            }
                        }
                    }else if(keyName == "token" || keyName == "gateway")
                    {
                        // Token and gateway are decrypted directly, without the non-empty check
                        // the relay branch uses.
                        data = ASUSCloudLib_dll.DES3.Decrypt3DES(data, machineguid);
                        if (string.IsNullOrEmpty(data))
                        {
                            return string.Empty;
                        }
                    }
                    return data;
                }
                else
                {
                    return string.Empty;
                }
            }
        }//ReadIniData

        /// <summary>
        /// Builds {"exclude" : [...]} from a comma-separated list. For example, "C:\a,D:\b" becomes
        /// {"exclude" : ["C:\\a","D:\\b"]}, and no spaces are trimmed around the entries.
        /// </summary>
        public static string Write_backup_exclude_list_JSON(string backuplist)
        {
            StringBuilder jsonSB = new StringBuilder();

            jsonSB.Append( "{\"exclude\" : [");

            // With no comma, Split yields one element and the else branch below writes the whole
            // input as the single entry. An empty input gives {"exclude" : [""]}.
            string[] backup_list = backuplist.Split(',');
            if (backup_list.Length > 1)
            {
                foreach (string line in backup_list)
                {
                    jsonSB.Append("\"");
                    // The comma is left out for any entry whose text equals the last entry, which
                    // is how the final element gets no trailing comma.
                    if (line == backup_list.Last().ToString())
                    {
                        jsonSB.Append(EscapeJsonText(line));
                        jsonSB.Append("\"");
                    }
                    else
                    {
                        jsonSB.Append(EscapeJsonText(line));                     
                        jsonSB.Append("\",");
                    }                   
                }
            }else
            {
                jsonSB.Append("\"");
                jsonSB.Append(EscapeJsonText(backuplist));
                jsonSB.Append("\"");
            }

            jsonSB.Append("]}");
            return jsonSB.ToString();

        }

        /// <summary>
        /// Uses JsonConvert.ToString to produce a quoted JSON string literal with its characters
        /// escaped, then drops the surrounding quotes so the caller adds its own.
        /// </summary>
        private static string EscapeJsonText(string value)
        {
            string quoted = JsonConvert.ToString(value);
            // For the input a"b, JsonConvert.ToString gives "a\"b", and removing the first and
            // last characters leaves a\"b.
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
