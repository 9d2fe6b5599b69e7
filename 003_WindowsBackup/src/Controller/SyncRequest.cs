/*
 * Defines the JSON exchanged with sync_core as nested classes of one static class, plus one helper
 * that writes a request to disk. A request is built by filling one Obj_run* object, whose section
 * properties become the file's top-level keys. Nothing here holds state or validates values. Every
 * leaf value in a request is a string or string array, except RESTORE_PATH.is_folder, which is an
 * int. Sections that share keys are still separate classes, so a change to one must be repeated in
 * its twins by hand.
 */
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The JSON files exchanged with sync_core. Obj_run* are the requests: each holds its mode
/// section and COMMON, is serialised with JsonConvert and written with SaveJSON to
/// UserSyncCoreConfigPath\run*.json, whose name is then passed to SyncCore.Open_SyncCore. The
/// Response_* and lower-case classes are what sync_core writes back (code.json, relay.json,
/// authinfo.json, hosts.json, times.json ...), read with JavaScriptSerializer. Member names are
/// the JSON keys.
/// </summary>
public static class SyncRequest
{
    /// <summary>
    /// Writes the request for sync_core, replacing an earlier one.
    /// </summary>
    public static void SaveJSON(string path, string json)
    {
        // File.WriteAllText creates the file, or truncates an existing one, and writes UTF-8
        // without a byte order mark. It does not create missing folders, so the config directory
        // must already exist. IO errors propagate to the caller because nothing is caught here.
        File.WriteAllText(path, json);
    }

    #region Request
    /// <summary>
    /// Attached to every request wrapper below under the key COMMON. With JsonConvert's default
    /// settings an unset property is written as null rather than left out.
    /// </summary>
    public class COMMON
    {
        public string Base64TmpXMLFolderPath { get; set; }
        public string core_version { get; set; }
        public string app_version { get; set; }
    }

    /// <summary>
    /// A wrapper's property names become the top-level keys of the written file, so this file holds
    /// exactly OPENID_GET_CODE and COMMON; the other Obj_run* wrappers follow the same pattern.
    /// </summary>
    public class Obj_runOpenidGetCode
    {
        public OPENID_GET_CODE OPENID_GET_CODE { get; set; }
        public COMMON COMMON { get; set; }
    }
    public class OPENID_GET_CODE
    {
        public string state { get; set; }
        /// <summary>
        /// Sent as a single string, whereas hostData.frequency in relay.json is read back as an int
        /// array.
        /// </summary>
        public string frequency { get; set; }
        public string prog_key { get; set; }
        public string sid { get; set; }
    }

    public class Obj_runCheckServerHealth
    {
        public CHECK_SERVER_HEALTH CHECK_SERVER_HEALTH { get; set; }
        public COMMON COMMON { get; set; }
    }
    public class CHECK_SERVER_HEALTH
    {
        public string server_host { get; set; }
    }

    public class Obj_runCheckHardwareHasprivilege
    {
        public CHECK_HARDWARE_HASPRIVILEGE CHECK_HARDWARE_HASPRIVILEGE { get; set; }
        public COMMON COMMON { get; set; }
    }
    /// <summary>
    /// Has exactly the same eighteen keys, in the same order, as ACCUMULATE_PRIVILEGE. The two are
    /// separate classes, so a key added to one is not added to the other.
    /// </summary>
    public class CHECK_HARDWARE_HASPRIVILEGE
    {
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string user_name { get; set; }
        public string auth_type { get; set; }
        public string user_password { get; set; }
        public string keycloak_host { get; set; }
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public string client_secret { get; set; }
        public string activationcode { get; set; }
        public string manufacturer { get; set; }
        public string productname { get; set; }
        public string machineid { get; set; }
        public string uuid { get; set; }
        public string mac { get; set; }
        public string clienttype { get; set; }
        public string country { get; set; }
        public string channel { get; set; }
    }

    public class Obj_runAccumulatePrivilege
    {
        public ACCUMULATE_PRIVILEGE ACCUMULATE_PRIVILEGE { get; set; }
        public COMMON COMMON { get; set; }
    }
    /// <summary>
    /// Written under the ACCUMULATE_PRIVILEGE key, so only the section name separates this file
    /// from the hardware-check file.
    /// </summary>
    public class ACCUMULATE_PRIVILEGE
    {
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string user_name { get; set; }
        public string auth_type { get; set; }
        public string user_password { get; set; }
        public string keycloak_host { get; set; }
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public string client_secret { get; set; }
        public string activationcode { get; set; }
        public string manufacturer { get; set; }
        public string productname { get; set; }
        public string machineid { get; set; }
        public string uuid { get; set; }
        public string mac { get; set; }
        public string clienttype { get; set; }
        public string country { get; set; }
        public string channel { get; set; }
    }

    public class Obj_runGetSPMemberInfo
    {
        public GET_SP_MEMBER_INFO GET_SP_MEMBER_INFO { get; set; }
        public COMMON COMMON { get; set; }
    }
    /// <summary>
    /// Has the same five keys as GET_SP_MEMBER_MERCHANDISE. Here auth_value stands where
    /// UPDATE_SP_MEMBER_INFO sends separate password, host and token keys.
    /// </summary>
    public class GET_SP_MEMBER_INFO
    {
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string user_name { get; set; }
        public string auth_type { get; set; }
        public string auth_value { get; set; }
    }

    public class Obj_runUpdateSPMemberInfo
    {
        public UPDATE_SP_MEMBER_INFO UPDATE_SP_MEMBER_INFO { get; set; }
        public COMMON COMMON { get; set; }
    }
    /// <summary>
    /// Shares its first nine keys with the privilege sections and adds isnewssubscribed as a
    /// string, although member_info.json returns isNewsSubscribed as an int.
    /// </summary>
    public class UPDATE_SP_MEMBER_INFO
    {
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string user_name { get; set; }
        public string auth_type { get; set; }
        public string user_password { get; set; }
        public string keycloak_host { get; set; }
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public string client_secret { get; set; }
        public string isnewssubscribed { get; set; }
    }

    public class Obj_runGetSPMemberMerchandise
    {
        public GET_SP_MEMBER_MERCHANDISE GET_SP_MEMBER_MERCHANDISE { get; set; }
        public COMMON COMMON { get; set; }
    }
    public class GET_SP_MEMBER_MERCHANDISE
    {
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string user_name { get; set; }
        public string auth_type { get; set; }
        public string auth_value { get; set; }
    }

    public class Obj_runDeleteTimeFolder
    {
        public DELETE_TIME_FOLDER DELETE_TIME_FOLDER { get; set; }
        public COMMON COMMON { get; set; }
    }
    /// <summary>
    /// Carries no user name, password or token, only prog_key and sid. The time folder to remove is
    /// named both by delete_time_folder and by delete_time_folder_id.
    /// </summary>
    public class DELETE_TIME_FOLDER
    {
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string Base64ConfigIniPath { get; set; }
        public string backup_plan_folder_id { get; set; }
        public string backup_client_guid { get; set; }
        public string backup_client_registry_host_name { get; set; }
        public string delete_time_folder { get; set; }
        public string delete_time_folder_id { get; set; }
    }

    public class Obj_runBackup
    {
        public BACKUP_MODE BACKUP_MODE { get; set; }
        public FOLDER_PATH FOLDER_PATH { get; set; }
        public COMMON COMMON { get; set; }
    }
    /// <summary>
    /// Every value is a string, including those named as days, version counts and speed limits, so
    /// each is written as a JSON string, never a number. Keys are the member names exactly as
    /// spelled, schedle_backup_action included, so renaming a property changes the key in the file.
    /// </summary>
    public class BACKUP_MODE
    {
        public string Base64ConfigIniPath { get; set; }
        public string private_cloud_gateway { get; set; }
        public string is_private_cloud { get; set; }
        public string user_password { get; set; }
        public string user_name { get; set; }
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string Base64SyncConfigPath { get; set; }
        public string backup_handle_mode { get; set; }
        public string schedle_backup_action { get; set; }
        public string backup_plan_folder_id { get; set; }
        public string backup_plan_folder_name { get; set; }
        public string backup_current_time { get; set; }
        public string backup_to_cold { get; set; }
        public string backup_to_cold_after_days { get; set; }
        public string backup_clean { get; set; }
        public string backup_clean_keep_versions { get; set; }
        public string backup_exclude { get; set; }
        public string backup_exclude_list { get; set; }
        public string backup_client_guid { get; set; }
        public string backup_client_registry_host_name { get; set; }
        public string is_send_omniutil_message { get; set; }
        public string omniutil_host { get; set; }
        public string upload_limit_speed { get; set; }
        public string backup_ransomware_check { get; set; }
        public string base64_backup_ransomware_file_path { get; set; }
        public string backup_finish_send_email { get; set; }
        public string backup_finish_send_email_language { get; set; }
        /// <summary>
        /// These five proxy keys are repeated, with the same names, at the end of RESTORE_MODE.
        /// </summary>
        public string proxy_password { get; set; }
        public string proxy_user { get; set; }
        public string proxy_port { get; set; }
        public string proxy { get; set; }
        public string is_used_proxy { get; set; }
    }
    /// <summary>
    /// Unlike FOLDER_PATH_R, this class carries Base64MirrorFolderPath, and its
    /// Base64LocalFolderPath is an array. That array is written as a JSON array, or as null if left
    /// unset.
    /// </summary>
    public class FOLDER_PATH
    {
        public string Base64TmpDownloadFolderPath { get; set; }
        public string Base64TmpUploadFolderPath { get; set; }
        public string Base64LogFolderPath { get; set; }
        public string Base64MirrorFolderPath { get; set; }
        //每個備份資料夾一筆
        public string[] Base64LocalFolderPath { get; set; }
    }

    public class Obj_runRestore
    {
        public RESTORE_MODE RESTORE_MODE { get; set; }
        /// <summary>
        /// Typed FOLDER_PATH_R but named FOLDER_PATH, so the restore file uses the same key as the
        /// backup file. The section holds a single destination path instead of an array.
        /// </summary>
        public FOLDER_PATH_R FOLDER_PATH { get; set; }
        /// <summary>
        /// Serialised as a top-level JSON array of path and is_folder objects. An empty array is
        /// written as [] and an unset one as null.
        /// </summary>
        public RESTORE_PATH[] RESTORE_PATH { get; set; }
        public COMMON COMMON { get; set; }
    }
    /// <summary>
    /// Repeats the first ten keys of BACKUP_MODE, including backup_handle_mode and
    /// schedle_backup_action. It then adds backup_current_time and the proxy keys, and finally
    /// Base64BrowseBasePath and download_limit_speed.
    /// </summary>
    public class RESTORE_MODE
    {
        public string Base64ConfigIniPath { get; set; }
        public string private_cloud_gateway { get; set; }
        public string is_private_cloud { get; set; }
        public string user_password { get; set; }
        public string user_name { get; set; }
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string Base64SyncConfigPath { get; set; }
        public string backup_handle_mode { get; set; }
        public string schedle_backup_action { get; set; }
        public string backup_current_time { get; set; }
        public string proxy_password { get; set; }
        public string proxy_user { get; set; }
        public string proxy_port { get; set; }
        public string proxy { get; set; }
        public string is_used_proxy { get; set; }
        public string Base64BrowseBasePath { get; set; }
        public string download_limit_speed { get; set; }
    }
    public class FOLDER_PATH_R
    {
        public string Base64TmpDownloadFolderPath { get; set; }
        public string Base64TmpUploadFolderPath { get; set; }
        public string Base64LogFolderPath { get; set; }
        //還原目的資料夾
        public string Base64LocalFolderPath { get; set; }
    }
    /// <summary>
    /// One selected item to restore; is_folder 1 for a folder, 0 for a file.
    /// </summary>
    public class RESTORE_PATH
    {
        public string path { get; set; }
        /// <summary>
        /// An int, so it is written as a JSON number, whereas browsedata.isfolder read back from
        /// sync_core is the string "1" or "0". Turning a browsed entry into a RESTORE_PATH
        /// therefore needs a parse.
        /// </summary>
        public int is_folder { get; set; }
    }

    public class Obj_runTimelineBackupGetHosts
    {
        public TIMELINE_BACKUP_GET_HOSTS TIMELINE_BACKUP_GET_HOSTS { get; set; }
        public COMMON COMMON { get; set; }
    }
    /// <summary>
    /// These seven keys open every timeline section. TIMELINE_BACKUP_GET_TIMES adds
    /// backup_client_guid, and TIMELINE_BACKUP_BROWSE_BASE adds the host folder id, the backup time
    /// and the browse path.
    /// </summary>
    public class TIMELINE_BACKUP_GET_HOSTS
    {
        public string Base64ConfigIniPath { get; set; }
        public string private_cloud_gateway { get; set; }
        public string is_private_cloud { get; set; }
        public string user_password { get; set; }
        public string user_name { get; set; }
        public string prog_key { get; set; }
        public string sid { get; set; }
    }

    public class Obj_runTimelineBackupGetTimes
    {
        public TIMELINE_BACKUP_GET_TIMES TIMELINE_BACKUP_GET_TIMES { get; set; }
        public COMMON COMMON { get; set; }
    }
    public class TIMELINE_BACKUP_GET_TIMES
    {
        public string Base64ConfigIniPath { get; set; }
        public string private_cloud_gateway { get; set; }
        public string is_private_cloud { get; set; }
        public string user_password { get; set; }
        public string user_name { get; set; }
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string backup_client_guid { get; set; }
    }

    public class Obj_runTimelineBackupBrowseBase
    {
        public TIMELINE_BACKUP_BROWSE_BASE TIMELINE_BACKUP_BROWSE_BASE { get; set; }
        public COMMON COMMON { get; set; }
    }
    public class TIMELINE_BACKUP_BROWSE_BASE
    {
        public string Base64ConfigIniPath { get; set; }
        public string private_cloud_gateway { get; set; }
        public string is_private_cloud { get; set; }
        public string user_password { get; set; }
        public string user_name { get; set; }
        public string prog_key { get; set; }
        public string sid { get; set; }
        public string backup_host_folder_id { get; set; }
        public string backup_current_time { get; set; }
        public string base64_browse_path { get; set; }
    }

    public class Obj_runSendOmniutilsMsg
    {
        public SEND_OMNISTULS_MSG SEND_OMNISTULS_MSG { get; set; }
        public COMMON COMMON { get; set; }
    }
    /// <summary>
    /// Unlike the other sections it has a single key, the omniutils URL, with no product keys or
    /// credentials. Both the class name and the key are used exactly as spelled.
    /// </summary>
    public class SEND_OMNISTULS_MSG
    {
        public string omniutils_url { get; set; }
    }
    #endregion

    #region Response
    //code.json
    public class Response_code
    {
        /// <summary>
        /// JavaScriptSerializer leaves a key missing from code.json at its default, so status reads
        /// 0 and data reads null. Check data before reading authCode.
        /// </summary>
        public int status { get; set; }
        public code_data data { get; set; }
    }
    public class code_data
    {
        public string authCode { get; set; }
    }

    //authinfo.json
    public class Response_authinfo
    {
        public string userId { get; set; }
        public string idP { get; set; }
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        /// <summary>
        /// An int, so a missing key also reads 0, and an absent value cannot be told apart from
        /// zero.
        /// </summary>
        public int existence { get; set; }
    }

    //relay.json
    public class Response_relay
    {
        public int status { get; set; }
        public relayData data { get; set; }
    }
    public class relayData
    {
        /// <summary>
        /// Two levels of lists, relays and then hosts. Either one is null when its key is absent
        /// and empty when the file holds [].
        /// </summary>
        public List<relays> relays { get; set; }
    }
    public class relays
    {
        public string name { get; set; }
        public List<hostData> hosts { get; set; }
    }
    public class hostData
    {
        public string host { get; set; }
        public string clientSecret { get; set; }
        public int[] frequency { get; set; }
    }

    //Users\<USID>\member_info.json
    public class Obj_member_info
    {
        public member_info_data data { get; set; }
    }
    public class member_info_data
    {
        public int isNewsSubscribed { get; set; }
    }

    //Users\<USID>\merchandise_info.json
    public class Obj_merchandise_info
    {
        public merchandise_info_data data { get; set; }
    }
    public class merchandise_info_data
    {
        public List<Merchandise> merchandises { get; set; }
    }
    public class Merchandise
    {
        /// <summary>
        /// Kept as the raw string from the file. Nothing here parses it as a date, so its format is
        /// for whoever reads merchandises to handle.
        /// </summary>
        public string endtime { get; set; }
    }

    //Users\<USID>\Folder\hosts.json
    public class Response_hostsjson
    {
        public int status { get; set; }
        /// <summary>
        /// An array rather than a List like the other responses; a missing key leaves it null.
        /// </summary>
        public Host[] hosts { get; set; }
    }
    public class Host
    {
        public string guid { get; set; }
        //Base64
        public string hostFolderDisplay { get; set; }
    }

    //Users\<USID>\Folder\times.json
    public class Response_timesjson
    {
        public List<Browse> browse { get; set; }
    }
    public class Browse
    {
        public string display { get; set; }
        /// <summary>
        /// isNew and both ids are typed object, so a JSON number or a string both deserialise. The
        /// caller gets a boxed number or a string and must convert it with care.
        /// </summary>
        public object isNew { get; set; }
        public object timeFolderId { get; set; }
        public object hostFolderId { get; set; }
    }

    //Users\<USID>\Folder\<id>.json
    public class Response_browsefolder
    {
        public List<browsedata> browse { get; set; }
    }
    public class browsedata
    {
        /// <summary>
        /// A plain string, unlike the object-typed ids in times.json.
        /// </summary>
        public string id { get; set; }
        public string display { get; set; }
        //"1" folder, "0" file
        public string isfolder { get; set; }
    }

    //Resources\list_country_info.json
    public class Response_countryInfo
    {
        public List<countrydata> countryInfo { get; set; }
    }
    public class countrydata
    {
        public string country_alpha2 { get; set; }
        /// <summary>
        /// Typed object, so the value arrives as whatever JSON type the file holds. Convert it
        /// before comparing ages.
        /// </summary>
        public object agelimit { get; set; }
    }
    #endregion
}
