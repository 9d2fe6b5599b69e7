/*
 * Collects the signed-in user's account, registration and device details and the state of the
 * current backup or restore as plain public fields on one mutable object. Whoever holds the
 * instance reads and writes those fields directly. Nothing here checks or converts values:
 * numbers, counts, ids and switches such as is_private_cloud are kept as text, so callers parse
 * them. Every string starts as string.Empty and every flag as false, so an unfilled field reads as
 * an empty string, never null. The product-account properties store nothing and look the resource
 * up again on each read.
 */
namespace WindowsBackup.Controller
{
    /// <summary>
    /// Client Profile: the settings and run state of the signed-in user, shared as FormLoader.CP.
    /// The *_Sync values are DES3 text with '=' stored as {7053eql8068} (SyncCore.Sync_password).
    /// </summary>
    public class ClientProfile
    {
        #region 使用者
        public string userid = string.Empty;
        public string password = string.Empty;
        public string Sync_password = string.Empty;
        public string nickname = string.Empty;
        public string email = string.Empty;
        public string TotalCapacity = string.Empty;
        public string Language = string.Empty;
        public string ClientName = string.Empty;
        //"0" public cloud, "1" private cloud
        public string is_private_cloud = string.Empty;
        //"Resources" or "Resources_OmniStor"
        public string PictureFloder = string.Empty;
        public string SGUrl = string.Empty;
        public string SP_DomainURL = string.Empty;
        public string inforelay = string.Empty;
        public string omniutils_host = string.Empty;
        public string SID_Sync = string.Empty;
        public string progkey_Sync = string.Empty;
        public string MachineGuidKey = string.Empty;
        public bool SetAutoStart = false;
        public bool CheckLogout = false;
        public string Set_NoviceTeachingShowDialog = string.Empty;
        #endregion

        #region 產品帳號 (PrivateCloud.resx)
        /// <summary>
        /// The product's account with the service comes with the product in
        /// Resources\PrivateCloud.resx, like ProductCodeName and core_version.
        /// </summary>
        public string SID { get { return SetResXResource.Res_Rest("SID") ?? string.Empty; } }
        /// <summary>
        /// As with SID, a null from the resource lookup becomes an empty string, so callers cannot
        /// tell a missing key from an empty value.
        /// </summary>
        public string progkey { get { return SetResXResource.Res_Rest("progkey") ?? string.Empty; } }
        //版本檢查網址, the program version is appended
        public string BackupUpdateVersionURL { get { return SetResXResource.Res_Rest("BackupUpdateVersionURL") ?? string.Empty; } }
        #endregion

        #region 註冊
        public string Reg_Birthday = string.Empty;
        public string Reg_Country = string.Empty;
        public string Reg_edmforasus = string.Empty;
        public string Reg_isnewssubscribed = string.Empty;
        #endregion

        #region 裝置資訊 (client.ini)
        /// <summary>
        /// The only numeric field here and the only default that is neither empty nor false: it
        /// starts at -999 rather than 0, so an unset status never compares equal to 0.
        /// </summary>
        public int clientInfo_status = -999;
        public string device_model = string.Empty;
        public string device_maker = string.Empty;
        public string device_name = string.Empty;
        public string client_version = string.Empty;
        public string os_version = string.Empty;
        #endregion

        #region 備份/還原狀態
        //"Backup", "Restore" or ""
        public string WatcherType = string.Empty;
        public string WatcherBackupItemValue = string.Empty;
        public string WatcherRestoreItemValue = string.Empty;
        //sync_core process id
        public string BackupID = string.Empty;
        public string RestoreID = string.Empty;
        public string BackupPath = string.Empty;
        public string BackupCurrent_time = string.Empty;
        public string BackUpStatusLogRKey = string.Empty;
        /// <summary>
        /// Counts are kept as text. An unset one is an empty string, which Convert.ToInt32 and
        /// int.Parse reject, so check it before converting.
        /// </summary>
        public string BackUpFileTotal = string.Empty;
        public string BackUpTotalUploadItem = string.Empty;
        public string RestoreStatusLogRKey = string.Empty;
        public string RestoreFiles = string.Empty;
        public string RestoreFileTotal = string.Empty;
        public string RestoreSelectHostItem = string.Empty;
        public string RestoreSelectTimeItem = string.Empty;
        /// <summary>
        /// These run flags all start false and nothing in this class resets them. Each keeps its
        /// value until some caller writes it again.
        /// </summary>
        public bool BackupCheck8001 = false;
        public bool CheckBacku987 = false;
        public bool CheckBackuStop = false;
        public bool CheckFormBackupload = false;
        public bool CheckRestorcancel = false;
        public bool isStopButtonClicked = false;
        public bool isStopRestoreClicked = false;
        #endregion
    }
}
