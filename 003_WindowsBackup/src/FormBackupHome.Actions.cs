/*
 * Handles the main backup window's user actions: logging out, switching language, opening the
 * settings and add-path dialogs, removing backup items, and starting, pausing, stopping and
 * restoring. Most state is shared through FormLoader.CP. WatcherType blocks a second backup or
 * restore from starting, and BackupID and RestoreID hold the process ids that the pause, resume
 * and kill calls use. Restore runs in order: pick a destination folder, pick a host, pick a time,
 * expand and select a tree node, then press the restore button. Each step fills
 * RestoreTreeViewSetting fields that the restore button checks before calling the sync core.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using WindowsBackup.Controller;
using WindowsBackup.Views;

namespace WindowsBackup
{
    public partial class FormBackupHome : Form
    {
        #region Form size change
        /// <summary>
        /// Log Out
        /// </summary>
        public void btn_logout_Click(object sender, EventArgs e)
        {
            // Only a Yes answer logs out; on No the window stays open and nothing else changes.
            if (System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("logout_message"), FormLoader.FormTitle, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The form is closed first, then the logout is logged, Account.UserlogOutMode is
                // called, and the sync utility flag is set to "001".
                this.Close();
                SyncCore.WriteLogUiError("logOut_User Normally Log out Normally.");
                var t = Account.UserlogOutMode();
                SetOmniutils.SetSyncOmniutils("001", "");
            }
        }

        private void Button_ChangeLanguage_Click(object sender, EventArgs e)
        {
            // mNewLanguage stays empty unless the user confirms and an item is selected in the
            // language combo.
            string mNewLanguage = "";
            if (System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("Info_Change_Language"), FormLoader.FormTitle, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (FormLoader.FormBupHome.Cb_Language.SelectedItem != null)
                {
                    // The combo's SelectedValue, not its display text, is written to the user
                    // registry under "language" and passed to the backup language setting.
                    mNewLanguage = FormLoader.FormBupHome.Cb_Language.SelectedValue.ToString();
                    //set current and user languge cfg
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "language", mNewLanguage);
                    // After saving, the combo is reloaded from the registry so it shows the value
                    // that was actually stored.
                    GetLanguage.SetchangebackupLanguage(mNewLanguage);

                    //Change Language Flag
                    FormLoader.FormBupHome.Cb_Language.SelectedValue = RKey.GetRegistryKey(RUtility.UserRegistryPath, "language", "");
                    // Rebuild order after a language change: language strings first, then form
                    // texts, space message, tray menu and icon, layout, status label and the
                    // backup list, so later steps pick up the newly loaded strings.
                    View_LoadUI.IniLangUI();
                    View_LoadUI.IniFormBackupHomeUI();
                    View_PageInfo.SetUserSpaceMSG("");
                    View_Tool.createMenu();
                    View_Tool.createIcon("done", "backup");
                    // The form is laid out again for the new language in its "Maximized"
                    // arrangement, since translated text can change control sizes.
                    FormReLanguageSize(mNewLanguage, "Maximized");
                    View_BackupList.SetlableBU1_BackupStatus();
                    View_BackupList.ShowBackup_ListView("0");
                    // The marketing label is turned into a link only when its newly loaded text
                    // contains a "%" marker; text without one stays plain.
                    if (lab_Virus_Mkt_Msg2.Text.IndexOf("%") >= 0)
                    {
                        View_RegUI.Set_Lnk_EULA_Url(lab_Virus_Mkt_Msg2, lab_Virus_Mkt_Msg2.Text, "Virus_Mkt");
                    }
                    //Change restore >CB_Restore_Select_Host Language
                    View_RestoreList.UpdateRestoreDevices();

                }
            }
        }

        #endregion

        private void btn_Upgrade_Click(object sender, EventArgs e)
        {
        }
        #region TabPage
        private void link_Info_Space_Full_Msg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The `as` cast turns link data that is not a string into null before it reaches
            // Open_Url.
            string target = e.Link.LinkData as string;
            View_RegUI.Open_Url(target);
        }
        private void lab_Get_more_space_Click(object sender, EventArgs e)
        {
            // Unlike the other link handlers, this URL comes from Account by the code "12", not
            // from the clicked link's data.
            string mURL = Account.GetURLMarketing("12");
            View_RegUI.Open_Url(mURL);
        }
        /// <summary>
        /// lab_BRIVERIA_Terms2_LinkClicked
        /// </summary>
        private void lab_BRIVERIA_Terms2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string target = e.Link.LinkData as string;
            View_RegUI.Open_Url(target);
        }
        #endregion

        /// <summary>
        /// TabControl_info_SelectedPageChanged 
        /// SelectedPage change by index
        /// </summary>
        private void tabControl_info_SelectedPageChanged(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            // Focuses the page at the selected index, then resizes the tab area to fit that page.
            TabControl_info.Pages[TabControl_info.SelectedPage.Index].Focus();
            // The plan page gets the short layout: a 730x115 panel in a 750x200 tab control. Any
            // other page enlarges the promotion panel to 730x200 and the tab control to 750x280,
            // which is 80 pixels taller.
            if (TabControl_info.SelectedPage == TabPage_Plan_Info)
            {
                pnl_info.Size = new Size(730, 115);
                TabControl_info.Size = new Size(750, 200);
                

            }
            else
            {
                pnl_Promotion_inf.Size = new Size(730, 200);
                TabControl_info.Size = new Size(750, 280);
            }
        }

        private void lab_BackupMsg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string mURL = e.Link.LinkData as string;
            View_RegUI.Open_Url(mURL);
        }

        #region plan & setup
        public void Btn__advanced_setting_Click(object sender, EventArgs e)
        {
            // The same "%" check as the language handler turns the schedule notice into a link
            // before the dialog opens.
            if (FormLoader.BackupSetAD.lab_package_schedule.Text.IndexOf("%") >= 0)
            {
                View_RegUI.Set_Lnk_EULA_Url(FormLoader.BackupSetAD.lab_package_schedule, FormLoader.BackupSetAD.lab_package_schedule.Text, "Personal");
            }
            // Refreshes the snapshot config entry before the scheduled-backup flag is read from
            // the registry below.
            Account.UpdateConfigInI("UP_SnapshotWormLockedEnable");
            string m_sche = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SnapshotEnableScheduledBackup", "");
            // The schedule controls are disabled when the package check fails or the flag is "-1"
            // or "0". Any other value, including the empty default, enables them when the package
            // check passes. Example: m_sche "" with the check true enables every control.
            if (!Account.CheckOSMPackageAttr() || (m_sche == "-1") || (m_sche =="0"))
            {
                FormLoader.BackupSetAD.lab_package_schedule.Visible = true;
                FormLoader.BackupSetAD.RB__schedule_day.Enabled = false;
                FormLoader.BackupSetAD.RB__schedule_weekly.Enabled = false;
                FormLoader.BackupSetAD.RB_schedule_monthly.Enabled = false;
                FormLoader.BackupSetAD.Label_Shcedule_From_When.Enabled = false;
                FormLoader.BackupSetAD.lab_selected_days.Enabled = false;
                FormLoader.BackupSetAD.CBox_hour.Enabled = false;
                FormLoader.BackupSetAD.CB_Weekly.Enabled = false;
                FormLoader.BackupSetAD.dTP_Schedule_selected_days.Enabled = false;

            }
            else
            {
                FormLoader.BackupSetAD.lab_package_schedule.Visible = false;
                FormLoader.BackupSetAD.RB__schedule_day.Enabled = true;
                FormLoader.BackupSetAD.RB__schedule_weekly.Enabled = true;
                FormLoader.BackupSetAD.RB_schedule_monthly.Enabled = true;
                FormLoader.BackupSetAD.Label_Shcedule_From_When.Enabled = true;
                FormLoader.BackupSetAD.lab_selected_days.Enabled = true;
                FormLoader.BackupSetAD.CBox_hour.Enabled = true;
                FormLoader.BackupSetAD.CB_Weekly.Enabled = true;
                FormLoader.BackupSetAD.dTP_Schedule_selected_days.Enabled = true;
            }

            // The calendar's minimum date is today, so no past start date can be picked.
            FormLoader.BackupSetAD.dTP_Schedule_selected_days.DropDownCalendar.MinDate = System.DateTime.Today;
            // BackupSetAD is one shared dialog instance that is reused each time. It is
            // re-initialised, reloaded from settings and its exclude textbox cleared before every
            // modal ShowDialog, so nothing typed in an earlier session carries over.
            FormLoader.BackupSetAD.InitView();
            FormLoader.BackupSetAD.ViewLoadSetting();
            FormLoader.BackupSetAD.textBox_Exclude_Add.Text = "";
            DialogResult result = FormLoader.BackupSetAD.ShowDialog();

            // Only an OK result acts. The backup panel is switched to "BackupFinish" when no
            // backup is running, and the schedule timer is reset either way.
            if (result == DialogResult.OK)
            {
                if (FormLoader.CP.WatcherType != "Backup")
                {
                    View_BackupList.ShowBackupPanelStatus("BackupFinish");
                }
                UserSchedule.SetTimeingRun();
            }

        }
        #endregion
        /// <remarks>
        /// delete selected devices
        /// </remarks>
        public void Btn_Less_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("backup_devices_removed"), FormLoader.FormTitle, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {

                // First pass: each selected item (IsSelected == 1) has its registry value deleted
                // and its Value appended to dellist with a trailing "|". Removing from backup_list
                // is left to a second pass so the indexed loop never runs over a list that is
                // shrinking.
                int mylength = View_BackupList.backup_list.Count;
                string dellist = "";
                for (int i = 0; i < mylength; i++)
                {
                    if (View_BackupList.backup_list[i].IsSelected == 1)
                    {
                        RKey.DeleteValueRegistryKey(View_BackupList.backup_list[i].Value, "Backup");
                        dellist = dellist + View_BackupList.backup_list[i].Value + "|";

                        // BackUpStatusLogRKey holds a prefix and a count separated by "_". Each
                        // deleted item lowers the count by one, and SyncCore.backupItemCount
                        // follows it. Example: "abc_3" with two selected items becomes "abc_2" and
                        // then "abc_1", ending with backupItemCount 1.
                        if (!string.IsNullOrEmpty(FormLoader.CP.BackUpStatusLogRKey))
                        {
                            string[] mValueSplit = FormLoader.CP.BackUpStatusLogRKey.Split('_');
                            if (!string.IsNullOrEmpty(mValueSplit[1]))
                            {
                                // The count is lowered only while it is above zero, so it stops at
                                // 0 and never goes negative.
                                if (Convert.ToInt16(mValueSplit[1]) > 0)
                                {
                                    int newitemcount = Convert.ToInt16(mValueSplit[1]) - 1;
                                    SyncCore.backupItemCount = newitemcount;
                                    FormLoader.CP.BackUpStatusLogRKey = mValueSplit[0] + "_" + Convert.ToString(newitemcount);
                                }
                            }
                        }
                    }
                }
                // The trailing "|" leaves an empty last element, which the IsNullOrEmpty check
                // skips. Example: "A|B|" splits to "A", "B" and "".
                string[] data2 = dellist.Split('|');
                foreach (string s in data2)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        // Removes the first list entry whose Value matches a deleted name.
                        BackupItem fb = View_BackupList.backup_list.Where(x => x.Value == s).FirstOrDefault();
                        if (fb.Value.ToString() != null)
                        {
                            View_BackupList.backup_list.Remove(fb);
                        }
                    }
                }
                // The list view is redrawn from backup_list only after every removal has finished.
                View_BackupList.ShowBackup_ListView("0");
            }


        }
        /// <remarks>
        /// dialog show : BackupSetAddPath
        /// </remarks>
        private void btn_Backup_Click(object sender, EventArgs e)
        {
            // The using block disposes the add-path dialog once it closes, whatever the result.
            using (BackupSetAddPath f_st = new BackupSetAddPath())
            {
                DialogResult result = f_st.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // As in the settings dialog, an OK result resets the panel to "BackupFinish"
                    // only when no backup is running.
                    if (FormLoader.CP.WatcherType != "Backup")
                    {
                        View_BackupList.ShowBackupPanelStatus("BackupFinish");
                    }
                }
            }
        }
       
        

        /// <summary>
        /// call backup sync service
        /// </summary>
        public void btn_BackupNow_Click(object sender, EventArgs e)
        {
            // A WatcherType of "Backup" means a backup is already in progress, so a second start
            // is refused with a message. Otherwise the utility flag is set to "101" and the sync
            // core is called with "199".
            if (FormLoader.CP.WatcherType != "Backup")
            {
                SetOmniutils.SetSyncOmniutils("101", "");
                SyncCore.call_BackUpSyncCore("", "199");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("backup_status_backingup"), FormLoader.FormTitle);
            }
        }

        #region pause/stop/share button

        /// <summary>
        /// Backup Suspend
        /// </summary>
        private void btn_BackupPause_Click(object sender, EventArgs e)
        {
            // With an empty BackupID there is no backup process, and the click does nothing. The
            // button Tag tracks the state: "0" means running, so the click suspends; any other
            // value means paused, so it resumes.
            if (FormLoader.CP.BackupID != "")
            {
                if (btn_BackupSuspend.Tag.ToString() == "0")
                {
                    SyncCore.WriteLogUiError("User_Backup_Suspend!");
                    Status_Backup.Set_BackUpSuspendProcess();
                }
                else
                {
                    SyncCore.WriteLogUiError("User_Backup_Recover!");
                    // Resuming restores the status text, the tray icon, Tag 0, and the pause image
                    // and tooltip. It then resumes the process whose id is parsed from BackupID
                    // and switches the progress bar back to marquee.
                    Status_Backup.backup_status_msg = Status_Backup.resume_backup_status;
                    View_BackupList.SetlableBU1_BackupStatus();
                    View_Tool.createIcon("uploading", "backup");
                    // Tag is set to the int 0, and its ToString() is "0", so the comparison above
                    // still matches.
                    btn_BackupSuspend.Tag = 0;

                    btn_BackupSuspend.Image = global::WindowsBackup.Properties.Resources.icon_menu_audio_pause;
                    FormLoader.FormBupHome.Tip_Pause.SetToolTip(FormLoader.FormBupHome.btn_BackupSuspend, FormLoader.rm.GetString("Pause_button"));

                    SyncCore.ResumeProcess(Convert.ToInt32(FormLoader.CP.BackupID));
                    FormLoader.FormBupHome.PBar_BackUP.ProgressStyle = System.Windows.Forms.ProgressBarStyle.Marquee;
                }
                // Update repaints the button at once so the new image shows without waiting for
                // the next paint cycle.
                btn_BackupSuspend.Update();
            }
        }

        /// <summary>
        /// Backup Stop
        /// </summary>
        private void btn_BackupStop_Click(object sender, EventArgs e)
        {
            // CheckBacku987 is cleared on every click, even when the user then declines to stop.
            FormLoader.CP.CheckBacku987 = false;
            // While the pause button is visible, stopping needs a Yes confirmation. Otherwise the
            // stop happens without a prompt, and this branch also redraws the list and resets the
            // panel itself.
            if (FormLoader.FormBupHome.btn_BackupSuspend.Visible)
            {
                if (System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("Cancel_this_backup"), FormLoader.FormTitle, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!string.IsNullOrEmpty(FormLoader.CP.BackupID))
                    {
                        FormLoader.CP.isStopButtonClicked = true;
                        SyncCore.WriteLogUiError("User_Backup_STOP1!");
                        // The process is killed first, then every path under BackupPath is marked
                        // with the "-1|-99" status, and the time folder is removed with a reason
                        // tag telling the two branches apart.
                        Set_SyncStopKill("Backup");
                        Status_Backup.Set_BackupALLPathStatus(FormLoader.CP.BackupPath, "-1|-99");
                        LogInHelper.SetDeleteTimeFolder("User_Stop1");

                        FormLoader.CP.WatcherBackupItemValue = "";
                        btn_BackupSuspend.Tag = 0;
                        btn_BackupSuspend.Image = global::WindowsBackup.Properties.Resources.icon_menu_audio_pause;
                    }
                }


            }
            else
            {
                if (!string.IsNullOrEmpty(FormLoader.CP.BackupID))
                {
                    FormLoader.CP.isStopButtonClicked = true;
                    SyncCore.WriteLogUiError("User_Backup_STOP2!!");
                    Set_SyncStopKill("Backup");
                    Status_Backup.Set_BackupALLPathStatus(FormLoader.CP.BackupPath, "-1|-99");
                    View_BackupList.ShowBackup_ListView("0");
                    View_BackupList.ShowBackupPanelStatus("BackupFinish");
                    LogInHelper.SetDeleteTimeFolder("User_Stop2");

                    FormLoader.CP.WatcherBackupItemValue = "";
                }
                // In this branch the pause button is reset even when no BackupID was set.
                btn_BackupSuspend.Tag = 0;
                btn_BackupSuspend.Image = global::WindowsBackup.Properties.Resources.icon_menu_audio_pause;
            }

        }

        /// <summary>
        /// Set Sync app stop process
        /// </summary>
        public void Set_SyncStopKill(string type)
        {
            // type selects which process to kill: "Backup" uses BackupID and "Restore" uses
            // RestoreID. Any other string does nothing. WatcherType is cleared only when it still
            // matches the stopped type, so a different running job keeps its marker.
            if (type == "Backup")
            {
                // Convert.ToInt32 throws on a non-numeric id, and Process.GetProcessById throws
                // ArgumentException when no process has that id; both exceptions reach the calling
                // click handler.
                Process p = Process.GetProcessById(Convert.ToInt32(FormLoader.CP.BackupID));
                p.Kill();
                // After the kill, the stop flag is set and the file total and upload counters are
                // cleared for the next run.
                FormLoader.CP.CheckBackuStop = true;
                FormLoader.CP.BackUpFileTotal = "";
                FormLoader.CP.BackUpTotalUploadItem = "";
                if (FormLoader.CP.WatcherType == "Backup")
                {
                    FormLoader.CP.WatcherType = "";
                }

            }
            else if (type == "Restore")
            {
                //restore
                Process p = Process.GetProcessById(Convert.ToInt32(FormLoader.CP.RestoreID));
                p.Kill();
                if (FormLoader.CP.WatcherType == "Restore")
                {
                    FormLoader.CP.WatcherType = "";
                }
            }
        }
        #endregion

        /// <remarks>
        /// Restore Logic Code
        /// </remarks>
        private void picbox_path_Click(object sender, EventArgs e)
        {

            string sourURL = "";
            // The folder picker is rooted at the Desktop and cannot create folders.
            FolderBrowserDialog fb = new FolderBrowserDialog();
            fb.ShowNewFolderButton = false;
            fb.SelectedPath = "";
            fb.Description = FormLoader.rm.GetString("restore_data_location");
            fb.RootFolder = System.Environment.SpecialFolder.Desktop;
            DialogResult dResult = DialogResult.None;
            dResult = fb.ShowDialog();

            // Only on OK is the chosen folder stored, in three places: the textbox,
            // RestoreTreeViewSetting.Return_RestoreLocalPath (read when a restore starts) and the
            // registry value "restore_data_location". Cancel leaves all three as they were.
            if (dResult == DialogResult.OK)
            {
                sourURL = fb.SelectedPath;
                txt_restore_data_location.Text = sourURL;
                RestoreTreeViewSetting.Return_RestoreLocalPath = sourURL;
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", sourURL);
            }
        }

        #region plan_Info right btn BackUpSpace

        public void pic_BackupMsg_Click(object sender, EventArgs e)
        {
            // Builds the web login URL from the registry values "USID" and "USPD"; a missing value
            // defaults to an empty string.
            string mAuth = Account.GetWebAuthURL(RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", ""), RKey.GetRegistryKey(RUtility.UserRegistryPath, "USPD", ""));
            View_RegUI.Open_Url(mAuth);
        }

        /// <summary>
        /// Delete List View Column Click
        /// </summary>
        private void ListView_BackUp_ColumnClick(object sender, LidorSystems.IntegralUI.ObjectClickEventArgs e)
        {
            // Acts only when the list has items and the user confirms.
            if (!(this.ListView_BackUp.Items.Count < 1))
            {
                if (System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("backup_devices_removed"), FormLoader.FormTitle, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (e.Object is LidorSystems.IntegralUI.Lists.ListViewColumn)
                    {
                        LidorSystems.IntegralUI.Lists.ListViewColumn myclickColunm = (LidorSystems.IntegralUI.Lists.ListViewColumn)e.Object;
                        // Only a click on the column at index 2 also deletes the "BackUp"
                        // status-log subkey.
                        if (myclickColunm.Index == 2)
                        {
                            View_StatusLog.DeleteSubKey("BackUp");
                        }
                    }
                    // On any confirmed column click, an empty value is written under an empty name
                    // at the backup plan registry path, then the list is redrawn.
                    RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, "", "");
                    View_BackupList.ShowBackup_ListView("0");
                }

            }
        }
        #endregion

        private void btn_RestoreStop_Click(object sender, EventArgs e)
        {
            if (FormLoader.CP.RestoreID != "")
            {
                // The restore process is suspended before the prompt so it makes no progress while
                // the dialog is open. Yes kills it, and No resumes it.
                SyncCore.SuspendProcess(Convert.ToInt32(FormLoader.CP.RestoreID));

                SyncCore.WriteLogUiError("RestoreStop_RestoreID_" + FormLoader.CP.RestoreID);

                if (System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("restore_record_cancel"), FormLoader.FormTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!string.IsNullOrEmpty(FormLoader.CP.RestoreID))
                    {
                        FormLoader.CP.isStopRestoreClicked = true;
                        SyncCore.WriteLogUiError("User_Restore_Stop!RestoreID_" + FormLoader.CP.RestoreID);
                        Set_SyncStopKill("Restore");
                        View_RestoreList.ShowRestorePanelStatus("RestoreStandBy");
                        // After the kill, the panel returns to "RestoreStandBy", the hint text is
                        // reset, and a failure message is shown owned by the home form.
                        FormLoader.FormBupHome.lab_Restore_content.Text = FormLoader.rm.GetString("Restore_Tips2");

                        System.Windows.Forms.MessageBox.Show(FormLoader.FormBupHome, FormLoader.rm.GetString("restore_status_fail"), FormLoader.FormTitle);
                    }
                }
                else
                {
                    Console.WriteLine("ResumeProcess_" + FormLoader.CP.RestoreID);
                    SyncCore.ResumeProcess(Convert.ToInt32(FormLoader.CP.RestoreID));
                }
            }
        }

        private void RestoreInsertColumns()
        {
            // Columns get 60%, 20% and 20% of the width, and the fourth is hidden, all with
            // integer division. Example: width 333 gives 199, 66, 66 and 0.
            int widthOfTreeView = (this.treeListView_RestoreSET).Size.Width;

            (this.treeListView_RestoreSET.Columns[0]).Width = widthOfTreeView * 6 / 10;
            (this.treeListView_RestoreSET.Columns[1]).Width = widthOfTreeView * 2 / 10;
            (this.treeListView_RestoreSET.Columns[2]).Width = widthOfTreeView * 2 / 10;
            (this.treeListView_RestoreSET.Columns[3]).Width = 0;
            
            // When the widths plus 3 reach the control width, column 1 shrinks by the excess plus
            // 3. Example: 199+66+66+0+3 = 334 is at least 333, so the overhead is 1 and column 1
            // becomes 66-1-3 = 62.
            if (this.treeListView_RestoreSET.Columns[0].Width + this.treeListView_RestoreSET.Columns[1].Width + this.treeListView_RestoreSET.Columns[2].Width + this.treeListView_RestoreSET.Columns[3].Width + 3 >= widthOfTreeView)
            {
                int overhead = this.treeListView_RestoreSET.Columns[0].Width + this.treeListView_RestoreSET.Columns[1].Width + this.treeListView_RestoreSET.Columns[2].Width + this.treeListView_RestoreSET.Columns[3].Width + 3 - widthOfTreeView;
                
                this.treeListView_RestoreSET.Columns[1].Width = this.treeListView_RestoreSET.Columns[1].Width - overhead - 3;

            }
            // Column styling is applied after the widths are final.
            View_SetUIStyle.SetListViewColumnsStyle(treeListView_RestoreSET, 3, "");
        }

        /// <summary>
        /// BackupStart restore
        /// </summary>
        private void Button_RestoreSetting_Click(object sender, EventArgs e)
        {
            // A WatcherType of "Restore" means a restore is running, so a new one is refused with
            // a message.
            if (FormLoader.CP.WatcherType != "Restore")
            {
                // All three are needed: a destination folder (set by picbox_path_Click) and the
                // service id and folder flag (set by treeListView_RestoreSET_AfterSelect). If any
                // is empty the click is ignored without a message.
                if (txt_restore_data_location.Text != "" && RestoreTreeViewSetting.Return_RestoreServiceID != "" && RestoreTreeViewSetting.Return_RestoreServerIsFolder != "")
                {
                    // The selected data is gathered before the utility flag "401" is set and the
                    // restore core is called with "499".
                    RestoreTreeViewSetting.getRestoreSelectData();
                    SetOmniutils.SetSyncOmniutils("401", "");
                    SyncCore.call_RestoreSyncCore("499");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("Restore_Notice_To_Wait"), FormLoader.FormTitle);
            }
        }


        #region Restore address setipUI
        private void CB_Restore_Select_Host_DropDownClosed(object sender, System.EventArgs e)
        {
            // Runs only while the restore data button is visible. The time combo is disabled and
            // the loading indicators shown while the host's time list is filled.
            if (FormLoader.FormBupHome.btn_Restore_Data.Visible)
            {
                FormLoader.FormBupHome.CB_Restore_Select_Time.Enabled = false;
                FormLoader.FormBupHome.lab_Retrieving_Data.Visible = true;
                FormLoader.FormBupHome.lab_loadinggif.Visible = true;
                View_RestoreList.Showloading();
                RestoreTreeViewSetting.addRestoreHostTimeList();

                if (FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedValue != null)
                {
                    // Host index 0 means no host is chosen, so the time combo goes back to index 0
                    // and is enabled again, and the loading indicators are hidden.
                    if (FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedIndex == 0)
                    {
                        //No Select CB_Restore_Select_Host
                        FormLoader.FormBupHome.CB_Restore_Select_Time.SelectedIndex = 0;
                        FormLoader.FormBupHome.CB_Restore_Select_Time.Enabled = true;
                        FormLoader.FormBupHome.lab_Retrieving_Data.Visible = false;
                        FormLoader.FormBupHome.lab_loadinggif.Visible = false;
                    }
                }

                // Any previous host and time selection is dropped and the tree is emptied, so
                // nodes from another host never stay on screen.
                FormLoader.CP.RestoreSelectHostItem = null;
                FormLoader.CP.RestoreSelectTimeItem = null;
                this.treeListView_RestoreSET.Nodes.Clear();
            }
        }

        private void CB_Restore_Select_Time_DropDownClosed(object sender, System.EventArgs e)
        {
            // Resets the tree scroll tracking; -1 marks that no node has been shown yet.
            restoreTreeViewScrollHeight = 0;
            restoreTreeViewFirstShowingNode = -1;
            restoreTreeViewTotalVisibleNodeCount = 0;
            isRestoreTreeViewFocusedNodeChanged = false;
            restoreTreeViewScrollPos_Y = 0;
            string mIsOldBackUp = string.Empty;
            // Dropping the previous selection items and the tree nodes before browsing keeps an
            // older time's tree from mixing with the new one.
            FormLoader.CP.RestoreSelectHostItem = null;
            FormLoader.CP.RestoreSelectTimeItem = null;

            //delete treelist
            treeListView_RestoreSET.Nodes.Clear();
            View_RestoreList.ShowRestorePanelStatus("RestoreNoSelect");
            // A null value or "0" is the placeholder entry, which only re-enables the host combo
            // and hides the loading indicators.
            if (CB_Restore_Select_Time.SelectedValue != null && CB_Restore_Select_Time.SelectedValue.ToString() != "0")
            {
                // While loading, the host combo and the tree are disabled and the header text is
                // greyed.
                CB_Restore_Select_Host.Enabled = false;

                View_RestoreList.Showloading();
                treeListView_RestoreSET.Enabled = false;
                treeListView_RestoreSET.NormalColumnStyle.HeaderTextColor = Color.FromArgb(204, 204, 204);

                string[] ModernGroupSet = CB_Restore_Select_Time.SelectedValue.ToString().Split('|');
                // Browsing starts only when the value splits into exactly three "|" fields. A
                // first field of "0" browses the old layout using the second field; any other
                // first field browses the new layout from the root. Example: "0|X|Y" calls
                // GetisOldbrowse("X", null).
                if (ModernGroupSet.Length == 3)
                {
                    RestoreTreeViewSetting.Return_RestoreNewOldBackup = ModernGroupSet[0];
                    if (ModernGroupSet[0] == "0")
                    {
                        FormLoader.FormBupHome.treeListView_RestoreSET.Nodes.Clear();
                        RestoreTreeViewSetting.GetisOldbrowse(ModernGroupSet[1], null);
                    }
                    else
                    {
                        RestoreTreeViewSetting.GetisNewbrowse("", null);
                    }
                }
            }
            else
            {
                FormLoader.FormBupHome.CB_Restore_Select_Host.Enabled = true;
                FormLoader.FormBupHome.lab_Retrieving_Data.Visible = false;
                FormLoader.FormBupHome.lab_loadinggif.Visible = false;
            }
        }

        private void lab_Restore_Select_Host_SizeChanged(object sender, EventArgs e)
        {
            // Tip_Pic 
            pic_Update_Tips.Location = new System.Drawing.Point(lab_Restore_Select_Host.Location.X + lab_Restore_Select_Host.Size.Width + 10, 10);
            pan_restore_setting.Controls.Add(pic_Update_Tips);
            
        }

        private void pic_Update_Tips_Click(object sender, EventArgs e)
        {
            // Clicking the tips icon reloads the restore device list.
            View_RestoreList.UpdateRestoreDevices();
        }
        #endregion

        #region RestoreSET

        private void treeListView_RestoreSET_AfterCheck(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            // Check handling is passed to View_SetUIStyle.CheckControl2.
            View_SetUIStyle.CheckControl2(e);
        }
        private void treeListView_RestoreSET_AfterExpand(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            if (e.Object is LidorSystems.IntegralUI.Lists.TreeListViewNode)
            {
                // checkByMouse is set before children load, and then the node's Tag fields pick
                // the browse call.
                View_SetUIStyle.checkByMouse = true;
                LidorSystems.IntegralUI.Lists.TreeListViewNode node = (LidorSystems.IntegralUI.Lists.TreeListViewNode)e.Object;
                string[] ModernGroupExpandRestore = node.Tag.ToString().Split('|');
                
                // At least two fields are needed. With "0" first, the old browse uses the fifth
                // field; otherwise the new browse uses the third field. The node is passed so the
                // children load under it.
                if (ModernGroupExpandRestore.Length >= 2)
                {
                    RestoreTreeViewSetting.Return_RestoreNewOldBackup = ModernGroupExpandRestore[0];
                    if (ModernGroupExpandRestore[0] == "0")
                    {

                        RestoreTreeViewSetting.GetisOldbrowse(ModernGroupExpandRestore[4], node);
                    }
                    else
                    {
                        RestoreTreeViewSetting.GetisNewbrowse(ModernGroupExpandRestore[2], node);
                    }
                }
            }
        }
        private void treeListView_RestoreSET_AfterSelect(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            if (e.Object is LidorSystems.IntegralUI.Lists.TreeListViewNode)
            {
                LidorSystems.IntegralUI.Lists.TreeListViewNode node = (LidorSystems.IntegralUI.Lists.TreeListViewNode)e.Object;
                if (node == null)
                    return;
                // The "Loading..." placeholder node and nodes whose Tag has no "|" are ignored, so
                // selecting them leaves the restore fields unchanged.
                if (node.Text != "Loading...")
                {
                    if (node.Tag != null)
                    {
                        if (node.Tag.ToString().IndexOf('|') > -1)
                        {
                            //only file Or Folder
                            string[] ModernGroupCheckRestore = node.Tag.ToString().Split('|');
                            Console.WriteLine(node.Tag.ToString().Split('|').Length);
                            RestoreTreeViewSetting.Return_RestoreServiceID = ModernGroupCheckRestore[1];
                            //if no devicename
                            if (ModernGroupCheckRestore.Length == 3)
                            {
                                RestoreTreeViewSetting.Return_Restore_User_Path = ModernGroupCheckRestore[2];
                            }
                            else
                            {
                                RestoreTreeViewSetting.Return_Restore_User_Path = "";
                            }

                            // The folder image index decides the folder flag: "1" for folders and
                            // "0" for files. Button_RestoreSetting_Click requires this flag to be
                            // non-empty.
                            if (node.ImageIndex == RestoreTreeViewSetting.ImageIndex_Folder)
                            {
                                RestoreTreeViewSetting.Return_RestoreServerIsFolder = "1";
                            }
                            else
                            {
                                RestoreTreeViewSetting.Return_RestoreServerIsFolder = "0";
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
