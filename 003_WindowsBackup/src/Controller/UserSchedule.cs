using System;
using System.Threading;
using System.Windows.Forms;

namespace WindowsBackup.Controller
{
    /// <summary>
    /// Scheduled backup. BackupSetAdvanced keeps the schedule in the user's registry key:
    /// backup_schedule_switch ("1" on), backup_schedule ("0" daily, "1" weekly, "2" monthly),
    /// backup_schedule_hour ("HH"), Selectweekly ("1" Monday to "7" Sunday), and SetSheduleTime,
    /// the next run as "yyyy/MM/dd HH:00" (for a monthly schedule it also carries the day).
    /// </summary>
    public class UserSchedule
    {
        static System.Threading.Timer timer_Schedule;
        //最長一分鐘重新讀取一次排程時間 (時間變更、設定變更)
        const int CheckInterval = 60000;

        /// <summary>
        /// Works out the next backup time from the stored schedule, writes it to SetSheduleTime
        /// and arms the timer. With the schedule off, or not allowed by the package
        /// (SnapshotEnableScheduledBackup "-1" or "0"), SetSheduleTime is cleared.
        /// </summary>
        public static void SetBackUpSchedule()
        {
            string m_switch = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_switch", "");
            string m_sche = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SnapshotEnableScheduledBackup", "");
            if (m_switch != "1" || m_sche == "-1" || m_sche == "0")
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
            }
            else
            {
                string m_lastTime = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
                string m_hour = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_hour", "");
                int tmpHours = 12;
                if (m_hour != "")
                {
                    tmpHours = Convert.ToInt16(m_hour);
                }
                else if (m_lastTime != "")
                {
                    tmpHours = Convert.ToDateTime(m_lastTime).Hour;
                }

                DateTime nextBackupTimestamp = GetNextBackupTime(DateTime.Now,
                    RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_schedule", ""), tmpHours,
                    RKey.GetRegistryKey(RUtility.UserRegistryPath, "Selectweekly", ""), m_lastTime);
                // An unknown schedule type leaves the stored time as it is.
                if (nextBackupTimestamp.Year != 1)
                {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", nextBackupTimestamp.ToString("yyyy/MM/dd HH:00"));
                }
            }
            SetTimeingRun();
        }

        /// <summary>
        /// The first slot strictly after now: daily at the hour, weekly on the chosen day at the
        /// hour, monthly on the day of the last stored time (today when none), one month on each
        /// time it has passed. Returns the default DateTime for an unknown type.
        /// </summary>
        private static DateTime GetNextBackupTime(DateTime now, string schedule, int hour, string weekly, string lastTime)
        {
            DateTime nextBackupTimestamp = new DateTime();
            if (schedule == "0")
            {
                nextBackupTimestamp = now.Date.AddHours(hour);
                if (nextBackupTimestamp <= now)
                {
                    nextBackupTimestamp = nextBackupTimestamp.AddDays(1);
                }
            }
            else if (schedule == "1")
            {
                // Id 7 (Sunday) counts as DayOfWeek 0 through the modulo.
                int Weekly = string.IsNullOrEmpty(weekly) ? 1 : Convert.ToInt16(weekly);
                nextBackupTimestamp = now.Date.AddDays((Weekly - (int)now.DayOfWeek + 7) % 7).AddHours(hour);
                if (nextBackupTimestamp <= now)
                {
                    nextBackupTimestamp = nextBackupTimestamp.AddDays(7);
                }
            }
            else if (schedule == "2")
            {
                nextBackupTimestamp = (string.IsNullOrEmpty(lastTime) ? now.Date : Convert.ToDateTime(lastTime).Date).AddHours(hour);
                while (nextBackupTimestamp <= now)
                {
                    nextBackupTimestamp = nextBackupTimestamp.AddMonths(1);
                }
            }
            return nextBackupTimestamp;
        }

        /// <summary>
        /// Arms the timer for the stored SetSheduleTime. A time that is empty or already past is
        /// not run (SetBackUpSchedule moves it on); the timer is stopped.
        /// </summary>
        public static void SetTimeingRun()
        {
            string m_nextTime = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
            double dueTime = 0;
            if (m_nextTime != "")
            {
                dueTime = (Convert.ToDateTime(m_nextTime) - DateTime.Now).TotalMilliseconds;
            }
            if (timer_Schedule == null)
            {
                timer_Schedule = new System.Threading.Timer(Timer_Schedule_Tick);
            }
            if (dueTime <= 0)
            {
                timer_Schedule.Change(Timeout.Infinite, Timeout.Infinite);
            }
            else
            {
                timer_Schedule.Change((int)Math.Min(dueTime, CheckInterval), Timeout.Infinite);
            }
        }

        /// <summary>
        /// When the stored time is due, plans the next one and starts the backup on the UI thread
        /// as "back up now" does; "MSG" shows a balloon instead of nothing when no folder is set.
        /// Otherwise the timer is armed again.
        /// </summary>
        private static void Timer_Schedule_Tick(object state)
        {
            try
            {
                // Nobody signed in (logged out): no scheduled backup.
                if (RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", "") == "")
                {
                    return;
                }
                string m_nextTime = RKey.GetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
                if (m_nextTime != "" && DateTime.Now >= Convert.ToDateTime(m_nextTime))
                {
                    SetBackUpSchedule();
                    FormLoader.FormBupHome.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (FormLoader.CP.WatcherType != "Backup")
                        {
                            SyncCore.WriteLogUiError("Schedule_Backup_" + m_nextTime);
                            SetOmniutils.SetSyncOmniutils("201", "");
                            SyncCore.call_BackUpSyncCore("MSG", "299");
                        }
                    }));
                }
                else
                {
                    SetTimeingRun();
                }
            }
            catch (Exception ex)
            {
                SyncCore.WriteLogUiError("ExceptionError-Timer_Schedule_Tick_" + ex.ToString());
            }
        }

        /// <summary>
        /// Shows the home window (false hides it, as on an automatic start, leaving the tray
        /// icon).
        /// </summary>
        public static void Set_FormHideShow(bool show)
        {
            if (show)
            {
                FormLoader.FormBupHome.Show();
                FormLoader.FormBupHome.WindowState = FormWindowState.Normal;
                FormLoader.FormBupHome.Activate();
            }
            else
            {
                FormLoader.FormBupHome.Hide();
            }
        }
    }
}
