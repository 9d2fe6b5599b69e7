/*
 * Drives the restore panel of the main backup window. It asks the sync engine for the hosts that
 * hold backups and for the backup times of a host, fills the two restore combo boxes, and switches
 * the panel's labels, buttons and progress bar between named layouts. Each engine request follows
 * one pattern: a request object is serialized to a JSON file in the user's sync config folder, and
 * the engine is started with that file name. On a return of 0, a result file under
 * Users\<USID>\Folder is read back. CheckIfAlreadyBackup does this work on a thread-pool thread
 * and moves control changes onto the window with Invoke. Restore selection and cancel state live
 * in public static fields and in FormLoader.CP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LidorSystems.IntegralUI;
using System.Windows.Threading;
using System.Drawing.Drawing2D;
using System.IO;
using System.Drawing;
using System.Web.Script.Serialization;
using WindowsBackup.Controller;
using System.Resources;
using WindowsBackup.Views;
using BRIVERIACloudLib;
using AltoControls;
using Newtonsoft.Json;
using LidorSystems.IntegralUI.Lists;
using Obsaza.Utility;

namespace WindowsBackup.Views
{
    class View_RestoreList
    {
        public static string restore_status = String.Empty;
         /// <summary>
         /// HandleCheckBoxCheckedChanged sets IsSelected to 1 or 0 on entries whose Value equals a
         /// checkbox's Tag text; other entries are left as they are.
         /// </summary>
         public static List<RestoreItem> restore_list = new List<RestoreItem>();

        /// <summary>
        /// The clicked button's Name is used as the record identifier, and an empty Name does
        /// nothing. On a Yes answer, the cancel flag is raised and the watcher type cleared before
        /// the sync_core process is closed. Only then is status -11 written for that record through
        /// Status_Restore.
        /// </summary>
        private static void btnRestoreCEL_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            String buttontext = button.Name;


            if (!string.IsNullOrEmpty(buttontext))
            {
                DialogResult dialogResult = MessageBox.Show(FormLoader.rm.GetString("restore_record_cancel"), FormLoader.FormTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    FormLoader.CP.CheckRestorcancel = true;
                    FormLoader.CP.WatcherType = "";
                    if (SyncCore.IsProcessExist("sync_core"))
                        SyncCore.Close_SyncStart("sync_core");
                    WindowsBackup.Controller.Status_Restore.Set_RestoreStatusToRegistryKey(-11, buttontext);
                }
            }

        }

        /// <summary>
        /// Splits a progress string of the form "percent(current/total)" into [current, " / " +
        /// total, percent]. For "45%(3/10)", "(" is at 3, "/" at 5 and ")" at 8. So current is
        /// Substring(4, 1) = "3", total is " / " + Substring(6, 2) = " / 10", and percent is
        /// Substring(0, 3) = "45%".
        /// </summary>
        public static String[] returnRestoreProgressArrays(string txtProgress)
        {
            String[] returnList = new String[3];
            String CurrentCount = string.Empty;
            String FilesCount = string.Empty;
            String Percent = string.Empty;

            Int32 intbrasket = 0;
            int intbrasket2 = 0;
            int intslash = 0;
            // If "(" is missing or is the first character, all three entries stay empty strings.
            // The "/" and ")" are searched from the start of the string, so a "/" or ")" placed
            // before "(" gives a negative Substring length, which throws.
            if (txtProgress.IndexOf("(") > 0)
            {
                intbrasket = txtProgress.IndexOf("(");
                intbrasket2 = txtProgress.IndexOf(")");
                intslash = txtProgress.IndexOf("/");
                CurrentCount = txtProgress.Substring(intbrasket + 1, intslash - intbrasket - 1);
                FilesCount =  " / " + txtProgress.Substring(intslash + 1, intbrasket2 - intslash - 1);
                Percent = txtProgress.Substring(0, intbrasket);
            }
            returnList[0] = CurrentCount;
            returnList[1] = FilesCount;
            returnList[2] = Percent;
            return returnList;
        }
        /// <summary>
        /// Both branches walk the whole list, so every entry with a matching Value is updated, not
        /// only the first. Tag is read with ToString, so a checkbox whose Tag is null throws here.
        /// </summary>
        private static void HandleCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            LidorSystems.IntegralUI.Controls.CheckBox c = (LidorSystems.IntegralUI.Controls.CheckBox)sender;
            if (c.Checked)
            {
                for (int i = 0; i < restore_list.Count; i++)
                {
                    var updatelist = restore_list[i];
                    if (updatelist.Value == c.Tag.ToString())
                    {
                        updatelist.IsSelected = 1;
                        // Writing the copy back to its slot is what keeps the change when
                        // RestoreItem is a value type; for a reference type it reassigns the same
                        // object.
                        restore_list[i] = updatelist;
                    }
                }
            }
            else
            {
                for (int i = 0; i < restore_list.Count; i++)
                {
                    var updatelist = restore_list[i];
                    if (updatelist.Value == c.Tag.ToString())
                    {
                        updatelist.IsSelected = 0;
                        restore_list[i] = updatelist;
                    }
                }
            }
        }

        /// <summary>
        /// Applies one of five named layouts to the restore panel: RestoreNoBackup,
        /// RestoreNoSelect, RestoreStandBy, RestoreNow and RestoreFinish. Any other string leaves
        /// the controls unchanged. Each layout sets the visibility of the same eleven controls, so
        /// the result does not depend on the layout shown before. The suspend button is hidden in
        /// all five.
        /// </summary>
        public static void ShowRestorePanelStatus(string type)
        {
            // This is process-wide; the other views turn it off too.
            Control.CheckForIllegalCrossThreadCalls = false;
            if (type == "RestoreNoBackup")
            {
                // Only this layout also forgets the selected host and time and empties the restore
                // tree.
                FormLoader.CP.RestoreSelectHostItem = null;
                FormLoader.CP.RestoreSelectTimeItem = null;
                FormLoader.FormBupHome.treeListView_RestoreSET.Nodes.Clear();
                FormLoader.FormBupHome.btn_Restore_Data.Visible = true;
                View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_Restore_Data, false);
                FormLoader.FormBupHome.pic_Update_Tips.Visible = true;
                FormLoader.FormBupHome.picBox_restore_ripple.Visible = false;
                FormLoader.FormBupHome.lab_Restore_status_title.Text = "";
                FormLoader.FormBupHome.lab_Restore_status_title.Visible = false;
                FormLoader.FormBupHome.lab_Restore_status_content.Text = "";
                FormLoader.FormBupHome.lab_Restore_status_content.Visible = false;

                FormLoader.FormBupHome.lab_restore_percent.Text = "";
                FormLoader.FormBupHome.lab_restore_percent.Visible = false;
                FormLoader.FormBupHome.lab_restore_file_count.Text = "";
                FormLoader.FormBupHome.lab_restore_file_count.Visible = false;

                FormLoader.FormBupHome.lab_Restore_content.Visible = true;
                FormLoader.FormBupHome.PBar_Restore.Visible = false;
                FormLoader.FormBupHome.PBar_Restore.Update();
                FormLoader.FormBupHome.btn_RestoreStop.Visible = false;
                FormLoader.FormBupHome.btn_RestoreSuspend.Visible = false;
            }
            else if (type == "RestoreNoSelect")
            {
                // Differs from RestoreStandBy only in that the restore button is styled as
                // disabled and the ripple picture is hidden.
                FormLoader.FormBupHome.btn_Restore_Data.Visible = true;
                View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_Restore_Data, false);
                FormLoader.FormBupHome.pic_Update_Tips.Visible = true;
                FormLoader.FormBupHome.picBox_restore_ripple.Visible = false;
                FormLoader.FormBupHome.lab_Restore_status_title.Text = "";
                FormLoader.FormBupHome.lab_Restore_status_title.Visible = false;
                FormLoader.FormBupHome.lab_Restore_status_content.Text = "";
                FormLoader.FormBupHome.lab_Restore_status_content.Visible = false;

                FormLoader.FormBupHome.lab_restore_percent.Text = "";
                FormLoader.FormBupHome.lab_restore_percent.Visible = false;
                FormLoader.FormBupHome.lab_restore_file_count.Text = "";
                FormLoader.FormBupHome.lab_restore_file_count.Visible = false;

                FormLoader.FormBupHome.lab_Restore_content.Visible = true;
                FormLoader.FormBupHome.PBar_Restore.Visible = false;
                FormLoader.FormBupHome.PBar_Restore.Update();
                FormLoader.FormBupHome.btn_RestoreStop.Visible = false;
                FormLoader.FormBupHome.btn_RestoreSuspend.Visible = false;
            }
            else if (type == "RestoreStandBy")
            {
                FormLoader.FormBupHome.btn_Restore_Data.Visible = true;
                View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_Restore_Data, true);
                FormLoader.FormBupHome.pic_Update_Tips.Visible = true;
                FormLoader.FormBupHome.picBox_restore_ripple.Visible = true;
                FormLoader.FormBupHome.lab_Restore_status_title.Text = "";
                FormLoader.FormBupHome.lab_Restore_status_title.Visible = false;
                FormLoader.FormBupHome.lab_Restore_status_content.Text = "";
                FormLoader.FormBupHome.lab_Restore_status_content.Visible = false;

                FormLoader.FormBupHome.lab_restore_percent.Text = "";
                FormLoader.FormBupHome.lab_restore_percent.Visible = false;
                FormLoader.FormBupHome.lab_restore_file_count.Text = "";
                FormLoader.FormBupHome.lab_restore_file_count.Visible = false;

                FormLoader.FormBupHome.lab_Restore_content.Visible = true;
                FormLoader.FormBupHome.PBar_Restore.Visible = false;
                FormLoader.FormBupHome.PBar_Restore.Update();
                FormLoader.FormBupHome.btn_RestoreStop.Visible = false;
                FormLoader.FormBupHome.btn_RestoreSuspend.Visible = false;
            }
            else if (type == "RestoreNow")
            {
                // Progress mode: the start button, tips and ripple give way to the restoring
                // title, the percent and file count labels, the progress bar and the stop button.
                FormLoader.FormBupHome.btn_Restore_Data.Visible = false;
                View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_Restore_Data, true);
                FormLoader.FormBupHome.pic_Update_Tips.Visible = false;
                FormLoader.FormBupHome.picBox_restore_ripple.Visible = false;
                FormLoader.FormBupHome.lab_Restore_status_title.Text = FormLoader.rm.GetString("restore_status_restoring");
                FormLoader.FormBupHome.lab_Restore_status_title.Visible = true;
                FormLoader.FormBupHome.lab_Restore_status_content.Text = "";
                FormLoader.FormBupHome.lab_Restore_status_content.Visible = false;

                FormLoader.FormBupHome.lab_restore_percent.Text = "100%";
                FormLoader.FormBupHome.lab_restore_percent.Visible = true;
                FormLoader.FormBupHome.lab_restore_file_count.Text = "99/99";
                FormLoader.FormBupHome.lab_restore_file_count.Visible = true;

                FormLoader.FormBupHome.lab_Restore_content.Text = "";
                FormLoader.FormBupHome.lab_Restore_content.Visible = false;
                FormLoader.FormBupHome.PBar_Restore.Visible = true;
                FormLoader.FormBupHome.PBar_Restore.Update();
                FormLoader.FormBupHome.btn_RestoreStop.Visible = true;
                FormLoader.FormBupHome.btn_RestoreSuspend.Visible = false;
            }
            else if (type == "RestoreFinish")
            {
                // The status content label is shown without its text being set, so it displays
                // whatever was last written to it, while the title is shown empty.
                FormLoader.FormBupHome.btn_Restore_Data.Visible = true;
                View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_Restore_Data, true);
                FormLoader.FormBupHome.pic_Update_Tips.Visible = true;
                FormLoader.FormBupHome.picBox_restore_ripple.Visible = true;
                FormLoader.FormBupHome.lab_Restore_status_title.Text = "";
                FormLoader.FormBupHome.lab_Restore_status_title.Visible = true;
                FormLoader.FormBupHome.lab_Restore_status_content.Visible = true;

                FormLoader.FormBupHome.lab_restore_percent.Text = "";
                FormLoader.FormBupHome.lab_restore_percent.Visible = false;
                FormLoader.FormBupHome.lab_restore_file_count.Text = "";
                FormLoader.FormBupHome.lab_restore_file_count.Visible = false;

                FormLoader.FormBupHome.lab_Restore_content.Text = FormLoader.rm.GetString("Restore_Tips2");
                FormLoader.FormBupHome.lab_Restore_content.Visible = true;
                FormLoader.FormBupHome.PBar_Restore.Visible = false;
                FormLoader.FormBupHome.PBar_Restore.Update();
                FormLoader.FormBupHome.btn_RestoreStop.Visible = false;
                FormLoader.FormBupHome.btn_RestoreSuspend.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes the lists only while the restore button is visible. Among the layouts above,
        /// that is every layout except RestoreNow.
        /// </summary>
        public static void Call_CheckRestore_No_Select_Backup()
        {
            if (FormLoader.FormBupHome.btn_Restore_Data.Visible == true)
            {
                CheckIfAlreadyBackup("");
            }
        }

        /// <summary>
        /// A type of "Select" keeps the host combo and reloads only the time list for the selected
        /// host; any other value also rebuilds the host combo. The method returns right after
        /// queueing the work, and the worker fills the combo boxes later through Invoke.
        /// </summary>
        public static bool CheckIfAlreadyBackup(String type)
        {
            bool doesUserBackup = false;
            ThreadPool.QueueUserWorkItem(delegate
            {

                List<FormBackupHome.DataHostItem> dataHost = getHostList();
                // The controls are changed on the main window's thread; the engine is waited on
                // here.
                FormLoader.FormBupHome.Invoke((MethodInvoker)delegate
                {
                // getHostList always puts a "Please_Select" entry first, so a count above 1 means
                // the engine reported at least one host.
                if (dataHost.Count > 1)
                {
                    FormLoader.FormBupHome.lab_Restore_content.Text = FormLoader.rm.GetString("Restore_Tips2");
                    ShowRestorePanelStatus("RestoreNoSelect");
                }
                else
                {
                    FormLoader.FormBupHome.lab_Restore_content.Text = FormLoader.rm.GetString("Restore_Tips");
                    ShowRestorePanelStatus("RestoreNoBackup");
                    doesUserBackup = false;
                }
                if (type != "Select")
                {
                    RestoreTreeViewSetting.initCombobox(FormLoader.FormBupHome.CB_Restore_Select_Host, dataHost, null);
                }
                });

                List<FormBackupHome.DataTimeItem> dataTime = new List<FormBackupHome.DataTimeItem>();
                if (dataHost.Count > 1)
                {
                    // With a host chosen, the time list starts with a "Please_Select" entry and
                    // then receives that host's times. If the host combo has no selected value,
                    // only that first entry is shown.
                    if (type == "Select" || !String.IsNullOrEmpty(FormLoader.CP.RestoreSelectHostItem))
                    {
                        dataTime.Add(new FormBackupHome.DataTimeItem("0", FormLoader.rm.GetString("Please_Select")));
                        if (FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedValue != null)
                        {
                            dataTime = getTimeList(FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedValue.ToString(), dataTime);
                        }
                    }
                    else
                    {
                        // Tries the hosts in order and stops at the first that yields a non-empty
                        // time list. The first host entry has Id "0", and getTimeList answers "0"
                        // by adding a "Please_Select" item without asking the engine. The loop
                        // therefore ends on its first pass with that single item.
                        foreach (FormBackupHome.DataHostItem dataHostItem in dataHost)
                        {
                            dataTime = getTimeList(dataHostItem.Id, dataTime);
                            if (dataTime.Count > 0)
                            {
                                doesUserBackup = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // With no hosts, the time combo gets only the "Restore_no_record" entry.
                    dataTime.Add(new FormBackupHome.DataTimeItem("0", FormLoader.rm.GetString("Restore_no_record")));
                }

                // The earlier Invoke blocks until its delegate has run, so the panel layout and
                // host combo are already set when the time combo is filled here.
                FormLoader.FormBupHome.Invoke((MethodInvoker)(() => RestoreTreeViewSetting.initCombobox(FormLoader.FormBupHome.CB_Restore_Select_Time, null, dataTime)));
            });

            return doesUserBackup;
        }

        /// <summary>
        /// Returns a list whose first entry is always ("0", "Please_Select"), followed by one entry
        /// per host from hosts.json. Each host entry uses the guid as Id and hostFolderDisplay
        /// passed through SimpleBase64.Decode as text. If the engine returns non-zero, the file is
        /// missing or empty, or status is non-zero, only the first entry comes back. An exception
        /// is shown in a message box, and the entries gathered so far are returned.
        /// </summary>
        public static List<FormBackupHome.DataHostItem> getHostList()
        {
            List<FormBackupHome.DataHostItem> dataHost = new List<FormBackupHome.DataHostItem>();
            dataHost.Add(new FormBackupHome.DataHostItem("0", FormLoader.rm.GetString("Please_Select")));
            try
            {
                // The request is written to runTimelineBackupGetHosts.json in the sync config
                // folder, and the engine is started with that file name. A return value of 0 is
                // taken as success.
                object nodeData = SyncCoreReadWriteJson.WriteJson_runTimelineBackupGetHosts();
                string json2 = JsonConvert.SerializeObject(nodeData);
                if (!string.IsNullOrEmpty(json2))
                {
                    SyncRequest.SaveJSON(System.IO.Path.Combine(RUtility.UserSyncCoreConfigPath, "runTimelineBackupGetHosts.json"), json2);
                    int returnIndex = SyncCore.Open_SyncCore("runTimelineBackupGetHosts.json", "0");

                    if (returnIndex == 0)
                    {
                        string strHosts = String.Empty;
                        // The result is read from a path built from the config folder and the USID
                        // registry value, not from the request file.
                        strHosts = RUtility.UserSyncCoreConfigPath + "\\Users\\" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID") + "\\Folder\\hosts.json";
                        if (File.Exists(strHosts))
                        {
                            string jsonSyncResult = File.ReadAllText(strHosts);
                            if (!String.IsNullOrEmpty(jsonSyncResult))
                            {
                                SyncRequest.Response_hostsjson hostsjson = (new JavaScriptSerializer()).Deserialize<SyncRequest.Response_hostsjson>(jsonSyncResult);

                                int isGetBackupHostsFailure = hostsjson.status;
                                if (isGetBackupHostsFailure == 0)
                                {
                                    SyncRequest.Host[] Hosts = hostsjson.hosts;
                                    if (Hosts.Length > 0)
                                    {
                                        for (int i = 0; i < Hosts.Length; i++)
                                        {
                                            dataHost.Add(new FormBackupHome.DataHostItem(Hosts[i].guid, SimpleBase64.Decode(Hosts[i].hostFolderDisplay, "UTF8")));
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), FormLoader.FormTitle);
            }
            return dataHost;
        }

        /// <summary>
        /// Appends to the caller's list and returns that same list, so callers can seed it with a
        /// header entry first. A guid of "0" adds only a "Please_Select" item and skips the engine.
        /// Otherwise each backup time becomes an item whose Id joins isNew, timeFolderId and
        /// hostFolderId as "isNew|timeFolderId|hostFolderId".
        /// </summary>
        public static List<FormBackupHome.DataTimeItem> getTimeList(String backupHostGUID, List<FormBackupHome.DataTimeItem> dataTime)
        {
            if (backupHostGUID == "0")
            {
                dataTime.Add(new FormBackupHome.DataTimeItem("0", FormLoader.rm.GetString("Please_Select")));
            }
            else
            {
                try
                {
                    string strTimes = String.Empty;
                    object nodeData = SyncCoreReadWriteJson.WriteJson_runTimelineBackupGetTimes(backupHostGUID);
                    string json2 = JsonConvert.SerializeObject(nodeData);
                    // If serialization yields an empty string, the request file is not rewritten,
                    // but the engine is still started on whatever runTimelineBackupGetTimes.json
                    // already holds.
                    if (!string.IsNullOrEmpty(json2))
                    {
                        SyncRequest.SaveJSON(System.IO.Path.Combine(RUtility.UserSyncCoreConfigPath, "runTimelineBackupGetTimes.json"), json2);
                    }
                    int returnIndex = SyncCore.Open_SyncCore("runTimelineBackupGetTimes.json", "0");

                    if (returnIndex == 0)
                    {
                        strTimes = RUtility.UserSyncCoreConfigPath + "\\Users\\" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID") + "\\Folder\\times.json";

                        if (File.Exists(strTimes))
                        {
                            String jsonData = File.ReadAllText(strTimes);
                            // Sorting is by display text in descending string order, so it is
                            // newest first only when the display strings sort chronologically as
                            // text.
                            List<SyncRequest.Browse> sortSource = new JavaScriptSerializer().Deserialize<SyncRequest.Response_timesjson>(jsonData).browse.OrderByDescending(p => p.display).ToList();
                            if (sortSource.Count > 0)
                            {
                                for (int i = 0; i < sortSource.Count; i++)
                                {
                                    dataTime.Add(new FormBackupHome.DataTimeItem(sortSource[i].isNew.ToString() + "|" + sortSource[i].timeFolderId.ToString() + "|" + sortSource[i].hostFolderId.ToString(), sortSource[i].display));
                                }
                            }
                        }
                    }
                    // Runs whenever no exception occurs, even when the engine returned non-zero.
                    // It re-enables the time combo and hides the loading indicators that
                    // Showloading shows. An exception skips this step and leaves them as they
                    // were.
                    FormLoader.FormBupHome.Invoke((MethodInvoker)delegate
                    {
                    FormLoader.FormBupHome.CB_Restore_Select_Time.Enabled = true;
                    FormLoader.FormBupHome.lab_Retrieving_Data.Visible = false;
                    FormLoader.FormBupHome.lab_loadinggif.Visible = false;
                    });
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), FormLoader.FormTitle);
                }

            }


            return dataTime;
        }

        /// <summary>
        /// The list refresh runs on a worker thread, so it may still be in progress when the
        /// selections are reset and the tree is cleared below.
        /// </summary>
        public static void UpdateRestoreDevices()
        {
            Call_CheckRestore_No_Select_Backup();
            FormLoader.CP.RestoreSelectHostItem = null;
            FormLoader.CP.RestoreSelectTimeItem = null;
            FormLoader.FormBupHome.treeListView_RestoreSET.Nodes.Clear();
        }

        /// <summary>
        /// x is assigned to the bar as given, and Update repaints at once instead of waiting for
        /// the next paint message.
        /// </summary>
        public static void startProgress(int x)
        {
            FormLoader.FormBupHome.PBar_Restore.Value = x;
            FormLoader.FormBupHome.PBar_Restore.Update();
        }

        /// <summary>
        /// The indicators become visible only when a host other than index 0 is selected. Index 0
        /// hides them, and no selected value leaves their visibility unchanged.
        /// </summary>
        public static void Showloading()
        {
            // Queued on the window's message loop, so the work runs after this method
            // returns, not inline.
            FormLoader.FormBupHome.BeginInvoke((Action)(() =>
            {
                FormLoader.FormBupHome.lab_loadinggif.BackColor = Color.Transparent;

                if (FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedValue != null)
                {
                    if (FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedIndex == 0)
                    {
                        FormLoader.FormBupHome.lab_Retrieving_Data.Visible = false;
                        FormLoader.FormBupHome.lab_loadinggif.Visible = false;
                    }
                    else
                    {
                        FormLoader.FormBupHome.lab_Retrieving_Data.Visible = true;
                        FormLoader.FormBupHome.lab_loadinggif.Visible = true;
                    }
                }
                // Position and colour are reapplied on every call. The gif goes 15 pixels right of
                // the label's right edge and 10 pixels higher, so a label 120 wide at (310, 210)
                // puts it at (445, 200).
                FormLoader.FormBupHome.lab_Retrieving_Data.Location = new System.Drawing.Point(310, 210);
                FormLoader.FormBupHome.lab_Retrieving_Data.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
                FormLoader.FormBupHome.lab_Retrieving_Data.Update();

                FormLoader.FormBupHome.lab_loadinggif.Location = new System.Drawing.Point(FormLoader.FormBupHome.lab_Retrieving_Data.Location.X + FormLoader.FormBupHome.lab_Retrieving_Data.Size.Width + 15, FormLoader.FormBupHome.lab_Retrieving_Data.Location.Y - 10);
                // The label is brought forward after the gif, so it ends up on top where the two
                // overlap.
                FormLoader.FormBupHome.lab_loadinggif.BringToFront();
                FormLoader.FormBupHome.lab_Retrieving_Data.BringToFront();

            }));
        }
    }
}
