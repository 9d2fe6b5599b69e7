/*
 * Keeps a signed-in user's session state in the current user's registry, under paths held in
 * RUtility, and in a config.ini that an external sync core process writes. Sign-in runs through
 * SigninSuccessCallUserInfo, which calls SetRefreshRKUserInfo on a worker task. That method writes
 * request ini files, runs the core with runGetUserInfo.cfg and, on status 0, calls SetRKUserInfo
 * to copy USER_INFO and ENCRYPT_AAA values into registry values and fill in defaults. A
 * continuation then updates the forms on the scheduler captured at the start. UserlogOutMode
 * clears the login values and UI state and runs the logout configs in the background. A
 * FileSystemWatcher on status.cfg starts that logout when the core reports a non-zero user status.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsBackup.Views;
using BRIVERIACloudLib_dll;

using Obsaza.Utility;

namespace WindowsBackup.Controller
{
    class Account
    {

        /// <summary>
        /// Returns true only when ProgramRegistryPath holds a non-empty CurrentUser and that user's
        /// subkey exists under HKEY_CURRENT_USER. As a side effect it points
        /// RUtility.UserRegistryPath at FormLoader.RKeyPath plus that user before the existence
        /// check, so the path stays set even when the method returns false.
        /// </summary>
        public static bool get_currentUser() //Determine if you have logged in
        {
            RegistryKey RK = null;

            string CurrentUser = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", "");
            if (!string.IsNullOrEmpty(CurrentUser))
            {
                RUtility.UserRegistryPath = FormLoader.RKeyPath + CurrentUser;
                // OpenSubKey opens the key read-only and gives null when the key is absent, and
                // that null is what yields false here.
                RK = Registry.CurrentUser.OpenSubKey(RUtility.UserRegistryPath);
                if (RK != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writing an empty default value creates each per-user key if it is missing. The target
        /// paths come from RUtility, so SetRKUserInfo (which sets the restore history, status log
        /// and error log paths) must run first, or these writes go to stale or unset paths.
        /// </summary>
        public static void Set_RegistryKeyFolder()
        {
            //Build login ID_Backup key
            RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, "", "");
            RKey.SetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, "", "");
            RKey.SetRegistryKey(RUtility.UserStatusLogRegistryPath, "", "");
            RKey.SetRegistryKey(RUtility.UserErrorLogRegistryPath, "", "");
            Thread.Sleep(1000);


        }




        /// <summary>
        /// Values are blanked, not deleted. An empty CurrentUser then makes get_currentUser return
        /// false. The per-user writes use RUtility.UserRegistryPath as it stands, so it must still
        /// point at the user who is logging out.
        /// </summary>
        public static void ClearUserLoginRegistryKey()
        {
            //Clear registry
            RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", ""); //Last login ID
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "USPD", "");
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "USID", "");
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "SGUrl", "");
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "Token", "");
        }




        //Get captcha
        public static string CaptchaURL(string chaptchaurl)
        {
            FormLoader.FormCaptcha.pic_captcha.Image = Image.FromStream(WebRequest.Create(chaptchaurl).GetResponse().GetResponseStream());
            return chaptchaurl;

        }

        //Set registry config
        public static void SetRKUserInfo(string UserID, string Password, string encode)
        {

            //設定登入UserID RegistryPath
            RUtility.UserBackupRegistryPath = FormLoader.RKeyPath + UserID + @"\" + "Backup";
            RUtility.UserRestoreRegistryPath = FormLoader.RKeyPath + UserID + @"\" + "Restore";
            RUtility.UserStatusLogRegistryPath = FormLoader.RKeyPath + UserID + @"\" + "StatusLog";
            RUtility.UserErrorLogRegistryPath = FormLoader.RKeyPath + UserID + @"\" + "ErrorLog";
            RUtility.UserRestoreRegistryHistoryPath = FormLoader.RKeyPath + UserID + @"\Restore\" + "History";
            // The core's config root is AppData joined with two trimmed resource strings. The ini
            // paths below swap backslashes for forward slashes, so a root of "…\Roaming\A\B" gives
            // "…/Roaming/A/B/Users/u1/config.ini".
            RUtility.UserSyncCoreConfigPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
             SetResXResource.Res_Rest("Sync_Config_Path").Trim() + @"\" + SetResXResource.Res_Rest("ProductCodeName").Trim());
            RUtility.UserSyncCoreConfigPathIni = RUtility.UserSyncCoreConfigPath.Replace(@"\", "/") + @"/Users/" + UserID + @"/config.ini";
            RUtility.UserSyncCoreConfigHistoryEventsPath = RUtility.UserSyncCoreConfigPath.Replace(@"\", "/") + @"/Users/" + UserID + @"/HistoryEvents";
            //Core 傳遞 I      
            FormLoader.CP.inforelay = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "ENCRYPT_AAA", "inforelay");
            FormLoader.CP.SGUrl = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "ENCRYPT_AAA", "gateway");
            FormLoader.CP.TotalCapacity = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "TotalCapacity");
            //將USERINFO 存入註冊機碼 持續更新 
            if (FormLoader.CP.is_private_cloud == "1")
            {
                FormLoader.CP.nickname = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "nickname");
            }
            else
            {
                FormLoader.CP.nickname = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "Account");
            }
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "SyncStatuspath", RUtility.UserSyncCoreConfigPath.Replace(@"\", "/") + @"/Users/" + UserID + @"/SyncStatus");


            //set current user
            RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", UserID); //Last login ID
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "USPD", Password);
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "USID", UserID);
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "app_version", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

            RKey.SetRegistryKey(RUtility.UserRegistryPath, "Token", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "ENCRYPT_AAA", "token"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "core_version", SetResXResource.Res_Rest("core_version"));
            //Core 傳遞
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "IRUrl", FormLoader.CP.inforelay);
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "SGUrl", FormLoader.CP.SGUrl);
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "nickname", FormLoader.CP.nickname);
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "is_private_cloud", FormLoader.CP.is_private_cloud);
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "Syn_password", encode);

            //現在容量的部分是從 L頁面的 getuserinfo 去從Config 提取 
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "TotalCapacity", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "TotalCapacity"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "UsedCapacity", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "UsedCapacity"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "expire", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "expire"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "PackageDisplay", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "PackageDisplay"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "packageattrs", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "packageattrs"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_to_cold", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotStorageType"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "SnapshotTotalDevices", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotTotalDevices"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "SnapshotEnable", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnable"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "googlessoState", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "googlessoState"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "facebookssoState", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "facebookssoState"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "SnapshotEnableScheduledBackup", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnableScheduledBackup"));
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "SnapshotEnableRansomwareFileTypeDetect", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnableRansomwareFileTypeDetect"));

            // This program-wide flag is seeded only when it is empty, so a value saved earlier is
            // left as it is.
            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "NeedHasprivilege", "")))
            {
                RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "NeedHasprivilege", "true");
            }


            // Runs after packageattrs and the snapshot values are stored. It reads
            // SnapshotMaxReserveVers straight from the ini itself.
            SetSnapshotMaxReserveVers();
            // Each of the following blocks writes a default only when the value is empty. This
            // keeps the user's own choices across repeated sign-ins and refreshes.
            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_finish", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_finish", "true");
            }

            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_process_check_fail", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_process_check_fail", "true");
            }

            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email", "true");
            }

            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "Restore_Notice", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "Restore_Notice", "1");
            }

            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_switch", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_switch", "0");
            }

            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "Set_General_settings1", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "Set_General_settings1", "0");
            }

            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "Shutdown_After_Backup", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "Shutdown_After_Backup", "0");
            }

            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check", "1");
            }


            // When the config says "default", zero devices are recorded as used. Any other value
            // is copied as it is.
            if (SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotUsedDevices") == "default")
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "SnapshotUsedDevices", "0");
            }
            else
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "SnapshotUsedDevices", SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotUsedDevices"));
            }



            // The default restore folder is the root of C: plus the DownloadName resource string.
            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "C:\\" + SetResXResource.Res_Rest("DownloadName"));
            }
            // A stored location equal to this one fixed path is also replaced with the
            // resource-based default.
            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "") == @"C:\A.I. Secure Auto-Backup")
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "C:\\" + SetResXResource.Res_Rest("DownloadName"));
            }

            // Runs after the default seeding, so the config overrides whatever is stored. Example:
            // nothing is stored and the config holds "0". The check at 175 writes "1", then this
            // line writes "0". The check stays "1" only when the config flag is exactly "1".
            if (SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnableRansomwareFileTypeDetect") != "1")
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check", "0");
            }
        }

        /// <summary>
        /// Sets the backup-version retention limits from SnapshotMaxReserveVers. Example "30": the
        /// radio button is disabled, MAX becomes 30 and a stored count of 50 is clamped to 30 (an
        /// empty count becomes 30). Example "0" or anything from 999 up: MAX becomes 999, an empty
        /// count defaults to 100 and the radio button is enabled. Example "-1" or "default": MAX
        /// falls through as "-1", and because -1 is not above zero, both the count and MAX end up
        /// as "1".
        /// </summary>
        private static void SetSnapshotMaxReserveVers()
        {
            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count");
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_clean", "1");
            }
            var SnapshotMaxReserveVers = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotMaxReserveVers");
            // "default" is turned into "-1" so that the numeric conversion below gets a number.
            // Any other value must be a whole number, or Convert.ToInt64 throws.
            if (SnapshotMaxReserveVers == "-1" || SnapshotMaxReserveVers == "default")
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", "1");
                FormLoader.BackupSetAD.rb_backup_versions.Enabled = false;
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count");
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_clean", "1");
                SyncCore.WriteLogUiError("log_SetSnapshotMaxReserveVers_" + SnapshotMaxReserveVers + ".no setting.");
                SnapshotMaxReserveVers = "-1";
            }
            long SetSnapshotMaxReserveVers = Convert.ToInt64(SnapshotMaxReserveVers);
            // Both 0 and values from 999 up are treated as unlimited and stored as 999.
            if (SetSnapshotMaxReserveVers >= 999 || SetSnapshotMaxReserveVers == 0)
            {
                SnapshotMaxReserveVers = "999";//臨時版是 0 && 不限制是 “999”

                // The count of 100 is seeded only when it is empty, so the user's chosen count
                // survives. The clamp below still caps it at MAX.
                if (String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", "")))
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", "100");
                }

                FormLoader.BackupSetAD.rb_backup_versions.Enabled = true;
            }
            else
            {
                FormLoader.BackupSetAD.rb_backup_versions.Enabled = false;
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_clean", "1");
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count");
            }
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", SnapshotMaxReserveVers);
            // Caps the user's kept-version count at the server maximum. A non-positive maximum,
            // which only "-1" reaches, forces both values to 1.
            if (!String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", "")))
            {
                long SetMaxVer = Convert.ToInt64(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", ""));
                if (SetMaxVer > 0)
                {

                    if (!String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", "")))
                    {
                        long SetVer = Convert.ToInt64(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", ""));
                        if (SetVer > SetMaxVer)
                        {
                            SetVer = SetMaxVer;
                        }
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", Convert.ToString(SetVer));
                    }
                    else
                    {
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", Convert.ToString(SetMaxVer));
                    }
                }
                else
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", "1");
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", "1");
                }

            }

            SyncCore.WriteLogUiError("log_SetSnapshotMaxReserveVers_" + SnapshotMaxReserveVers);

        }


        //callgetUserInfo
        public static async Task SigninSuccessCallUserInfo(String Spage)
        {
            string logtxt = String.Empty;
            TaskScheduler syncContextScheduler;
            if (SynchronizationContext.Current != null)
            {
                syncContextScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            }
            else
            {
                syncContextScheduler = TaskScheduler.Current;
            }

            try
            {
                // SetRefreshRKUserInfo blocks while the sync core runs, so it runs off the calling
                // thread.
                var task = Task<int>.Factory.StartNew(() =>
                {

                    var runGetUserInfoStatus = SetRefreshRKUserInfo("Up_ALL");
                    SyncCore.WriteLogUiError("runGetUserInfo_Status1_" + runGetUserInfoStatus.ToString());
                    return runGetUserInfoStatus;
                });
                await task.ContinueWith((antecedent) =>
                {
                    int runGetUserInfoStatus = antecedent.Result;
                    logtxt = "runGetUserInfoStatus=" + runGetUserInfoStatus.ToString();
                    // Status 0 means the core returned user info. Any other status closes the home
                    // form and logs the user out.
                    if (runGetUserInfoStatus == 0)
                    {
                        //call func Open_SyncCore("runGetUserInfo.cfg", "0") ok
                        if (Spage == "S")
                        {
                            FormLoader.FormLSuccess = new FormLogin_Success();
                            View_LoadUI.changeIni();
                            View_LoadUI.IniLangUI();
                            //OSM檢查主機是否有權限
                            LogInHelper.GetCheckHardwareHasprivilege();
                            // ShowDialog blocks until the success dialog closes, and only then is
                            // the Backup tab selected.
                            FormLoader.FormLSuccess.ShowDialog();
                            FormLoader.FormBupHome.TabControl_Backup.SelectedPage = FormLoader.FormBupHome.TabPage_Backup;
                        }

                        // Runs for every successful refresh, not only when Spage is "S".
                        View_PageInfo.ShowUserinfo();

                        FormLoader.FormBupHome.Update();
                    }
                    else
                    {
                        SyncCore.WriteLogUiError("logOutError_runGetUserInfo_Status2_" + runGetUserInfoStatus.ToString());
                        FormLoader.FormBupHome.Close();
                        // The logout task is not awaited, so this continuation finishes while
                        // logout proceeds.
                        var task1 = UserlogOutMode();
                    }
                }, syncContextScheduler);
            }
            catch(Exception ex)
            {
                SyncCore.WriteLogUiError("ExceptionError-SigninSuccessCallUserInfo_" + ex.ToString());
            }

        }

        //getUserInfo
        public static int SetRefreshRKUserInfo(string type)
        {

            var backupClientGuid = string.Empty;
            if (type == "Up_SnapshotWormLockedEnable")
            {
                backupClientGuid = RKey.GetRegistryKey(FormLoader.RUKeyPath, RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", ""), "").ToString();
            }

            // Called before the two ini writes that pass FormLoader.CP.Sync_password.
            SyncCore.Sync_password(FormLoader.CP.password);

            // runGetUserInfo.cfg
            SyncCoreReadWriteIni.WriteIni_Config(RUtility.UserSyncCoreConfigPath, FormLoader.CP.userid, FormLoader.CP.Sync_password);
            SyncCoreReadWriteIni.WriteIni_runGetUserInfo(RUtility.UserSyncCoreConfigPath, FormLoader.CP.is_private_cloud, FormLoader.CP.userid, FormLoader.CP.Sync_password, backupClientGuid);

            int runGetUserInfoStatus = SyncCore.Open_SyncCore("runGetUserInfo.cfg", "0");
            if (runGetUserInfoStatus == 0)
            {
                // Skips the registry rewrite once logout has begun, so a late reply cannot restore
                // values that UserlogOutMode just cleared.
                if (FormLoader.CP.CheckLogout == false)
                {
                    //get in backup windows
                    SetRKUserInfo(FormLoader.CP.userid, FormLoader.CP.password, FormLoader.CP.Sync_password);
                }
            }
            return runGetUserInfoStatus;
        }



        /// <summary>
        /// Get system time
        /// </summary>
        /// <param name="dateTime">Time</param>
        /// <returns>Number of milliseconds</returns>
        public static long GetUNIX(DateTime dateTime)
        {
            // Subtracts the 1970-01-01 ticks from the UTC ticks, integer-divides to whole seconds,
            // then multiplies by 1000. The result is in milliseconds but always a multiple of
            // 1000. Example: 00:00:01.750 UTC on that day gives 1 second, which gives 1000.
            return ((dateTime.ToUniversalTime().Ticks - BaseTime.Ticks) / TimeSpan.TicksPerSecond) * 1000;
        }
        /// <summary>
        /// Static field initializers run before any static member of the class is used, so GetUNIX
        /// always sees this value set.
        /// </summary>
        static DateTime BaseTime = new DateTime(1970, 1, 1);


        /// <param name="userID">帳號</param>
        /// <param name="password">密碼</param>
        /// <returns></returns>
        public static string GetWebAuthURL(string userID, string password)
        {
            string md5pwd = "";
            string URL = "";
            if (password.Length != 0)
            {
                md5pwd = MD5Helper.ToMD5(password.ToLower());
            }

            // Formatting the local time and parsing it back drops the fractional seconds before
            // GetUNIX converts the value to UTC.
            DateTime t1 = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));

            long lnTime = GetUNIX(t1);

            string strAuth = userID + "\n" + md5pwd + "\n" + lnTime.ToString() + "\n" + password + "\n";

            byte[] BinAuth = Encoding.ASCII.GetBytes(strAuth);

            string strAuthEncode = SimpleEncrypt.BinaryEncrypt(BinAuth, true);

            string API = System.Web.HttpUtility.UrlEncode(strAuthEncode);
            URL = "https://www.cloudvault.example/navigate/?v=" + API;
            return URL;
        }


        /// <summary>
        /// Returns true only when the stored SnapshotEnable is exactly "0". An empty or any other
        /// value gives false.
        /// </summary>
        public static bool CheckOSMPackageSnapshotEnable()
        {
            bool mbool = false;
            string SnapshotEnable = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SnapshotEnable", "");
            if (!String.IsNullOrEmpty(SnapshotEnable))
            {
                if (SnapshotEnable == "0")
                {
                   mbool = true;
                }

            }
            return mbool;
        }

            /// <summary>
            /// Reads packageattrs, which must be at least four characters long, and tests
            /// characters 0 and 2. Example "0xCx": the schedule values are cleared and the method
            /// returns false. Example "1xCx": the first test fails because character 0 is '1', and
            /// the second returns true. A second character of 'F' or 'P' also returns true. Callers
            /// should note the registry side effect of the first branch.
            /// </summary>
            public static bool CheckOSMPackageAttr()
        {
            bool mbool = false;
            string mPackageattrs = string.Empty;

            mPackageattrs = RKey.GetRegistryKey(RUtility.UserRegistryPath, "packageattrs", "");
            if (!String.IsNullOrEmpty(mPackageattrs))
            {
                if (mPackageattrs.Length > 3)
                {
                    if (mPackageattrs.Substring(0, 1) == "0" && mPackageattrs.Substring(2, 1) == "C")
                    {
                        // Turns off and empties the stored backup schedule for that package form.
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_switch", "0");
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule", "");
                        mbool = false;
                    }
                    else if ((mPackageattrs.Substring(0, 1) == "1" || mPackageattrs.Substring(2, 1) == "F") || mPackageattrs.Substring(2, 1) == "P")
                    {
                        mbool = true;
                    }
                }

            }
            return mbool;
        }


        //登出模式
        public static async Task UserlogOutMode()
        {
            FormLoader.CP.CheckBacku987 = false;
            // CheckLogout set to true stops SetRefreshRKUserInfo from rewriting registry values
            // and stops the status watcher from starting a second logout.
            FormLoader.CP.CheckLogout = true;
            FormLoader.CP.WatcherType = "";
            FormLoader.CP.RestoreSelectHostItem = null;
            FormLoader.CP.RestoreSelectTimeItem = null;
            FormLoader.FormBupHome.treeListView_RestoreSET.Nodes.Clear();
            FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedIndex = -1;
            FormLoader.FormBupHome.CB_Restore_Select_Time.SelectedIndex = -1;

            // Must be read before ClearUserLoginRegistryKey blanks it. The background task uses it
            // to decide whether a server logout is needed.
            string CurrentUser = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", "");
            ClearUserLoginRegistryKey();
            View_Tool.createIcon("nowifi", "");
            Form fl = new FormLoader();
            fl.Show();
            var logoutTask = Task<int>.Factory.StartNew(() =>
            {
                if (!string.IsNullOrEmpty(CurrentUser))
                {
                    // Rebuilds the per-user path from FormLoader.CP.userid rather than from the
                    // captured CurrentUser.
                    RUtility.UserRegistryPath = FormLoader.RKeyPath + FormLoader.CP.userid;
                    // An idP value marks an OpenID sign-in. For such a sign-in the OpenID logout
                    // is run with the stored tokens and client secret before the regular logout.
                    if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "idP", "")))
                    {
                        //call runLogout.cfg
                        SyncCoreReadWriteIni.WriteIni_runOpenidLogout(RUtility.UserSyncCoreConfigPath,
                        RKey.GetRegistryKey(RUtility.UserRegistryPath, "access_token", ""),
                        RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "KeycloakClientSecret", ""),
                        RKey.GetRegistryKey(RUtility.UserRegistryPath, "refresh_token", ""));
                        SyncCore.Open_SyncCore("runOpenidLogout.cfg", "-1");
                    }
                    SyncCoreReadWriteIni.WriteIni_runLogout(RUtility.UserSyncCoreConfigPath, FormLoader.CP.is_private_cloud, FormLoader.CP.SGUrl, FormLoader.CP.userid);
                    SyncCore.Open_SyncCore("runLogout.cfg", "0");

                }

                // Ends the sync_core process if it is running, whether or not a user was signed
                // in.
                if (SyncCore.IsProcessExist("sync_core") == true)
                {
                    SyncCore.Close_SyncStart("sync_core");
                }
                return 0;
            });
            // Runs right after the logout task starts and does not wait for it.
            Status_Backup.Set_BackUpStatusToRegistryKey(-11);
            Status_Restore.Set_RestoreStatusToRegistryKey(-1, "");

        }





        #region .status.cfg 進度條與狀態列

        //進度條與狀態列  在這一邊判斷 工具列
        public static FileSystemWatcher call_SyncWatchStatus_FileSystemWatcher(FileSystemWatcher watcher)
        {
            // If the folder is missing, the watcher passed in is returned unchanged. Otherwise a
            // new watcher is returned for status.cfg last-write changes. SynchronizingObject
            // raises its events on FormBupHome's thread, and the caller must keep the returned
            // reference.
            string WatchPath = RUtility.UserSyncCoreConfigPath.Replace(@"\", "/");
            if (Directory.Exists(WatchPath))
            {
                watcher = new FileSystemWatcher()
                {
                    Path = WatchPath,
                    NotifyFilter = NotifyFilters.LastWrite,
                    Filter = "status.cfg",
                    IncludeSubdirectories = false,
                    EnableRaisingEvents = true,
                    SynchronizingObject = FormLoader.FormBupHome,
                };

                watcher.Changed += (senderObject, e) =>
                {
                    // Handles a change only when the file's last-write time is within about a
                    // second of now, compared at whole-second precision. Because the tick division
                    // truncates, a difference of -1.9 s gives -1, which passes, while 2.0 s gives
                    // 2, which fails.
                    DateTime t1 = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                    DateTime t2 = File.GetLastWriteTime(e.FullPath);
                    TimeSpan span = t2.Subtract(t1);
                    if (Math.Abs(span.Ticks / TimeSpan.TicksPerSecond) <= 1)
                    {
                        Watcher_JSON_ParseStatusEvents(senderObject, e);
                    }
                };
            }
            return watcher;
        }


        /// <summary>
        /// Reads status.cfg from the config root rather than from e.FullPath. BeginInvoke queues
        /// the read on FormBupHome's UI thread. An empty or "0" SetupUserStatus is ignored, and any
        /// other value, while no logout is underway, closes the home form and starts a logout.
        /// </summary>
        public static void Watcher_JSON_ParseStatusEvents(object source, FileSystemEventArgs e)
        {

            var SETUP_USER_STATUS = string.Empty;
            string filepath = Path.Combine(RUtility.UserSyncCoreConfigPath, "status.cfg");

            if (File.Exists(filepath))
            {
                FormLoader.FormBupHome.BeginInvoke((MethodInvoker)delegate
                {
                    SETUP_USER_STATUS = BackupConfigIniManager.Singleton.Instance.GetINIString(filepath, "SETUP_USER_STATUS", "SetupUserStatus", "");
                    if (!String.IsNullOrEmpty(SETUP_USER_STATUS) && SETUP_USER_STATUS != "0" && !FormLoader.CP.CheckLogout)                    //0=up|3=log-out|7=login error|
                    {
                        //登出
                        SyncCore.WriteLogUiError("logOutError_status.cfg!SETUP_USER_STATUS!=0, SETUP_" + SETUP_USER_STATUS);
                        FormLoader.FormBupHome.Close();
                        var task1 = Account.UserlogOutMode();
                    }
                });
            }
        }

        #endregion



        //取行銷連結
        public static string GetURLMarketing(string type)
        {
            string url = string.Empty;
            string mPackageattrs = string.Empty;

            mPackageattrs = RKey.GetRegistryKey(RUtility.UserRegistryPath, "packageattrs", "");
            if (!String.IsNullOrEmpty(mPackageattrs))
            {
                if (mPackageattrs.Length > 3)
                {
                    if (mPackageattrs.Substring(2, 1) == "F")//FHome版
                    {
                        switch (type)
                        {
                            case "03"://FHome 升级100GB    0 available storage is less than 3%.
                                url = @"https://store.cloudvault.example/business/?utm_source=timeline_backup_client2B&utm_medium=full&utm_campaign=Backup-WFB";
                                break;
                            case "04":
                                url = @"https://store.cloudvault.example/business/?utm_source=timeline_backup_client2B&utm_medium=almost_full&utm_campaign=Backup-WFB";
                                break;
                            case "05":
                                url = @"https://store.cloudvault.example/business/?utm_source=timeline_backup_client2B&utm_medium=end&utm_campaign=Backup-WFB";
                                break;
                            case "06":
                                url = @"https://store.cloudvault.example/business/?utm_source=timeline_backup_client2B&utm_medium=almost_end&utm_campaign=Backup-WFB";
                                break;
                            case "07":
                                url = @"https://store.cloudvault.example/business/?utm_source=timeline_backup_client2B&utm_medium=divice_full&utm_campaign=Backup-WFB";
                                break;
                            case "08":
                                url = @"https://store.cloudvault.example/business/?utm_source=timeline_backup_client2B&utm_medium=upgrade&utm_campaign=Backup-WFB";
                                break;
                            case "09":
                                url = @"https://service.cloudvault.example/privacy/";
                                break;
                            case "10":
                                url = @"https://service.cloudvault.example/eula/";
                                break;
                            case "11"://24_Backup_Ransomware_Detection
                                url = @"https://store.cloudvault.example/personal/ransomware_detection?v=DiaORsald8XqFfDS2MYXO63WcOrLy76lHE2IxTMoQbqVUf5Px0BaIopL8JlfDnti5Px7bLKJhzc17qUqEWfuAd74cvC5fsQRytwenczNBU0%3D";
                                break;


                        }
                    }
                    else
                    {

                        switch (type)
                        {
                            case "03"://100GB    0 available storage is less than 3%.
                                url = @"https://store.cloudvault.example/special-offer/?utm_source=timeline_backup_client&utm_medium=full&utm_campaign=Backup&coupon1=C03500GB719&coupon2=C031TB899&coupon3=C032TB1798";
                                break;
                            case "04":
                                url = @"https://store.cloudvault.example/special-offer/?utm_source=timeline_backup_client&utm_medium=almost_full&utm_campaign=Backup&coupon1=C04500GB719&coupon2=C041TB899&coupon3=C042TB1798";
                                break;
                            case "05":
                                url = @"https://store.cloudvault.example/special-offer/?utm_source=timeline_backup_client&utm_medium=end&utm_campaign=Backup&coupon1=C05500GB719&coupon2=C051TB899&coupon3=C052TB1798";
                                break;
                            case "06":
                                url = @"https://store.cloudvault.example/special-offer/?utm_source=timeline_backup_client&utm_medium=almost_end&utm_campaign=Backup&coupon1=C06500GB719&coupon2=C061TB899&coupon3=C062TB1798";
                                break;
                            case "07":
                                url = @"https://store.cloudvault.example/special-offer/?utm_source=timeline_backup_client&utm_medium=divice_full&utm_campaign=Backup&coupon1=C07500GB719&coupon2=C071TB899&coupon3=C072TB1798";
                                break;
                            case "08":
                                url = @"https://store.cloudvault.example/special-offer/?utm_source=timeline_backup_client&utm_medium=upgrade&utm_campaign=Backup&coupon1=C08500GB719&coupon2=C081TB899&coupon3=C082TB1798";
                                break;
                            case "09":
                                url = @"https://service.cloudvault.example/privacy/";
                                break;
                            case "10":
                                url = @"https://service.cloudvault.example/eula/";
                                break;
                            case "11"://24_Backup_Ransomware_Detection
                                url = @"https://store.cloudvault.example/personal/ransomware_detection?v=DiaORsald8XqFfDS2MYXO63WcOrLy76lHE2IxTMoQbqVUf5Px0BaIopL8JlfDnti5Px7bLKJhzc17qUqEWfuAd74cvC5fsQRytwenczNBU0%3D";
                                break;

                        }

                    }
                    if (type == "12")
                    {
                        if (CheckOSMPackageAttr())
                        {
                            double size = 0;
                            size = Convert.ToDouble(RKey.GetRegistryKey(RUtility.UserRegistryPath, "UsedCapacity", ""));
                            size /= 1024; //換算GB
                            if (size < 100)
                            {
                                url = (@"https://personal.cloudvault.example/timeline_backup_client_paiduser100/");
                            }
                            if (size >= 100 && size <= 200)
                            {
                                url = (@"https://personal.cloudvault.example/timeline_backup_client_paiduser200/");
                            }
                            if (size > 200)
                            {
                                url = (@"https://personal.cloudvault.example/timeline_backup_client_paiduser300/");
                            }
                        }
                        else
                        {
                            url = (@"https://personal.cloudvault.example/timeline_backup_client_freeuser/");
                        }
                    }
                }
            }
            return url;
        }


        //Config 寫入指定值
        public static void UpdateConfigInI(string type)
        {
            // The refresh always runs with the "Up_SnapshotWormLockedEnable" type, so the backup
            // client GUID is always sent. The type argument only decides which UI is updated
            // afterwards. Any other type value only logs the status.
            var task1 = Task<int>.Factory.StartNew(() =>
            {
                var varSetRefreshRKUserInfo = SetRefreshRKUserInfo("Up_SnapshotWormLockedEnable");
                return varSetRefreshRKUserInfo;
            }, System.Threading.CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
            // FromCurrentSynchronizationContext throws when the calling thread has no
            // synchronization context, so this method must be called from the UI thread.
            task1.ContinueWith((antecedent) =>
            {
                int runGetUserInfoStatus = antecedent.Result;
                if (runGetUserInfoStatus == 0)
                {
                    if (type == "UP_TotalCapacity")
                    {
                        //將USERINFO 存入註冊機碼 持續更新 這部分就是L頁左下角儲存空間 
                        FormLoader.CP.TotalCapacity = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "TotalCapacity");
                        // Integer division converts to GB, so 2097152 becomes 2048 GB.
                        // FormLoader.FormLSuccess must already exist, which
                        // SigninSuccessCallUserInfo ensures when Spage is "S".
                        FormLoader.FormLSuccess.lab_TotalCapacity.Text = (Convert.ToInt64(FormLoader.CP.TotalCapacity) / 1024).ToString() + " GB";
                    }
                    else if (type == "UP_SnapshotWormLockedEnable")
                    {
                        //UP_SnapshotWormLockedEnable
                        string SnapshotWormLockedEnable = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotWormLockedEnable");
                        // A value of "1" hides the cleanup tab. Empty or any other value shows it.
                        if (!string.IsNullOrEmpty(SnapshotWormLockedEnable) && SnapshotWormLockedEnable == "1")
                        {
                            FormLoader.BackupSetAD.tabPage_B_Clearup.Visible = false;
                        }
                        else
                        {
                            FormLoader.BackupSetAD.tabPage_B_Clearup.Visible = true;
                        }
                    }
                }
                SyncCore.WriteLogUiError("UpdateConfigInI_SETUP_" + runGetUserInfoStatus.ToString());
            }, TaskScheduler.FromCurrentSynchronizationContext());

        }


        //新人教學畫面判斷
        public static void UpdateShow_FomeNewHandTeaching(string type)
        {
            // Only the "Backup" type is handled. On first use the value is seeded as the app
            // version plus "|false". Field 1 of the stored value must read as true or false, or
            // Convert.ToBoolean throws. While it reads false, the home window is restored and the
            // teaching dialog is shown.
            if (type == "Backup")
            {
                if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", "")))
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "|false");
                }
                bool var_NewHandTeaching_Backup_check = Convert.ToBoolean(SharedFunction.GetSplitField(RKey.GetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", ""), 1));
                if (var_NewHandTeaching_Backup_check == false)
                {
                    FormLoader.FormBupHome.WindowState = FormWindowState.Normal;
                    FormLoader.FormNoviceTeaching.NoviceTeachingShowDialog("Backup");
                }
            }
        }

        //LAB切換
        public static void Set_ChangeLabOrProductionUrl()
        {
            // IsLabMode is read from the program's root key rather than the user key. Only "1"
            // selects the staging host, and anything else, including empty, selects production.
            string IsLabMode = RKey.GetRegistryKey(FormLoader.RKeyPath, "IsLabMode", "");
            if (IsLabMode == "1")
            {
                FormLoader.CP.SP_DomainURL = "portal01.stagingvault.example";
            }
            else
            {
                FormLoader.CP.SP_DomainURL = "syncportal01.cloudvault.example";//SP 
            }
        }



        public static bool Get_SnapshotEnable()
        {
            bool result = false;
            string SnapshotEnable = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SnapshotEnable", "");
            SnapshotEnable = "1";
            if (!String.IsNullOrEmpty(SnapshotEnable))
            {
                if (SnapshotEnable == "1")
                {
                    result = true;
                }
                else if (SnapshotEnable == "0")
                {
                    result = false;
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }


    }
}
