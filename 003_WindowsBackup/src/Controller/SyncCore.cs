/*
 * Runs the external sync_core.exe engine for backup and restore and keeps the WinForms window in
 * step with it. Each run writes a config file (runBackup.json, runRestore.json or runRestore.cfg)
 * and starts the engine through Open_SyncCore on a pool thread. It then loops: after every engine
 * exit it reads the run status, and while the run is not done it waits for the service URL to
 * answer and relaunches the engine with the same run id. A FileSystemWatcher on the status folder
 * turns backup.cfg or restore.cfg changes into registry status while the engine runs.
 * FormLoader.CP, registry values and two static fields carry the shared state, and
 * RUtility.UserSyncCoreConfigPath, assigned by addFolderSync, must be set before the launch and
 * log methods build their paths.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsBackup.Views;
using WindowsBackup.Utility;
using Obsaza.Utility;
using BRIVERIACloudLib_dll;
using LidorSystems.IntegralUI.Lists;
using Microsoft.Win32;

namespace WindowsBackup.Controller
{
    /// <summary>
    /// Holds no instance state. The two static fields, FormLoader.CP and registry values under the
    /// RUtility paths carry everything between calls, so a backup worker, a restore worker and the
    /// watcher handlers all read and write the same values.
    /// </summary>
    class SyncCore
    {
        //當前備份任務數量
        public static int backupItemCount = 0;

        //檔案修改時間
        private static DateTime FileReadTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));

        //備份流程
        public static void call_BackUpSyncCore(string type, string OmniutilsType)
        {

            //有備份授權才讓備份成功
            if (Account.Get_SnapshotEnable())
            {
                //檢查domain是否正常
                if (!Webrequest.WebRequest_(FormLoader.CP.SGUrl))
                {
                    // This point is reached only when Get_SnapshotEnable is true; without it the
                    // method returns having changed nothing. An unreachable SGUrl shows the login
                    // error and clears WatcherType, and no backup starts.
                    MessageBox.Show(FormLoader.rm.GetString("login_error3"), FormLoader.FormTitle);
                    FormLoader.CP.WatcherType = "";

                }
                else
                {
                    // check the status for expired
                    if (Webrequest.WebRequest_(FormLoader.CP.SP_DomainURL))
                    {
                        Account.SigninSuccessCallUserInfo("").GetAwaiter();

                        // A true result from SetUserSpaceMSG("R") is handled as an expired
                        // account: the message is shown, WatcherType is cleared and the run stops.
                        // If SP_DomainURL does not answer, this whole check is skipped and the
                        // backup still goes ahead.
                        if (View_PageInfo.SetUserSpaceMSG("R"))
                        {
                            MessageBox.Show(FormLoader.rm.GetString("Info_Expired_Msg").Replace("%", ""), FormLoader.FormTitle);
                            FormLoader.CP.WatcherType = "";
                            return;
                        }
                    }

                    // The run picks its id (current_time), checks the backup plan key, switches
                    // the UI to running, then hands the rest to a pool thread. That thread starts
                    // sync_core, loops until the status says done or Stop was pressed, reads the
                    // first path's result code and shows the outcome. The catch below covers only
                    // the steps taken on the calling thread; the worker's exceptions reach only
                    // the inner try around the result codes.
                    try
                    {
                        //清除資料
                        Status_Backup.backup_status_msg = string.Empty;


                        string k = string.Empty;
                        string current_time = string.Empty;

                        // errorMSG and errorcode_status are captured by the worker lambda. They
                        // are set while the result code is read and used in the closing UI block
                        // to pick the message and to suppress the finish balloon.
                        bool errorMSG = false;
                        string errorcode_status = "";

                        //alert for backup Start/Finish
                        string backup_alert_start_finish = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_finish", "");

                        //隨機編號 current_time
                        if (type == "Continue_Backup")
                        {
                            //取回此次備份編號
                            current_time = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backupCurrent_time", "");
                        }
                        else
                        {
                            //建立隨機編號
                            current_time = Times.CreateDateTimeNow();
                        }

                        // A resumed run whose stored backupCurrent_time is empty goes to the else
                        // branch at the end. That branch marks every path "-1|-99" and clears the
                        // resume record instead of backing up.
                        if (current_time != "")
                        {
                            //清除前次刪除備份記錄編號
                            RKey.SetRegistryKey(RUtility.UserRegistryPath, "delete_time_folder_id", "");

                            //記錄本次開始備份的時間
                            string t = DateTime.Now.ToString("yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture);
                            // t, at minute precision, becomes backup_Last_Time. backupLastTimess,
                            // at second precision, becomes the prefix of the status-log key built
                            // in the worker.
                            string backupLastTimess = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);

                            //取得 backup.cfg 檔案的路徑
                            string logName = Path.Combine(RKey.GetRegistryKey(RUtility.UserRegistryPath, "SyncStatuspath", ""), "backup.cfg");

                            //依備份清單往下比對檔案是否己經被刪除在進行備份
                            RegistryKey rkSoftware = Registry.CurrentUser;
                            // OpenSubKey opens the plan key read-only and returns null when it is
                            // absent. In that case nothing below runs, and WatcherType, the icon
                            // and the UI are left as they were.
                            RegistryKey runKey = rkSoftware.OpenSubKey(RUtility.UserBackupPlanRegistryPath);

                            // Reset on every call, so the increment in the worker makes it 1 and
                            // the status-log key ends in "_1", e.g. "<start time>_1".
                            backupItemCount = 0;

                            // -99 is kept when a run ends without a usable result: a Stop click, a
                            // logout, the 8001 flag, or a resumed run that is not yet finished.
                            // Only 0 leads on to the result-code check.
                            int statusMSG = -99;

                            if (runKey != null)
                            {
                                //檢查是否有選備份清單來做備份
                                if (runKey.ValueCount <= 1)
                                {
                                    // A ValueCount of one or less is treated as no folder chosen.
                                    // Only a "MSG" caller gets the balloon; any other caller
                                    // returns silently after WatcherType is cleared.
                                    if (type == "MSG")
                                    {
                                        View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Backup_Press_Down"), 300, "done");

                                    }
                                    FormLoader.CP.WatcherType = "";
                                    return;
                                }

                                // From here the run is marked active. WatcherType "Backup" and
                                // isBlocked stay set until the closing block on the form thread
                                // clears them.
                                View_Tool.createIcon("uploading", "backup");
                                FormLoader.CP.WatcherType = "Backup";
                                FormBackupHome.isBlocked = true;

                                //執行完開啟下次執行時間選單
                                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_Last_Time", t);
                                // Cleared here, then written back with current_time inside the
                                // worker just before sync_core is first launched.
                                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backupCurrent_time", "");


                                //返回備份 clone
                                Status_Backup.return_backupPaths();


                                //1. 準備備份資料
                                if (type != "Continue_Backup")
                                {
                                    // A fresh run sets status 2 and the preparation text. A
                                    // resumed run keeps the status and labels it already had.
                                    Status_Backup.Set_BackUpStatusToRegistryKey(2);
                                    Status_Backup.backup_status_msg = "1";
                                    FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("data_in_preparation");
                                    View_BackupList.ShowBackup_ListView("1");
                                }

                                //alert for backup Start
                                if (!string.IsNullOrEmpty(backup_alert_start_finish) && Convert.ToBoolean(backup_alert_start_finish))
                                {
                                    // Shown only when backup_alert_start_finish is non-empty and
                                    // Convert.ToBoolean reads it as true. That call accepts "True"
                                    // or "False" in any case, and any other text throws into the
                                    // outer catch.
                                    View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Panel_Backup_Start"), 100, "uploading");
                                }


                                // The blocking WaitForExit inside Open_SyncCore runs on this pool
                                // thread, not the window's. Each Invoke call blocks this worker
                                // until the form thread has run the delegate.
                                ThreadPool.QueueUserWorkItem(a =>
                                {
                                    // The controls are changed on the main window's thread; the
                                    // engine is waited on here.
                                    FormLoader.FormBupHome.Invoke((MethodInvoker)delegate
                                    {
                                    View_BackupList.ShowBackupPanelStatus("BackupNow");


                                    FormLoader.FormBupHome.PBar_BackUP.ProgressStyle = ProgressBarStyle.Marquee;

                                    //切換按鈕
                                    FormLoader.FormBupHome.btn_BackupStop.Visible = true;
                                    FormLoader.FormBupHome.btn_BackupStop.Update();
                                    FormLoader.FormBupHome.btn_BackupSuspend.Visible = false;
                                    FormLoader.FormBupHome.btn_BackupSuspend.Update();

                                    // A resumed run keeps the path and file-count labels from the
                                    // interrupted run; a fresh run blanks them.
                                    if (type != "Continue_Backup")
                                    {
                                        FormLoader.FormBupHome.lab_BackupPath.Text = "";
                                        FormLoader.FormBupHome.lab_FilesBackup1.Text = "";
                                        FormLoader.FormBupHome.lab_FilesBackup2.Text = "";

                                        FormLoader.FormBupHome.lab_FilesBackup3.Text = "";
                                        FormLoader.FormBupHome.lab_BU3.Text = "";
                                    }
                                    });

                                    //開啟User Status Log監看
                                    FileSystemWatcher watcher = null;
                                    // The result is null if the SyncStatuspath folder does not
                                    // exist. Then no backup.cfg updates reach the UI during this
                                    // run, and the null check after the loop skips switching it
                                    // off.
                                    watcher = call_Sync_FileSystemWatcher("Backup", watcher);


                                    //2. 開始執行備份工作
                                    backupItemCount++;

                                    //紀錄備份watcher Backup Item  
                                    FormLoader.CP.WatcherBackupItemValue = current_time;

                                    //紀錄備份Time
                                    FormLoader.CP.BackUpStatusLogRKey = backupLastTimess + "_" + backupItemCount.ToString();

                                    // BackupCurrent_time and the registry copy hold this run's id,
                                    // which a later "Continue_Backup" call reads back as its
                                    // current_time.
                                    FormLoader.CP.BackupCurrent_time = current_time;
                                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backupCurrent_time", current_time);

                                    //初始化BackupCheck8001
                                    FormLoader.CP.BackupCheck8001 = false;
                                    // These flags are reset before the engine starts. The loop
                                    // below reads BackupCheck8001, isStopButtonClicked and
                                    // CheckLogout after each engine exit to decide between
                                    // stopping and relaunching.
                                    FormLoader.CP.CheckBackuStop = false;
                                    FormLoader.CP.CheckBacku987 = false;
                                    FormLoader.CP.isStopButtonClicked = false;

                                    //插入跑馬燈
                                    new Task(() =>
                                    {
                                        // The task is started but not awaited. The worker goes
                                        // straight on to launching sync_core while the progress
                                        // bar's own thread applies the marquee style.
                                        FormLoader.FormBupHome.PBar_BackUP.Invoke((Action)delegate
                                        {
                                            FormLoader.FormBupHome.PBar_BackUP.ProgressStyle = ProgressBarStyle.Marquee;
                                        });
                                    }).Start();

                                    //config.json(backup)
                                    statusMSG = RunBackup(current_time);

                                    // Each pass follows one sync_core exit. A true
                                    // Get_BackupReadSyncCoreStatus or a Stop click ends the loop.
                                    // Otherwise the worker polls SP_DomainURL once a second with
                                    // no limit, then either relaunches with the same current_time
                                    // or gives up with -99. Example: if a fresh run's engine exits
                                    // mid-way during an outage, the worker waits and reruns
                                    // RunBackup; a resumed run in the same state ends with -99.
                                    while (true)
                                    {
                                        bool statusReadBackup = Status_Backup.Get_BackupReadSyncCoreStatus(current_time, FormLoader.CP.BackupPath);

                                        if (FormLoader.CP.isStopButtonClicked || statusReadBackup)
                                        {
                                            // ShowBackup_ListView("0") runs on the form thread and
                                            // refreshes the list whenever the loop ends, whatever
                                            // the outcome.
                                            FormLoader.FormBupHome.Invoke((MethodInvoker)(() => View_BackupList.ShowBackup_ListView("0")));
                                            break;
                                        }
                                        else
                                        {
                                            //斷線重試
                                            while (!Webrequest.WebRequest_(FormLoader.CP.SP_DomainURL))
                                            {
                                                Thread.Sleep(1000);
                                            }

                                            // A relaunch needs three things: no logout, no 8001
                                            // flag, and a fresh run rather than a resumed one.
                                            if (!FormLoader.CP.CheckLogout && !FormLoader.CP.BackupCheck8001 && type != "Continue_Backup")
                                            {
                                                WriteLogUiError("==========No Internet.Restart Backup!=========");

                                                statusMSG = RunBackup(current_time);
                                            }
                                            else
                                            {
                                                statusMSG = -99;
                                                break;
                                            }
                                        }
                                    }

                                    //3. 確認是否有無法備份的檔案
                                    if (statusMSG == 0)
                                    {
                                        //更新備份狀態
                                        Status_Backup.Get_BackUp_finish_backup_statusToRegistryKey(current_time);

                                        //審核要處理的錯誤檔列表 
                                        try
                                        {
                                            //取得原始的 backup.cfg 備份清單檔
                                            String Info = String.Empty;
                                            // Only a 0 exit reaches this point, after the finish
                                            // status has been saved. The first entry of the
                                            // '|'-separated BackupPath names the plan value to
                                            // read, and that value is itself '|'-separated as code
                                            // and second field. Example: BackupPath "A|B" reads
                                            // entry "A", and a value "224|-99" gives
                                            // errorcode_status "224".
                                            if (!string.IsNullOrEmpty(FormLoader.CP.BackupPath))
                                            {
                                                String[] arrBakPath = FormLoader.CP.BackupPath.Split('|');
                                                if (arrBakPath.Length >= 1)
                                                {
                                                    Info = RKey.GetRegistryKey(RUtility.UserBackupPlanRegistryPath, arrBakPath[0], "");
                                                }

                                                //分析狀態碼
                                                String[] arrInfo = Info.ToString().Split('|');
                                                if (arrInfo.Length > 0)
                                                {
                                                    // Both arrInfo[0] and arrInfo[1] are read here. A
                                                    // value without '|', including an empty one, throws
                                                    // IndexOutOfRangeException; the catch below logs it
                                                    // and errorMSG stays false.
                                                    WriteLogUiError("==========statusBackUpMSG=========" + statusMSG.ToString() + "_" + arrInfo[0] + "_" + arrInfo[1]);
                                                    errorcode_status = arrInfo[0];

                                                    // Any of these six codes sets errorMSG, which
                                                    // selects an error message in the closing block and
                                                    // suppresses the finish balloon. WatcherType is
                                                    // cleared here and again at the end.
                                                    if (arrInfo[0] == "224" ||
                                                        arrInfo[0] == "9001" ||
                                                        arrInfo[0] == "514" ||
                                                        arrInfo[0] == "8001" ||
                                                        arrInfo[0] == "985" ||
                                                        arrInfo[0] == "401"
                                                        )
                                                    {
                                                        errorMSG = true;
                                                        FormLoader.CP.WatcherType = "";
                                                    }
                                                    else if ((arrInfo[0] == "224" ||
                                                        arrInfo[0] == "401" ||
                                                        arrInfo[0] == "985" ||
                                                        arrInfo[0] == "-999") && arrInfo[1] == "-99")
                                                    {
                                                        //刪除 time folder id
                                                        LogInHelper.SetDeleteTimeFolder("Backup_Fail_2_Status_" + arrInfo[0]);
                                                    }
                                                    else if (arrInfo[0] == "0" && arrInfo[1] == "-99")
                                                    {
                                                        //紀錄Status Log
                                                        if (FormLoader.CP.BackUpStatusLogRKey != "")
                                                        {
                                                            // Code 0 with second field -99 is the successful
                                                            // case. After a one-second pause, the "001"
                                                            // status-log entry is written under the key built at
                                                            // the start, and BackupID is cleared.
                                                            System.Threading.Thread.Sleep(1000);
                                                            View_StatusLog.WriteUserStatusLogRKey("001", FormLoader.CP.BackUpStatusLogRKey, FormLoader.CP.WatcherBackupItemValue);
                                                            FormLoader.CP.BackupID = "";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The exception is only logged. statusMSG stays 0, so
                                            // the run still ends through the normal closing block.
                                            WriteLogUiError("ExceptionError-call_BackUpSyncCore_1_" + ex.ToString());
                                        }
                                    }
                                    // Turning EnableRaisingEvents off stops further status updates
                                    // from this run's backup.cfg watcher.
                                    if (watcher != null)
                                    {
                                        watcher.EnableRaisingEvents = false;
                                    }

                                    // The whole closing sequence runs inside one Invoke. The
                                    // worker thread stays blocked until it returns, including
                                    // while any message box or the shutdown dialog is open.
                                    FormLoader.FormBupHome.Invoke((MethodInvoker)delegate
                                    {
                                    // With BackupCheck8001 set, the finished panel and the done
                                    // icon are skipped and only a log line is written.
                                    if (!FormLoader.CP.BackupCheck8001)
                                    {
                                        View_BackupList.ShowBackupPanelStatus("BackupFinish");

                                        View_Tool.createIcon("done", "backup");
                                    }
                                    else
                                    {
                                        WriteLogUiError("Error-call_BackUpSyncCore_3_.BackupCheck8001 is true.");
                                    }

                                    // Code 224 shows only a balloon. Codes 9001, 514, 985 and 401
                                    // show a balloon and a message box. Code 8001 also sets
                                    // errorMSG but has no message of its own, so it reaches only
                                    // the log line at the end of this block.
                                    if (errorMSG)
                                    {
                                        if (errorcode_status == "224")
                                        {
                                            View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Info_Space_Full_Msg").Replace("%", ""), 100, "");
                                        }
                                        else if (errorcode_status == "9001")
                                        {
                                            View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Info_Device_Full").Replace("%", ""), 100, "");
                                            MessageBox.Show(FormLoader.rm.GetString("Info_Device_Full").Replace("%", ""), FormLoader.FormTitle);
                                        }
                                        else if (errorcode_status == "514")
                                        {
                                            View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Error_Code_No_Permission"), 100, "");
                                            MessageBox.Show(FormLoader.rm.GetString("Error_Code_No_Permission"), FormLoader.FormTitle);
                                        }
                                        else if (errorcode_status == "985")
                                        {
                                            View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Webdelete_Backup_Fail"), 100, "");
                                            MessageBox.Show(FormLoader.rm.GetString("Webdelete_Backup_Fail"), FormLoader.FormTitle);
                                        }
                                        else if (errorcode_status == "401")
                                        {
                                            View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Status_Error_Retry_Backup"), 100, "");
                                            MessageBox.Show(FormLoader.rm.GetString("Status_Error_Retry_Backup"), FormLoader.FormTitle);
                                        }
                                        WriteLogUiError("BackupError-errorStatus_" + errorcode_status + ".");

                                    }

                                    //alert for backup Finish
                                    if (!string.IsNullOrEmpty(backup_alert_start_finish) && Convert.ToBoolean(backup_alert_start_finish) && !errorMSG && statusMSG != -99)
                                    {
                                        // The finish balloon needs the option on, no error code
                                        // and a result other than -99. A nonzero exit code other
                                        // than -99 still shows it.
                                        View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Panel_Backup_Finish") + "\r\n(" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + ")", 100, "done");
                                    }

                                    //備份結束要執行的動作
                                    if (OmniutilsType != "") { SetOmniutils.SetSyncOmniutils(OmniutilsType, ""); }
                                    // An OmniutilsType of "" skips SetSyncOmniutils. WatcherType,
                                    // isBlocked and CheckBacku987 are reset on every path through
                                    // this block, even after an error code.
                                    FormLoader.CP.WatcherType = "";
                                    FormBackupHome.isBlocked = false;

                                    FormLoader.CP.CheckBacku987 = false;

                                    //備份結束自動關機
                                    if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "Shutdown_After_Backup", "") == "1")
                                    {
                                        // A Shutdown_After_Backup value of "1" shows the shutdown
                                        // dialog modally, unless a form named FormMsgShutdown is
                                        // already open. ShowDialog holds this Invoke, and so the
                                        // worker, until the dialog closes.
                                        View_LoadUI.IniLangUI_FormMsgShutdown();
                                        Form fms = Application.OpenForms["FormMsgShutdown"];
                                        if (fms == null)
                                        {
                                            FormLoader.FormMsgShutdown.ShowDialog();
                                            FormLoader.FormMsgShutdown.StartPosition = FormStartPosition.CenterParent;
                                            FormLoader.FormMsgShutdown.TopMost = true;
                                        }

                                    }
                                    });

                                });
                            }
                        }
                        else
                        {
                            // Reached only when current_time is empty, which for a resume means no
                            // run id was stored.
                            WriteLogUiError("BackupError_Continue_Backup_current_time is null!");
                            Status_Backup.return_backupPaths();
                            Status_Backup.Set_BackupALLPathStatus(FormLoader.CP.BackupPath, "-1|-99");
                            //清除繼續備份的記錄
                            LogInHelper.SetDeleteTimeFolder("User_Stop_Continue_Backup!");
                            View_BackupList.ShowBackup_ListView("0");
                            View_BackupList.ShowBackupPanelStatus("BackupFinish");
                        }
                    }
                    catch (Exception e)
                    {
                        WriteLogUiError("ExceptionError-call_BackUpSyncCore_2_" + e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Starts a restore into the folder in txt_restore_data_location. The setup runs on the
        /// caller's thread and touches controls directly. The engine runs on a pool thread, either
        /// through runRestore.cfg (RestoreNewOldBackup "0") or through runRestore.json ("1"), with
        /// the same wait-and-relaunch loop as backup.
        /// </summary>
        public static void call_RestoreSyncCore(string OmniutilsType)
        {
            try
            {
                Status_Restore.firstDownload = false;

                //建立隨機編號
                string current_time = Times.CreateDateTimeNow();

                //建立臨時存檔資料夾
                if (!Directory.Exists(FormLoader.FormBupHome.txt_restore_data_location.Text))
                {
                    // Creates the target folder and any missing parents before the engine writes
                    // to it. An invalid path throws here and is caught below.
                    Directory.CreateDirectory(FormLoader.FormBupHome.txt_restore_data_location.Text);
                }

                // -99 also stays when RestoreNewOldBackup is neither "0" nor "1". Then no engine
                // is launched, and the loop decides from the status read alone.
                int statusMsg = -99;

                FormLoader.CP.WatcherType = "Restore";
                FormBackupHome.isBlocked = true;

                //紀錄restore Status Log
                FormLoader.CP.WatcherRestoreItemValue = current_time;
                FormLoader.CP.RestoreFileTotal = string.Empty;
                // Only the start time and a trailing '_' are stored here; unlike the backup key,
                // no count is appended.
                FormLoader.CP.RestoreStatusLogRKey = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "_";

                //寫入restore_History_Path
                RKey.SetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, current_time, "1" + "|" + RestoreTreeViewSetting.Return_RestoreSelectData + "|" + "null");

                // The history entry written just above, keyed by current_time, starts with "1".
                // After a 0 exit its first field is checked for "0" before the status log is
                // written.
                View_RestoreList.ShowRestorePanelStatus("RestoreNow");

                FormLoader.FormBupHome.PBar_Restore.ProgressStyle = ProgressBarStyle.Marquee;
                FormLoader.FormBupHome.lab_restore_percent.Text = "0%";
                FormLoader.FormBupHome.lab_restore_file_count.Text = "";

                ThreadPool.QueueUserWorkItem(a =>
                {

                    // Reset on the worker before the engine starts. The loop reads it after each
                    // engine exit.
                    FormLoader.CP.isStopRestoreClicked = false;

                    //開啟User Status Log監看
                    FileSystemWatcher watcher = null;
                    watcher = call_Sync_FileSystemWatcher("Restore", watcher);

                    // "0" writes runRestore.cfg with WriteIni_runRestore and launches the engine
                    // on it; "1" builds runRestore.json in RunRestore. The "0" given to
                    // Open_SyncCore is passed through as the captchaCode argument.
                    if (RestoreTreeViewSetting.Return_RestoreNewOldBackup == "0")
                    {
                        //1.write runRestore.cfg
                        SyncCoreReadWriteIni.WriteIni_runRestore(RUtility.UserSyncCoreConfigPath,
                                RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", ""),
                                FormLoader.FormBupHome.txt_restore_data_location.Text.Replace("\\", "/"), current_time,
                                RestoreTreeViewSetting.Return_RestoreServiceID, RestoreTreeViewSetting.Return_RestoreServerIsFolder);

                        //4.runRestore.cfg Check Password
                        statusMsg = Open_SyncCore("runRestore.cfg", "0");
                    }
                    else if (RestoreTreeViewSetting.Return_RestoreNewOldBackup == "1")
                    {
                        //3.new restore JSON
                        statusMsg = RunRestore(current_time);
                    }

                    // Same shape as the backup loop. It stops when Get_RestoreReadSyncCoreStatus
                    // is true or Stop was clicked. Otherwise it waits for SP_DomainURL and
                    // relaunches, unless CheckLogout or CheckRestorcancel is set, which ends the
                    // loop with -99.
                    while (true)
                    {
                        //取得current_time
                        bool statusRead = Status_Restore.Get_RestoreReadSyncCoreStatus(current_time);


                        if (FormLoader.CP.isStopRestoreClicked || statusRead)
                        {
                            break;
                        }
                        else
                        {
                            //斷線重試
                            while (!Webrequest.WebRequest_(FormLoader.CP.SP_DomainURL))
                            {
                                Thread.Sleep(1000);
                            }

                            if (!FormLoader.CP.CheckLogout && !FormLoader.CP.CheckRestorcancel)
                            {
                                if (RestoreTreeViewSetting.Return_RestoreNewOldBackup == "0")
                                {
                                    //2.write runRestore.cfg
                                    SyncCoreReadWriteIni.WriteIni_runRestore(RUtility.UserSyncCoreConfigPath,
                                            RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", ""),
                                            FormLoader.FormBupHome.txt_restore_data_location.Text.Replace("\\", "/"), current_time,
                                            FormLoader.RestoreDSet.Return_RestoreServiceID, FormLoader.RestoreDSet.Return_RestoreServerIsFolder);

                                    //5.Sync_Restore [Modifiy].cfg api
                                    statusMsg = Open_SyncCore("runRestore.cfg", "0");
                                }
                                else if (RestoreTreeViewSetting.Return_RestoreNewOldBackup == "1")
                                {
                                    statusMsg = RunRestore(current_time);
                                }

                                // After a relaunch the Stop button is shown again, because
                                // processRestore_Exited hid it when the previous engine exited.
                                FormLoader.FormBupHome.Invoke((MethodInvoker)(() => FormLoader.FormBupHome.btn_RestoreStop.Visible = true));
                            }
                            else
                            {
                                statusMsg = -99;
                                break;
                            }
                        }
                    }


                    // Only a 0 exit writes the status log, shows the completion dialog and clears
                    // WatcherType and isBlocked. Any other result leaves those two as they were
                    // set at the start; only the watcher is switched off.
                    if (statusMsg == 0)
                    {
                        System.Console.WriteLine("statusMsg_" + statusMsg + "_RestoreStatusLogRKey_" + FormLoader.CP.RestoreStatusLogRKey);
                        if (FormLoader.CP.RestoreStatusLogRKey != "")
                        {
                            // The history value for this run is split on '|'. A first field of "0"
                            // counts as success and writes the "002" status-log entry after a
                            // one-second pause.
                            string[] temparr = RKey.GetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, FormLoader.CP.WatcherRestoreItemValue, "").Split('|');
                            if (temparr.Length >= 1)
                            {
                                System.Console.WriteLine(statusMsg + "_RestoreFileTotal_" + FormLoader.CP.RestoreFileTotal);
                                if (temparr[0] == "0")
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    WriteLogUiError("====RestoreOK===statusRestoreMSG=====RestoreStatusLogRKey_" + FormLoader.CP.RestoreStatusLogRKey + "_RestoreFileTotal_" + FormLoader.CP.RestoreFileTotal);
                                    View_StatusLog.WriteUserStatusLogRKey("002", FormLoader.CP.RestoreStatusLogRKey, Status_Restore.fileRestorevalue);
                                }
                            }
                        }

                        //1.設定頁面
                        FormLoader.FormBupHome.Invoke((MethodInvoker)delegate
                        {
                        // This runs inside Invoke, so the worker waits here until the dialog
                        // closes. WatcherType and isBlocked are cleared only after that.
                        if (statusMsg != -99)
                        {
                            View_RestoreList.ShowRestorePanelStatus("RestoreFinish");

                            View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("panel_restore_completed"), 1000, "done");

                            //2.OK
                            DialogResult dr = MessageBoxEX.Show(FormLoader.rm.GetString("restore_status_done")
                            + System.Environment.NewLine
                            + FormLoader.rm.GetString("restore_status_done2")
                            + FormLoader.FormBupHome.txt_restore_data_location.Text
                            , FormLoader.FormTitle, MessageBoxButtons.RetryCancel, new[]
                                    {
                                        FormLoader.rm.GetString("Locate_to_Restore"),FormLoader.rm.GetString("btn_confirm")
                                    });

                            // A Retry result opens the restore folder through
                            // View_RegUI.Open_Shell, but only if the path is non-empty and still
                            // exists.
                            if (dr == DialogResult.Retry)
                            {
                                //開啟還原目錄
                                String restorePath = FormLoader.FormBupHome.txt_restore_data_location.Text;
                                if (restorePath != "" && Directory.Exists(restorePath))
                                {
                                    View_RegUI.Open_Shell(restorePath);
                                }
                            }
                        }
                        });

                        FormLoader.CP.WatcherType = "";
                        FormBackupHome.isBlocked = false;
                        //備份結束要執行的動作
                        SetOmniutils.SetSyncOmniutils(OmniutilsType, "");
                    }

                    if (watcher != null)
                    {
                        watcher.EnableRaisingEvents = false;
                    }

                });

            }
            catch (Exception e)
            {
                // Covers only the steps before the worker is queued; exceptions inside the worker
                // do not reach this catch.
                WriteLogUiError("ExceptionError-call_RestoreSyncCore_" + e.ToString());
                FormLoader.CP.WatcherRestoreItemValue = "";

            }
        }

        //偵測process是否存在
        public static bool IsProcessExist(string ProcessName)
        {
            try
            {
                // ProcessName is compared with ==, so the name must leave out ".exe" and match
                // case exactly. An exception while listing processes is logged and treated as not
                // found.
                Process[] pro = Process.GetProcesses();//获取已开启的所有进程    
                for (Int32 i = 0; i < pro.Length; i++)
                {
                    if (pro[i].ProcessName == ProcessName)
                        return true;
                }
            }
            catch (Exception e)
            {
                WriteLogUiError("IsProcessExist" + e.ToString());
            }

            return false;
        }

        /// <summary>
        /// Launches sync_core.exe from the application folder on one config file and blocks the
        /// calling thread until the engine exits. It returns the engine's exit code, or -1 when the
        /// executable is missing or anything throws. For the run configs it also records the
        /// process id, keeps the system awake and locks the matching controls; the Exited handlers
        /// unlock them. Every caller in this class runs it on a pool thread.
        /// </summary>
        public static int Open_SyncCore(string ConfigName, string captchaCode)
        {
            int exitCode = -1;

            try
            {
                string encodeString = string.Empty;

                // The path given to the engine uses '/' separators and goes through
                // SimpleBase64.Encode. If the config path is empty, the argument is an empty
                // quoted string.
                if (!string.IsNullOrEmpty(RUtility.UserSyncCoreConfigPath.Replace("\\", "/")))
                {
                    encodeString = SimpleBase64.Encode(
                        RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/" + ConfigName, "UTF8",
                        "JSON");
                }
                //呼叫sync_core
                string syncPath = Application.StartupPath + "\\sync_core\\sync_core.exe";
                ProcessStartInfo info = new ProcessStartInfo(syncPath);
                Process proc = new Process();

                if (File.Exists(syncPath))
                {
                    //拿掉 /
                    info.Arguments = "\"" + encodeString + "\" " + captchaCode;
                    info.CreateNoWindow = true;
                    // CreateNoWindow takes effect only when UseShellExecute is false.
                    info.UseShellExecute = false;
                    proc.StartInfo.Verb = "runas";

                    proc.StartInfo = info;

                    //判斷是關閉或是關登出，51版的關閉，不判斷，讓它繼續跑
                    if (!FormLoader.CP.CheckLogout)
                    {
                        //判斷是否在關機中
                        while (FormBackupHome.systemShutdown)
                        {
                            // Unless a logout is in progress, the launch waits in one-second steps
                            // while FormBackupHome.systemShutdown is true, with no time limit.
                            Thread.Sleep(1000);
                        }
                    }


                    proc.Start();

                    // The activity log line is written only after Start succeeds. A start failure
                    // goes to the catch and returns -1.
                    WriteLogUiActivity(ConfigName);
                    //傳出傳入進度
                    if (ConfigName == "runBackup.json")
                    {
                        // BackupID holds the engine's process id as text.
                        FormLoader.CP.BackupID = proc.Id.ToString();
                        //防止系統睡眠，防止螢幕睡眠
                        Obsaza.Utility.SystemSleep.Systemtray_Setup("set");

                        // Invoke blocks until the form thread has shown Suspend and Stop, hidden
                        // the error-log button, blanked column 2's header and disabled the
                        // advanced settings. processBackup_Exited reverses each of these.
                        FormLoader.FormBupHome.Invoke((MethodInvoker)delegate
                        {
                        FormLoader.FormBupHome.btn_BackupSuspend.Visible = true;
                        FormLoader.FormBupHome.btn_BackupStop.Visible = true;
                        FormLoader.FormBupHome.btn_Status_Cancel_Error_Log.Visible = false;
                        FormLoader.FormBupHome.ListView_BackUp.Columns[2].HeaderText = "";

                        //高階設定-關閉
                        FormLoader.FormBupHome.pic_Advanced_setting.Enabled = false;
                        FormLoader.FormBupHome.lab_Advanced_setting.Enabled = false;
                        View_Tool.ts_AdvancedSetting.Enabled = false;
                        });

                        // processBackup_Exited touches controls without Invoke, which works only
                        // because of the SynchronizingObject set next.
                        proc.Exited += processBackup_Exited;
                        // Raised on the main window's thread when the engine ends.
                        proc.SynchronizingObject = FormLoader.FormBupHome;
                        proc.EnableRaisingEvents = true;
                    }
                    else if (ConfigName == "runRestore.json" || ConfigName == "runRestore.cfg")
                    {
                        // runRestore.cfg and runRestore.json are handled alike. Any other config
                        // name gets no recorded id, no control locking and no Exited handler; it
                        // is simply waited on.
                        FormLoader.CP.RestoreID = proc.Id.ToString();

                        FormLoader.FormBupHome.Invoke((MethodInvoker)delegate
                        {
                        FormLoader.FormBupHome.CB_Restore_Select_Host.Enabled = false;
                        FormLoader.FormBupHome.CB_Restore_Select_Time.Enabled = false;
                        FormLoader.FormBupHome.treeListView_RestoreSET.Enabled = false;
                        FormLoader.FormBupHome.txt_restore_data_location.Enabled = false;
                        FormLoader.FormBupHome.picbox_path.Enabled = false;
                        // Greys the restore tree's header text to 204,204,204;
                        // processRestore_Exited sets it back to black.
                        FormLoader.FormBupHome.treeListView_RestoreSET.NormalColumnStyle.HeaderTextColor = Color.FromArgb(204, 204, 204);
                        FormLoader.FormBupHome.treeListView_RestoreSET.ResumeUpdate();
                        });

                        Obsaza.Utility.SystemSleep.Systemtray_Setup("set");

                        proc.Exited += processRestore_Exited;
                        // Raised on the main window's thread when the engine ends.
                        proc.SynchronizingObject = FormLoader.FormBupHome;
                        proc.EnableRaisingEvents = true;
                    }

                    // Blocks until the engine exits; there is no timeout.
                    proc.WaitForExit();


                    // ExitCode must be read before Close, which releases the process handle; after
                    // Close it can no longer be read.
                    exitCode = proc.ExitCode;

                    proc.Close();
                    proc.Dispose();

                    return exitCode;
                }
                else
                {
                    // A missing sync_core.exe shows a message box from the calling thread and
                    // returns -1.
                    MessageBox.Show("sync_core Path error!", FormLoader.FormTitle);
                    proc.Close();
                    proc.Dispose();

                    return exitCode;
                }
            }
            catch (Exception e)
            {
                WriteLogUiError("ExceptionError-Open_SyncCore_" + e.ToString());
                return exitCode;
            }
        }

        //備份有odal跳跑馬燈的問題，強制讓跑馬燈停下來
        private static void processBackup_Exited(object sender, EventArgs e)
        {
            // Runs on the form thread after each backup engine exit, including exits that are
            // followed by a relaunch. It undoes the control changes Open_SyncCore made for
            // runBackup.json.
            FormLoader.FormBupHome.btn_BackupSuspend.Visible = false;
            FormLoader.FormBupHome.btn_BackupStop.Visible = false;
            FormLoader.FormBupHome.btn_Status_Cancel_Error_Log.Visible = true;
            FormLoader.FormBupHome.ListView_BackUp.Columns[2].HeaderText = FormLoader.rm.GetString("Delete_All");

            FormLoader.FormBupHome.pic_Advanced_setting.Enabled = true;
            FormLoader.FormBupHome.lab_Advanced_setting.Enabled = true;
            View_Tool.ts_AdvancedSetting.Enabled = true;


        }

        //還原有odal跳跑馬燈的問題，強制讓跑馬燈停下來
        private static void processRestore_Exited(object sender, EventArgs e)
        {
            // Restore counterpart on the form thread. Besides undoing Open_SyncCore's locking, it
            // also hides the Retrieving_Data label and the loading animation.
            FormLoader.FormBupHome.btn_RestoreStop.Visible = false;

            FormLoader.FormBupHome.CB_Restore_Select_Host.Enabled = true;
            FormLoader.FormBupHome.CB_Restore_Select_Time.Enabled = true;
            FormLoader.FormBupHome.treeListView_RestoreSET.Enabled = true;
            FormLoader.FormBupHome.txt_restore_data_location.Enabled = true;
            FormLoader.FormBupHome.picbox_path.Enabled = true;
            FormLoader.FormBupHome.treeListView_RestoreSET.NormalColumnStyle.HeaderTextColor = Color.Black;
            FormLoader.FormBupHome.treeListView_RestoreSET.ResumeUpdate();
            FormLoader.FormBupHome.lab_Retrieving_Data.Visible = false;
            FormLoader.FormBupHome.lab_loadinggif.Visible = false;
        }

        /// <summary>
        /// Passes progkey, SID and the given password through DES3.des3_Sync with the key from
        /// Get_WindowsMachineGuid, then stores the results in FormLoader.CP. SID and prog_key are
        /// also written to the registry. Because the key comes from this machine's MachineGuid, the
        /// stored values match only on this machine.
        /// </summary>
        public static void Sync_password(string Password)
        {
            string changeText = Get_WindowsMachineGuid();
            string m_progkey_Sync = DES3.des3_Sync(FormLoader.CP.progkey, changeText);
            string m_sid_Sync = DES3.des3_Sync(FormLoader.CP.SID, changeText);

            // Every '=' is replaced with the fixed token {7053eql8068}; e.g. a result ending
            // "ab==" is stored as ending "ab{7053eql8068}{7053eql8068}".
            FormLoader.CP.progkey_Sync = m_progkey_Sync.Replace("=", "{7053eql8068}");
            FormLoader.CP.SID_Sync = m_sid_Sync.Replace("=", "{7053eql8068}");

            RKey.SetRegistryKey(RUtility.UserRegistryPath, "SID", FormLoader.CP.SID_Sync);
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "prog_key", FormLoader.CP.progkey_Sync);

            // A null or empty password stores "" without calling the transform. A transform
            // failure also leaves "" and shows the exception text in a message box.
            if (string.IsNullOrEmpty(Password))
            {
                FormLoader.CP.Sync_password = "";
            }
            else
            {
                try
                {
                    string m_password_Sync = DES3.des3_Sync(Password, changeText);
                    FormLoader.CP.Sync_password = m_password_Sync.Replace("=", "{7053eql8068}");
                }
                catch (Exception e)
                {
                    FormLoader.CP.Sync_password = string.Empty;
                    MessageBox.Show(e.ToString(), FormLoader.FormTitle);
                }
            }
        }

        //Restore Json data
        public static int RunRestore(string current_time)
        {
            // Builds the restore request from current_time, the target folder with '/' separators
            // and the chosen backup time text. It saves that request as runRestore.json in the
            // config folder, runs the engine on it and returns the exit code; -99 comes back only
            // if serialization gives an empty string.
            int statusMgs = -99;

            object obj_runRestore = SyncCoreReadWriteJson.WriteJson_runRestore(current_time,
                FormLoader.FormBupHome.txt_restore_data_location.Text.Replace("\\", "/"),
                FormLoader.FormBupHome.CB_Restore_Select_Time.Text.ToString());


            string postString = JsonConvert.SerializeObject(obj_runRestore);

            if (!string.IsNullOrEmpty(postString))
            {
                SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runRestore.json"), postString);
                //執行
                statusMgs = Open_SyncCore("runRestore.json", "0");
            }

            return statusMgs;
        }

        /// <summary>
        /// Works like RunRestore for runBackup.json. Each relaunch in the backup loop calls it
        /// again, so the file is saved anew with the same current_time.
        /// </summary>
        public static int RunBackup(string current_time)
        {
            int statusMgs = -99;


            object obj_runBackup = SyncCoreReadWriteJson.WriteJson_runBackup(current_time);

            string postString = JsonConvert.SerializeObject(obj_runBackup);

            if (!string.IsNullOrEmpty(postString))
            {
                SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runBackup.json"), postString);
                //執行
                statusMgs = Open_SyncCore("runBackup.json", "0");
            }

            return statusMgs;
        }

        //暫停程序
        [DllImport("kernel32.dll")]
        private static extern IntPtr OpenThread(ThreadAccess dwDesiredAccess, bool bInheritHandle, uint dwThreadId);

        /// <summary>
        /// Bit flags for the Win32 thread access rights passed to OpenThread; only SUSPEND_RESUME
        /// is used in this class.
        /// </summary>
        public enum ThreadAccess
        {
            TERMINATE = (0x0001),
            SUSPEND_RESUME = (0x0002),
            GET_CONTEXT = (0x0008),
            SET_CONTEXT = (0x0010),
            SET_INFORMATION = (0x0020),
            QUERY_INFORMATION = (0x0040),
            SET_THREAD_TOKEN = (0x0080),
            IMPERSONATE = (0x0100),
            DIRECT_IMPERSONATION = (0x0200)
        }

        /// <summary>
        /// SuspendThread raises a thread's suspend count by one. Each call needs a matching
        /// ResumeThread before the thread runs again, which is why ResumeProcess loops.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint SuspendThread(IntPtr hThread);

        /// <summary>
        /// Suspends each thread that can be opened, one after another, so the process keeps running
        /// until the last thread is reached. Calling it twice raises each thread's count to 2, and
        /// ResumeProcess unwinds that.
        /// </summary>
        public static void SuspendProcess(int pid)
        {
            Process process = Process.GetProcessById(pid); // throws exception if process does not exist

            if (process == null)
                return;

            foreach (ProcessThread pT in process.Threads)
            {
                // Threads that cannot be opened with SUSPEND_RESUME are skipped, so a process can
                // end up only partly suspended.
                // Mono lists a process's threads without their ids; the process id is its first thread's.
                IntPtr pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, (uint)(pT != null ? pT.Id : pid));

                if (pOpenThread == IntPtr.Zero)
                {
                    continue;
                }
                SuspendThread(pOpenThread);
                // Each handle is closed right after use; the suspension stays in effect after the
                // handle is closed.
                CloseHandle(pOpenThread);
            }
        }

        //繼續執行程序
        [DllImport("kernel32.dll")]
        private static extern int ResumeThread(IntPtr hThread);

        /// <summary>
        /// Resumes each thread it can open by calling ResumeThread until the previous count it
        /// returns is 0 (now running) or -1 (failure). Example: a thread suspended twice returns 2,
        /// then 1, then 0, so three calls are made.
        /// </summary>
        public static void ResumeProcess(int pid)
        {
            Process process = Process.GetProcessById(pid);

            if (process == null)
                return;

            // An empty process name ends the call without resuming anything.
            if (process.ProcessName == string.Empty)
                return;

            foreach (ProcessThread pT in process.Threads)
            {
                // Mono lists a process's threads without their ids; the process id is its first thread's.
                IntPtr pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, (uint)(pT != null ? pT.Id : pid));

                if (pOpenThread == IntPtr.Zero)
                {
                    continue;
                }

                const int SuspendResumeResult = 0;
                int SuspendResumeRetValue;
                do
                {
                    SuspendResumeRetValue = ResumeThread(pOpenThread);
                } while (SuspendResumeRetValue > SuspendResumeResult);

                CloseHandle(pOpenThread);
            }
        }

        /// <summary>
        /// Frees each thread handle obtained from OpenThread in SuspendProcess and ResumeProcess.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Kills every running process whose name equals FileName, given without extension, and
        /// waits for each to end before disposing it. The first exception, such as from a process
        /// that has already exited, stops the loop and is logged, so any later matches are not
        /// reached.
        /// </summary>
        public static void Close_SyncStart(string FileName)
        {
            try
            {
                Process[] processes = Process.GetProcessesByName(FileName);
                foreach (Process process in processes)
                {
                    process.StartInfo.Verb = "runas";
                    process.Kill();
                    process.WaitForExit();
                    process.Dispose();
                }
            }
            catch (Exception e)
            {
                WriteLogUiError("Close_SyncStart_" + e.ToString());
            }
        }

        /// <summary>
        /// Sets RUtility.UserSyncCoreConfigPath to ApplicationData joined with the trimmed
        /// Sync_Config_Path and ProductCodeName resources, separated by '\'. It then makes sure
        /// tmpDownload, tmpUpload and tmpXML exist under that path.
        /// </summary>
        public static void addFolderSync()
        {
            RUtility.UserSyncCoreConfigPath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), SetResXResource.Res_Rest("Sync_Config_Path").Trim()+"\\"+SetResXResource.Res_Rest("ProductCodeName").Trim());
            string getProductCodeName = RUtility.UserSyncCoreConfigPath;

            if (!Directory.Exists(getProductCodeName + "\\tmpDownload"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\tmpDownload");
            }
            if (!Directory.Exists(getProductCodeName + "\\tmpUpload"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\tmpUpload");
            }
            if (!Directory.Exists(getProductCodeName + "\\tmpXML"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\tmpXML");
            }
        }

        public static void addUserFolderSync(string userid)
        {
            // This captures RUtility.UserSyncCoreConfigPath before addFolderSync reassigns it, so
            // the user folders are built on the value it held on entry.
            string getProductCodeName = RUtility.UserSyncCoreConfigPath;

            addFolderSync();

            if (!Directory.Exists(getProductCodeName + "\\Users\\" + userid))
            {
                Directory.CreateDirectory(getProductCodeName + "\\Users\\" + userid);
            }
            if (!Directory.Exists(getProductCodeName + "\\Users\\" + userid + "\\ErrorEvents"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\Users\\" + userid + "\\ErrorEvents");
            }
            if (!Directory.Exists(getProductCodeName + "\\Users\\" + userid + "\\HandleEvents"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\Users\\" + userid + "\\HandleEvents");
            }
            if (!Directory.Exists(getProductCodeName + "\\Users\\" + userid + "\\HistoryEvents"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\Users\\" + userid + "\\HistoryEvents");
            }
            if (!Directory.Exists(getProductCodeName + "\\Users\\" + userid + "\\log"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\Users\\" + userid + "\\log");
            }
            if (!Directory.Exists(getProductCodeName + "\\Users\\" + userid + "\\Mirror"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\Users\\" + userid + "\\Mirror");
            }
            // CreateDirectory makes any missing parents, so this nested folder would also come
            // into being without the Mirror step before it.
            if (!Directory.Exists(getProductCodeName + "\\Users\\" + userid + "\\Mirror\\ScheduleBackup"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\Users\\" + userid + "\\Mirror\\ScheduleBackup");
            }
            if (!Directory.Exists(getProductCodeName + "\\Users\\" + userid + "\\SyncEvents"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\Users\\" + userid + "\\SyncEvents");
            }
            if (!Directory.Exists(getProductCodeName + "\\Users\\" + userid + "\\SyncStatus"))
            {
                Directory.CreateDirectory(getProductCodeName + "\\Users\\" + userid + "\\SyncStatus");
            }
        }

        //開啟User Status Log監看
        public static FileSystemWatcher call_Sync_FileSystemWatcher(string type, FileSystemWatcher watcher)
        {
            //SyncStatuspath
            string SyncStatuspath = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SyncStatuspath", "");

            // A watcher is built only if the SyncStatuspath folder exists; otherwise the watcher
            // argument is returned unchanged, and callers pass null. The caller owns the returned
            // watcher and must switch it off.
            if (Directory.Exists(SyncStatuspath))
            {
                //First, set the directory to watch. In this case, theUI should to watch sync_core backup.cfg
                watcher = new FileSystemWatcher()
                {
                    Path = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SyncStatuspath", ""),


                    // watch for changes in size and LastWrite times
                    NotifyFilter = (NotifyFilters.Size | NotifyFilters.LastWrite),


                    // set the filter of the FileSystemWatcher
                    Filter = "*.cfg",
                    IncludeSubdirectories = false,
                    EnableRaisingEvents = true,
                    // Its events arrive on the main window's thread.
                    SynchronizingObject = FormLoader.FormBupHome,

                };

                //add for split file type
                //backup

                if (type == "Backup")
                {
                    // Each backup run clears BackUpFileTotal and narrows the filter from *.cfg to
                    // backup.cfg, which the watcher applies while it is already running.
                    FormLoader.CP.BackUpFileTotal = "";
                    watcher.Filter = "backup.cfg";
                    watcher.Changed += new FileSystemEventHandler(WatcherBackup_OnChanged);
                }
                //restore
                else if (type == "Restore")
                {
                    // Each restore run clears RestoreFiles and RestoreFileTotal and narrows the
                    // filter to restore.cfg.
                    FormLoader.CP.RestoreFiles = "";
                    FormLoader.CP.RestoreFileTotal = "";
                    watcher.Filter = "restore.cfg";
                    watcher.Changed += new FileSystemEventHandler(WatcherRestore_OnChanged);
                }
                else if (type == "Contextmenu")
                {
                    // The context menu flag file lives in the config folder, not the status
                    // folder, and its name has no extension. The watcher is restarted on it (Mono
                    // keeps the folder and filter a running watcher started with), with '/' as in
                    // SyncStatuspath.
                    watcher.EnableRaisingEvents = false;
                    watcher.Path = RUtility.UserSyncCoreConfigPath.Replace(@"\", "/");
                    watcher.Filter = "Ui-AddContextMenu";
                    watcher.Changed += new FileSystemEventHandler(WatcherContextmenuEventChanged);
                    watcher.EnableRaisingEvents = true;
                }
            }


            // An unrecognised type keeps the *.cfg filter with no Changed handler attached.
            return watcher;
        }

        //右鍵選單狀態
        private static void WatcherContextmenuEventChanged(object sender, System.IO.FileSystemEventArgs e)
        {
            // The change is handled only if the file's last write is at least two whole seconds
            // after FileReadTime. The integer division drops the fraction, so 1.9 s counts as 1
            // and is skipped. Unlike the other two handlers, this one does not move FileReadTime,
            // so later events compare against the same baseline.
            if (File.GetLastWriteTime(e.FullPath).Subtract(FileReadTime).Ticks / TimeSpan.TicksPerSecond > 1)
            {
                View_BackupList.ShowBackup_ListView("Contextmenu");
            }
        }

        //備份狀態
        private static void WatcherBackup_OnChanged(object source, FileSystemEventArgs e)
        {
            // Example of the two-second rule: with FileReadTime 10:00:01, a write at 10:00:03.5
            // gives 2 whole seconds and is handled, while one at 10:00:02.9 gives 1 and is
            // ignored. Repeated Changed events for one write pass at most once, because the
            // baseline then moves past that write time.
            if (File.GetLastWriteTime(e.FullPath).Subtract(FileReadTime).Ticks / TimeSpan.TicksPerSecond > 1)
            {
                Status_Backup.Set_BackUpWatchStatusToRKey();


                // FileReadTime is reset to now, cut to whole seconds by the string round trip, so
                // the next write must land at least two seconds after this moment.
                FileReadTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            }
        }

        //還原狀態
        private static void WatcherRestore_OnChanged(object source, FileSystemEventArgs e)
        {
            if (File.GetLastWriteTime(e.FullPath).Subtract(FileReadTime).Ticks / TimeSpan.TicksPerSecond > 1)
            {
                // Shares FileReadTime with the backup handler, so a status update from either run
                // moves the baseline for both.
                Status_Restore.Set_RestoreWatchStatusToRKey();
                FileReadTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            }
        }

        public static string Get_WindowsMachineGuid()
        {
            string strReturn = "";

            try
            {
                string s_MachineGuidTmp = string.Empty;
                string w_MachineGuidTmp = string.Empty;

                // MachineGuid is read from both the 64-bit and the 32-bit registry views;
                // "default" is the fallback that marks the value as absent.
                RegistryKey AKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                RegistryKey BKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                RegistryKey CKey = AKey.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography", false);
                RegistryKey DKey = BKey.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography", false);

                object sKeyValue = CKey.GetValue("MachineGuid", "default");
                object wKeyValue = DKey.GetValue("MachineGuid", "default");

                CKey.Close();
                DKey.Close();

                AKey.Close();
                BKey.Close();

                CKey.Dispose();
                DKey.Dispose();

                AKey.Dispose();
                BKey.Dispose();

                CKey = null;
                DKey = null;
                AKey = null;
                BKey = null;

                if (wKeyValue != null)
                {
                    if (wKeyValue.ToString() != "default")
                        strReturn = wKeyValue.ToString();
                }

                // The 64-bit value is checked last, so it wins when both views hold one.
                if (sKeyValue != null)
                {
                    if (sKeyValue.ToString() != "default")
                        strReturn = sKeyValue.ToString();
                }


            }
            catch (Exception e)
            {
                // Any failure, including a missing Cryptography key, shows the exception and
                // leaves strReturn empty. That skips the step below, and "" is returned.
                MessageBox.Show(e.ToString());
            }

            //要取後面12碼並加上ASUS

            if (strReturn.Length > 11)
            {
                // Only a value of at least 12 characters is shortened: its last 12 characters are
                // Base64-encoded into MachineGuidKey and returned with the fixed suffix appended.
                // Example: a 36-character GUID string keeps characters 25 to 36. A shorter value
                // is returned as read, and MachineGuidKey is left unchanged.
                FormLoader.CP.MachineGuidKey = SimpleBase64.Encode(strReturn.Substring(strReturn.Length - 12), "UTF8", "");

                strReturn = strReturn.Substring(strReturn.Length - 12) + "BRIVERIA";
            }


            return strReturn;
        }

        #region Log

        /// <summary>
        /// Appends to Ui-Activity.log in the config folder a timestamped line naming ConfigName,
        /// with MachineGuidKey on the next line, so each entry spans two lines. Any write failure
        /// is swallowed.
        /// </summary>
        public static void WriteLogUiActivity(String ConfigName)
        {
            try
            {
                string Path = RUtility.UserSyncCoreConfigPath + "//Ui-Activity.log";

                using (StreamWriter _test = new StreamWriter(Path, true))
                {
                    string logText = string.Empty;
                    logText = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "[log_time_info][" + ConfigName + "] UI log_time_info:" + Environment.NewLine;
                    logText += FormLoader.CP.MachineGuidKey;
                    _test.WriteLine(logText);
                }
            }
            catch (Exception)
            {

            }
        }

        //寫入UI log
        public static void WriteLogUiError(String funtionName)
        {
            try
            {
                // Writes to the same file as WriteLogUiActivity: one timestamped line with the
                // given text in brackets. Every exception is caught and ignored, so a failed log
                // write never reaches the caller.
                string Path = RUtility.UserSyncCoreConfigPath + "//Ui-Activity.log";

                using (StreamWriter _test = new StreamWriter(Path, true))
                {
                    string logText = string.Empty;
                    logText = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "[log_UI_info][" + funtionName + "]";
                    _test.WriteLine(logText);
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

    }
}
