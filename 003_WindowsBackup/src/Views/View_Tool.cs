using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsBackup.Controller;

namespace WindowsBackup.Views
{
    /// <summary>
    /// Tray view: the tray icon (FormLoader.Icon_done), its menu, balloon tips, and the timer that
    /// checks the update server.
    /// </summary>
    class View_Tool
    {
        public static ContextMenuStrip trayMenu;
        public static ToolStripMenuItem ts_OpenMainWindow; // 開啟主視窗
        public static ToolStripMenuItem ts_OpenWebStorage; // 開啟網頁
        public static ToolStripMenuItem ts_BackupNow; // 立即備份
        public static ToolStripMenuItem ts_AdvancedSetting; // 高階設定
        public static ToolStripMenuItem ts_Logout; // 登出

        private static System.Windows.Forms.Timer Timer_UpdateServer;

        /// <summary>
        /// 一天檢查一次更新。
        /// </summary>
        private const int UpdateServerInterval = 24 * 60 * 60 * 1000;

        /// <summary>
        /// Sets the tray icon for a state: "done", "uploading" or "nowifi". The icon is read from
        /// icon_&lt;state&gt;.ico in the branding folder; without that file the program icon is used.
        /// </summary>
        public static void createIcon(string state, string kind)
        {
            NotifyIcon notifyIcon = FormLoader.Formloader.Icon_done;
            string strIconPath = Application.StartupPath + "\\" + FormLoader.CP.PictureFloder + "\\icon_" + state + ".ico";
            if (File.Exists(strIconPath))
            {
                notifyIcon.Icon = new Icon(strIconPath);
            }
            else
            {
                notifyIcon.Icon = FormLoader.Formloader.Icon;
            }
            notifyIcon.Text = FormLoader.CP.ClientName;
            notifyIcon.Visible = true;
        }

        /// <summary>
        /// Builds the tray menu again in the current language. Item 2 is "back up now" and
        /// ts_AdvancedSetting the advanced settings; callers switch both on and off by those names.
        /// </summary>
        public static void createMenu()
        {
            NotifyIcon notifyIcon = FormLoader.Formloader.Icon_done;

            ts_OpenMainWindow = new ToolStripMenuItem(FormLoader.CP.ClientName, null, ts_OpenMainWindow_Click);
            ts_OpenMainWindow.Font = new Font(ts_OpenMainWindow.Font, FontStyle.Bold);
            ts_OpenWebStorage = new ToolStripMenuItem(FormLoader.rm.GetString("Open_WebStorage_BTN"), null, ts_OpenWebStorage_Click);
            ts_BackupNow = new ToolStripMenuItem(FormLoader.rm.GetString("Backup_immediately"), null, ts_BackupNow_Click);
            ts_AdvancedSetting = new ToolStripMenuItem(FormLoader.rm.GetString("Backup_advanced_setting"), null, ts_AdvancedSetting_Click);
            ts_Logout = new ToolStripMenuItem(FormLoader.rm.GetString("Info_logout"), null, ts_Logout_Click);
            // A backup already running keeps the advanced settings closed.
            ts_AdvancedSetting.Enabled = FormLoader.CP.WatcherType != "Backup";

            ContextMenuStrip oldMenu = trayMenu;
            trayMenu = new ContextMenuStrip();
            trayMenu.Items.AddRange(new ToolStripItem[] { ts_OpenMainWindow, ts_OpenWebStorage, ts_BackupNow, ts_AdvancedSetting, new ToolStripSeparator(), ts_Logout });
            notifyIcon.ContextMenuStrip = trayMenu;
            if (oldMenu != null)
            {
                oldMenu.Dispose();
            }

            notifyIcon.MouseDoubleClick -= notifyIcon_MouseDoubleClick;
            notifyIcon.MouseDoubleClick += notifyIcon_MouseDoubleClick;
        }

        private static void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowForm(FormLoader.FormBupHome, 0);
            }
        }

        private static void ts_OpenMainWindow_Click(object sender, EventArgs e)
        {
            ShowForm(FormLoader.FormBupHome, 0);
        }

        private static void ts_OpenWebStorage_Click(object sender, EventArgs e)
        {
            FormLoader.FormBupHome.pic_BackupMsg_Click(sender, e);
        }

        private static void ts_BackupNow_Click(object sender, EventArgs e)
        {
            FormLoader.FormBupHome.btn_BackupNow_Click(sender, e);
        }

        private static void ts_AdvancedSetting_Click(object sender, EventArgs e)
        {
            ShowForm(FormLoader.FormBupHome, 0);
            FormLoader.FormBupHome.Btn__advanced_setting_Click(sender, e);
        }

        private static void ts_Logout_Click(object sender, EventArgs e)
        {
            ShowForm(FormLoader.FormBupHome, 0);
            FormLoader.FormBupHome.btn_logout_Click(sender, e);
        }

        /// <summary>
        /// An empty icon state marks an error notice and shows the warning sign.
        /// </summary>
        public static void ShowBalloonTip(string title, string text, int timeout, string iconState)
        {
            // A balloon needs text; a missing language entry shows none.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            ToolTipIcon tipIcon = (iconState == "") ? ToolTipIcon.Warning : ToolTipIcon.Info;
            FormLoader.Formloader.Icon_done.ShowBalloonTip(timeout, title, text, tipIcon);
            // Under Mono the balloon is a form, which a modal dialog disables with the others;
            // a disabled balloon ignores its timeout and stays. It is kept enabled.
            foreach (Form form in Application.OpenForms)
                if (form.GetType().DeclaringType == typeof(NotifyIcon))
                    form.EnabledChanged += (sender, e) => ((Form)sender).Enabled = true;
        }

        /// <summary>
        /// mode 0 brings the form up in front; mode 1 closes it to the tray.
        /// </summary>
        public static void ShowForm(Form form, int mode)
        {
            if (mode == 0)
            {
                form.Show();
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.Activate();
            }
            else
            {
                form.Hide();
                FormLoader.Formloader.Icon_done.Visible = false;
            }
        }

        /// <summary>
        /// Places the dialog in the corner above the tray.
        /// </summary>
        public static void SetFormPoint(Form form)
        {
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(workingArea.Right - form.Width, workingArea.Bottom - form.Height);
        }

        /// <summary>
        /// "Now" checks the update server at once; the timer then checks it again once a day.
        /// </summary>
        public static void Set_Timer_UpdateServer(string type)
        {
            if (Timer_UpdateServer == null)
            {
                Timer_UpdateServer = new System.Windows.Forms.Timer();
                Timer_UpdateServer.Interval = UpdateServerInterval;
                Timer_UpdateServer.Tick += (sender, e) => CheckUpdateServer();
            }
            Timer_UpdateServer.Start();

            if (type == "Now")
            {
                CheckUpdateServer();
            }
        }

        /// <summary>
        /// sync_core answers runCheckUpdate.cfg with 0 when a newer version is on the update
        /// server; the download dialog then offers it.
        /// </summary>
        private static void CheckUpdateServer()
        {
            if (FormLoader.FormDLDialog.Visible)
            {
                return;
            }
            int statusUPMsg = -1;
            var task = Task.Factory.StartNew(() =>
            {
                SyncCoreReadWriteIni.WriteIni_runCheckUpdate(RUtility.UserSyncCoreConfigPath);
                statusUPMsg = SyncCore.Open_SyncCore("runCheckUpdate.cfg", "0");
                return statusUPMsg;
            });
            task.ContinueWith((antecedent) =>
            {
                SyncCore.WriteLogUiError("runCheckUpdate_Status_" + statusUPMsg.ToString());
                if (statusUPMsg == 0)
                {
                    FormLoader.FormDLDialog.lab_version_msg.Text = FormLoader.rm.GetString("check_version_msg4");
                    FormLoader.FormDLDialog.btn_Check_Version.Text = FormLoader.rm.GetString("check_version_msg3");
                    FormLoader.FormDLDialog.btn_Check_Version.Enabled = true;
                    FormLoader.FormDLDialog.lab_loadinggif.Text = "";
                    FormLoader.FormDLDialog.lab_loadinggif.Image = Properties.Resources.loading;
                    FormLoader.FormDLDialog.lab_loadinggif.Visible = false;
                    FormLoader.FormDLDialog.ShowDialog();
                }
                // HideScheduler: tasks the dialog starts run on the thread pool, not on this
                // continuation's window scheduler.
            }, System.Threading.CancellationToken.None, TaskContinuationOptions.HideScheduler, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
