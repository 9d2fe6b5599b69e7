/*
 * Tracks a backup run and shows its state on the main form. Each backup folder has a registry
 * value under UserBackupPlanRegistryPath, named by the folder path, with text 'status|progress'.
 * Set_BackUpWatchStatusToRKey copies status and progress from the backup.cfg INI file into those
 * values. It then reads the first folder's value back on the form's thread to update labels and
 * the progress bar through Show_BackUpTextProgressbar. Get_BackupReadSyncCoreStatus and
 * Set_BackupALLPathStatus stamp every folder with a final status. Set_BackUpStatusToRegistryKey
 * turns a failed or finished run into prompts, balloons and registry resets. return_backupPaths
 * rebuilds the '|'-joined folder list in FormLoader.CP.BackupPath, which the other methods split.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.Win32;


using WindowsBackup;
using WindowsBackup.Utility;
using WindowsBackup.Views;
using ASUSCLOUDLIB;

namespace WindowsBackup.Controller
{
    /// <summary>
    /// Holds static state and helpers. The three static strings are shared by every caller and are
    /// read and written without a lock.
    /// </summary>
    class Status_Backup
    {
        /// <summary>
        /// Short code for the status last put into lab_BU1, for example '005' while paused or '7'
        /// while completing. Set_BackUpSuspendProcess copies it to resume_backup_status before
        /// overwriting it.
        /// </summary>
        public static string backup_status_msg = "";
 
        /// <summary>
        /// Text produced by the most recent call_backup_status call; each call overwrites it.
        /// </summary>
        public static string backup_status = string.Empty;

        /// <summary>
        /// Value of backup_status_msg captured at the moment a backup is paused.
        /// </summary>
        public static string resume_backup_status = string.Empty;

        /// <summary>
        /// Maps a status code string to localized text from FormLoader.rm, stores it in
        /// backup_status and returns it. Several codes share one message: '-1', '224', '9001' and
        /// '-999' all give backup_status_fail. Codes are compared as strings, so '005' (pausing) is
        /// distinct from '5' (virus scan). An unknown code gives an empty string.
        /// </summary>
        public static string call_backup_status(string itemvalue)
        {
            // FormLoader.rm is replaced on every call, which also changes what other code reading
            // FormLoader.rm sees.
            FormLoader.rm = GetLanguage.LoadLanguage();

            if (itemvalue == "1")
            {
                backup_status = FormLoader.rm.GetString("backup_status_backingup");              
            }
            else if (itemvalue == "0")
            {
                backup_status = FormLoader.rm.GetString("backup_status_backedup");
            }
            else if (itemvalue == "-1")
            {
                backup_status = FormLoader.rm.GetString("backup_status_fail");
            }
            else if (itemvalue == "224")
            {
                backup_status = FormLoader.rm.GetString("backup_status_fail");
            }
            else if (itemvalue == "9001")
            {
                backup_status = FormLoader.rm.GetString("backup_status_fail");
            }
            else if (itemvalue == "985")
            {
                backup_status = FormLoader.rm.GetString("Webdelete_Backup_Fail");
            }
            else if (itemvalue == "401")
            {
                backup_status = FormLoader.rm.GetString("Status_Error_Retry_Backup");
            }
            else if (itemvalue == "-2")
            {
                backup_status = FormLoader.rm.GetString("Folder_Missing");
            }
            else if (itemvalue == "-999")
            {
                backup_status = FormLoader.rm.GetString("backup_status_fail");
            }
            else if (itemvalue == "2")
            {
                backup_status = FormLoader.rm.GetString("Scanning_files");
            }
            else if (itemvalue == "4")
            {
                backup_status = FormLoader.rm.GetString("Complete_the_backup");
            }
            else if (itemvalue == "3")
            {
                backup_status = FormLoader.rm.GetString("Backup_Data_Now");
            }
            else if (itemvalue == "5")
            {
                backup_status = FormLoader.rm.GetString("Scan_Virus_Before_Backup");
            }
            else if (itemvalue == "005")
            {
                backup_status = FormLoader.rm.GetString("Status_Pausing");
            }
             else if (itemvalue == "10001")
             {
                backup_status = FormLoader.rm.GetString("data_in_preparation");
             }
             else
             {
                backup_status = "";
             }
             return backup_status;
        }

        /// <summary>
        /// Suspends the backup process identified by CP.BackupID and switches the form to its
        /// paused state. The pause button gets Tag 1 and a play image so it acts as resume. The
        /// label shows the pausing text, and the list view and progress bar are reset to 0.
        /// </summary>
        public static void Set_BackUpSuspendProcess()
        {
                // Must run before backup_status_msg is set to '005' below, or the status shown
                // before pausing would be lost.
                resume_backup_status = backup_status_msg;
                // Convert.ToInt32 throws if BackupID is not numeric, and then none of the UI
                // changes below are made.
                SyncCore.SuspendProcess(Convert.ToInt32(FormLoader.CP.BackupID));

                SyncCore.WriteLogUiError("Set_BackUpSuspendProcess_BackupID_" + FormLoader.CP.BackupID);
                WindowsBackup.Views.View_Tool.createIcon("nowifi", "backup");
                FormLoader.FormBupHome.btn_BackupSuspend.Tag = 1;// 1 : Can Resume , 2: NOT Resume
                FormLoader.FormBupHome.btn_BackupSuspend.Image = Properties.Resources.icon_menu_audio_play;
                FormLoader.FormBupHome.Tip_Pause.SetToolTip(FormLoader.FormBupHome.btn_BackupSuspend, FormLoader.rm.GetString("Recover_button"));

                backup_status_msg = "005";
                FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Status_Pausing");

                WindowsBackup.Views.View_BackupList.ShowBackup_ListView("0");
                FormLoader.FormBupHome.PBar_BackUP.ProgressStyle = ProgressBarStyle.Continuous;
                WindowsBackup.Views.View_BackupList.startProgress(0);
        }

        /// <summary>
        /// Handles the end of a run, or a progress milestone, for every backup folder in the
        /// registry. caseSwitch -1 and -11 mean the run failed or finished. A folder still in an
        /// active status triggers an offer to continue; otherwise the folder's value is rewritten
        /// to a settled status and a popup is flagged. caseSwitch 2 marks folders as preparing
        /// data, and 1 changes nothing per folder. After the loop it updates the
        /// NewHandTeaching_Backup_check flag, may delete the time folder and, for -1 only, may show
        /// a tray balloon.
        /// </summary>
        public static void Set_BackUpStatusToRegistryKey(int caseSwitch)
        {
            bool show_backup_popup = false;
            bool delete_time_folder = false;
            bool show_Folder_Missing = false;
            bool Click_NoContinue_Backup_Fail = false;

            RegistryKey RegHKCU = Registry.CurrentUser;

            // Opened read-only. The per-folder writes go through RKey, which opens its own key.
            RegistryKey RKUserPathCheck = RegHKCU.OpenSubKey(RUtility.UserBackupPlanRegistryPath);
            if (RKUserPathCheck != null)
            {
                // The per-folder work and all the follow-up steps run only when the plan key holds
                // more than one value.
                if (RKUserPathCheck.ValueCount > 1 && RUtility.UserBackupPlanRegistryPath != null)
                {
                    foreach (string getBackupPath in RKUserPathCheck.GetValueNames())
                    {
                        string getBackupPathValue = string.Empty;
                        string strKey_StatusLogBackup = string.Empty;
                        if (!String.IsNullOrEmpty(getBackupPath))
                        {

                            // Each value reads 'status|progress'. Values with fewer than two
                            // fields are skipped.
                            string[] getBackupPathArr = RKey.GetRegistryKey(RUtility.UserBackupPlanRegistryPath, getBackupPath, "").Split('|');
                            if (getBackupPathArr.Length >= 2)
                            {


                                switch (caseSwitch)
                                {
                                    case -11:
                                    case -1://Backup_Fail
                                        // A folder already at status 0 (backed up) keeps its
                                        // value; only the panel is switched to finished.
                                        if (getBackupPathArr[0] != "0") 
                                        {
                                            // A folder still in status 1, 2, 3, 4, 5 or 10001
                                            // means the run stopped midway. The user is asked
                                            // whether to continue, unless a logout is in progress
                                            // or the user already declined during this call.
                                            if ((getBackupPathArr[0] == "1" || getBackupPathArr[0] == "2" || getBackupPathArr[0] == "3" || getBackupPathArr[0] == "4" || getBackupPathArr[0] == "5" || getBackupPathArr[0] == "10001") && (!FormLoader.CP.CheckLogout) && (!Click_NoContinue_Backup_Fail))
                                            {
                                                // Re-reads the same value so the progress shown
                                                // behind the prompt is current.
                                                string strKeyStatusProgress = RKey.GetRegistryKey(RUtility.UserBackupPlanRegistryPath, getBackupPath, "");
                                                string[] getText_strKeyStatusArr = strKeyStatusProgress.Split('|');
                                                if (getText_strKeyStatusArr[1] != "" && getText_strKeyStatusArr[1] != "-99" && getText_strKeyStatusArr[1] != null)
                                                {
                                                    WindowsBackup.Views.View_BackupList.ShowBackupPanelStatus("BackupNow"); 

                                                    // For 10001 the label shows the preparing-data text
                                                    // instead of parsed progress.
                                                    if( getBackupPathArr[0] != "10001")
                                                    {
                                                    Show_BackUpTextProgressbar(getText_strKeyStatusArr[0], getText_strKeyStatusArr[1]);
                                                    }
                                                  else
                                                    {
                                                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("data_in_preparation"); 
                                                    }
 
                                                }
                                                // The third tray menu item is disabled while the
                                                // dialog is open and is re-enabled only when the
                                                // user continues.
                                                WindowsBackup.Views.View_Tool.trayMenu.Items[2].Enabled = false;
                                                DialogResult dr = MessageBoxEX.Show(FormLoader.rm.GetString("Continue_Backup_Msg"), FormLoader.FormTitle, MessageBoxButtons.YesNo, new string[]
                                                { FormLoader.rm.GetString("btn_confirm"), FormLoader.rm.GetString("btn_cancel")});

                                                if (dr == DialogResult.Yes)
                                                {
                                                    // Continuing hands off to SyncCore and returns at
                                                    // once. The status rewrites, the time-folder
                                                    // deletion and the balloon are skipped for every
                                                    // folder.
                                                    SyncCore.call_BackUpSyncCore("Continue_Backup", "199");
                                                    WindowsBackup.Views.View_Tool.trayMenu.Items[2].Enabled = true;
                                                    return;
                                                }
                                                else
                                                {
                                                    // Declining is remembered, so later active folders
                                                    // in this loop are not prompted again. This folder
                                                    // and those later ones fall through to the failure
                                                    // handling below.
                                                    Click_NoContinue_Backup_Fail = true;
                                                }


                                            }


                                            // The folder's value is rewritten with progress 0. -2
                                            // (folder missing) and 985 keep their code; any other
                                            // non-zero code, including a declined active status
                                            // such as '3', becomes '-1|0'.
                                            if (getBackupPathArr[0] == "-2")
                                            {
                                                //窗口Popup
                                                // Ref文字：文案檔中：[Folder_Missing_Msg]


                                                show_Folder_Missing = true;
                                                RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, getBackupPath, "-2|0");
                                            }
                                            else if (getBackupPathArr[0] == "985")
                                            {
                                                //show popup
                                                show_backup_popup = true;
                                                RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, getBackupPath, "985|0");

                                            }
                                            else
                                            {
                                                //其他的備份失敗還是popup
                                                show_backup_popup = true;
                                                // Generic failures also request deletion of the time
                                                // folder.
                                                delete_time_folder = true;
                                                RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, getBackupPath, "-1|0");
                                            }
                                            // These codes request deletion only when no progress
                                            // was recorded. Example: '985|-99' sets both the popup
                                            // and the deletion flag, while '985|40' sets only the
                                            // popup. 224, 401 and -999 have already set the flag
                                            // in the branch above.
                                            if (getBackupPathArr[0] == "224" || getBackupPathArr[0] == "401" || getBackupPathArr[0] == "985" || getBackupPathArr[0] == "-999")
                                            {
                                                if (getBackupPathArr[1] == "-99")
                                                {
                                                    delete_time_folder = true;
                                                }
                                            }
                                        }
                                        // Runs for each folder handled under -1 or -11, including
                                        // folders left at status 0.
                                        WindowsBackup.Views.View_BackupList.ShowBackupPanelStatus("BackupFinish");
                                        break;

                                    case 1://NOwifi NOSettings
                                        break;

                                    // Marks every folder as preparing data except those whose
                                    // folder is missing. The word 'null' is stored literally as
                                    // the progress text.
                                    case 2://100% progress
                                        if (getBackupPathArr[0] != "-2")
                                        {
                                            RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, getBackupPath, "10001|null");
                                        }

                                        break;

                                }

                            }

                            }
                        }

                        //檢查backup功能是否有設定過，已做抑制訊息提醒之判斷
                        if (String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", "")))
                        {
                            // On first use this stores '<assembly version>|true'.
                            RKey.SetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check",
                            System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + "|" + "true");
                        }
                        else
                        {
                            // Field 1 of the stored 'version|flag' text must parse as a boolean. A
                            // stored false is switched back to true and stamped with the current
                            // version.
                            Boolean ShowBackup_NewHandTeaching = Convert.ToBoolean(SharedFunction.GetSplitField(RKey.GetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", ""), 1));
                            if (ShowBackup_NewHandTeaching == false)
                            {
                                RKey.SetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check",
                                System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + "|" + "true");
                            }
                        }

                        //備份失敗，刪除最近備份時間的資料夾
                        if (delete_time_folder)
                        {
                            // Runs once after the loop, so one deletion covers every folder that
                            // requested it.
                            LogInHelper.SetDeleteTimeFolder("Backup_Fail_1");
                        }

                        // Only -1 shows a balloon; -11 follows the same per-folder path without
                        // one.
                        if (caseSwitch == -1)
                        {
                            //備份完成，顯示提醒視窗（備份完成還是備份失敗）
                            if (show_backup_popup || show_Folder_Missing)
                            {
                                // The balloon also requires the backup_alert_start_finish setting
                                // to be exactly 'true'. When both flags are set, the general
                                // failure message wins over the folder-missing one.
                                if (!String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_finish", "")))
                                {
                                    if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_finish", "") == "true")
                                    {
                                        if (show_backup_popup == true)
                                            WindowsBackup.Views.View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Panel_Remind_Backup"), 1000, "done");
                                        else
                                            WindowsBackup.Views.View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Folder_Missing_Msg"), 1000, "done");
                                    }
                                }
                            }
                        }




                    }

                }

                if (RKUserPathCheck != null)
                {
                    RKUserPathCheck.Close();
                }
                RegHKCU.Close();
        }

        /// <summary>
        /// Reads the registry value finish_backup_status and splits it on '|'. Field 0 must equal
        /// backupLastTime. If it does, fields 2 and 3 are copied to CP.BackUpTotalUploadItem and
        /// CP.BackUpFileTotal and field 1 is returned; otherwise the result is an empty string.
        /// Example: 'T1|0|12|30' with backupLastTime 'T1' returns '0', sets the total to '12' and
        /// the file count to '30'.
        /// </summary>
        public static string Get_BackUp_finish_backup_statusToRegistryKey(string backupLastTime)
        {
            string Backup_current_time_status = string.Empty;
            string getRegistryKey = RKey.GetRegistryKey(RUtility.UserRegistryPath, "finish_backup_status", "");
            if (getRegistryKey != "")
            {
                string[] Backup_current_time_statusAll = getRegistryKey.Split('|');
                if (Backup_current_time_statusAll.Length >= 1)
                {
                    if (Backup_current_time_statusAll[0] == backupLastTime)
                    {
                        Backup_current_time_status = Backup_current_time_statusAll[1];
                        FormLoader.CP.BackUpTotalUploadItem = Backup_current_time_statusAll[2];
                        FormLoader.CP.BackUpFileTotal = Backup_current_time_statusAll[3];
                    }
                }
            }
            return Backup_current_time_status;
        }

        /// <summary>
        /// Copies the state of the run keyed by CP.WatcherBackupItemValue from backup.cfg into each
        /// folder's registry value, then updates the form. It reads the STATUS and
        /// SCHEDULE_BACKUP_PROGRESS sections and writes 'status|progress' for each folder in
        /// CP.BackupPath. The label and list updates are queued on the form's thread. Nothing
        /// happens when no run is watched or the file is missing.
        /// </summary>
        public static void Set_BackUpWatchStatusToRKey()

        {
          
            if (!string.IsNullOrEmpty(FormLoader.CP.WatcherBackupItemValue))
            {
                    string backupPathStatus = string.Empty;
                    string bkStatus = string.Empty;
                    string bk_progress = string.Empty;// May return number
                    string totalUploadItem = string.Empty;
                    string uploadItem = string.Empty;
                    string time_folder_id = string.Empty;
                    string ransomware_progress = string.Empty;
                    string current_time = FormLoader.CP.WatcherBackupItemValue;
               
                
                    string[] status_log = new string[3];

                    // The file lives in the folder stored under SyncStatuspath. An empty setting
                    // makes this the relative path 'backup.cfg'.
                    string All_backup_path = System.IO.Path.Combine(RKey.GetRegistryKey(RUtility.UserRegistryPath, "SyncStatuspath", ""), "backup.cfg");
                    #region "WatchItem_INI"
                    //Get backup_status
                    if (System.IO.File.Exists(All_backup_path))
                    {
                        //main command
                        time_folder_id = BackupConfigIniManager.Singleton.Instance.GetINIString(All_backup_path, "STATUS", "time_folder_id", "");
                        // Saved only when present, so an empty entry leaves the previously stored
                        // id in place.
                        if (time_folder_id != "")
                        {
                            RKey.SetRegistryKey(RUtility.UserRegistryPath, "delete_time_folder_id", time_folder_id);
                        }
                        // 'default' and '-99' are the fallbacks for missing entries, and later
                        // checks test for exactly these strings.
                        bkStatus = BackupConfigIniManager.Singleton.Instance.GetINIString(All_backup_path, "STATUS", current_time, "default");
                        bk_progress = BackupConfigIniManager.Singleton.Instance.GetINIString(All_backup_path, "SCHEDULE_BACKUP_PROGRESS", current_time, "-99");
                        totalUploadItem = BackupConfigIniManager.Singleton.Instance.GetINIString(All_backup_path, "STATUS", "TotalUploadItem", "-99");
                        uploadItem = BackupConfigIniManager.Singleton.Instance.GetINIString(All_backup_path, "STATUS", "UploadItem", "-99");
                        // On a finished run the counts are copied to CP. If either count is
                        // missing, both are re-read twice. After each miss, finish_backup_status
                        // is consulted, and it overwrites the counts only when its time field
                        // matches.
                        if (bkStatus == "0")
                        {
                            FormLoader.CP.BackUpFileTotal = uploadItem;
                            FormLoader.CP.BackUpTotalUploadItem = totalUploadItem;

                            if (totalUploadItem == "-99" || uploadItem == "-99")
                            {
                                for (int b = 0; b < 2; b++)
                                {
                                    totalUploadItem = BackupConfigIniManager.Singleton.Instance.GetINIString(All_backup_path, "STATUS", "TotalUploadItem", "-99");
                                    uploadItem = BackupConfigIniManager.Singleton.Instance.GetINIString(All_backup_path, "STATUS", "UploadItem", "-99");
                                    FormLoader.CP.BackUpTotalUploadItem = totalUploadItem;
                                    FormLoader.CP.BackUpFileTotal = uploadItem;
                                   
                                    if (totalUploadItem == "-99" || uploadItem == "-99")
                                    {
                                        Get_BackUp_finish_backup_statusToRegistryKey(current_time);
                                    }

                                }
                            }
                        }

                        // A run in status 1 or 2 that has no progress yet leaves the registry and
                        // the UI untouched.
                        if (bk_progress == "-99" && (bkStatus == "1" || bkStatus == "2"))
                        {
                            return;
                        }
                        // Status 987 saves the error log, suspends the backup and shows the error
                        // dialog. CP.CheckBacku987 keeps later calls from repeating this.
                        if (bkStatus == "987")
                        {
                            
                            try
                            {
                                if (!FormLoader.CP.CheckBacku987)
                                {
                                    WindowsBackup.Views.View_StatusLog.SaveUserErrorLog();
                                    FormLoader.CP.CheckBacku987 = true;

                                    Set_BackUpSuspendProcess();
                                    WindowsBackup.Views.View_LoadUI.IniLangUI_FormMsgErrorLog();
                                    // The dialog is skipped while a form named FormMsgErrorLog is
                                    // already open. Pressing OK moves the form to the exception
                                    // tab and to the fourth page of the backup tabs.
                                    Form formMsgErrorLogAlert = Application.OpenForms["FormMsgErrorLog"];
                                    if (formMsgErrorLogAlert == null)
                                    {
                                        WindowsBackup.Views.View_StatusLog.RegistryKeyCompareDataErrorJson();

                                        FormLoader.FormMsgErrorLog.Owner = FormLoader.FormBupHome;
                                        if (DialogResult.OK == FormLoader.FormMsgErrorLog.ShowDialog())
	                                    {
                                            FormLoader.FormBupHome.TabControl_Status.SelectedPage = FormLoader.FormBupHome.TabPage_ExceptionMSG;
                                            FormLoader.FormBupHome.TabControl_Backup.SelectedPage = FormLoader.FormBupHome.TabControl_Backup.Pages[3];
		                                }
                                    }
                                    SyncCore.WriteLogUiError("Set_BackUpWatchStatusToRKey3_bkStatus_" + bkStatus);

                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors in this block are shown in a message box, and processing
                                // of the status continues.
                                MessageBox.Show(ex.ToString());
                            }

                        }

                        string lastPathStatus = string.Empty;
                        // CP.BackupPath is the '|'-joined list built by return_backupPaths. The
                        // first folder's stored value serves as the reference for the whole run.
                        string[] backuppath = FormLoader.CP.BackupPath.Split('|');// 6-2-3-4-9-10-11-13-14---FileCategory_Path
                        if (backuppath.Length >= 1)
                        {
                            lastPathStatus = RKey.GetRegistryKey(RUtility.UserBackupPlanRegistryPath, backuppath[0], "");
                        }
                        if (lastPathStatus != "")
                        {
                            string[] lastStatusArr = lastPathStatus.Split('|');
                            // Compares field 0 of the new progress with field 0 of the stored
                            // progress. If the file reports a lower figure, the method returns
                            // without writing, so the shown progress never moves back. Example:
                            // stored 60 and read 55 leaves everything unchanged. A stored status
                            // of -1 skips this check.
                            if (lastStatusArr[1] != "" && lastStatusArr[1] != "-99" && lastStatusArr[1] != null && lastStatusArr[0] != "-1")
                            {
                                status_log = WindowsBackup.Views.View_BackupList.returnBackupProgressArrays(bk_progress);
                                string[] lastProgress = WindowsBackup.Views.View_BackupList.returnBackupProgressArrays(lastStatusArr[1]);
                                if (!String.IsNullOrEmpty(lastProgress[0]) && !String.IsNullOrEmpty(status_log[0]))
                                {
                                    if (Convert.ToInt32(status_log[0]) < Convert.ToInt32(lastProgress[0]))
                                    {
                                        Console.WriteLine("Here_");
                                        return;
                                    }
                                }
                            }
                        }

                        // When the status is 'default' (no entry for this run), no folder is
                        // written. Status 5 stores the ransomware-check progress in place of the
                        // backup progress.
                        if (bkStatus != "default")
                        {
                            foreach (string backup_path in backuppath)
                            {
                                if (backup_path!="")
                                {
                                    
                                    if (bkStatus == "5")
                                    {
                                        ransomware_progress = BackupConfigIniManager.Singleton.Instance.GetINIString(All_backup_path, "SCHEDULE_RANSOMWARE_CHECK_PROGRESS", current_time, "-99");
                                        RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, backup_path, bkStatus + "|" + ransomware_progress);
                                    }
                                    else
                                    {                                    
                                        RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, backup_path, bkStatus + "|" + bk_progress);
                                    }
                                }
                            }

                        }

                        if (backuppath.Length >= 1) 
                        {
                            // Read on the calling thread; the delegate below captures this string.
                            backupPathStatus = RKey.GetRegistryKey(RUtility.UserBackupPlanRegistryPath, backuppath[0], ""); 
                        }
                        //UI_Update
                        FormLoader.FormBupHome.BeginInvoke((MethodInvoker)delegate
                        {
                            // Runs inside the BeginInvoke delegate on the form's thread. The outer
                            // method may already have returned when this executes.
                            if (backupPathStatus != "")
                            {             
                                FormLoader.rm = GetLanguage.LoadLanguage();
                                // A real progress value is rendered in full. The branches below
                                // handle statuses whose progress is -99.
                                if (backupPathStatus.Split('|')[1] != "" && backupPathStatus.Split('|')[1] != "-99" && backupPathStatus.Split('|')[1] != null)
                                {
                                    Show_BackUpTextProgressbar(backupPathStatus.Split('|')[0], backupPathStatus.Split('|')[1]);
                                }
                                else if ((backupPathStatus.Split('|')[0] == "1" || backupPathStatus.Split('|')[0] == "4") && backupPathStatus.Split('|')[1] == "-99")//Backup_Backingup(Not get Progress)
                                {
                                    // An active (1) or completing (4) run with no progress figure
                                    // clears the count labels.
                                    FormLoader.FormBupHome.lab_BU3.Text = "";
                                    FormLoader.FormBupHome.lab_FilesBackup1.Text = "";
                                    if (backupPathStatus.Split('|')[0] == "4")
                                    {
                                        backup_status_msg = "7";
                                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Complete_the_backup");
                                    }
                                    WindowsBackup.Views.View_BackupList.ShowBackup_ListView("1");
                                }
                                else if (backupPathStatus.Split('|')[0] == "8001" && backupPathStatus.Split('|')[1] == "-99")
                                {
                                    // Status 8001 with no progress creates a key through
                                    // FormLoader.FormLSuccess while CP.BackupCheck8001 is still
                                    // false. A pool thread then waits one second and runs the
                                    // backup for CP.BackupCurrent_time. Invoke waits for the
                                    // form's thread, so the panel shows BackupNow before RunBackup
                                    // starts.
                                    if (!FormLoader.CP.BackupCheck8001)
                                    {
                                        FormLoader.CP.BackupCheck8001 = true;
                                        FormLoader.FormLSuccess.CreateUKey("8001");
                                       
                                        ThreadPool.QueueUserWorkItem(b =>
                                        {
                                        Thread.Sleep(1000);
                                        FormLoader.FormBupHome.Invoke((MethodInvoker)(() => WindowsBackup.Views.View_BackupList.ShowBackupPanelStatus("BackupNow")));
                                        SyncCore.RunBackup(FormLoader.CP.BackupCurrent_time);
                                        FormLoader.FormBupHome.Invoke((MethodInvoker)(() => WindowsBackup.Views.View_BackupList.ShowBackup_ListView("0")));
                                        FormLoader.FormBupHome.Invoke((MethodInvoker)(() => WindowsBackup.Views.View_BackupList.ShowBackupPanelStatus("BackupFinish")));
                                        });

                                    }
                                }
                                else if ((backupPathStatus.Split('|')[0] == "0" || backupPathStatus.Split('|')[0] == "224" || backupPathStatus.Split('|')[0] == "9001" || backupPathStatus.Split('|')[0] == "985" || backupPathStatus.Split('|')[0] == "401") && backupPathStatus.Split('|')[1] == "-99")
                                {
                                    // Final success or failure codes with no progress switch the
                                    // list and panel to finished.
                                    WindowsBackup.Views.View_BackupList.ShowBackup_ListView("0");
                                    WindowsBackup.Views.View_BackupList.ShowBackupPanelStatus("BackupFinish");
                                }
                            }
                            else
                            {
                                // When the first folder has no stored value, every folder is
                                // written on the form's thread with the status and progress read
                                // from the file.
                                foreach (string backup_path in backuppath)
                                {
                                    if (backup_path != "")
                                    {
                                        RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, backup_path, bkStatus + "|" + bk_progress);
                                    }
                                }
                            }
                        });
                    }
                    #endregion
            }
        }
        /// <summary>
        /// Fills the progress labels and bar from a status code and a progress string. Status 5
        /// (virus scan) parses the string with the restore parser and uses field 2 as the percent.
        /// Other statuses use the backup parser, with field 0 as the percent and fields 1/3 and 2/4
        /// as count pairs. Example: status '3' with fields [45, 9, 30, 20, 60] gives '9/20',
        /// '(30/60)' and '45%', and moves the bar to 45.
        /// </summary>
        public static void Show_BackUpTextProgressbar(string strArr_status_0, string strArr_status_1)
        {
            FormLoader.FormBupHome.lab_BackupPath.Text = "";
            FormLoader.FormBupHome.lab_BackupPath.Update();
            string[] getBackupProgress;
            if (strArr_status_0 == "5")
            {
                getBackupProgress = WindowsBackup.Views.View_RestoreList.returnRestoreProgressArrays(strArr_status_1);
            }
            else
            {
                getBackupProgress = WindowsBackup.Views.View_BackupList.returnBackupProgressArrays(strArr_status_1);
            }

            if (!String.IsNullOrEmpty(getBackupProgress[0]))
            {

                // The status label is left alone while it shows the retry text. backup_status_msg
                // uses its own codes here: status 3 maps to '2', 2 to '6' and 4 to '7'.
                if (FormLoader.FormBupHome.lab_BU1.Text != FormLoader.rm.GetString("status_retrying"))
                {
                    if (strArr_status_0 == "3")//Backup_Backingup_NOScan
                    {
                        backup_status_msg = "2";
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Backup_Data_Now");
                    }
                    else if (strArr_status_0 == "005")//pausing
                    {
                        backup_status_msg = "005";
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Status_Pausing");
                    }
                    else if (strArr_status_0 == "5")//Ransomware_Protection
                    {
                        Console.WriteLine(FormLoader.rm.GetString("Scan_Virus_Before_Backup"));
                        backup_status_msg = "5";                       
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Scan_Virus_Before_Backup");
                    }
                    else if (strArr_status_0 == "2")//Scanning_files
                    {
                        backup_status_msg = "6";
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Scanning_files");
                    }
                    else if (strArr_status_0 == "4")//Complete_the_backup
                    {
                        backup_status_msg = "7";
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Complete_the_backup");
                    }
                }
                FormLoader.FormBupHome.lab_BU1.Update();
                FormLoader.FormBupHome.btn_BackupSuspend.Visible = true;
                if (strArr_status_0 != "5")
                {
                    // Only non-scan statuses show file counts; status 5 clears the count caption.
                    FormLoader.FormBupHome.lab_FilesBackup1.Text = getBackupProgress[1].Trim() + "/" + getBackupProgress[3].Trim();                                            
                    FormLoader.FormBupHome.lab_BU3.Text = FormLoader.rm.GetString("backup_file_progress");
                }
                else
                {
                    FormLoader.FormBupHome.lab_BU3.Text = "";
                }
                FormLoader.FormBupHome.lab_FilesBackup1.Update();
            }

            // Each of these blocks runs only when its own field is non-empty. Status 5 leaves the
            // text of lab_FilesBackup2 as it was.
            if (!String.IsNullOrEmpty(getBackupProgress[1]))
            {
                if (strArr_status_0 != "5")
                {
                    FormLoader.FormBupHome.lab_FilesBackup2.Text = "(" + getBackupProgress[2].Trim() + "/" + getBackupProgress[4].Trim() + ")";
                }                                                      
                FormLoader.FormBupHome.lab_FilesBackup2.Update();
            }


            if (!String.IsNullOrEmpty(getBackupProgress[2]))
            {
                if (strArr_status_0 == "5")
                {
                    FormLoader.FormBupHome.lab_FilesBackup3.Text = getBackupProgress[2] + "%";

                }
                else
                {
                    FormLoader.FormBupHome.lab_FilesBackup3.Text = getBackupProgress[0] + "%";
                }
                FormLoader.FormBupHome.lab_FilesBackup3.Update();

                // The bar moves only for statuses 3, 4 and 5. Convert.ToInt16 throws if the
                // percent field is not a whole number in range.
                if (strArr_status_0 == "3" || strArr_status_0 == "4" || strArr_status_0 == "5")//Backup_Backingup || Backup_Backingup_NOScan
                {
                    FormLoader.FormBupHome.PBar_BackUP.ProgressStyle = ProgressBarStyle.Continuous;

                    if (strArr_status_0 == "5")
                    {
                        WindowsBackup.Views.View_BackupList.startProgress(Convert.ToInt16(getBackupProgress[2]));
                    }
                    else
                    {
                        WindowsBackup.Views.View_BackupList.startProgress(Convert.ToInt16(getBackupProgress[0]));
                    }

                }
            }
            WindowsBackup.Views.View_BackupList.ShowBackup_ListView("1");
        }

        /// <summary>
        /// Returns true when backup.cfg reports the run for backup_current_time as ended, after
        /// stamping every folder in All_backup_path with a final status and progress -99. Status 0
        /// writes '0|-99'. Codes 224, 9001, 514, 985, -999, 987 and 401 keep their code, so '514'
        /// gives '514|-99'. CP.CheckBackuStop writes '-1|-99' for any status except 0 and
        /// 'default'. Other statuses return false.
        /// </summary>
        public static bool Get_BackupReadSyncCoreStatus(string backup_current_time, string All_backup_path)
        {

            bool check_bk_status_result = false;
            string bkStatus = string.Empty;// May return number
            // The parameter All_backup_path is the '|'-joined folder list. In
            // Set_BackUpWatchStatusToRKey the local of that name is the path of the cfg file.
            string backup_cfg_path = System.IO.Path.Combine(RKey.GetRegistryKey(RUtility.UserRegistryPath, "SyncStatuspath", ""), "backup.cfg");
            if (System.IO.File.Exists(backup_cfg_path) && backup_current_time != "")
            {
                // With no entry in the file, finish_backup_status is tried. A time mismatch there
                // gives an empty status, which is not 'default' and so returns false, unless a
                // stop was requested.
                bkStatus = BackupConfigIniManager.Singleton.Instance.GetINIString(backup_cfg_path, "STATUS", backup_current_time, "default");
              if (bkStatus == "default")
		          {
                    bkStatus = Get_BackUp_finish_backup_statusToRegistryKey(backup_current_time);
                    SyncCore.WriteLogUiError("backupError_STATUS is default .check RK \'finish_backup_status\' value.bkStatus_" + bkStatus + ".TotalUploadItem_" + FormLoader.CP.BackUpTotalUploadItem + ".UploadItem_" + FormLoader.CP.BackUpFileTotal + ".");
		          }
                SyncCore.WriteLogUiError("STATUS_backup_" + bkStatus);
                if (bkStatus != "default")
                {
                    if (bkStatus == "0")//Backup_Backedup
                    {
                        check_bk_status_result = true;
                        Set_BackupALLPathStatus(All_backup_path, "0|-99");

                    }
                    else if (bkStatus == "224" || bkStatus == "9001" || bkStatus == "514"
                        || bkStatus == "985" || bkStatus == "-999" || bkStatus == "987" || bkStatus == "401"
                        || FormLoader.CP.CheckBackuStop)//Fail
                    {
                        check_bk_status_result = true;
                        if (FormLoader.CP.CheckBackuStop)
                        {
                            Set_BackupALLPathStatus(All_backup_path, "-1|-99");
                        }
                        else
                        {
                            Set_BackupALLPathStatus(All_backup_path, bkStatus + "|-99");
                        }
                    }
                    else
                    {
                        check_bk_status_result = false;
                    }
                }
            }
            return check_bk_status_result;
        }

        /// <summary>
        /// Writes the same Status to every folder in the list. A trailing or doubled '|' produces
        /// empty entries, which are skipped.
        /// </summary>
        public static void Set_BackupALLPathStatus(string All_backup_path, string Status)
        {
            if (!String.IsNullOrEmpty(All_backup_path))
            {
                string[] All_BackupPath = All_backup_path.Split('|');////6-2-3-4-9-10-11-13-14---FileCategory_Path
                foreach (string backuppath in All_BackupPath)
                {
                    if (backuppath != "")
                    {
                        RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, backuppath, Status);
                    }
                }
            }
        }





        /// <summary>
        /// Rebuilds CP.BackupPath from the value names under the plan key, keeping only folders
        /// that exist, joined by '|' with no trailing separator. Each missing folder is marked
        /// '-2|0' and the list view is refreshed. Example: names 'C:\A' (exists) and 'D:\B'
        /// (missing) give BackupPath 'C:\A' and write '-2|0' for 'D:\B'.
        /// </summary>
        public static void return_backupPaths()
        {
            string getBackupPath = string.Empty;

            RegistryKey RegHKCU = Registry.CurrentUser;

            RegistryKey RKUserRestorePathCheck = RegHKCU.OpenSubKey(RUtility.UserBackupPlanRegistryPath);
            // Cleared first, so BackupPath stays empty when no listed folder exists.
            FormLoader.CP.BackupPath = string.Empty;

            foreach (string getRestorePath in RKUserRestorePathCheck.GetValueNames())
            { 
                // Skips the key's unnamed default value.
                if (getRestorePath == "")
                {
                    continue;
                }
                if (Directory.Exists(getRestorePath))
                {
                    getBackupPath = getBackupPath + getRestorePath + "|";
               }
                else
                {
                    if (!Directory.Exists(getRestorePath) && !String.IsNullOrEmpty(getRestorePath))
                        {
                            RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, getRestorePath, "-2|0");
                            WindowsBackup.Views.View_BackupList.ShowBackup_ListView("0");
                    }
                }                   
            }
            if (!String.IsNullOrEmpty(getBackupPath))
            {
                // Removes only the '|' appended after the last folder.
                FormLoader.CP.BackupPath = getBackupPath.Remove(getBackupPath.LastIndexOf("|"), 1);
            }
            
        }

     

    }
}
