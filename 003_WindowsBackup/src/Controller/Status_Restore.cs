/*
 * Links the restore status that the sync core writes to restore.cfg with the per-item restore
 * history kept under the user's registry key, and with the home form's restore labels and progress
 * bar. Each history value is a '|'-separated string: the first field is a status code, the second
 * is carried over unchanged on every rewrite, and an optional third holds the progress string.
 * Set_RestoreWatchStatusToRKey copies file status and progress into that history and onto the
 * form. Get_RestoreReadSyncCoreStatus records completion, Set_RestoreStatusToRegistryKey forces
 * unfinished entries to failed, and call_restore_status turns a status code into display text.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.IO;
using WindowsBackup.Views;
using ASUSCloudLib_dll;

namespace WindowsBackup.Controller
{
    class Status_Restore
    {
        #region << About File Restore - Status >>

            #region << 還原個數進度更新 >>
                /// <summary>
                /// Holds the second history field of the item whose progress was last shown; it is
                /// set only while that item reports status 3.
                /// </summary>
                public static String fileRestorevalue = string.Empty; 
            #endregion

        #region << Restore - status_restore >>
                /// <summary>
                /// Keeps the last text produced, so a code that matches none of the cases below
                /// returns the previous call's text.
                /// </summary>
                public static string restore_status = string.Empty;
                /// <summary>
                /// Set to true by the first status-3 progress update and not reset anywhere in this
                /// class.
                /// </summary>
                public static bool firstDownload = false;

                /// <summary>
                /// Maps a status code to localized text: "0" is done, "-1" failed, "1" restoring,
                /// and "2" and "3" reuse the backup status strings.
                /// </summary>
                public static string call_restore_status(string itemvalue)
                {
                    // Reloads the resource manager on every call, so a change of language shows up
                    // in the next status text.
                    FormLoader.rm = GetLanguage.LoadLanguage();

                    if (itemvalue == "0")
                    {
                        restore_status = FormLoader.rm.GetString("restore_status_done");
                    }
                    if (itemvalue == "-1")
                    {
                        restore_status = FormLoader.rm.GetString("restore_status_fail");
                    }
                    if (itemvalue == "1")
                    {
                        restore_status = FormLoader.rm.GetString("restore_status_restoring");
                    }
                    if (itemvalue == "2")
                    {
                        restore_status = FormLoader.rm.GetString("back_status_1");
                    }

                    if (itemvalue == "3")
                    {
                        restore_status = FormLoader.rm.GetString("back_status_2");
                    }
                    // If the service domain cannot be reached, every code except done and failed
                    // is replaced by the retrying text, including codes matched by none of the
                    // cases above; for example "1" while offline shows retrying.
                    if (!Webrequest.WebRequest_(FormLoader.CP.SP_DomainURL))
                    {
                        if (itemvalue != "0" && itemvalue != "-1")
                            restore_status = FormLoader.rm.GetString("status_retrying");
                    }
                    return restore_status;
                }

        #endregion

        /// <summary>
        /// Marks restore history entries as failed: -1 rewrites every unfinished entry, -11
        /// rewrites only the value named by RestoreValue, and any other caseSwitch changes nothing.
        /// </summary>
        public static void Set_RestoreStatusToRegistryKey(int caseSwitch, string RestoreValue)
        {
            // The whole method is skipped while the current registry path is the restore history
            // path itself.
            if (FormLoader.RKeyPath != RUtility.UserRestoreRegistryHistoryPath)
            {
                
                    RegistryKey lm = Registry.CurrentUser;
                    // Opened read-only; this handle only lists and reads values, while writes go
                    // through RKey.SetRegistryKey by path.
                    RegistryKey software = lm.OpenSubKey(RUtility.UserRestoreRegistryHistoryPath);

                    if (software != null)
                    {
                        // A history key with one value or none is left as it is.
                        if (software.ValueCount > 1 && RUtility.UserBackupPlanRegistryPath != null)
                        {
                            switch (caseSwitch)
                            {
                                // Example: "1|X|55" becomes "-1|X|0", while entries already at "0"
                                // or "-1" are not touched.
                                case -1: // -1 == clean
                                    foreach (string s in software.GetValueNames())
                                    {

                                        if (!string.IsNullOrEmpty(s))
                                        {
                                            string[] rvalue = software.GetValue(s).ToString().Split('|');

                                            if (rvalue.Length > 0)
                                            {
                                                if (rvalue[0] != "0" && rvalue[0] != "-1")
                                                {

                                                    RKey.SetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, s, "-1" + "|" + rvalue[1] + "|0");
                                                    if (!string.IsNullOrEmpty(FormLoader.CP.RestoreFiles))
                                                    {
                                                        // Strips slashes from the restored-file count held
                                                        // for the form.
                                                        FormLoader.CP.RestoreFiles = FormLoader.CP.RestoreFiles.Replace("/", "").Trim();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case -11 :
                                        if (!string.IsNullOrEmpty(RestoreValue))
                                        {
                                            string[] rvalue = software.GetValue(RestoreValue).ToString().Split('|');
                                            // Unlike the -1 case this writes only two fields, so
                                            // the stored progress is dropped.
                                            RKey.SetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, RestoreValue, "-1" + "|" + rvalue[1]);
                                            if (!string.IsNullOrEmpty(FormLoader.CP.RestoreFiles))
                                            {
                                                FormLoader.CP.RestoreFiles = FormLoader.CP.RestoreFiles.Replace("/", "").Trim();
                                            }
                                           
                                        }
                                        break;
                            }
                        }


                        // Both keys are closed only when the subkey was found.
                        software.Close();
                        lm.Close();
                    }




            }
        }


        /// <summary>
        /// Reads the watched item's status and progress from restore.cfg and, on the home form's UI
        /// thread, writes them into the item's history entry and updates the restore count, percent
        /// label and progress bar.
        /// </summary>
        public static void Set_RestoreWatchStatusToRKey()
            {
                if (!string.IsNullOrEmpty(FormLoader.CP.WatcherRestoreItemValue))
                {
                    #region << Restore  - status, downloadItem >>
                        string returnvalue = string.Empty;
                        string rt_progress = string.Empty;
                        string rt_DownloadItem = string.Empty;
                        string itemvalue = FormLoader.CP.WatcherRestoreItemValue;
                        // restore.cfg lives in the folder named by the SyncStatuspath registry
                        // value.
                        string filepath = Path.Combine(RKey.GetRegistryKey(RUtility.UserRegistryPath, "SyncStatuspath", ""), "restore.cfg");
                        string getkeyvalue = RKey.GetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, itemvalue, "");

                        // Nothing happens unless the file exists and the item already has a
                        // history entry; gkv[1] in the callback depends on that entry.
                        if (File.Exists(filepath) && !string.IsNullOrEmpty(getkeyvalue) && !string.IsNullOrEmpty(itemvalue))
                        {
                            // The status file is read later, on the UI thread. The locals above are
                            // captured, so this callback is the only place that fills them in.
                            FormLoader.FormBupHome.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate
                            {
                                 string[] gkv = getkeyvalue.Split('|');
                                 // "default" and "-99" are the values returned when a key is
                                 // missing from the file.
                                 returnvalue = BackupConfigIniManager.Singleton.Instance.GetINIString(filepath, "STATUS", itemvalue, "default");
                                 rt_progress = BackupConfigIniManager.Singleton.Instance.GetINIString(filepath, "SCHEDULE_RESTORE_PROGRESS", itemvalue, "-99");
                                 rt_DownloadItem = BackupConfigIniManager.Singleton.Instance.GetINIString(filepath, "STATUS", "DownloadItem", "-99");
                                     #region << Checking SyncCore status value [CheckRestorcancel] >>
                                     if (returnvalue != "default")
                                     {
                                         // Status 3 with no progress written yet leaves both
                                         // registry and form unchanged; a cancelled restore also
                                         // stops the update here.
                                         if (returnvalue == "3" && rt_progress == "-99")
                                         {
                                             return;
                                         }
                                         if (FormLoader.CP.CheckRestorcancel)
                                         {
                                             return;
                                         }
                                     }
                                     #endregion

                                     #region << Checking processvalue >>
                                     
                                     string processvalue = string.Empty;
                                        // Read again inside the callback, so the comparison uses
                                        // the history as it stands when the callback runs.
                                        processvalue = RKey.GetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, itemvalue, "");
                                        if (processvalue != "" && processvalue.IndexOf('|') > -1)
                                        {
                                            string[] gvalue = processvalue.Split('|');
                                            if (gvalue.Length > 2 && gvalue[0] != "" && gvalue[2] != "-99" && gvalue[2] != "null") {
                                            string[] array1 = View_RestoreList.returnRestoreProgressArrays(rt_progress);
                                            string[] array2 = View_RestoreList.returnRestoreProgressArrays(gvalue[2]);
                                            if (array1.Length > 0) { 
                                            if (!string.IsNullOrEmpty(array2[0]) && !string.IsNullOrEmpty(array1[0]))
                                            {
                                                // Index 2 is compared as the percent; if the file's
                                                // reading is lower than the stored one, for example
                                                // 40 against 60, the update is dropped so an older
                                                // reading does not replace a newer one.
                                                if (Convert.ToInt32(array1[2]) < Convert.ToInt32(array2[2]))
                                                {
                                                    return;
                                                }
                                            }
                                            }
                                        }
                                    }

                                     #endregion

                                   if (returnvalue != "default" )
                                    {
                                        // Stores status, the unchanged second field and the raw
                                        // progress string from the file.
                                        RKey.SetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, itemvalue, returnvalue + "|" + gkv[1] + "|" + rt_progress);
                                        // The form is only updated for an active restore (status
                                        // 3) while no logout is in progress.
                                        if (returnvalue == "3" && returnvalue != "-99" && !FormLoader.CP.CheckLogout)
                                        {
                                            if (!firstDownload)
                                            {
                                                firstDownload = true;
                                            }


                                            string[] rinfo = View_RestoreList.returnRestoreProgressArrays(rt_progress);
                                            if (rinfo.Length > 0)
                                            {
                                                // The first part of the progress is the
                                                // restored-file count.
                                                FormLoader.CP.RestoreFiles = rinfo[0];
                                                FormLoader.FormBupHome.lab_restore_file_count.Text = FormLoader.CP.RestoreFiles + " / " + FormLoader.CP.RestoreFileTotal;
                                                fileRestorevalue = gkv[1];

                                                // The total is filled from the second part only
                                                // while it is still empty, so the first reading
                                                // fixes it for the rest of the restore.
                                                if (FormLoader.CP.RestoreFileTotal == "")
                                                {
                                                    FormLoader.CP.RestoreFileTotal = rinfo[1].Replace("/", "");
                                                }

                                            }

                                            string restoreprogress = string.Empty;
                                            // The percent label is cleared when the progress has
                                            // fewer than two parts or an empty first part.
                                            if (rinfo.Length > 1)
                                            {
                                                if (rinfo[0] != "")
                                                {
                                                    restoreprogress = rinfo[2] + "%";
                                                }
                                            }

                                            FormLoader.FormBupHome.lab_restore_percent.Text = restoreprogress;
                                            FormLoader.FormBupHome.lab_restore_percent.Refresh();
                                            FormLoader.FormBupHome.PBar_Restore.ProgressStyle = System.Windows.Forms.ProgressBarStyle.Continuous;
                                            // The third part, the percent, drives the progress bar
                                            // after conversion to Int16.
                                            View_RestoreList.startProgress(Convert.ToInt16(rinfo[2]));
                                        }
                                        else if (returnvalue == "0")
                                        {
                                                // On completion the done count is set to the total
                                                // with slashes removed, so the count reads as
                                                // finished.
                                                FormLoader.CP.RestoreFiles = FormLoader.CP.RestoreFileTotal.Replace("/","").Trim();
                                                FormLoader.CP.RestoreFileTotal = FormLoader.CP.RestoreFiles;
                                        }
                                    }



                                }));
                        }
                    #endregion
                }
            }

                /// <summary>
                /// Returns true only when restore.cfg reports status "0" for RestorePath; false
                /// when the file or history entry is missing, the path is empty or the status is
                /// anything else.
                /// </summary>
                public static bool Get_RestoreReadSyncCoreStatus(string RestorePath)
                {
                    bool statusReturn = false;
                    string returnvalue = string.Empty;
                    string filepath = Path.Combine(RKey.GetRegistryKey(RUtility.UserRegistryPath, "SyncStatuspath", ""), "restore.cfg");
                        string getkeyvalue = RKey.GetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, RestorePath, "");

                        if (File.Exists(filepath) && !string.IsNullOrEmpty(getkeyvalue)  && !string.IsNullOrEmpty(RestorePath))
                        {
                            string[] gkv = getkeyvalue.Split('|');
                            returnvalue = BackupConfigIniManager.Singleton.Instance.GetINIString(filepath, "STATUS", RestorePath, "default");
                                 // Every status read is logged, including "default" when the file
                                 // has no entry for the path.
                                 SyncCore.WriteLogUiError("STATUS_restore_" + returnvalue);  
                                 if (returnvalue != "default")
                                 {
                                     if (returnvalue == "0")
                                     {
                                         statusReturn = true;
                                         // "-99" is the same placeholder used for missing
                                         // progress, so the later progress comparison in
                                         // Set_RestoreWatchStatusToRKey skips this entry.
                                         RKey.SetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, RestorePath, "0" + "|" + gkv[1] + "|" + "-99");
                                     }
                                     else
                                     {
                                         statusReturn = false;
                                     }

                                 }
                        }

                    return statusReturn;
                }




        #endregion

    }

}
