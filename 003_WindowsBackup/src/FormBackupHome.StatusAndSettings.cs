/*
 * Runs the backup home form's status tab, its error-log clearing, the transfer-speed and checkbox
 * settings, and its own mouse-wheel scrolling for the restore tree list. Choosing a status page
 * resizes the event and error lists, sets their column widths as fractions of the list width, and
 * fills the chosen list. The speed radio buttons and drop-downs write limit values under the user
 * registry path, then refresh the speed UI. The restore tree scrolling depends on shared fields. A
 * visible-node count and scroll height are recomputed on node add, collapse, selection and focus
 * changes, a first-showing-node index is recomputed on each scroll-position change, and a wheel
 * state steps from scroll through scrolled1, scrolled2 and scrolled3 back to none.
 */
using BRIVERIACloudLib;
using AltoControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindowsBackup.Views;
using WindowsBackup.Controller;
using LidorSystems.IntegralUI.Lists.Collections;
using LidorSystems.IntegralUI.Lists;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using static WindowsBackup.Program;
using LidorSystems.IntegralUI;

namespace WindowsBackup
{
    public partial class FormBackupHome : Form
    {
        #region TabcontrolStatus

        /// <summary>
        /// Runs on each status page change unless the check in tabControlStatus_SelectedPageChanged
        /// blocks it, and lays out and fills only the list of the selected page.
        /// </summary>
        private void TabControlStatuschang()
        {
            View_StatusLog.RegistryKeyCompareDataErrorJson();
            // The watcher is only set up when events.json exists, and the returned watcher
            // replaces the errorWatcher field.
            if (File.Exists(RUtility.UserSyncCoreConfigHistoryEventsPath + "//events.json"))
            {
                errorWatcher = View_StatusLog.SyncErrorEvent_FileSystemWatcher(errorWatcher);
            }
            // The error list is emptied on every call, whichever page is selected, so only the
            // exception page fills it again.
            FormLoader.FormBupHome.listViewError.Items.Clear();

            // When not maximized the sizes are fixed. When maximized the lists follow the tab
            // control's width minus 30, and their height stays 400.
            if (this.WindowState != FormWindowState.Maximized)
            {
                this.TabControl_Status.Size = new System.Drawing.Size(750, 570);
                this.listViewEvent.Size = new System.Drawing.Size(748, 400);
                this.listViewError.Size = new System.Drawing.Size(748, 400);
            }
            else
            {
                this.listViewEvent.Size = new System.Drawing.Size(this.TabControl_Status.Width - 30, 400);
                this.listViewError.Size = new System.Drawing.Size(this.TabControl_Status.Width - 30, 400);

            }
            if (TabControl_Status.SelectedPage == TabPage_Summary)
            {
                this.btn_Status_Cancel_Error_Log.Visible = false;
                lab_TotalCapacity.Visible = true;
                int listviewWidth = this.listViewEvent.Size.Width;
                // The columns take 20%, 25%, 26% and 30% of the list width, and the fifth column
                // is hidden with width 0. For a width of 748 this gives 149, 187, 194 and 224,
                // since the casts and integer division truncate.
                listViewEvent.Columns[0].Width = listviewWidth * 2 / 10;
                listViewEvent.Columns[1].Width = (int)(listviewWidth * 2.5 / 10);
                listViewEvent.Columns[2].Width = (int)(listviewWidth * 2.6 / 10);
                listViewEvent.Columns[3].Width = listviewWidth * 3 / 10;
                listViewEvent.Columns[4].Width = 0;

                // Only runs when a language value is stored. For the three listed languages it
                // sets the same fractions as above, and any other language keeps them.
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "language", "") != "")
                {
                    string language = RKey.GetRegistryKey(RUtility.UserRegistryPath, "language", "");
                    switch (language)
                    {
                        case "zh-tw":
                        case "zh-cn":
                        case "ko-kr":
                            listViewEvent.Columns[0].Width = listviewWidth * 2 / 10;
                            listViewEvent.Columns[1].Width = (int)(listviewWidth * 2.5 / 10);
                            listViewEvent.Columns[2].Width = (int)(listviewWidth * 2.6 / 10);
                            listViewEvent.Columns[3].Width = listviewWidth * 3 / 10;
                            listViewEvent.Columns[4].Width = 0;

                            break;
                    }
                }

                // Layout is updated before styling, so the style is applied to the final column
                // widths.
                listViewEvent.UpdateLayout();
                View_SetUIStyle.SetListViewColumnsStyle(listViewEvent, 4, "");
                View_StatusLog.ShowStatusUserLog_ListView();
            }
            else if (TabControl_Status.SelectedPage == TabPage_ExceptionMSG)
            {
                try
                {
                    int listviewWidth = this.listViewError.Size.Width;
                    // The widths, styling and fill run through Invoke on the error list's thread.
                    // For a width of 748 the columns become 224, 149, 299 and 336, with the fifth
                    // column at 0.
                    FormLoader.FormBupHome.listViewError.Invoke((MethodInvoker)delegate
                    {
                        listViewError.Columns[0].Width = listviewWidth * 3 / 10;
                        listViewError.Columns[1].Width = listviewWidth * 2 / 10;
                        listViewError.Columns[2].Width = listviewWidth * 4 / 10;
                        listViewError.Columns[3].Width = (int)(listviewWidth * 4.5 / 10);
                        listViewError.Columns[4].Width = 0;
                        View_SetUIStyle.SetListViewColumnsStyle(listViewError, 4, "");
                        View_StatusLog.ShowExceptionMSG_ListView();
                    });

                    // The cancel-log button is only shown while the backup stop button is hidden.
                    // Otherwise it keeps whatever visibility it already had.
                    if (FormLoader.FormBupHome.btn_BackupStop.Visible == false)
                    {
                        btn_Status_Cancel_Error_Log.Visible = true;
                    }

                    btn_Status_Cancel_Error_Log.Location = new System.Drawing.Point(10, 550);

                    lab_TotalCapacity.Visible = false;
                }
                catch (Exception ex)
                {
                    // Any failure here is only logged and is not rethrown, so the tab change still
                    // completes.
                    SyncCore.WriteLogUiError("ExceptionError-TabPage_ExceptionMSG_" + ex.ToString());
                }
            }
        }

        private void tabControlStatus_SelectedPageChanged(object sender, ObjectEventArgs e)
        {
            // The page refresh is skipped whenever this flag is true.
            if (!FormLoader.CP.CheckBacku987)
            {
                TabControlStatuschang();
            }
        }
        #endregion

        /// <summary>
        /// Removes the ERROR entry from events.json by rewriting the file with the remaining JSON,
        /// then clears the stored error log and the error list.
        /// </summary>
        private void btn_Status_Cancel_Error_Log_Click(object sender, EventArgs e)
        {
            JObject events = null;
            string FilePath = RUtility.UserSyncCoreConfigHistoryEventsPath + "//events.json";
            if (File.Exists(FilePath))
            {
                string jsonString = File.ReadAllText(FilePath);
                if (!string.IsNullOrEmpty(jsonString))
                {
                    // JObject.Parse throws on malformed JSON, and nothing in this handler catches
                    // it.
                    events = JObject.Parse(jsonString);
                    if (events.Property("ERROR") != null)
                    {
                        ((Newtonsoft.Json.Linq.JToken)events.Property("ERROR")).Remove();
                    }
                }

                // Attributes are reset to Normal so that a read-only attribute does not block the
                // delete that follows.
                File.SetAttributes(FilePath, System.IO.FileAttributes.Normal);

                // The file is deleted first, so the append-mode writer creates a new file holding
                // only the remaining JSON. If the file was empty, it gets an empty line.
                File.Delete(FilePath);
                using (StreamWriter outputFile = new StreamWriter(FilePath, true))
                {
                    outputFile.WriteLine(events != null ? events.ToString() : "");
                }

            }
            // The ErrorLog subkey and the list are cleared even when events.json does not exist.
            View_StatusLog.DeleteSubKey("ErrorLog");
            FormLoader.FormBupHome.listViewError.Items.Clear();
        }

        private void CB_General_settings_2_Click(object sender, EventArgs e)
        {
            // This handler styles the shutdown-after-backup checkbox.
            FormLoader.FormReg.CheckBoxStyle(CB_Shutdown_After_Backup);
        }

        private void CB_General_settings_1_Click(object sender, EventArgs e)
        {
            FormLoader.FormReg.CheckBoxStyle(CB_General_settings_1);
        }

        /// <summary>
        /// Both backup radio buttons are unchecked first, so the clicked one is then unchecked and
        /// gets toggled on. For example, clicking rb_B_maximum leaves only it checked.
        /// </summary>
        private void RadiosBClick(object sender, EventArgs e)
        {
            FormLoader.FormBupHome.rb_B_Customize.Checked = false;
            FormLoader.FormBupHome.rb_B_maximum.Checked = false;

            RadioButton btn = sender as RadioButton;
            if (btn.Checked)
            {
                btn.Checked = false;
            }
            else
            {
                btn.Checked = true;
            }

            if (btn.Name == "rb_B_maximum" || btn.Name == "rb_B_Customize")
            {
                // Maximum stores "true" and resets the limit drop-down to its first entry.
                // Customize stores "false" and saves the drop-down's current text as the upload
                // limit.
                if (FormLoader.FormBupHome.rb_B_maximum.Checked)
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_speed_limit", "true");

                    FormLoader.FormBupHome.CB_Backup_speed_limit.SelectedIndex = 0;
                }
                else if (FormLoader.FormBupHome.rb_B_Customize.Checked)
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_speed_limit", "false");
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "upload_limit_speed", CB_Backup_speed_limit.Text);
                }
            }
            // The speed UI is refreshed whichever button sent the click.
            View_SetPage.SetInternet_Transfer_Speed_UI();
        }
        /// <summary>
        /// Same as RadiosBClick, but for the restore buttons, the restore_speed_limit flag and the
        /// download limit.
        /// </summary>
        private void RadiosRClick(object sender, EventArgs e)
        {
            FormLoader.FormBupHome.rb_R_Customize.Checked = false;
            FormLoader.FormBupHome.rb_R_maximum.Checked = false;

            RadioButton btn = sender as RadioButton;
            if (btn.Checked)
            {
                btn.Checked = false;
            }
            else
            {
                btn.Checked = true;
            }

            if (btn.Name == "rb_R_maximum" || btn.Name == "rb_R_Customize")
            {
                if (FormLoader.FormBupHome.rb_R_maximum.Checked)
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "restore_speed_limit", "true");

                    FormLoader.FormBupHome.CB_Restore_speed_limit.SelectedIndex = 0;
                }
                else if (FormLoader.FormBupHome.rb_R_Customize.Checked)
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "restore_speed_limit", "false");
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "download_limit_speed", CB_Restore_speed_limit.Text);
                }
            }
            View_SetPage.SetInternet_Transfer_Speed_UI();
        }

        /// <summary>
        /// The upload limit is only saved while Customize is checked. It uses the selected item,
        /// while the radio handler uses the drop-down text.
        /// </summary>
        private void CB_Backup_speed_limit_DropDownClosed(object sender, EventArgs e)
        {
            if (FormLoader.FormBupHome.rb_B_Customize.Checked)
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "upload_limit_speed", CB_Backup_speed_limit.SelectedItem.ToString());
            }
            
        }

        /// <summary>
        /// Same as the backup drop-down, but it writes the download limit and only does so while
        /// restore Customize is checked.
        /// </summary>
        private void CB_Restore_speed_limit_DropDownClosed(object sender, EventArgs e)
        {
            if (FormLoader.FormBupHome.rb_R_Customize.Checked)
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "download_limit_speed", CB_Restore_speed_limit.SelectedItem.ToString());
            }
        }

        private void CB_Protect_backups_Click(object sender, EventArgs e)
        {
            FormLoader.FormReg.CheckBoxStyle(CB_Protect_backups);
        }
        private void lab_Virus_Mkt_Msg2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The link's LinkData, cast to a string, is passed on to be opened.
            string t = e.Link.LinkData as string;
            Views.View_RegUI.Open_Url(t);
        }






        #region treeListView_RestoreSET
        /// <summary>
        /// Replaces the wheel scrolling with a vertical position measured in visible-node steps,
        /// kept in restoreTreeViewScrollPos_Y.
        /// </summary>
        public void restoreTreeView_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A scroll height of 0 means 11 or fewer visible nodes, so the wheel does nothing.
            if (restoreTreeViewScrollHeight == 0)
            {
                return;
            }

            // A positive delta scrolls up, and scrolling stops at 0. A negative delta scrolls
            // down, and scrolling stops at restoreTreeViewScrollHeight.
            if (e.Delta > 0)
            {
                if (restoreTreeViewScrollPos_Y <= 0) return;

                // With no wheel sequence in progress, the position is re-based on the first
                // visible node index, offset by 8 in the wheel's direction. Within a sequence it
                // only steps by 4.
                if (restoreTreeViewWheelMoveEvent == RestoreTreeViewWheelMoveEventEnum.none)
                {
                    restoreTreeViewScrollPos_Y = restoreTreeViewFirstShowingNode - 8;
                }
                else
                {
                    restoreTreeViewScrollPos_Y = restoreTreeViewScrollPos_Y - 4;
                }
            }
            else
            {
                if (restoreTreeViewScrollPos_Y >= FormLoader.FormBupHome.restoreTreeViewScrollHeight) return;

                if (restoreTreeViewWheelMoveEvent == RestoreTreeViewWheelMoveEventEnum.none)
                {
                    // For example, with the first showing node at 20 and no sequence in progress,
                    // a downward wheel sets 28, and the next wheel within the sequence sets 32.
                    restoreTreeViewScrollPos_Y = restoreTreeViewFirstShowingNode + 8;
                }
                else
                {
                    restoreTreeViewScrollPos_Y = restoreTreeViewScrollPos_Y + 4;
                }
            }


            // The horizontal scroll position is kept, and only Y changes.
            System.Drawing.Point scrollPos = new Point(treeListView_RestoreSET.GetScrollPos().X, restoreTreeViewScrollPos_Y);
            treeListView_RestoreSET.SetScrollPos(scrollPos);
            // Marks a wheel sequence. treeListView_RestoreSET_ScrollPosChanged advances this state
            // and sets it back to none after four position changes.
            restoreTreeViewWheelMoveEvent = RestoreTreeViewWheelMoveEventEnum.scroll;
        }
        /// <summary>
        /// Walks the expanded nodes depth-first, counting each one in
        /// restoreTreeViewFirstNodeCount. It stores the 1-based count of the first node with a
        /// nonzero bounds height as the first showing node.
        /// </summary>
        private void setRestoreTreeViewFirstNode(TreeListViewNodeCollection nodes)
        {
            // Once an index above 0 has been found, both this call and every enclosing recursive
            // loop stop.
            if (FormLoader.FormBupHome.restoreTreeViewFirstShowingNode > 0) return;
            if (nodes.Count > 0)
            {
                foreach(TreeListViewNode item in nodes)
                {
                    if (FormLoader.FormBupHome.restoreTreeViewFirstShowingNode > 0) break;
                    restoreTreeViewFirstNodeCount = restoreTreeViewFirstNodeCount + 1;
                    // The index is only taken while it is still negative. The caller resets it to
                    // -1 before the walk.
                    if ((item.Bounds.Height > 0) && (FormLoader.FormBupHome.restoreTreeViewFirstShowingNode < 0))
                    {
                        FormLoader.FormBupHome.restoreTreeViewFirstShowingNode = restoreTreeViewFirstNodeCount;
                        break;
                    }

                    if (item.IsExpanded == true)
                    {
                        setRestoreTreeViewFirstNode(item.Nodes);
                    }
                }
            }
        }
        /// <summary>
        /// Adds one for every node, descending only into expanded nodes. It accumulates into the
        /// shared count, which callers reset first.
        /// </summary>
        private void getRestoreTreeViewTotalNode(TreeListViewNodeCollection nodes)
        {
            if (nodes.Count > 0)
            {
                foreach (TreeListViewNode item in nodes)
                {
                    FormLoader.FormBupHome.restoreTreeViewTotalVisibleNodeCount++;
                    if (item.IsExpanded == true)
                    {
                        getRestoreTreeViewTotalNode(item.Nodes);
                    }
                }
            }
        }
        /// <summary>
        /// Static, so it reaches the form through FormLoader.FormBupHome. It resets the count and
        /// the first showing node before counting.
        /// </summary>
        public static void GetRestoreTreeViewTotalVisibleNodeCount(TreeListViewNodeCollection nodes)
        {
            FormLoader.FormBupHome.restoreTreeViewTotalVisibleNodeCount = 0;
            FormLoader.FormBupHome.restoreTreeViewFirstShowingNode = -1;
            FormLoader.FormBupHome.getRestoreTreeViewTotalNode(nodes);
            // With 11 or fewer visible nodes, wheel scrolling is turned off. Otherwise the scroll
            // height is 90% of the count, rounded down, so 25 nodes give 22.
            if (FormLoader.FormBupHome.restoreTreeViewTotalVisibleNodeCount <= 11)
            {
                FormLoader.FormBupHome.restoreTreeViewScrollHeight = 0;
            }
            else
            {
                FormLoader.FormBupHome.restoreTreeViewScrollHeight = Convert.ToInt32(Math.Floor(FormLoader.FormBupHome.restoreTreeViewTotalVisibleNodeCount * (double)0.9));
            }
        }

        /// <summary>
        /// Recomputes the first showing node from scratch after every scroll-position change,
        /// resetting the index and the walk counter first.
        /// </summary>
        private void treeListView_RestoreSET_ScrollPosChanged(object sender, System.EventArgs e)
        {
            FormLoader.FormBupHome.restoreTreeViewFirstShowingNode = -1;
            restoreTreeViewFirstNodeCount = 0;
            setRestoreTreeViewFirstNode(this.treeListView_RestoreSET.Nodes);
            // A focus change uses up one position change without advancing the wheel state, and
            // clears its flag.
            if (isRestoreTreeViewFocusedNodeChanged == true)
            {
                isRestoreTreeViewFocusedNodeChanged = false;
            }
            else
            {
                // Each position change moves the state one step: scroll, scrolled1, scrolled2,
                // scrolled3, then none. Once the state is none, the next wheel re-bases on the
                // first showing node.
                if (restoreTreeViewWheelMoveEvent == RestoreTreeViewWheelMoveEventEnum.scroll)
                {
                    restoreTreeViewWheelMoveEvent = RestoreTreeViewWheelMoveEventEnum.scrolled1;
                }
                else if (restoreTreeViewWheelMoveEvent == RestoreTreeViewWheelMoveEventEnum.scrolled1)
                {
                    restoreTreeViewWheelMoveEvent = RestoreTreeViewWheelMoveEventEnum.scrolled2;
                }
                else if(restoreTreeViewWheelMoveEvent == RestoreTreeViewWheelMoveEventEnum.scrolled2)
                {
                    restoreTreeViewWheelMoveEvent = RestoreTreeViewWheelMoveEventEnum.scrolled3;
                }
                else if(restoreTreeViewWheelMoveEvent == RestoreTreeViewWheelMoveEventEnum.scrolled3)
                {
                    restoreTreeViewWheelMoveEvent = RestoreTreeViewWheelMoveEventEnum.none;
                }
            }
        }

        private void treeListView_RestoreSET_NodeAdded_1(object sender, ObjectEventArgs e)
        {
            // Each of these tree handlers recomputes the visible-node count and scroll height
            // after the visible set may have changed.
            FormBackupHome.GetRestoreTreeViewTotalVisibleNodeCount(this.treeListView_RestoreSET.Nodes);
        }

        private void treeListView_RestoreSET_AfterCollapse(object sender, ObjectEventArgs e)
        {
            FormBackupHome.GetRestoreTreeViewTotalVisibleNodeCount(this.treeListView_RestoreSET.Nodes);
        }

        private void treeListView_RestoreSET_ItemSelectionChanged(object sender, ObjectEventArgs e)
        {
            FormBackupHome.GetRestoreTreeViewTotalVisibleNodeCount(this.treeListView_RestoreSET.Nodes);
        }

        private void treeListView_RestoreSET_FocusedNodeChanged(object sender, ObjectEventArgs e)
        {
            // Set before the recount so that the next scroll-position change skips one wheel-state
            // step.
            isRestoreTreeViewFocusedNodeChanged = true;
            FormBackupHome.GetRestoreTreeViewTotalVisibleNodeCount(this.treeListView_RestoreSET.Nodes);
        }
        #endregion

        /// <summary>
        /// Disposes the components container only when disposing managed resources, then lets the
        /// base Form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
