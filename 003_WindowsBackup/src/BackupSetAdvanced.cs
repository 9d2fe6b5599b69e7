/*
 * Drives the advanced backup settings dialog. It moves each setting between user registry values
 * and the tabbed controls for schedule, notification, cleanup and file-type exclusion.
 * ViewLoadSetting reads the registry into the controls, and once the form has loaded, event
 * handlers mark a section as changed through the is...Change flags. BtnApplyClick then writes back
 * only the marked sections through the SetSetting_ methods and closes with OK, while
 * BtnCancelClick drops the working exclusion list and closes with Cancel. The exclusion entries
 * live in an ArrayList that is redrawn into a table of labels and delete buttons after every
 * change, and the weekday choices live in a static list bound through FormLoader.BackupSetAD.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using AltoControls;
using LidorSystems.IntegralUI;
using WindowsBackup.Controller;
using WindowsBackup.Properties;
using WindowsBackup.Views;

#endregion

namespace WindowsBackup
{
    public partial class BackupSetAdvanced : Form
    {
        private ImageList imageList1;
        /// <summary>
        /// Grid that Load_ExcludeList_From_String refills with label and delete-button pairs, two
        /// entries per row.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_Exclude_list;
        private PictureBox pictureBox_Clearup_Warn;
        private Panel panel_Exclude_list;

        #region Flag

        /// <summary>
        /// Stays true until BackupSetAdvanced_Load runs, so control changes made while the form is
        /// built do not mark any section as changed.
        /// </summary>
        private bool isInit = true;
        /// <summary>
        /// Change flags read by BtnApplyClick. Each flag makes Apply rewrite only its own group of
        /// registry values, so a section left untouched keeps its stored values.
        /// </summary>
        private bool isScheduleChange = false;
        private bool isNotificationChange = false;
        private bool isClearupChange = false;
        private bool isExcludeChange = false;

        #endregion

        /// <summary>
        /// Working copy of the exclusion entries. Add and delete edit it, the table is rebuilt from
        /// it, and SetSetting_Exclude joins it into the registry only on Apply.
        /// </summary>
        public ArrayList strNowExcludeListSetting = new ArrayList();

        /// <summary>
        /// Static, so every instance shares the same seven weekday items. SetScheduleWeekly
        /// rebuilds this list, and CB_Weekly both binds to it and draws its text from it.
        /// </summary>
        public static List<DataWeekly> dataWeekly = new List<DataWeekly>();

        #region Define window layout

        private Panel panelScheduleBackupSetting;
        private Panel panelBackupExcludeSetting;
        private Panel panelBackupNotifySetting;
        private Panel panelCleanBackupSetting;
        public AltoButton btnApply;
        public AltoButton btnCancel;

        #endregion

        /// <summary>
        /// Only builds the designer controls; registry values are read by ViewLoadSetting, not
        /// here.
        /// </summary>
        public BackupSetAdvanced()
        {
            InitializeComponent();
        }

        private void BackupSetAdvanced_Load(object sender, EventArgs e)
        {
            // Clearing the flag here means that any later change to a checkbox, radio button,
            // hour, tab or exclusion entry marks its section for saving.
            isInit = false;

            this.MinimizeBox = false;
            this.MaximizeBox = false;

            //Exclude control
            this.textBox_Exclude_Add.ForeColor = Color.FromArgb(192, 192, 192);
            // Shows the localized tip in grey as a placeholder. The focus handlers below remove it
            // for typing and restore it when the box is left empty.
            this.textBox_Exclude_Add.Text = FormLoader.rm.GetString("Backup_Exclude_Tip");
            this.textBox_Exclude_Add.LostFocus += this.textbox_LostFocus;
            this.textBox_Exclude_Add.GotFocus += this.textbox_GotFocus;
            // The handler swallows the wheel, so scrolling over the box does not change the
            // version count.
            this.numericUpDown_Clearup_Version.MouseWheel += this.numericUpDown_Clearup_Version_MouseWheel;
        }

        /// <summary>
        /// View->Model->View
        /// </summary>
        public void ViewLoadSetting()
        {
            // Each notification key is applied only when present, and a missing key leaves the
            // designer default. The stored text is parsed by Convert.ToBoolean, so it must be true
            // or false, as SetSetting_Notification writes it.
            if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_finish", "")))
            {
                this.checkBox_Notify_Schedule.Checked = Convert.ToBoolean(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_finish", ""));
            }

            if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_process_check_fail", "")))
            {
                this.checkBox_Notify_NoBackup.Checked = Convert.ToBoolean(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_process_check_fail", ""));
            }

            Console.WriteLine(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email", ""));
            if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email", "")))
            {
                this.CB_Backup_Done_Letter.Checked = Convert.ToBoolean(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email", ""));
            }

            // Writes the three checkbox states straight back, so after loading, all three
            // notification keys exist in the registry even if some were missing.
            this.SetSetting_Notification();
            // Swaps each checkbox image to match the state just loaded.
            CheckBoxStyle(checkBox_Notify_Schedule);
            CheckBoxStyle(checkBox_Notify_NoBackup);
            CheckBoxStyle(CB_Backup_Done_Letter);

            // The radio buttons first restore the schedule type and the monthly date. Then the
            // weekday list is rebound and its stored day selected, and finally the hour index is
            // set from the registry.
            SetScheduleRdiobutton();
            SetScheduleWeekly();
            SetScheduleHour();

            // With no cleanup mode stored, count mode is chosen with one kept version and the mode
            // is saved as count. The count itself is not written here.
            if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "")))
            {
                rB_Clearup_Version.Checked = true;
                numericUpDown_Clearup_Version.Value = 1;
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count");
            }
            else
            {
                // MAX caps how many versions may be kept. The shown count is kept within it, and
                // the spin box range is widened before Value is set, because NumericUpDown throws
                // when Value is above Maximum.
                if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", "")))
                {
                    long MaxVersion = Convert.ToInt64(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", ""));
                    long selectversion = 0;
                    if (string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", "")))
                    {
                        // For example, a MAX of 9999 starts the count at 100, and a MAX of 30
                        // starts it at 30. The chosen count is then stored as the saved count.
                        if (MaxVersion >= 9999 || MaxVersion == 999) //會造成視窗無法顯示
                        {
                            selectversion = 100;
                        }
                        else
                        {
                            selectversion = MaxVersion;
                        }

                        if (selectversion > this.numericUpDown_Clearup_Version.Maximum)
                        {
                            this.numericUpDown_Clearup_Version.Maximum = selectversion;
                        }

                        numericUpDown_Clearup_Version.Value = selectversion;
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", Convert.ToString(selectversion));
                    }
                    else
                    {
                        selectversion = Convert.ToInt64(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", ""));
                        // Example: a stored count of 50 with a MAX of 20 shows 20, and a stored
                        // count of 5 with a MAX of 20 shows 5. The clamped value is only shown
                        // here, not written back.
                        if (selectversion > MaxVersion)
                        {
                            selectversion = MaxVersion;
                        }

                        if (selectversion > this.numericUpDown_Clearup_Version.Maximum)
                        {
                            this.numericUpDown_Clearup_Version.Maximum = selectversion;
                        }

                        numericUpDown_Clearup_Version.Value = selectversion;
                    }

                    // Maximum ends at MAX, so the arrow buttons and the KeyUp clamp stop there
                    // even when the shown count started lower, as in the 100 case.
                    this.numericUpDown_Clearup_Version.Maximum = MaxVersion;
                    // Only one of these can match the single stored mode. A stored "clean" checks
                    // rb_backup_versions, and because both radios share a panel, checking it
                    // clears the count radio.
                    rB_Clearup_Version.Checked = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count") == "count";
                    rb_backup_versions.Checked = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "clean") == "clean";
                }
                else //分級使用者
                {
                    // Without a MAX value the count is fixed at one. The box range becomes 1 to 1,
                    // and four keys are written so that count mode with one kept version is
                    // stored.
                    this.numericUpDown_Clearup_Version.Maximum = Convert.ToInt64("1");
                    numericUpDown_Clearup_Version.Value = Convert.ToInt64("1");
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count_MAX", Convert.ToString("1"));
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", Convert.ToString("1"));
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count");
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_clean", "1");
                }
            }

            //Exclude:load list
            string tmpToSplit = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_exclude_list", "");
            // Stored as one comma-separated string, as SetSetting_Exclude writes it. A blank or
            // whitespace-only value just empties the table and leaves the working list as it was.
            if (tmpToSplit.Trim().Length > 0)
            {
                // The list is replaced rather than appended to, so calling ViewLoadSetting again
                // does not duplicate entries. Entries keep the case they were stored with.
                this.strNowExcludeListSetting = new ArrayList();
                string[] tmpStrArray = tmpToSplit.Trim().Split(',');
                if (tmpStrArray.Length > 0)
                {
                    for (int i = 0; i < tmpStrArray.Length; i++)
                    {
                        this.strNowExcludeListSetting.Add(tmpStrArray[i]);
                    }

                    this.Load_ExcludeList_From_String(this.strNowExcludeListSetting);
                }
            }
            else
            {
                this.tableLayoutPanel_Exclude_list.Controls.Clear();
            }
        }

        /// <summary>
        /// Beginning layout
        /// </summary>
        public void InitView()
        {
            // Starts on the schedule tab with the same sizes the page-change handler sets for that
            // tab.
            this.Size = new Size(600, 520);
            this.tabControl_BackupAdv.Size = new Size(580, 370);
            this.tabControl_BackupAdv.SelectedPage = this.tabPage_B_Schedule;

            // Initializes the shape style - shaping the align label.
            this.panelBackupNotifySetting.Paint += FormLoader.FormBupHome.Panel_Paint4;
            // The notification, cleanup and exclusion panels use the home form's border painter,
            // while the schedule panel's own Paint handler calls SharedPanelStytle.
            this.panelCleanBackupSetting.Paint +=FormLoader.FormBupHome.Panel_Paint4;
            this.panelBackupExcludeSetting.Paint += FormLoader.FormBupHome.Panel_Paint4;
        }

        private void CB_Weekly_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is -1 when the edit portion is drawn with no selected item, so the code
            // falls back to the first item rather than indexing out of range.
            int index = e.Index >= 0 ? e.Index : 0;
            Brush myBrush = Brushes.Black;
            e.DrawBackground();
            // The text comes from dataWeekly rather than from Items, so this relies on CB_Weekly
            // being bound to that list in the same order.
            e.Graphics.DrawString(dataWeekly[index].Display, e.Font, myBrush, e.Bounds,
                                             StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        private void CBox_hour_DrawItem(object sender, DrawItemEventArgs e)
        {
            int index = e.Index >= 0 ? e.Index : 0;
            Brush myBrush = Brushes.Black;
            e.DrawBackground();
            // Items hold the 24 hour labels in order, so index 5 draws 05:00.
            e.Graphics.DrawString(this.CBox_hour.Items[index].ToString(), e.Font, myBrush, e.Bounds,
                                             StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        private void panelScheduleBackupSetting_Paint(object sender, PaintEventArgs e)
        {
            this.SharedPanelStytle(sender, e);
        }

        /// <summary>
        /// Draws a 1-pixel grey border along the panel's four edges. The right and bottom lines sit
        /// at Width-1 and Height-1 because coordinates equal to Width or Height fall just outside
        /// the panel.
        /// </summary>
        public void SharedPanelStytle(object sender, PaintEventArgs e)
        {
            Panel p = (Panel)sender;
            int lineSize = 1;
            Pen aPen = new Pen(Color.FromArgb(204, 204, 204), lineSize);
            aPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            e.Graphics.DrawLine(aPen, 0, 0, 0, p.Height);
            e.Graphics.DrawLine(aPen, 0, 0, p.Width, 0);
            e.Graphics.DrawLine(aPen, p.Width - 1, p.Height - 1, 0, p.Height - 1);
            e.Graphics.DrawLine(aPen, p.Width - 1, p.Height - 1, p.Width - 1, 0);
        }

        private void CheckBox_Click(object sender, EventArgs e)
        {
            // Shared by the three notification checkboxes; the cast expects the sender to be an
            // IntegralUI checkbox.
            var tmp = (LidorSystems.IntegralUI.Controls.CheckBox)sender;
            CheckBoxStyle(tmp);
        }

        private void lab_package_schedule_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData is read with as, so a link without string data passes null on to Open_Url.
            string url = e.Link.LinkData as string;
            Views.View_RegUI.Open_Url(url);
        }

        public void CheckBoxStyle(LidorSystems.IntegralUI.Controls.CheckBox CBControl)
        {
            // Picks the image by control Name. A checked box gets checkbox-checked.png as its
            // CheckedImage and an unchecked one gets checkbox-unchecked.png, both loaded from the
            // Resources folder beside the executable. A checkbox with any other name is left
            // unchanged.
            if (CBControl.Checked)
            {
                if (CBControl.Name == "checkBox_Notify_Schedule")
                {
                    checkBox_Notify_Schedule.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-checked.png");
                }

                if (CBControl.Name == "checkBox_Notify_NoBackup")
                {
                    checkBox_Notify_NoBackup.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-checked.png");
                }

                if (CBControl.Name == "CB_Backup_Done_Letter")
                {
                    CB_Backup_Done_Letter.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-checked.png");
                }
            }
            else
            {
                if (CBControl.Name == "checkBox_Notify_Schedule")
                {
                    this.checkBox_Notify_Schedule.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
                }

                if (CBControl.Name == "checkBox_Notify_NoBackup")
                {
                    this.checkBox_Notify_NoBackup.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
                }

                if (CBControl.Name == "CB_Backup_Done_Letter")
                {
                    this.CB_Backup_Done_Letter.CheckButtonStyle.CheckedImage = Image.FromFile(Application.StartupPath + "\\Resources\\checkbox-unchecked.png");
                }
            }
        }

        private void textBox_Exclude_Add_Click(object sender, EventArgs e)
        {
            this.textBox_Exclude_Add.Focus();
        }

        private void SetFocus(object sender, EventArgs e)
        {
            if (this.textBox_Exclude_Add.Focused == false)
            {
                this.btnApply.Focus();
            }
        }

        private void TabControl_BackupSetAdvances_SelectedPageChanged(object sender, ObjectEventArgs e)
        {
            // Resets to the compact size first, so any page not matched below ends at 600 by 450.
            this.Size = new Size(600, 450);
            this.tabControl_BackupAdv.Size = new Size(580, 300);

            if (this.tabControl_BackupAdv.SelectedPage == this.tabPage_B_Schedule)
            {
                this.Size = new Size(600, 520);
                this.tabControl_BackupAdv.Size = new Size(580, 370);
            }
            else if (this.tabControl_BackupAdv.SelectedPage == this.tabPage_B_Notification)
            {
                this.Size = new Size(600, 450);
                this.tabControl_BackupAdv.Size = new Size(580, 300);
            }
            else if (this.tabControl_BackupAdv.SelectedPage == this.tabPage_B_Clearup)
            {
                this.Size = new Size(600, 450);
                this.tabControl_BackupAdv.Size = new Size(580, 300);

                // Opening the cleanup tab after load is enough to mark cleanup as changed, so
                // Apply rewrites the cleanup keys from the controls even if nothing was edited.
                if (!isInit)
                    isClearupChange = true;
            }
            else if (this.tabControl_BackupAdv.SelectedPage == this.tabPage_B_Exclude)
            {
                this.Size = new Size(600, 550);
                this.tabControl_BackupAdv.Size = new Size(580, 400);
            }

            // Moves focus off the tab strip onto the Apply button.
            this.btnApply.Focus();
        }

        private void textbox_LostFocus(object sender, EventArgs e)
        {
            // The text starts grey and turns black only when the box holds text. An empty
            // exclusion box gets the tip back, so grey text goes with the placeholder.
            var controlName = ((Control)sender).Name;
            ((TextBox)sender).ForeColor = Color.FromArgb(192, 192, 192);

            if (!string.IsNullOrWhiteSpace(((TextBox)sender).Text))
            {
                ((TextBox)sender).ForeColor = Color.Black;
            }
            else
            {
                //Exclude control
                if (controlName == "textBox_Exclude_Add")
                {
                    if (string.IsNullOrWhiteSpace(this.textBox_Exclude_Add.Text))
                    {
                        ((TextBox)sender).Text = FormLoader.rm.GetString("Backup_Exclude_Tip");
                    }
                }
            }
        }

        private void textbox_GotFocus(object sender, EventArgs e)
        {
            var controlName = ((Control)sender).Name;
            ((TextBox)sender).ForeColor = Color.Black;

            //Exclude control
            if (controlName == "textBox_Exclude_Add")
            {
                // Clears the box only when it still shows the tip, so a typed entry survives focus
                // changes.
                if (this.textBox_Exclude_Add.Text == FormLoader.rm.GetString("Backup_Exclude_Tip"))
                {
                    this.textBox_Exclude_Add.Text = "";
                }
            }
        }
        /// <summary>
        /// Static, but it fills the combo on FormLoader.BackupSetAD, so it acts on that shared
        /// instance. Items carry Id 1 for Monday through 7 for Sunday, and SelectedValue is matched
        /// against Id. The stored Selectweekly must therefore be one of those strings; an empty
        /// value falls back to Monday.
        /// </summary>
        public static void SetScheduleWeekly()
        {
            dataWeekly.Clear();
            dataWeekly.Add(new BackupSetAdvanced.DataWeekly("1", FormLoader.rm.GetString("Schedule_Mon")));
            dataWeekly.Add(new BackupSetAdvanced.DataWeekly("2", FormLoader.rm.GetString("Schedule_Tue")));
            dataWeekly.Add(new BackupSetAdvanced.DataWeekly("3", FormLoader.rm.GetString("Schedule_Wed")));
            dataWeekly.Add(new BackupSetAdvanced.DataWeekly("4", FormLoader.rm.GetString("Schedule_Thu")));
            dataWeekly.Add(new BackupSetAdvanced.DataWeekly("5", FormLoader.rm.GetString("Schedule_Fri")));
            dataWeekly.Add(new BackupSetAdvanced.DataWeekly("6", FormLoader.rm.GetString("Schedule_Sat")));
            dataWeekly.Add(new BackupSetAdvanced.DataWeekly("7", FormLoader.rm.GetString("Schedule_Sun")));
            FormLoader.BackupSetAD.CB_Weekly.DisplayMember = "Display";
            FormLoader.BackupSetAD.CB_Weekly.ValueMember = "Id";
            FormLoader.BackupSetAD.CB_Weekly.DataSource = dataWeekly;
            string tmpWeekly = RKey.GetRegistryKey(RUtility.UserRegistryPath, "Selectweekly", "");
            if (!string.IsNullOrEmpty(tmpWeekly))
            {
                FormLoader.BackupSetAD.CB_Weekly.SelectedValue = RKey.GetRegistryKey(RUtility.UserRegistryPath, "Selectweekly", "");
            }
            else
            {
                FormLoader.BackupSetAD.CB_Weekly.SelectedValue = "1";
            }
        }
        /// <summary>
        /// Returns the schedule hour and selects it in CBox_hour. The separate backup_schedule_hour
        /// key wins; otherwise the hour is cut from SetSheduleTime, and with no schedule time at
        /// all it is 12.
        /// </summary>
        public int SetScheduleHour()
        {
            int tmpHour;
            string SetSheduleTimestamp = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", ""); //"2021/01/31 17:05"
            if (!string.IsNullOrEmpty(SetSheduleTimestamp))
            {
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_hour", "") != "")
                {
                    tmpHour = Convert.ToInt16(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_hour", ""));
                }
                else
                {
                    // SetSheduleTime ends in HH:mm, so Length-5 points at the hour. For a value
                    // ending in "17:05", this yields 17.
                    tmpHour = Convert.ToInt16(SetSheduleTimestamp.Substring(SetSheduleTimestamp.Length - 5, 2));
                }
                // The index equals the hour because the items run from 00:00 to 23:00, which
                // limits valid hours to 0 through 23.
                this.CBox_hour.SelectedIndex = tmpHour;
            }
            else
            {
                tmpHour = 12;
                this.CBox_hour.SelectedIndex = 12;
            }
            return tmpHour;
        }
        public void SetScheduleRdiobutton()
        {
            // All four radios are cleared first so that only the stored state decides which one
            // ends up checked. If the switch key is neither 0 nor 1, none stays checked.
            this.RB__schedule_day.Checked = false;
            this.RB__schedule_weekly.Checked = false;
            this.RB_schedule_monthly.Checked = false;
            this.RB_backup_noschedule.Checked = false;
            // Resets the monthly date to today, so it changes only when a monthly schedule
            // restores its own date below.
            this.CreateMyDateTimePicker();
            string tmpScheduleType = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_schedule", "");
            string tmpScheduleSwitch = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_switch", "");
            string tryResumeTime = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
            if (!string.IsNullOrEmpty(tmpScheduleSwitch) && tmpScheduleSwitch == "0")
            {
                this.RB_backup_noschedule.Checked = true;
            }
            else
            {
                this.RB_backup_noschedule.Checked = false;
            }

            // Types 0, 1 and 2 mean daily, weekly and monthly, matching what SetSetting_Schedule
            // writes to backup_schedule. The type is applied only when the switch is 1.
            if (!string.IsNullOrEmpty(tmpScheduleType) && tmpScheduleSwitch == "1")
            {
                if (tmpScheduleType == "0")
                {
                    this.RB__schedule_day.Checked = true;
                }
                else if (tmpScheduleType == "1")
                {
                    this.RB__schedule_weekly.Checked = true;
                }
                else if (tmpScheduleType == "2")
                {
                    this.RB_schedule_monthly.Checked = true;
                    if (!string.IsNullOrEmpty(tryResumeTime))
                    {
                        // The monthly day comes from the stored next-run time, so the picker shows
                        // the date of the next run.
                        this.dTP_Schedule_selected_days.Value = Convert.ToDateTime(tryResumeTime);
                    }
                }
            }
        }
        private void CreateMyDateTimePicker()
        {
            this.dTP_Schedule_selected_days.Value = DateTime.Today;
        }

        private void dateTimePicker_Schedule_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
                isScheduleChange = true;
        }

        /// <summary>
        /// Fires for the radio that was cleared as well as for the one that was set, so it reads
        /// every radio each time rather than the sender.
        /// </summary>
        private void radioButton_Schedule_CheckedChanged(object sender, EventArgs e)
        {
            if (!isInit)
                isScheduleChange = true;

            // The hour controls are shown first and then hidden again below if no schedule is
            // chosen.
            Label_Shcedule_From_When.Visible = true;
            CBox_hour.Visible = true;
            //每天
            if (RB__schedule_day.Checked)
            {
                CB_Weekly.Visible = false;
                lab_selected_days.Visible = false;
                this.dTP_Schedule_selected_days.Visible = false;

                this.lab_selected_days.BorderStyle = BorderStyle.None;
            }
            else if (RB__schedule_weekly.Checked)
            {
                CB_Weekly.Visible = true;
                lab_selected_days.Visible = false;
                this.dTP_Schedule_selected_days.Visible = false;
            }
            else if (RB_schedule_monthly.Checked)
            {
                CB_Weekly.Visible = false;
                lab_selected_days.Visible = true;
                this.dTP_Schedule_selected_days.Visible = true;
            }

            // Checked last so that it overrides whatever the branches above made visible.
            if (RB_backup_noschedule.Checked)
            {
                Label_Shcedule_From_When.Visible = false;
                CBox_hour.Visible = false;
                CB_Weekly.Visible = false;
                lab_selected_days.Visible = false;
                this.dTP_Schedule_selected_days.Visible = false;
            }
        }

        /// <summary>
        /// Computes and stores the next backup time from the chosen schedule type and hour. With
        /// type "U" it first saves the on/off switch, the chosen weekday and the hour from the
        /// controls; any other type takes the hour from the registry through SetScheduleHour. The
        /// result goes to SetSheduleTime with the minutes written as 00. Under "U", a changed time
        /// is also reported through SetOmniutils on a background task.
        /// </summary>
        public void SetSetting_Schedule(string type)
        {
            DateTime firstBackupTimestamp, nextBackupTimestamp, ampl_Resumed;
            int tmpHours;
            DateTime Now_Timestamp = DateTime.Now;

            // Round-tripping through this format drops fractional seconds, so "now" is compared at
            // whole-second precision.
            firstBackupTimestamp = Convert.ToDateTime(Now_Timestamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            nextBackupTimestamp = new DateTime();
            ampl_Resumed = new DateTime();

            string OmniUtilsMsg = string.Empty;

            // Holds the previous next-run time, kept to decide at the end whether the schedule
            // changed.
            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "") != "")
            {
                ampl_Resumed = Convert.ToDateTime(RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", ""));
            }

            if (type == "U")
            {
                // Turning the schedule off clears both time and type. Because no schedule radio is
                // then checked, nextBackupTimestamp stays at its default, and the switch check
                // below clears the time again.
                if (this.RB_backup_noschedule.Checked)
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_switch", "0");
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule", "");
                    OmniUtilsMsg = "none";
                }
                else
                {
                    if (RB__schedule_weekly.Checked)
                    {
                        BackupSetAdvanced.DataWeekly val = (BackupSetAdvanced.DataWeekly)CB_Weekly.SelectedItem;
                        RKey.SetRegistryKey(RUtility.UserRegistryPath, "Selectweekly", val.Id.ToString());
                        OmniUtilsMsg = "week";
                    }
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_switch", "1");
                }

                // The hour is taken from the first two characters of the item text. For example,
                // "08:00" gives 8, which is saved as "08".
                tmpHours = Convert.ToInt16(CBox_hour.Text.Substring(0, 2));
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_hour", CBox_hour.Text.Substring(0, 2));
            }
            else
            {
                tmpHours = SetScheduleHour();
            }

            if (RB__schedule_day.Checked)
            {
                // Example: at 15:30 with hour 12, today at 12:00 is not after now, so the run
                // moves to 12:00 tomorrow. With hour 18, it stays at 18:00 today.
                Now_Timestamp = DateTime.Now;
                nextBackupTimestamp = Convert.ToDateTime(Now_Timestamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                nextBackupTimestamp = new DateTime(nextBackupTimestamp.Year, nextBackupTimestamp.Month, nextBackupTimestamp.Day, tmpHours, 0, 0);
                if (!(DateTime.Compare(firstBackupTimestamp, nextBackupTimestamp) < 0))
                {
                    nextBackupTimestamp = nextBackupTimestamp.AddDays(1);
                }

                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule", "0");
                OmniUtilsMsg = "day";
            }
            else if (RB__schedule_weekly.Checked)
            {
                // Uses the saved weekday. Under "U" it was just written from the combo; otherwise
                // the combo's current value fills it in when it is missing.
                string tmpWeekly = RKey.GetRegistryKey(RUtility.UserRegistryPath, "Selectweekly", "");
                if (string.IsNullOrEmpty(tmpWeekly))
                {
                    tmpWeekly = CB_Weekly.SelectedValue.ToString();
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "Selectweekly", CB_Weekly.SelectedValue.ToString());
                }
                if (!string.IsNullOrEmpty(tmpWeekly))
                {
                    // Weekday Ids are compared with DayOfWeek numbers, where Monday is 1. Example
                    // on a Wednesday (3): Friday (5) is later, so 2 days are added; Monday (1) is
                    // earlier, so -2 plus 7 gives 5 days ahead; Wednesday itself runs today if the
                    // hour is still ahead, or otherwise in 7 days.
                    int Weekly = Convert.ToInt16(tmpWeekly);
                    int WeeklyToDay = Weekly;
                    Now_Timestamp = System.DateTime.Now;
                    Now_Timestamp = Convert.ToDateTime(Now_Timestamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                    if (WeeklyToDay < (Convert.ToInt16(Now_Timestamp.DayOfWeek)))
                    {
                        Now_Timestamp = System.DateTime.Now;
                        Now_Timestamp = Convert.ToDateTime(Now_Timestamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                        nextBackupTimestamp = Now_Timestamp.AddDays((WeeklyToDay - Convert.ToInt16(System.DateTime.Now.DayOfWeek)));
                        nextBackupTimestamp = nextBackupTimestamp.AddDays(7);//防止過去時間,依時間早晚差7,14...
                    }
                    else if (WeeklyToDay == (Convert.ToInt16(Now_Timestamp.DayOfWeek)))
                    {
                        Now_Timestamp = System.DateTime.Now;
                        Now_Timestamp = Convert.ToDateTime(Now_Timestamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                        nextBackupTimestamp = new DateTime(Now_Timestamp.Year, Now_Timestamp.Month, Now_Timestamp.Day, tmpHours, 0, 0);
                        if (!(System.DateTime.Compare(firstBackupTimestamp, nextBackupTimestamp) < 0))
                        {
                            nextBackupTimestamp = nextBackupTimestamp.AddDays(7);
                        }
                    }
                    else if (WeeklyToDay > (Convert.ToInt16(Now_Timestamp.DayOfWeek)))
                    {
                        Now_Timestamp = System.DateTime.Now;
                        Now_Timestamp = Convert.ToDateTime(Now_Timestamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                        nextBackupTimestamp = Now_Timestamp.AddDays((WeeklyToDay - Convert.ToInt16(System.DateTime.Now.DayOfWeek)));
                    }

                    // Whatever day was found, the time is set to the chosen hour, on the hour.
                    nextBackupTimestamp = new DateTime(nextBackupTimestamp.Year, nextBackupTimestamp.Month, nextBackupTimestamp.Day, tmpHours, 0, 0);
                }
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule", "1");
                OmniUtilsMsg = "week";
            }
            else if (RB_schedule_monthly.Checked)
            {
                // Example: the picked day is the 10th and the hour is 9. If the 10th at 09:00 has
                // already passed, the run moves to the 10th of the following month; AddMonths uses
                // that month's last day when the day does not exist.
                nextBackupTimestamp = Convert.ToDateTime(this.dTP_Schedule_selected_days.Value);
                nextBackupTimestamp = new DateTime(nextBackupTimestamp.Year, nextBackupTimestamp.Month, nextBackupTimestamp.Day, tmpHours, 0, 0);
                if (!(DateTime.Compare(firstBackupTimestamp, nextBackupTimestamp) < 0))
                {
                    nextBackupTimestamp = new DateTime(nextBackupTimestamp.Year, nextBackupTimestamp.Month, nextBackupTimestamp.Day, tmpHours, 0, 0);
                    nextBackupTimestamp = nextBackupTimestamp.AddMonths(1);
                }

                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule", "2");
                OmniUtilsMsg = "month";
            }

            // Reads the switch back from the registry rather than from the radio, so for calls
            // other than "U" the stored switch decides.
            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_switch", "") == "0")
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
            }
            else
            {
                // Reached when the switch is on but no schedule radio is checked; the current time
                // with minutes zeroed is then stored as the next run.
                if (nextBackupTimestamp.Year == 1)//判斷是否為初始默認值
                {
                    Now_Timestamp = DateTime.Now;
                    nextBackupTimestamp = Convert.ToDateTime(Now_Timestamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", nextBackupTimestamp.ToString("yyyy/MM/dd HH:00"));
                }
                else
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", nextBackupTimestamp.ToString("yyyy/MM/dd HH:00"));
                }
            }

            View_Tool.createIcon("done", "backup");

            if (type == "U")
            {
                // Only a changed next-run time is reported. Turning an active schedule off gives a
                // default time that differs from the stored one, so "none" is sent. Turning off an
                // already-off schedule compares two defaults and sends nothing.
                if (ampl_Resumed != nextBackupTimestamp)
                {
                    // Runs off the UI thread and is not awaited, so Apply closes the form without
                    // waiting. Any exception is logged instead of shown.
                    var command = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            SetOmniutils.SetSyncOmniutils("004", OmniUtilsMsg);
                        }
                        catch
                        {
                            SyncCore.WriteLogUiError("Resume backup!_Backup_SetSetting_Schedule_Error!");
                        }
                    });
                }
            }
        }

        private void checkBox_Notify_CheckedChanged(object sender, EventArgs e)
        {
            if (!isInit)
                isNotificationChange = true;
        }

        /// <summary>
        /// Model->Model
        /// </summary>
        private void SetSetting_Notification()
        {
            // Stored as the strings true and false so that ViewLoadSetting can read them back with
            // Convert.ToBoolean.
            if (this.checkBox_Notify_Schedule.Checked)
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_finish", "true");
            }
            else
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_finish", "false");
            }

            if (this.checkBox_Notify_NoBackup.Checked)
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_process_check_fail", "true");
            }
            else
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_alert_start_process_check_fail", "false");
            }

            if (CB_Backup_Done_Letter.Checked)
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email", "true");
            }
            else
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email", "false");
            }
        }

        private void radioButton_Clearup_CheckedChanged(object sender, EventArgs e)
        {
            if (!isInit)
                isClearupChange = true;

            // The count box is editable only in count mode. Any other mode enables the days box
            // instead, which the designer keeps hidden.
            if (this.rB_Clearup_Version.Checked)
            {
                this.numericUpDown_Clearup_Version.Enabled = true;
                this.numericUpDownradio_Clearup_days.Enabled = false;
            }
            else
            {
                this.numericUpDown_Clearup_Version.Enabled = false;
                this.numericUpDownradio_Clearup_days.Enabled = true;
            }
        }
        /// <summary>
        /// 設定備份清理方式(版本數/天數)
        /// </summary>
        private void SetSetting_Clearup()
        {
            //以版本數刪除
            if (this.rB_Clearup_Version.Checked)
            {
                // Count mode stores the mode, the number of versions to keep and backup_clean 1.
                // The rb_backup_versions mode stores clean and backup_clean 0 without touching the
                // saved count. If neither radio is checked, nothing is written.
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count");
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", this.numericUpDown_Clearup_Version.Value.ToString());
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_clean", "1");
            }
            //以指定日期內的資料刪除
            else if (this.rb_backup_versions.Checked)
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "clean");
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_clean", "0");
            }
        }

        /// <summary>
        /// Add label and button and bind events to Exclude List.
        /// </summary>
        /// <param name="inSetting">array list</param>
        private void Load_ExcludeList_From_String(ArrayList inSetting)
        {
            // Rebuilds the whole grid from the list each time, so the table mirrors the list after
            // every add or delete.
            this.tableLayoutPanel_Exclude_list.Controls.Clear();

            int Data_Count = inSetting.Count;
            for (int inx = 0; inx < Data_Count; inx++)
            {
                var skippedLab = new Label();
                skippedLab.Text = inSetting[inx].ToString();
                skippedLab.Font = new Font("微軟正黑體", 12f);
                skippedLab.ForeColor = Color.FromArgb(34, 80, 172);
                skippedLab.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                var skippedDelBtn = new Button();
                // The delete button remembers its entry text in Tag, which
                // button_Exclude_Delete_Click uses to find the item to remove.
                skippedDelBtn.Tag = skippedLab.Text;
                skippedDelBtn.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Resources\\icon-restore-cancel.png");
                skippedDelBtn.BackgroundImageLayout = ImageLayout.Zoom;
                skippedDelBtn.FlatStyle = FlatStyle.Flat;
                skippedDelBtn.FlatAppearance.BorderSize = 0;
                skippedDelBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
                skippedDelBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
                skippedDelBtn.BackColor = Color.Transparent;
                skippedDelBtn.Size = new Size(20, 20);
                skippedDelBtn.Enabled = true;

                skippedDelBtn.Click += button_Exclude_Delete_Click; //Delete

                // Places two entries per row, starting at row 1. Entry 0 goes to columns 0 and 1
                // of row 1, entry 1 to columns 2 and 3 of row 1, and entry 2 to columns 0 and 1 of
                // row 2.
                if (inx % 2 == 0)
                {
                    this.tableLayoutPanel_Exclude_list.Controls.Add(skippedLab, 0, inx / 2 + 1);
                    this.tableLayoutPanel_Exclude_list.Controls.Add(skippedDelBtn, 1, inx / 2 + 1);
                }
                else
                {
                    this.tableLayoutPanel_Exclude_list.Controls.Add(skippedLab, 2, inx / 2 + 1);
                    this.tableLayoutPanel_Exclude_list.Controls.Add(skippedDelBtn, 3, inx / 2 + 1);
                }
            }
        }

        /// <summary>
        /// Add item to array list and call UI update function
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">Click event</param>
        private void button_Exclude_Add_Click(object sender, EventArgs e)
        {
            // Ignores an empty box and the placeholder tip.
            if (this.textBox_Exclude_Add.Text.Trim().Length == 0 || this.textBox_Exclude_Add.Text == FormLoader.rm.GetString("Backup_Exclude_Tip"))
                return;

            // New entries are trimmed and upper-cased, so " .tmp " becomes ".TMP". A duplicate is
            // not added and does not mark the section as changed, though the grid is still
            // redrawn. Contains compares exactly, so an entry loaded from the registry in lower
            // case does not match its upper-case form.
            if (!(this.strNowExcludeListSetting.Contains(this.textBox_Exclude_Add.Text.Trim().ToUpper())))
            {
                if (!isInit)
                    isExcludeChange = true;

                this.strNowExcludeListSetting.Add(this.textBox_Exclude_Add.Text.Trim().ToUpper());
            }

            this.Load_ExcludeList_From_String(this.strNowExcludeListSetting);
        }

        /// <summary>
        /// Remove item from array list and call UI update function
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">Click event</param>
        private void button_Exclude_Delete_Click(object sender, EventArgs e)
        {
            if (!isInit)
                isExcludeChange = true;

            // ArrayList.Remove drops the first entry equal to the tag text.
            var StrToRemove = ((Button)sender).Tag.ToString();
            this.strNowExcludeListSetting.Remove(StrToRemove);
            this.Load_ExcludeList_From_String(this.strNowExcludeListSetting);
        }

        private void SetSetting_Exclude()
        {
            // Joins the entries with commas and no trailing comma, so [".TMP", ".LOG"] becomes
            // ".TMP,.LOG". An empty list stores an empty string, which ViewLoadSetting reads as no
            // exclusions.
            var sb = new StringBuilder();

            for (var i = 0; i < strNowExcludeListSetting.Count; i++)
            {
                sb.Append(strNowExcludeListSetting[i]);
                if (i != strNowExcludeListSetting.Count - 1)
                    sb.Append(",");
            }

            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_exclude_list", sb.ToString());
        }

        /// <summary>
        /// Ignore the mouse wheel on the version count box.
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">default class</param>
        private void numericUpDown_Clearup_Version_MouseWheel(object sender, MouseEventArgs e)
        {
            //System.Windows.Forms.HandledMouseEventArgs, which an event handler can cast for input events that can be handled.
            if (e is HandledMouseEventArgs handledMouseEvent)
            {
                // Marking the wheel event as handled stops NumericUpDown from applying its own
                // increment.
                handledMouseEvent.Handled = true;
            }
        }

        /// <summary>
        /// Prevent user from entering a decimal point
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">key press</param>
        private void numericUpDown_Clearup_Version_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks the decimal point and minus keys, so only whole non-negative counts can be
            // typed.
            if (e.KeyChar == '.' || e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }

        private void numericUpDown_Clearup_Version_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Text that is not a whole number resets the count to 1.
                if (!int.TryParse(this.numericUpDown_Clearup_Version.Text, out int valueToSet))
                {
                    valueToSet = 1;
                    this.numericUpDown_Clearup_Version.Value = valueToSet;
                }

                if (!(this.numericUpDown_Clearup_Version.Value == 0 | this.numericUpDown_Clearup_Version.Value == 0))
                {
                    if (this.numericUpDown_Clearup_Version.Text.Trim() == "" | Convert.ToInt64(this.numericUpDown_Clearup_Version.Text) < 0)
                    {
                        this.numericUpDown_Clearup_Version.Text = "1";
                    }
                    // Typed values above Maximum are cut back before Value is synced from the
                    // text. For example, typing 35 with a Maximum of 20 shows 20.
                    if (Convert.ToInt64(this.numericUpDown_Clearup_Version.Text) > this.numericUpDown_Clearup_Version.Maximum)
                    {
                        this.numericUpDown_Clearup_Version.Text = Convert.ToString(this.numericUpDown_Clearup_Version.Maximum);
                    }

                    this.numericUpDown_Clearup_Version.Value = Convert.ToInt64(this.numericUpDown_Clearup_Version.Text);
                }
            }
            catch (Exception ex)
            {
                // Conversion failures are logged rather than shown to the user.
                SyncCore.WriteLogUiError("ExceptionError-numericUpDown_Clearup_Version_" + ex.ToString());
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            // Clears the list on the shared FormLoader.BackupSetAD instance, discarding unsaved
            // adds and deletes. The handler sets Cancel before closing, so the caller receives
            // Cancel.
            FormLoader.BackupSetAD.strNowExcludeListSetting.Clear();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void BtnApplyClick(object sender, EventArgs e)
        {
            // Each section is written only when its flag is set. The schedule goes through the "U"
            // path so that the controls are read.
            if (isScheduleChange)
                SetSetting_Schedule("U");

            if (isNotificationChange)
                SetSetting_Notification();

            if (isClearupChange)
                SetSetting_Clearup();

            if (isExcludeChange)
                SetSetting_Exclude();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void CBox_hour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking another hour after load marks the schedule as changed.
            if (!isInit)
                isScheduleChange = true;
        }

        /// <summary>
        /// Item type for CB_Weekly: Id is the value stored as Selectweekly, and Display is the
        /// localized name drawn in the list.
        /// </summary>
        public class DataWeekly
        {
            public string Id { get; set; }

            public string Display { get; set; }

            public DataWeekly(string id, string description)
            {
                Id = id;
                Display = description;
            }
        }
    }
}
