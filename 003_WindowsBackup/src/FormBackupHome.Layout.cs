/*
 * Lays out the main backup window's controls for the selected tab page and for normal versus
 * maximized window state, then adjusts fonts, tab padding and list column widths for the stored UI
 * language. FormBackupHome_Resize is the entry point. It calls FormReSizeChangeItemSize, which may
 * log the user out, saves the restore combo selections, sizes and places the current page's
 * controls, refreshes backup status, and finally calls FormReLanguageSize. FormReLanguageSize
 * applies default fonts and widths, then overrides them per language code, calling Form_Finetuning
 * to shrink fonts for several languages. Closing the form hides it unless Windows is shutting
 * down, and the language combo box draws its items from DictionaryEntry keys and ignores typed
 * characters.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using WindowsBackup.Controller;
using BRIVERIACloudLib_dll;

namespace WindowsBackup
{
    public partial class FormBackupHome : Form
    {
        #region 使用者改變螢幕大小
        /// <summary>
        /// Re-lays out the page shown in TabControl_Backup. Shared steps run first (logout check,
        /// saving restore selections, tab size), then one branch per page, then an optional
        /// language pass. Returns early after a logout or after showing the new-user popup on the
        /// backup page, so the language pass is skipped in those cases.
        /// </summary>
        private void FormReSizeChangeItemSize()
        {
            /*Max or Nor*/
            if (TabControl_Backup.SelectedPage == TabPage_Backup || TabControl_Backup.SelectedPage == TabPage_RestoreList || TabControl_Backup.SelectedPage == TabPage_Status)
            {
                // Only on the backup, restore-list and status pages: when
                // CheckOSMPackageSnapshotEnable returns true, the window is closed, an error is
                // logged, the user is logged out, package_msg1 is shown and no layout is done.
                // Close goes through FormBackupHome_FormClosing, which cancels and hides unless
                // Windows is shutting down.
                if (Account.CheckOSMPackageSnapshotEnable())
                {
                    /*登出*/
                    this.Close();
                    SyncCore.WriteLogUiError("logOutError_TabControl_SnapshotEnable !=0.");
                    Account.UserlogOutMode();
                    MessageBox.Show(FormLoader.rm.GetString("package_msg1"), FormLoader.FormTitle);
                    return;
                }
            }

            // Whenever any page other than the restore list is shown, the current host and time
            // texts are stored in FormLoader.CP. The restore branch below uses them to reselect
            // the same entries when that page is shown again. A null selection leaves the
            // previously stored value untouched.
            if (TabControl_Backup.SelectedPage != TabPage_RestoreList)
            {

                if (CB_Restore_Select_Host.SelectedItem != null)
                { FormLoader.CP.RestoreSelectHostItem = CB_Restore_Select_Host.Text; }
                if (CB_Restore_Select_Time.SelectedItem != null)
                { FormLoader.CP.RestoreSelectTimeItem = CB_Restore_Select_Time.Text; }

            }

            // In normal state the tab control is reset to a fixed 1020x640. In maximized state its
            // size is not changed here.
            if (this.WindowState != FormWindowState.Maximized)
            {
                /*Nor*/
                TabControl_Backup.Size = new System.Drawing.Size(1020, 640); 
            }


            if (TabControl_Backup.SelectedPage == TabPage_Blank)
            {
                /*空白頁面*/
            }
            else if (TabControl_Backup.SelectedPage == TabPage_General)
            {
                //總覽
                /*Max or Nor*/
                if (this.WindowState != FormWindowState.Maximized)
                {
                    /*Normal*/
                    lab_Info_accountinfo.Location = new Point(16, 3);
                    // Panel1 is fixed and the splitter locked at 30 px, so the header strip stays
                    // 30 px high and the rest of the 250 px height goes to Panel2 whatever the
                    // resize.
                    split_info.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                    split_info.Size = new Size(750, 250);
                    split_info.IsSplitterFixed = true;
                    split_info.SplitterDistance = 30;

                    TabControl_info.Size = new Size(750, 200);
                    pnl_info.Size = new Size(730, 115);
                    pnl_Promotion_inf.Size = new Size(730, 115);
                    lab_BRIVERIA_Terms2.Location = new System.Drawing.Point(0, 605);
                    lab_BRIVERIA_Terms2.TextAlign = ContentAlignment.MiddleCenter;
                } 
                else /*MaxScreen*/
                {
                    // The terms label is placed 100 px above the bottom of the primary screen and
                    // right-aligned, e.g. a 1080-high screen puts it at y=980.
                    int screenHeight = Screen.PrimaryScreen.Bounds.Height - 100;
                    int screenWidth = Screen.PrimaryScreen.Bounds.Width - 100;
                    lab_BRIVERIA_Terms2.Location = new System.Drawing.Point(0, screenHeight);
                    lab_BRIVERIA_Terms2.TextAlign = ContentAlignment.MiddleRight;
                }

                pnl_info.Location = new Point(9, 14);
                pnl_Promotion_inf.Location = new Point(9, 14);
                //product lable word change
                if (lab_BRIVERIA_Terms2 .Text.IndexOf("%") >= 0)
                {
                    // Only text that still contains a "%" is passed with the key
                    // "BRIVERIA_Terms2". Text without a percent sign is left as it is.
                    Views.View_RegUI.Set_Lnk_EULA_Url(lab_BRIVERIA_Terms2, lab_BRIVERIA_Terms2.Text, "BRIVERIA_Terms2");
                }
                
                //更新userinfo
                    /*2016/03/17 修正room300有時會連不到source domain的問題*/
                    if (BRIVERIACloudLib_dll.Webrequest.WebRequest_(FormLoader.CP.SP_DomainURL))
                    {
                        // Runs only when WebRequest_ to SP_DomainURL returns true. GetAwaiter()
                        // alone does not wait for the task, so layout continues while the user
                        // info call runs.
                        Account.SigninSuccessCallUserInfo("").GetAwaiter();                  
                    }
                // Removing each handler before adding it keeps exactly one Panel_Paint4
                // subscription per panel, even though this method runs on every resize. Removing a
                // handler that is not attached does nothing.
                pnl_info.Paint -= new PaintEventHandler(FormLoader.FormBupHome.Panel_Paint4);
                pnl_Promotion_inf.Paint -= new PaintEventHandler(FormLoader.FormBupHome.Panel_Paint4);
                pnl_info.Paint += new PaintEventHandler(FormLoader.FormBupHome.Panel_Paint4);
                pnl_Promotion_inf.Paint += new PaintEventHandler(FormLoader.FormBupHome.Panel_Paint4);
                Views.View_SetUIStyle.SetPanelRadius(split_info, 15);
                Views.View_SetUIStyle.SetPanelRadius(TabControl_info, 15);
            }
            else if (TabControl_Backup.SelectedPage == TabPage_Backup)
            {
                //備份
                if (this.WindowState != FormWindowState.Maximized)
                {
                    // Fixed normal-state sizes for the backup page. In maximized state only the
                    // buttons move and the panel gets rounded corners.
                    pan_backup.Size = new Size(750, 130);
                    ListView_BackUp.Size = new Size(750, 350);
                    PBar_BackUP.Size = new Size(710, 10);
                    btn_BackupNow.Location = new Point(594, 580);
                    Btn__Advanced_setting.Location = new Point(418, 580);
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    // Uses the screen that contains this form, unlike the overview page, which
                    // uses the primary screen. On 1920x1080 the advanced button lands at (1320,
                    // 830) and the backup button at (1495, 830), 175 px apart.
                    Screen myScreen = Screen.FromControl(this);
                    int screenHeight = myScreen.Bounds.Height;
                    int screenWidth = myScreen.Bounds.Width;
                    Views.View_SetUIStyle.SetPanelRadius(pan_backup, 15);
                    Btn__Advanced_setting.Location = new Point(screenWidth - 600, screenHeight - 250);
                    btn_BackupNow.Location = new Point(screenWidth - 425, screenHeight - 250);
                }
                // Right-aligns the message icon and label inside pan_backup using the label's
                // width, then chains the advanced-setting label and icon leftwards. Example: panel
                // width 750, message label 100 wide gives icon x=635 and label x=660; an 80-wide
                // advanced label then sits at x=545 with its icon at 520.
                pic_BackupMsg.Location = new Point(pan_backup.Size.Width - lab1_BackupMsg.Width - 15, 32);
                lab1_BackupMsg.Location = new Point(pan_backup.Size.Width - lab1_BackupMsg.Width + 10, 34);
                lab_Advanced_setting.Location = new Point(pic_BackupMsg.Location.X - lab_Advanced_setting.Width - 10, 34);
                pic_Advanced_setting.Location = new Point(lab_Advanced_setting.Location.X - 25, 32);

                int ListviewBkWidth = ListView_BackUp.Size.Width;
                // Columns take 62%, 17% and 12% of the list width, truncated to int. For 750 px
                // that is 465, 127 and 90.
                ListView_BackUp.Columns[0].Width = (int)(ListviewBkWidth * 6.2 / 10);//查看
                ListView_BackUp.Columns[1].Width = (int)(ListviewBkWidth * 1.7 / 10);//大小
                ListView_BackUp.Columns[2].Width = (int)(ListviewBkWidth * 1.2 / 10);//備份時間
                Views.View_SetUIStyle.SetListViewColumnsStyle(ListView_BackUp, 2, "DeletePath");
                ListView_BackUp.ColumnFormatStyle.HeaderTextAlign = ContentAlignment.MiddleLeft;

                //取得userinfo
                if (BRIVERIACloudLib_dll.Webrequest.WebRequest_(FormLoader.CP.SP_DomainURL))
                {
                    // Online path. While a "sync_core" process exists, the panel status follows
                    // lab_BU1: the backed-up text gives BackupFinish, empty text gives Add, and
                    // anything else gives BackupNow. With no such process, the status is
                    // BackupFinish and the list is shown with "0".
                    if (SyncCore.IsProcessExist("sync_core"))
                    {
                        if (FormLoader.FormBupHome.lab_BU1.Text == FormLoader.rm.GetString("backup_status_backedup"))  // 2015.08.12
                        {
                            Views.View_BackupList.ShowBackupPanelStatus("BackupFinish");
                        }
                        else if (FormLoader.FormBupHome.lab_BU1.Text == "")
                        {
                            Views.View_BackupList.ShowBackupPanelStatus("Add");
                        }
                        else
                        {
                            Views.View_BackupList.ShowBackupPanelStatus("BackupNow");
                        }
                    }
                    else
                    {
                        Views.View_BackupList.ShowBackupPanelStatus("BackupFinish");
                        Views.View_BackupList.ShowBackup_ListView("0");
                    }
                }
                else
                {
                    // Offline path. Same text checks as above, except that the retrying text gives
                    // BackupNow plus list "1". Any other text only shows list "0" and leaves the
                    // panel status unchanged.
                    if (FormLoader.FormBupHome.lab_BU1.Text == FormLoader.rm.GetString("backup_status_backedup"))  // 2015.08.12
                    {
                        Views.View_BackupList.ShowBackupPanelStatus("BackupFinish");
                    }
                    else if (FormLoader.FormBupHome.lab_BU1.Text == "")
                    {
                        Views.View_BackupList.ShowBackupPanelStatus("Add");
                    }
                    else if (FormLoader.FormBupHome.lab_BU1.Text == FormLoader.rm.GetString("status_retrying"))
                    {
                        Views.View_BackupList.ShowBackupPanelStatus("BackupNow");
                        Views.View_BackupList.ShowBackup_ListView("1");
                    }
                    else
                    {
                        Views.View_BackupList.ShowBackup_ListView("0");
                    }
                }

                //檢查SnapshotEnable == "0".
                if (Account.Get_SnapshotEnable() == false)
                {
                    // With snapshots disabled the whole backup page is disabled and the advanced
                    // button text turns white. If the OOBE is not being shown, a modal popup opens
                    // and the method returns, skipping the language pass below.
                    FormLoader.FormBupHome.TabPage_Backup.Enabled = false;
                    Btn__Advanced_setting.ForeColor = Color.White;
                    // For a new user: SnapshotEnable = 0
                    if (!FormLoader.Formloader.showOOBE)
                    {
                        Views.View_LoadUI.IniLangUI_FormMsgPOPUP();
                        FormLoader.FormMsgPOPUP.ShowDialog();
                        return;
                    }
                }
                else
                {
                    // Restores the normal blue text colour once snapshots are enabled.
                    Btn__Advanced_setting.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
                }
            }
            else if (TabControl_Backup.SelectedPage == TabPage_RestoreList)
            {
                //還原
                if (this.WindowState != FormWindowState.Maximized)
                {
                    // Fixed normal-state geometry for the restore page. In maximized state only
                    // the tree width changes.
                    pan_restore.Location = new Point(12, 65);
                    pan_restore.Size = new Size(750, 130);

                    pan_restore_setting.Location = new Point(12, 210);
                    pan_restore_setting.Size = new Size(750, 400);

                    btn_Restore_Data.Location = new Point(548, 44);
                    picBox_restore_ripple.Location = new Point(539, 33);
                    btn_RestoreStop.Location = new Point(673, 81);
                    btn_RestoreSuspend.Location = new Point(637, 81);

                    lab_Restore_content.Location = new Point(9, 33);
                    lab_Restore_content.Size = new Size(532, 50);

                    lab_Restore_status_title.Location = new Point(8, 3);
                    lab_Restore_status_title.Size = new Size(180, 44);

                    lab_Restore_status_content.Location = new Point(8, 45);
                    lab_Restore_status_content.Size = new Size(532, 80);

                    lab_restore_percent.Location = new Point(674, 32);
                    lab_restore_file_count.Location = new Point(550, 32);
                    PBar_Restore.Location = new Point(10, 55);
                    PBar_Restore.Size = new Size(710, 10);

                    lab_restore_data_location.Location = new Point(16, 365);
                    txt_restore_data_location.Location = new Point(105, 365);
                    picbox_path.Location = new Point(690, 360);

                    // If the stored restore location equals that exact literal path, it is
                    // rewritten to C:\ plus the DownloadName resource. Any non-empty stored value
                    // is then shown in the text box. This registry handling runs only in normal
                    // window state.
                    if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "") == "C:\\A.I. Secure Auto-Backup") {
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "C:\\" + SetResXResource.Res_Rest("DownloadName"));
                    }
                    if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "")))
                        txt_restore_data_location.Text = RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_data_location", "");

                    treeListView_RestoreSET.Size = new Size(710, 275);
                }
                else
                {
                    // Maximized: the tree keeps a 15 px margin on each side of pan_restore_setting
                    // and a fixed 275 px height.
                    treeListView_RestoreSET.Size = new Size(pan_restore_setting.Width - 30, 275);
                }
                Views.View_SetUIStyle.SetPanelRadius(pan_restore, 15);
                Views.View_SetUIStyle.SetPanelRadius(pan_restore_setting, 15);

                // A new PathBrowseBaseObjectCollection replaces the previous one each time this
                // page is laid out. The columns are reinserted between SuspendUpdate and
                // ResumeUpdate so the changes are applied as one batch.
                RestoreTreeViewSetting._pathBrowseBases = new FormBackupHome.PathBrowseBaseObjectCollection();
                treeListView_RestoreSET.SuspendUpdate();
                treeListView_RestoreSET.ScrollMode = LidorSystems.IntegralUI.Lists.ScrollMode.VirtualMode;
                RestoreInsertColumns();
                treeListView_RestoreSET.ResumeUpdate();
                // When no restore is running (stop button hidden) and no node is checked,
                // Call_CheckRestore_No_Select_Backup is invoked.
                if (!(btn_RestoreStop.Visible) && FormLoader.FormBupHome.treeListView_RestoreSET.CheckedNodes.Count == 0)
                    Views.View_RestoreList.Call_CheckRestore_No_Select_Backup();

                if (!String.IsNullOrEmpty(FormLoader.CP.RestoreSelectHostItem))
                {
                    // Reselects the host and time saved when another page was shown, matching by
                    // FindString on the stored text.
                    CB_Restore_Select_Host.SelectedIndex = CB_Restore_Select_Host.FindString(FormLoader.CP.RestoreSelectHostItem);
                }
                if (!String.IsNullOrEmpty(FormLoader.CP.RestoreSelectTimeItem))
                {
                    CB_Restore_Select_Time.SelectedIndex = CB_Restore_Select_Time.FindString(FormLoader.CP.RestoreSelectTimeItem);
                }
            }
            else if (TabControl_Backup.SelectedPage == TabPage_Status)
            {
                // The status page's layout is done entirely by TabControlStatuschang.
                TabControlStatuschang();
            }
            else if (TabControl_Backup.SelectedPage == TabPage_SET)
            {
                //設定
                //-----------------変更-------------->
                if (this.WindowState != FormWindowState.Maximized)
                {
                    // Sizes are set only in normal state, but locations always are. With heights
                    // 100, 90, 200 and 100, the tops at 60, 170, 280 and 490 leave gaps of 10, 20
                    // and 10 px.
                    split_info_language.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                    split_info_language.Size = new Size(750, 100);
                    split_info_language.IsSplitterFixed = true;
                    split_info_language.SplitterDistance = 30;

                    split_Virus_detection.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                    split_Virus_detection.Size = new Size(750, 90);
                    split_Virus_detection.IsSplitterFixed = true;
                    split_Virus_detection.SplitterDistance = 30;

                    split_Internet_transfer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                    split_Internet_transfer.Size = new Size(750, 200);
                    split_Internet_transfer.IsSplitterFixed = true;
                    split_Internet_transfer.SplitterDistance = 30;

                    split_General_settings.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                    split_General_settings.Size = new Size(750, 100);
                    split_General_settings.IsSplitterFixed = true;
                    split_General_settings.SplitterDistance = 30;
                }
                split_info_language.Location = new Point(12, 60);
                split_Virus_detection.Location = new Point(12, 170);
                split_Internet_transfer.Location = new Point(12, 280);
                split_General_settings.Location = new Point(12, 490);

                lab_Internet_transfer_speed.Location = new Point(15, 4);
                Views.View_SetUIStyle.SetPanelRadius(split_info_language, 15);
                Views.View_SetUIStyle.SetPanelRadius(split_Virus_detection, 15);
                Views.View_SetUIStyle.SetPanelRadius(split_Internet_transfer, 15);
                Views.View_SetUIStyle.SetPanelRadius(split_General_settings, 15);

                //"Upload or Download" Related
                Views.View_SetPage.SetInternet_Transfer_Speed_UI();

                // Fills the language combo box each time the settings page is laid out.
                Controller.GetLanguage.initCbxLanguage();

                //product lable word change
                if (lab_Virus_Mkt_Msg2.Text.IndexOf("%") >= 0)
                {
                    // Same "%" placeholder check as on the overview page, using the key
                    // "Virus_Mkt".
                    Views.View_RegUI.Set_Lnk_EULA_Url(lab_Virus_Mkt_Msg2, lab_Virus_Mkt_Msg2.Text, "Virus_Mkt");
                }
                
                /* Checkbox UI */
                Views.View_SetPage.Set_CheckBox_UI();
                
                //-----------------変更-------------->
            }

            // The language pass runs only when a "language" value is stored in the registry,
            // btn_Restore_Data is visible and CP.CheckBacku987 is false. The second argument is
            // passed empty.
            if ((RKey.GetRegistryKey(RUtility.UserRegistryPath, "language", "") != "") &&
                    btn_Restore_Data.Visible == true)
            {
                if (!FormLoader.CP.CheckBacku987) /*2017/03/15 防止併發現象*/ { FormReLanguageSize(RKey.GetRegistryKey(RUtility.UserRegistryPath, "language", ""), ""); }
            }
        }

        /// <summary>
        /// Sets default fonts and column widths first, then overrides some of them per language
        /// code in the switch. Languages that call Form_Finetuning rely on running after these
        /// defaults, or the 12pt defaults would win.
        /// </summary>
        private void FormReLanguageSize(string txtlanguage, string WindowStatetype)
        {
            TabControl_Backup.PageFormatStyle.Font = new System.Drawing.Font("微軟正黑體", 12F);
            lab_Upgrade_plan.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            Btn__Advanced_setting.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            btn_Backup.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            btn_BackupNow.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            btn_Restore_Data.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));

            // Repeats the default backup column split so that languages without their own widths
            // end up with 62/17/12%.
            int ListviewBkWidth = ListView_BackUp.Size.Width;
            //備份
            ListView_BackUp.Columns[0].Width = (int)(ListviewBkWidth * 6.2 / 10);//查看
            ListView_BackUp.Columns[1].Width = (int)(ListviewBkWidth * 1.7 / 10);//大小
            ListView_BackUp.Columns[2].Width = (int)(ListviewBkWidth * 1.2 / 10);//備份時間

            //備份-狀態1>
            lab_BU4.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            lab_BU2.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            lab_BU3.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            lab_BackupPath.Font = new System.Drawing.Font("微軟正黑體", 13F, System.Drawing.GraphicsUnit.Pixel);
            btn_Backup.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            btn_BackupNow.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            lab_NextTime.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            lab_LastTime.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            FormLoader.FormMsgShutdown.btn_Shutdown.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            FormLoader.FormMsgShutdown.btn_cancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            
            //還原列表顯示
            lab_restore_data_location.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            FormLoader.FormBupHome.lab_Restore_content.Text = FormLoader.rm.GetString("Restore_Tips2");
            //總覽
            Button_logout.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            //狀態清單
            btn_Status_Cancel_Error_Log.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));

            // Event list columns take 20%, 25%, 26% and 30%, and column 4 is hidden with width 0.
            // For 700 px this gives 140, 175, 182 and 210.
            int ListviewEventWidth = listViewEvent.Size.Width;
            listViewEvent.Columns[0].Width = ListviewEventWidth * 2 / 10;//時間
            listViewEvent.Columns[1].Width = (int)(ListviewEventWidth * 2.5 / 10);//類型
            listViewEvent.Columns[2].Width = (int)(ListviewEventWidth * 2.6 / 10);//狀態
            listViewEvent.Columns[3].Width = ListviewEventWidth * 3 / 10;//訊息
            listViewEvent.Columns[4].Width = 0;//UNC 隱藏

            switch (txtlanguage)
            {
                // Chinese and Korean use a 120 px right tab padding and narrow the event type
                // column to 20%. The third backup column keeps its 12% default.
                case "zh-tw":
                case "zh-cn":
                case "ko-kr":
                    {
                        TabControl_Backup.PageFormatStyle.Padding = new Padding(24, 14, 120, 14);

                        ListView_BackUp.Columns[0].Width = (int)(ListviewBkWidth * 6.2 / 10);//查看
                        ListView_BackUp.Columns[1].Width = (int)(ListviewBkWidth * 1.7 / 10);//大小

                        listViewEvent.Columns[0].Width = ListviewEventWidth * 2 / 10;//時間
                        listViewEvent.Columns[1].Width = ListviewEventWidth * 2 / 10;//類型
                        listViewEvent.Columns[2].Width = (int)(ListviewEventWidth * 2.6 / 10);//狀態
                        listViewEvent.Columns[3].Width = ListviewEventWidth * 3 / 10;//訊息
                        listViewEvent.Columns[4].Width = 0;//UNC 隱藏
                        break;
                    }
                // English changes only the tab padding, so all column widths stay at the defaults
                // above.
                case "en-us":
                    {
                        TabControl_Backup.PageFormatStyle.Padding = new Padding(24, 14, 100, 14);
                        break;
                    }
                case "ja-jp":
                    {
                        TabControl_Backup.PageFormatStyle.Padding = new Padding(20, 14, 60, 14);

                        ListView_BackUp.Columns[0].Width = (int)(ListviewBkWidth * 5.3 / 10);//查看
                        ListView_BackUp.Columns[1].Width = (int)(ListviewBkWidth * 2.5 / 10);//大小
                        ListView_BackUp.Columns[2].Width = (int)(ListviewBkWidth * 1.3 / 10);//備份時間
                        break;
                    }
                // Italian sets no padding, so the tab padding stays as it was before this call.
                case "it-it":
                    {
                        ListView_BackUp.Columns[0].Width = (int)(ListviewBkWidth * 5.2 / 10);//查看
                        ListView_BackUp.Columns[1].Width = (int)(ListviewBkWidth * 2.3 / 10);//大小
                        ListView_BackUp.Columns[2].Width = (int)(ListviewBkWidth * 1.6 / 10);//備份時間
                        Form_Finetuning();
                        break;
                    }
                case "fr-fr":
                    {
                        TabControl_Backup.PageFormatStyle.Padding = new Padding(20, 14, 60, 14);
                        ListView_BackUp.Columns[0].Width = (int)(ListviewBkWidth * 5.3 / 10);//查看
                        ListView_BackUp.Columns[1].Width = (int)(ListviewBkWidth * 2.5 / 10);//大小
                        ListView_BackUp.Columns[2].Width = (int)(ListviewBkWidth * 1.8 / 10);//備份時間
                        Form_Finetuning();
                        break;
                    }
                case "de-de":
                    {
                        TabControl_Backup.PageFormatStyle.Padding = new Padding(10, 14, 45, 14);

                        ListView_BackUp.Columns[0].Width = (int)(ListviewBkWidth * 5.2 / 10);//查看
                        ListView_BackUp.Columns[1].Width = (int)(ListviewBkWidth * 2.4 / 10);//大小
                        ListView_BackUp.Columns[2].Width = (int)(ListviewBkWidth * 1.5 / 10);//備份時間
                        Form_Finetuning();
                        break;
                    }
                // Portuguese and Spanish also shrink the tab font to 10pt. Portuguese columns
                // total 51+35+14 = 100% of the list width.
                case "pt-pt":
                    {
                        TabControl_Backup.PageFormatStyle.Font = new System.Drawing.Font("微軟正黑體", 10F);
                        TabControl_Backup.PageFormatStyle.Padding = new Padding(10, 14, 40, 14);

                        ListView_BackUp.Columns[0].Width = (int)(ListviewBkWidth * 5.1 / 10);//查看
                        ListView_BackUp.Columns[1].Width = (int)(ListviewBkWidth * 3.5 / 10);//大小
                        ListView_BackUp.Columns[2].Width = (int)(ListviewBkWidth * 1.4 / 10);//備份時間
                        Form_Finetuning();
                        break;
                    }
                case "es-es":
                    {
                        TabControl_Backup.PageFormatStyle.Font = new System.Drawing.Font("微軟正黑體", 10F);
                        TabControl_Backup.PageFormatStyle.Padding = new Padding(10, 14, 40, 14);

                        ListView_BackUp.Columns[0].Width = (int)(ListviewBkWidth * 5.1 / 10);//查看
                        ListView_BackUp.Columns[1].Width = (int)(ListviewBkWidth * 3.7 / 10);//大小
                        ListView_BackUp.Columns[2].Width = (int)(ListviewBkWidth * 1.8 / 10);//備份時間
                        Form_Finetuning();
                        break;
                    }
                // Russian has the smallest right padding (5 px) and also shrinks the logout button
                // font to 10pt. Its backup columns keep the defaults.
                case "ru-ru":
                    {
                        TabControl_Backup.PageFormatStyle.Padding = new Padding(10, 14, 5, 14);
                        TabControl_Backup.PageFormatStyle.Font = new System.Drawing.Font("微軟正黑體", 10F);
                        Button_logout.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        Form_Finetuning();
                        break;
                    }
                default:
                    {
                        TabControl_Backup.PageFormatStyle.Padding = new Padding(24, 14, 120, 14);
                        break;
                    }
            }
        }

        /// <summary>
        /// Shrinks button and label fonts to 8–10pt for the languages that call it, including the
        /// shutdown dialog's buttons on FormLoader.FormMsgShutdown.
        /// </summary>
        private void Form_Finetuning()
        {
            //概覽左側
            lab_Upgrade_plan.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            //備份
            lab_BU4.Font = new System.Drawing.Font("微軟正黑體", 8F);
            lab_BU2.Font = new System.Drawing.Font("微軟正黑體", 8F);
            lab_BU3.Font = new System.Drawing.Font("微軟正黑體", 8F);
            lab_BackupPath.Font = new System.Drawing.Font("微軟正黑體", 9F);
            Btn__Advanced_setting.Font = new System.Drawing.Font("微軟正黑體", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            btn_Backup.Font = new System.Drawing.Font("微軟正黑體", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            btn_BackupNow.Font = new System.Drawing.Font("微軟正黑體", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            btn_Restore_Data.Font = new System.Drawing.Font("微軟正黑體", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));

            //還原列表顯示
            lab_restore_data_location.Font = new System.Drawing.Font("微軟正黑體", 8F);
            
            //狀態清單
            btn_Status_Cancel_Error_Log.Font = new System.Drawing.Font("微軟正黑體", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            FormLoader.FormMsgShutdown.btn_Shutdown.Font = new System.Drawing.Font("微軟正黑體", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            FormLoader.FormMsgShutdown.btn_cancel.Font = new System.Drawing.Font("微軟正黑體", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
        }

        private void FormBackupHome_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Windows shutdown lets the close go ahead, through ShowForm with 1. Every
            // other close reason is cancelled and the form is hidden, so the
            // FormLoader.FormBupHome instance stays alive.
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                Views.View_Tool.ShowForm(FormLoader.FormBupHome, 1); //Close Main Form
            }
            else
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Runs the layout when the window is maximized, or when it is normal and FormLoader.rm is
        /// set. The layout reads strings through rm, and a minimized window never triggers it.
        /// </summary>
        private void FormBackupHome_Resize(object sender, EventArgs e)
        {
            //使用者改變螢幕大小
            if (this.WindowState == FormWindowState.Maximized
                 || (this.WindowState == FormWindowState.Normal && FormLoader.rm != null))
                //'修正反覆開啟更新程式後,切換語言時無法正常顯示問題
            {
                Console.WriteLine("FormBackupHome_Resize");
                FormReSizeChangeItemSize();
            }
        }

        /// <summary>
        /// Owner-draws each language entry as the Key of its DictionaryEntry. e.Index below 0, when
        /// the box is drawn with no item, falls back to item 0. An empty list draws nothing.
        /// </summary>
        private void Cb_Language_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (!(Cb_Language.Items.Count == 0))
            {
                Int32 selectedIndex = e.Index < 0 ? 0 : e.Index;
                DictionaryEntry selected_dic_item = (DictionaryEntry)Cb_Language.Items[selectedIndex];
                Object selected_comboitem_key = selected_dic_item.Key;
                Brush myBrush = Brushes.Black;

                e.DrawBackground();
                e.Graphics.DrawString(selected_comboitem_key.ToString(),
                   e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);

                e.DrawFocusRectangle();
            }
        }

        //Disable ComboBox input
        private void Cb_Language_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character as handled, so the combo box text cannot be edited by
            // typing and a language can only be picked from the list.
            e.Handled = true;
        }
    }
    #endregion
}
