/*
 * Rebuilds the backup page of the main form from registry values under the current user's
 * backup-plan key. ShowBackup_ListView reads each value name as a backup path and its
 * "status|flag" value, then rebuilds the list view on the UI thread: one row per path, with
 * coloured status text and a delete icon. ShowBackupPanelStatus lays out labels and buttons for
 * the "Add", "BackupNow" and "BackupFinish" states, using the times from UpdateBackupLastTime and
 * UpdateBackupNextTime. Both methods hold RKey.RegistryLock; the first calls the second inside
 * that lock. Clicking a row's icon deletes that value and calls ShowBackup_ListView again. The
 * remaining helpers split progress text, format byte counts and map
 * Status_Backup.backup_status_msg to localized label text.
 */
using BRIVERIACloudLib_dll;
using LidorSystems.IntegralUI.Collections;
using LidorSystems.IntegralUI.Containers;
using LidorSystems.IntegralUI.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindowsBackup;
using System.IO;
using WindowsBackup.Controller;
using WindowsBackup.Views;
using System.Text;
using Microsoft.Win32;
using System.Reflection;
using LidorSystems.IntegralUI.Lists;

namespace WindowsBackup.Views
{
    class View_BackupList
    {
        #region ----- Class & Variables -----

        /// <summary>
        /// Set from Status_Backup.call_backup_status for each row that has a two-part value, so
        /// after a refresh it holds the status text of the last such row, not of any chosen one.
        /// </summary>
        public static string backup_status = "";

        /// <summary>
        /// Shared selection list; HandleCheckBoxCheckedChanged finds entries by Value and rewrites
        /// their IsSelected flag in place.
        /// </summary>
        public static List<BackupItem> backup_list = new List<BackupItem>();

        #endregion

        /// <summary>
        /// 刷新BackupList列表
        /// </summary>
        /// <param name="setStatus">
        /// 1.暫停備份 -1作為, 異常終止 非用戶手動造成(ex: 斷網, cmd service斷線等..)
        /// 2.立即備份 -11作為, 異常終止 非用戶手動造成(ex: 斷網, cmd service斷線等..)
        /// 3.需要重置 -99作為, 特殊情況需要重置"登入後"系統還原"還原決定全部覆蓋"..會導致,備份中斷..應為TransFile被切掉所造成
        /// 4.[System.Menu]back_up 關閉視窗於"備份"結束.隱藏於System.Icon.應該會於此進度..所以 ListView顯示有誤..須重置重新檢查狀態.
        /// 5.[System.Menu]restore 系統還原不中斷備份..於此情況已經... → Restore_InitialBackup();
        /// 6.[System.Icon] 於System.Icon 假如沒有[問題, TimeOut] 其餘都會Update到ListView.  null 代表"進度還在備份中".. 當然也會到Update到ListView..但備份完..取消掉會議5.
        /// </param>
        public static void ShowBackup_ListView(string setStatus)
        {
            // The lock covers the whole read and rebuild. ShowBackupPanelStatus, called below on
            // this same thread, takes the same lock again, which a Monitor-based lock allows.
            lock (RKey.RegistryLock)
            try
            {
                RegistryKey RegistryPath = Registry.CurrentUser;
                // Opened writable. It is null when the key is missing, and then the list is just
                // cleared at the final else.
                RegistryKey BackupCommonPath = RegistryPath.OpenSubKey(RUtility.UserBackupPlanRegistryPath, true);

                // "-1" and "-11" hide the three per-file progress labels before the list is
                // rebuilt.
                if (setStatus == "-1" || setStatus == "-11")
                {
                    FormLoader.FormBupHome.lab_FilesBackup1.Visible = false;
                    FormLoader.FormBupHome.lab_FilesBackup2.Visible = false;
                    FormLoader.FormBupHome.lab_FilesBackup3.Visible = false;
                }

                if (BackupCommonPath != null)
                {
                    // One value means only the entry with the empty name, which the loop below
                    // skips, so there are no paths and the "Add" layout is shown. With
                    // "Contextmenu" a count of two also takes this branch. A stored schedule time,
                    // or the context-menu caller, then switches the panel to "BackupFinish".
                    if (BackupCommonPath.ValueCount == 1 || (setStatus == "Contextmenu" && BackupCommonPath.ValueCount == 2))
                    {
                        View_BackupList.ShowBackupPanelStatus("Add");
                        string SheduleTime = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");

                        if (!(String.IsNullOrEmpty(SheduleTime)) || setStatus == "Contextmenu")
                        {
                            ShowBackupPanelStatus("BackupFinish");
                        }
                    }

                    // More than one value means at least one real path, so rows are built.
                    // Otherwise the else below empties the list.
                    if (BackupCommonPath.ValueCount > 1 && (RUtility.UserBackupPlanRegistryPath != null))
                    {
                        //初始畫他..
                        LidorSystems.IntegralUI.Lists.ListViewItem li = null;
                        ListViewSubItem sub = null;
                        ListViewSubItem sub2 = null;
                        ListViewSubItem subItemCancel = null;
                        ListViewSubItem ss = null;

                        // Invoke runs the rebuild on the list view's UI thread and waits for it,
                        // so this thread still holds the registry lock while the rows are added.
                        FormLoader.FormBupHome.ListView_BackUp.Invoke(new MethodInvoker(() =>
                        {
                            // Suspending updates makes the list redraw once after ResumeUpdate,
                            // not once per row.
                            FormLoader.FormBupHome.ListView_BackUp.SuspendUpdate();
                            // Each refresh drops every row and rebuilds from the registry, so rows
                            // never pile up across calls.
                            FormLoader.FormBupHome.ListView_BackUp.Items.Clear();

                            foreach (string Path in BackupCommonPath.GetValueNames())
                            {
                                // The empty-named value marks the key as created (see
                                // ShowBackupPanelStatus) and is not a backup path, so it gets no
                                // row.
                                if (Path == "")
                                    continue;

                                li = new LidorSystems.IntegralUI.Lists.ListViewItem();
                                sub = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
                                sub2 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
                                subItemCancel = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
                                subItemCancel.Visible = false;
                                ss = new LidorSystems.IntegralUI.Lists.ListViewSubItem();

                                var picturebox = new PictureBox();
                                // The path is stored as the control's Name so that
                                // Btn_BackupDelete_Click can tell which registry value to delete.
                                picturebox.Name = Path;
                                // The icon is loaded from the Resources folder next to the
                                // executable for every row. A missing file throws, and the
                                // exception reaches the message box in the catch below.
                                picturebox.BackgroundImage = Image.FromFile(Application.StartupPath + @"\" + "Resources" + @"\" + "icon-app-close.png");
                                picturebox.BackgroundImageLayout = ImageLayout.Zoom;
                                picturebox.Cursor = Cursors.Hand;
                                picturebox.BackColor = Color.Transparent;
                                picturebox.Size = new Size(20, 20);

                                picturebox.Enabled = true;
                                // Every row's icon shares one handler; the Name set above tells
                                // the rows apart.
                                picturebox.Click += new System.EventHandler(Btn_BackupDelete_Click);

                                subItemCancel.StyleFromParent = false;
                                subItemCancel.Controls.Add(picturebox);

                                // The tooltip breaks once, after 150 characters. A 200-character
                                // path shows as 150 characters, a line break, then the last 50. A
                                // 400-character path gives lines of 150 and 250.
                                if (Path.Length > 150)//太長..顯示不完, 不如直接加入ToolTip
                                {
                                    string tooltiplongstring = Path;
                                    tooltiplongstring = Path.Substring(0, 150);
                                    tooltiplongstring = tooltiplongstring + Environment.NewLine + Path.Substring(150, Path.Length - 150);
                                    li.ToolTip = tooltiplongstring;
                                }
                                else
                                {
                                    li.ToolTip = Path;
                                }
                                // Four leading spaces inset the path text in its column.
                                sub.Text = "    " + Path;
                                sub.StyleFromParent = false;
                                sub.FormatStyle.Font = new Font("微軟正黑體", 13, GraphicsUnit.Pixel);
                                sub2.StyleFromParent = false;
                                sub2.FormatStyle.Font = new Font("微軟正黑體", 13, GraphicsUnit.Pixel);
                                ss.StyleFromParent = false;
                                // This last column holds a single space in an 18-point font.
                                // Unlike the two 13-pixel fonts above, no unit is given, so points
                                // are used.
                                ss.FormatStyle.Font = new Font("微軟正黑體", 18);
                                ss.Text = " ";

                                // A value that reads as null gets no row at all. A value without
                                // "|" still gets a row, but its status column stays empty because
                                // the check below fails.
                                if (BackupCommonPath.GetValue(Path) != null)
                                {
                                    // The stored value is "status|flag". For example "0|-99"
                                    // splits into ["0", "-99"]; only the first two parts are read.
                                    string[] backup_registry_status_msg_substring = BackupCommonPath.GetValue(Path).ToString().Split(new char[] { '|' });

                                    if (backup_registry_status_msg_substring.Length >= 2)
                                    {
                                        //依據Status Value1返回他已執行的設定
                                        backup_status = Status_Backup.call_backup_status(backup_registry_status_msg_substring[0]);

                                        //接收新的指示..
                                        if (backup_registry_status_msg_substring[0] == "0" && backup_registry_status_msg_substring[1] == "-99")
                                        {
                                            // "0|-99" shows the status in blue and always offers
                                            // the delete icon.
                                            sub2.HoverStyle.TextColor = Color.FromArgb(34, 80, 172);
                                            sub2.NormalStyle.TextColor = Color.FromArgb(34, 80, 172);
                                            sub2.SelectedStyle.TextColor = Color.FromArgb(34, 80, 172);
                                            //特殊清況
                                            //正在備份或者重試, 會導致, 刷新後, 頓入"備份進度哪邊, "沒在備份"
                                            //常常,會使得未關燈就, ㄎㄧㄎㄧ-> 解法 Show狀態訊息即可.
                                            //沒需要..靜待他備份.. 登入系統, 於TryingBackup狀態 SET null...
                                            //如果發生特殊情況"還原", 造成TransFile被Cut, Call Startbackup..之時..刷新..彈出沒在備份.....
                                            //於此設不會觸發預設, 因假如此時被觸發->關閉boot視窗->還原時, 重啟備份 會出現錯誤

                                            sub2.Text = backup_status;
                                            subItemCancel.Visible = true;
                                        }
                                        else if (backup_registry_status_msg_substring[0] == "-2" && backup_registry_status_msg_substring[1] == "0")
                                        {
                                            // "-2|0" shows red, and the delete icon appears only
                                            // while the stop button is hidden, so a path cannot be
                                            // removed from the list while stopping is offered.
                                            sub2.HoverStyle.TextColor = Color.FromArgb(255, 69, 58);
                                            sub2.NormalStyle.TextColor = Color.FromArgb(255, 69, 58);
                                            sub2.SelectedStyle.TextColor = Color.FromArgb(255, 69, 58);

                                            sub2.Text = backup_status;
                                            if (!(FormLoader.FormBupHome.btn_BackupStop.Visible))
                                            {
                                                subItemCancel.Visible = true;
                                            }
                                        }
                                        else if (backup_registry_status_msg_substring[0] == "10001" && backup_registry_status_msg_substring[1] == "null")
                                        {
                                            //com error in 70% Reset Status
                                            sub2.HoverStyle.TextColor = Color.FromArgb(102, 102, 102);
                                            // "10001|null" shows grey and never uses
                                            // backup_status. The text is chosen in this order:
                                            // retrying if lab_BU1 already shows it; pausing for
                                            // message "005" (also copied into lab_BU1); virus scan
                                            // for "5"; otherwise data in preparation.
                                            sub2.NormalStyle.TextColor = Color.FromArgb(102, 102, 102);
                                            sub2.SelectedStyle.TextColor = Color.FromArgb(102, 102, 102);

                                            if (FormLoader.FormBupHome.lab_BU1.Text == FormLoader.rm.GetString("status_retrying"))
                                            {
                                                sub2.Text = FormLoader.rm.GetString("status_retrying");
                                            }
                                            else if (Status_Backup.backup_status_msg == "005")
                                            {
                                                sub2.Text = FormLoader.rm.GetString("Status_Pausing");
                                                FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Status_Pausing");
                                            }
                                            else
                                            {
                                                if (Status_Backup.backup_status_msg == "5")
                                                {
                                                    sub2.Text = FormLoader.rm.GetString("Scan_Virus_Before_Backup");
                                                }
                                                else
                                                {
                                                    sub2.Text = FormLoader.rm.GetString("data_in_preparation");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //正常
                                            if (backup_registry_status_msg_substring[0] == "-99" || backup_registry_status_msg_substring[0] == "-1" || backup_registry_status_msg_substring[0] == "-999" || backup_registry_status_msg_substring[0] == "224" || backup_registry_status_msg_substring[0] == "9001" || backup_registry_status_msg_substring[0] == "985" || backup_registry_status_msg_substring[0] == "401")
                                            {
                                                // These status codes are tested on the first part
                                                // alone, whatever the flag is. They show red with
                                                // the delete icon visible.
                                                sub2.HoverStyle.TextColor = Color.FromArgb(255, 69, 58);
                                                sub2.NormalStyle.TextColor = Color.FromArgb(255, 69, 58);
                                                sub2.SelectedStyle.TextColor = Color.FromArgb(255, 69, 58);

                                                sub2.Text = backup_status;
                                                subItemCancel.Visible = true;
                                            }
                                            else
                                            {
                                                // Any other code shows grey. A retrying label or a
                                                // "005" pause message overrides backup_status here,
                                                // but unlike the "10001" branch lab_BU1 is left
                                                // untouched.
                                                sub2.HoverStyle.TextColor = Color.FromArgb(102, 102, 102);
                                                sub2.NormalStyle.TextColor = Color.FromArgb(102, 102, 102);
                                                sub2.SelectedStyle.TextColor = Color.FromArgb(102, 102, 102);

                                                //特殊情況依舊 彈出他沒在備份的訊息...
                                                if (FormLoader.FormBupHome.lab_BU1.Text == FormLoader.rm.GetString("status_retrying"))
                                                {
                                                    sub2.Text = FormLoader.rm.GetString("status_retrying");
                                                }
                                                else if (Status_Backup.backup_status_msg == "005")
                                                {
                                                    sub2.Text = FormLoader.rm.GetString("Status_Pausing");
                                                }
                                                else
                                                    sub2.Text = backup_status;
                                            }
                                        }
                                    }

                                    // Column order is path, status text, delete icon, spacer. The
                                    // order must match the list view's columns.
                                    li.SubItems.Add(sub);
                                    li.SubItems.Add(sub2);
                                    li.SubItems.Add(subItemCancel);
                                    li.SubItems.Add(ss);
                                    FormLoader.FormBupHome.ListView_BackUp.Items.Add(li);
                                }
                            }
                            FormLoader.FormBupHome.ListView_BackUp.ResumeUpdate();
                        }));
                    }
                    else
                    {
                        // Zero or one value means no paths, so the list is emptied.
                        FormLoader.FormBupHome.ListView_BackUp.Items.Clear();
                    }

                    // Both keys are closed only on this success path after the rows are built.
                    BackupCommonPath.Close();
                    RegistryPath.Close();
                }
                else
                {
                    FormLoader.FormBupHome.ListView_BackUp.Items.Clear();
                }
            }
            catch (Exception e)
            {
                // Any exception, for example from loading the icon or from Invoke, is shown in
                // full in a message box and not rethrown.
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// 重整BackupPanel的狀態
        /// </summary>
        public static void ShowBackupPanelStatus(string type)
        {
            // Same lock as ShowBackup_ListView. Reading the times below can write the registry, so
            // they stay inside it.
            lock (RKey.RegistryLock)
            {
            // This turns off WinForms' cross-thread check for the whole process, so the label
            // writes below from a non-UI thread do not raise the debugger-mode exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            RegistryKey RegistryPath = Registry.CurrentUser;
            RegistryKey regpath = RegistryPath.OpenSubKey(RUtility.UserBackupPlanRegistryPath, true);
            // Language resources are reloaded on each call, so every string below follows the
            // current language setting.
            FormLoader.rm = GetLanguage.LoadLanguage();
            // Both times are fetched before the type is checked. UpdateBackupNextTime may
            // reschedule and restyles lab_NextTime even when no branch below runs.
            string LastTime = UpdateBackupLastTime();
            string NextTime = UpdateBackupNextTime();
            FormLoader.FormBupHome.lab_BU4.Text = "";

            #region Check
            #region Path Check
            // If the key is missing, writing the empty value creates it, and reopening gives a key
            // with exactly one value. That is the first-run state that the "Add" branch tests for.
            if (regpath == null)
            {
                RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, "", "");
                regpath = RegistryPath.OpenSubKey(RUtility.UserBackupPlanRegistryPath, true);
            }
            #endregion
            #endregion

            #region Show Panel
            //Back_Up Type
            if (type == "Add" && regpath.ValueCount == 1)
            {
                // Only one value means there are no paths. Add is enabled, Backup Now is disabled,
                // the "press down" hint is shown at (10, 40), and the progress bar and the stop
                // and suspend buttons are hidden.
                View_SetUIStyle.SetButtonEnadlebStyle_3(FormLoader.FormBupHome.btn_Backup, true);

                //btn_BackuNow
                View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_BackupNow, false);

                //status 文字
                FormLoader.FormBupHome.lab_BU1.Text = "";
                FormLoader.FormBupHome.lab_BU2.Text = "";

                FormLoader.FormBupHome.lab_BU4.Visible = true;
                FormLoader.FormBupHome.lab_BU4.Text = FormLoader.rm.GetString("Backup_Press_Down");
                FormLoader.FormBupHome.lab_BU4.Location = new Point(10, 40);

                FormLoader.FormBupHome.lab_BU3.Text = "";
                FormLoader.FormBupHome.lab_LastTime.Visible = false;
                FormLoader.FormBupHome.lab_NextTime.Text = "";
                FormLoader.FormBupHome.lab_BackupPath.Text = "";

                FormLoader.FormBupHome.lab_FilesBackup1.Visible = false;
                FormLoader.FormBupHome.lab_FilesBackup2.Visible = false;
                FormLoader.FormBupHome.lab_FilesBackup3.Visible = false;

                FormLoader.FormBupHome.PBar_BackUP.Visible = false;
                FormLoader.FormBupHome.PBar_BackUP.Update();

                FormLoader.FormBupHome.btn_BackupSuspend.Visible = false;
                FormLoader.FormBupHome.btn_BackupStop.Visible = false;
            }
            if (type == "BackupNow")
            {
                // The in-progress layout is applied only when SGUrl answers. Otherwise the status
                // becomes "3" (retrying) and the rest of the panel is left as it was.
                if (BRIVERIACloudLib_dll.Webrequest.WebRequest_(FormLoader.CP.SGUrl))
                {
                    //btn_Add 
                    View_SetUIStyle.SetButtonEnadlebStyle_3(FormLoader.FormBupHome.btn_Backup, false);

                    FormLoader.FormBupHome.lab_BU4.Visible = false;
                    //status 文字
                    FormLoader.FormBupHome.lab_BU2.Text = "";
                    FormLoader.FormBupHome.lab_BU3.Text = "";
                    FormLoader.FormBupHome.lab_LastTime.Text = LastTime;
                    FormLoader.FormBupHome.lab_LastTime.Visible = false;

                    FormLoader.FormBupHome.lab_BackupPath.Text = "";

                    FormLoader.FormBupHome.lab_NextTime.Text = "";
                    FormLoader.FormBupHome.lab_FilesBackup1.Text = "";
                    FormLoader.FormBupHome.lab_FilesBackup2.Text = "";
                    FormLoader.FormBupHome.lab_FilesBackup3.Text = "";

                    FormLoader.FormBupHome.lab_FilesBackup1.Visible = true;
                    FormLoader.FormBupHome.lab_FilesBackup2.Visible = true;
                    FormLoader.FormBupHome.lab_FilesBackup3.Visible = true;

                    //PBar_BackUP
                    FormLoader.FormBupHome.PBar_BackUP.Visible = true;

                    //btn_BackuNow
                    View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_BackupNow, false);
                }
                else
                {
                    // "3" is the code that SetlableBU1_BackupStatus maps to the retrying text.
                    Status_Backup.backup_status_msg = "3";
                    FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("status_retrying");
                }
            }
            if (type == "BackupFinish")
            {
                // The finished layout hides progress and the stop and suspend buttons and shows
                // the last and next time headings. The logic below then trims this for the no-path
                // case.
                View_SetUIStyle.SetButtonEnadlebStyle_3(FormLoader.FormBupHome.btn_Backup, true);
                //PBar_BackUP 隱藏
                FormLoader.FormBupHome.PBar_BackUP.Visible = false;
                FormLoader.FormBupHome.btn_BackupStop.Visible = false;
                FormLoader.FormBupHome.btn_BackupSuspend.Visible = false;
                FormLoader.FormBupHome.lab_BU4.Visible = false;
                //status 文字
                FormLoader.FormBupHome.lab_BU2.Text = FormLoader.rm.GetString("Backup_Last_Time");
                FormLoader.FormBupHome.lab_BU3.Text = FormLoader.rm.GetString("Backup_Next_Time");
                FormLoader.FormBupHome.lab_BackupPath.Text = "";
                FormLoader.FormBupHome.lab_LastTime.Text = LastTime;
                FormLoader.FormBupHome.lab_LastTime.Visible = true;

                // UpdateBackupNextTime returns "" only when no schedule is stored, so a reminder
                // to set one replaces the next time.
                if (NextTime == "")
                {
                    FormLoader.FormBupHome.lab_BU1.Text = "";
                    FormLoader.FormBupHome.lab_NextTime.Text = FormLoader.rm.GetString("Backup_Remind_Schdule");
                }
                else
                {
                    FormLoader.FormBupHome.lab_NextTime.Text = NextTime;
                }

                FormLoader.FormBupHome.lab_FilesBackup1.Visible = false;
                FormLoader.FormBupHome.lab_FilesBackup2.Visible = false;
                FormLoader.FormBupHome.lab_FilesBackup3.Visible = false;

                //status Logic
                if (String.IsNullOrEmpty(LastTime) && regpath.ValueCount == 1)
                {
                    //btn_BackuNow
                    View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_BackupNow, false);

                    // Reached when there is no last time and only one value, that is, nothing to
                    // back up yet: Backup Now is disabled and the hint to add a path is shown.
                    FormLoader.FormBupHome.lab_BU4.Text = FormLoader.rm.GetString("Backup_Press_Down");
                    FormLoader.FormBupHome.lab_BU4.Visible = true;
                    FormLoader.FormBupHome.lab_BU1.Text = "";

                    // LastTime is already known to be empty here, so only NextTime decides. With
                    // both empty all three time labels are blanked; with a next time only the
                    // last-time heading is blanked.
                    if (String.IsNullOrEmpty(LastTime) && String.IsNullOrEmpty(NextTime))
                    {
                        FormLoader.FormBupHome.lab_BU2.Text = "";
                        FormLoader.FormBupHome.lab_BU3.Text = "";
                        FormLoader.FormBupHome.lab_NextTime.Text = "";
                    }
                    else if (!String.IsNullOrEmpty(NextTime))
                    {
                        FormLoader.FormBupHome.lab_BU2.Text = "";
                    }
                }
                else
                {

                    // With paths or a previous backup, Backup Now is enabled. A stored last time
                    // sets status "4", which maps to the "backed up" text.
                    View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_BackupNow, true);

                    if (!String.IsNullOrEmpty(LastTime))
                    {

                        Status_Backup.backup_status_msg = "4";
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("backup_status_backedup");
                    }
                    else if (NextTime != "")
                    {
                        FormLoader.FormBupHome.lab_BU1.Text = "";
                    }
                }

                //btn_BackuNow Status
                if (regpath != null)
                {
                    // The button's final state depends only on the value count and overrides the
                    // choices above: more than one enables it, exactly one disables it, and zero
                    // leaves it as set earlier.
                    if (regpath.ValueCount > 1)
                    {
                        View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_BackupNow, true);
                    }
                    else if (regpath.ValueCount == 1)
                    {
                        View_SetUIStyle.SetButtonEnadlebStyle_1(FormLoader.FormBupHome.btn_BackupNow, false);
                    }
                }
            }
            #endregion
            }
        }

        /// <summary>
        /// 刪除確認訊息
        /// </summary>
        private static void Btn_BackupDelete_Click(object sender, EventArgs e)
        {
            // The sender is a row icon built in ShowBackup_ListView, whose Name is the registry
            // value name of that path.
            PictureBox pictureBox = (PictureBox)sender;
            string name = pictureBox.Name;

            if (MessageBox.Show(FormLoader.rm.GetString("backup_devices_removed"), FormLoader.FormTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!String.IsNullOrEmpty(name))
                {
                    // After the user confirms, the value is removed and the list is rebuilt. "0"
                    // matches none of the special status strings, so only the normal refresh steps
                    // run.
                    RKey.DeleteValueRegistryKey(name, "Backup");
                    ShowBackup_ListView("0");
                }
            }
        }

        /// <summary>
        /// Every entry whose Value equals the checkbox Tag text gets IsSelected 1 when checked and
        /// 0 when unchecked, so duplicate values all change together. Writing item back into the
        /// list keeps the change even if BackupItem is a value type.
        /// </summary>
        private static void HandleCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            LidorSystems.IntegralUI.Controls.CheckBox checkbox = (LidorSystems.IntegralUI.Controls.CheckBox)sender;
            if (checkbox.Checked)
            {
                for (int i = 0; i < backup_list.Count; i++)
                {
                    BackupItem item = (BackupItem)backup_list[i];
                    if (item.Value == checkbox.Tag.ToString())
                    {
                        item.IsSelected = 1;
                        backup_list[i] = item;
                    }
                }
            }
            else
            {
                for (int i = 0; i < backup_list.Count; i++)
                {
                    BackupItem item = (BackupItem)backup_list[i];
                    if (item.Value == checkbox.Tag.ToString())
                    {
                        item.IsSelected = 0;
                        backup_list[i] = item;
                    }
                }
            }
        }

        //更新"進度狀態" 之下一次備份時間
        public static string UpdateBackupNextTime()
        {
            // An empty result means no schedule. That case returns "" and uses the smaller grey
            // style below.
            string nextTime_in_registry = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");

            //Action #2 Remind me, command?
            if (!(String.IsNullOrEmpty(nextTime_in_registry)))
            {
                //Action #1 Time up, command?
                string currenttime_ = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                // Formatting and parsing the current time drops the sub-second part, so
                // currenttime is whole seconds. A stored value that cannot be parsed throws from
                // Convert.ToDateTime at the next line, and nothing here catches it.
                DateTime currenttime = Convert.ToDateTime(currenttime_);
                DateTime nexttime = Convert.ToDateTime(nextTime_in_registry);

                // A stored value that parses to year 1 is replaced. At 14:37:05 the registry gets
                // "yyyy/MM/dd 14:00", but the returned text is "yyyy/MM/dd 14:37". nexttime is
                // then not earlier than currenttime, so no reschedule happens in that case.
                if(nexttime.Year == 1)
                {
                    nexttime = Convert.ToDateTime(DateTime.Now.ToString ("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", nexttime.ToString("yyyy/MM/dd HH:00"));
                    nextTime_in_registry = nexttime.ToString("yyyy/MM/dd HH:mm");
                }

                // A next time already past makes UserSchedule.SetBackUpSchedule store a new one,
                // and the registry is read again so the returned text is the new time.
                if (currenttime > nexttime)
                {
                    UserSchedule.SetBackUpSchedule();  //Reset next time for backup...
                    nextTime_in_registry = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
                }

                // A schedule exists: lab_NextTime uses 10.2-point black text with GDI charset 136.
                // With no schedule, the else branch switches it to smaller grey text.
                FormLoader.FormBupHome.lab_NextTime.Font = new Font("微軟正黑體", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                FormLoader.FormBupHome.lab_NextTime.ForeColor = Color.Black;
            }
            else
            {
                nextTime_in_registry = "";
                FormLoader.FormBupHome.lab_NextTime.Font = new Font("微軟正黑體", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                FormLoader.FormBupHome.lab_NextTime.ForeColor = Color.FromArgb(102, 102, 102);
            }

            return nextTime_in_registry;
        }

        //更新"進度狀態" 之上一次備份時間
        public static string UpdateBackupLastTime()
        {
            // Null or empty becomes "". Any other stored text is returned as read, and the second
            // read inside the if returns the same value unless the registry changed in between.
            string backup_lastTime = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_Last_Time", "");

            if (!(String.IsNullOrEmpty(backup_lastTime)))
            {
                backup_lastTime = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_Last_Time", "");
            }
            else
            {
                backup_lastTime = "";
            }
            return backup_lastTime;
        }

        //更新滾輪
        public static void startProgress(int x)
        {
            // Update repaints the bar at once, so progress shows even while the calling thread
            // keeps working.
            FormLoader.FormBupHome.PBar_BackUP.Value = x;
            FormLoader.FormBupHome.PBar_BackUP.Update();
        }

        /// <summary>
        /// 拆解txt=0{CPDFA.txt(34089)/NDS}
        /// </summary>
        public static string[] returnBackupProgressArrays(string txtProgress)
        {
            // The five slots are status, file name, file size, address and address size. All stay
            // "" unless a "{" appears after at least one character.
            string[] arrays = new string[5];

            String status = String.Empty;
            String filename = String.Empty;
            String filesize = String.Empty;
            String address = String.Empty;
            String address_size = String.Empty;
            int s = 0;
            int p = 0;
            int a = 0;
            int m = 0;
            int amax = 0;
            int pmax = 0;

            if (txtProgress.IndexOf("{") > 0)
            {
                // Fields are cut at the first "{", first "(", first ")", first "/" and the last
                // "(" and ")". For "0{a.txt(10)/dir(2048)}" that gives "0", "a.txt", "10", "dir"
                // and "2048". A "(" or "/" inside the file name shifts these cuts.
                s = txtProgress.IndexOf("{");
                p = txtProgress.IndexOf("(");
                a = txtProgress.IndexOf(")");
                m = txtProgress.IndexOf("/");
                amax = txtProgress.LastIndexOf("(");
                pmax = txtProgress.LastIndexOf(")");

                status = txtProgress.Substring(0, s);
                filename = txtProgress.Substring(s + 1, p - s - 1);
                filesize = txtProgress.Substring(p + 1, a - p - 1);
                address = txtProgress.Substring(m + 1, amax - m - 1);
                address_size = txtProgress.Substring(amax + 1, pmax - amax - 1);
            }

            arrays[0] = status;
            arrays[1] = filename;
            // Sizes "0" and "" are passed through as they are, so a zero size reads "0" rather
            // than "0bytes". In the example, 10 becomes "10 bytes" and 2048 becomes "2 KB".
            if (filesize != "0" && filesize != "")
            {
                arrays[2] = BytesToString(Convert.ToInt64(filesize));
            }
            else
            {
                arrays[2] = filesize;
            }
            arrays[3] = address;
            if (address_size != "0" && address_size != "")
            {
                arrays[4] = BytesToString(Convert.ToInt64(address_size));
            }
            else
            {
                arrays[4] = address_size;
            }

            return arrays;
        }

        /// <summary>
        /// 判斷回傳文字
        /// </summary>
        public static string BytesToString(long byteCount)
        {
            // Uses 1024-based steps. 1536 gives log base 1024 of about 1.06, so place is 1 and the
            // result is "1.5 KB". -2048 gives "-2 KB" because the sign is put back at the end.
            // Zero returns "0bytes" with no space. long.MinValue makes Math.Abs throw
            // OverflowException.
            string[] suf = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB" };
            if (byteCount == 0)
                return "0" + suf[0];
            long bytes = Math.Abs(byteCount);
            int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
            double num = Math.Round(bytes / Math.Pow(1024, place), 1);
            return (Math.Sign(byteCount) * num).ToString() + " " + suf[place];
        }

        public static void SetlableBU1_BackupStatus()
        {
            // If SP_DomainURL does not answer, the label shows retrying whatever the status is. A
            // status code not listed below leaves the label unchanged.
            if (BRIVERIACloudLib_dll.Webrequest.WebRequest_(FormLoader.CP.SP_DomainURL))
            {
                switch (Status_Backup.backup_status_msg)
                {
                    case "1":
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("data_in_preparation");
                        break;
                    case "2":
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Backup_Data_Now");
                        break;
                    case "3":
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("status_retrying");
                        break;
                    case "4":
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("backup_status_backedup");
                        break;
                    // "005" and "5" are different codes, pausing and pre-backup virus scan; they
                    // are compared as strings, so they never collide.
                    case "005":
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Status_Pausing");
                        break;

                    case "5":
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Scan_Virus_Before_Backup");
                        break;
                    case "6":
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Scanning_files");
                        break;
                    case "7":
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("Complete_the_backup");
                        break;
                }
            }
            else {
                FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("status_retrying");
            }
        }
    }
}
