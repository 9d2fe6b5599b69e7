/*
 * Checks the next backup time that UserSchedule.SetBackUpSchedule stores as SetSheduleTime for
 * daily ("0"), weekly ("1") and monthly ("2") schedules, and for a schedule that is switched off.
 * Schedule writes the five registry values the calculation reads, and NextTime runs the
 * calculation and reads the result back. Expected values come from DateTime.Now and are formatted
 * the same way, with minutes always "00". The en-US culture keeps that text and Convert.ToDateTime
 * consistent. Dispose clears the stored time and calls SetTimeingRun so the timer stops.
 */
using System;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using WindowsBackup.Controller;
using Xunit;

namespace WindowsBackup.Tests
{
    // The next backup time that UserSchedule.SetBackUpSchedule works out from the schedule kept in
    // the user's registry key (as BackupSetAdvanced writes it) and stores as SetSheduleTime.
    [Collection("RUtility")]
    public class UserScheduleTests : IDisposable
    {
        readonly string user = "schedule-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Kept so Dispose can restore the thread's culture after it is set to en-US.
        /// </summary>
        readonly CultureInfo previousCulture = Thread.CurrentThread.CurrentCulture;
        readonly SavedPaths saved = new SavedPaths();

        public UserScheduleTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // No CurrentUser under this program key, so an armed timer never starts a backup here.
            RUtility.ProgramRegistryPath = Jobs.Root + "\\";
            RUtility.UserRegistryPath = Jobs.Root + "\\" + user;
        }

        public void Dispose()
        {
            // With no stored time the timer is stopped, so it does not fire in later tests.
            Registry.CurrentUser.CreateSubKey(RUtility.UserRegistryPath).SetValue("SetSheduleTime", "");
            UserSchedule.SetTimeingRun();
            Thread.CurrentThread.CurrentCulture = previousCulture;
            saved.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(Jobs.Root + "\\" + user, false);
        }

        /// <summary>
        /// Turns the switch on and writes the type, the hour as two digits (5 becomes "05"), the
        /// weekday id and any earlier stored time.
        /// </summary>
        void Schedule(string type, int hour, string weekly = "", string stored = "")
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUtility.UserRegistryPath))
            {
                key.SetValue("backup_schedule_switch", "1");
                key.SetValue("backup_schedule", type);
                key.SetValue("backup_schedule_hour", hour.ToString("00"));
                key.SetValue("Selectweekly", weekly);
                key.SetValue("SetSheduleTime", stored);
            }
        }

        string NextTime()
        {
            UserSchedule.SetBackUpSchedule();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUtility.UserRegistryPath))
            {
                return (string)key.GetValue("SetSheduleTime");
            }
        }

        static DateTime Hour(DateTime t)
        {
            // Drops minutes and seconds: 14:37:12 becomes 14:00:00 on the same day.
            return new DateTime(t.Year, t.Month, t.Day, t.Hour, 0, 0);
        }

        static string Text(DateTime t)
        {
            // The "/" in a custom format is the culture's date separator, so under en-US the text
            // keeps slashes.
            return t.ToString("yyyy/MM/dd HH:00");
        }

        static string WeekId(DateTime t)
        {
            // "1" Monday ... "7" Sunday, as in BackupSetAdvanced.SetScheduleWeekly.
            return t.DayOfWeek == DayOfWeek.Sunday ? "7" : ((int)t.DayOfWeek).ToString();
        }

        [Fact]
        public void Daily_runs_today_at_a_later_hour_and_tomorrow_once_the_hour_has_passed()
        {
            // One hour ahead, cut to the hour; late in the evening this falls on the next day,
            // which is still the expected time.
            DateTime later = Hour(DateTime.Now.AddHours(1));
            Schedule("0", later.Hour);
            Assert.Equal(Text(later), NextTime());

            DateTime now = DateTime.Now;
            // The current hour counts as passed, so at 14:20 with hour 14 the next run is 14:00
            // tomorrow.
            Schedule("0", now.Hour);
            Assert.Equal(Text(Hour(now).AddDays(1)), NextTime());
        }

        [Fact]
        public void Weekly_runs_on_the_chosen_day_and_a_week_later_when_today_has_passed()
        {
            DateTime tomorrow = DateTime.Today.AddDays(1);
            // Today has a zero time, so hour 0 on tomorrow's weekday gives tomorrow at 00:00.
            Schedule("1", 0, WeekId(tomorrow));
            Assert.Equal(Text(tomorrow), NextTime());

            DateTime now = DateTime.Now;
            Schedule("1", now.Hour, WeekId(now));
            // Today's weekday at the current hour has passed, so the same hour seven days on is
            // expected.
            Assert.Equal(Text(Hour(now).AddDays(7)), NextTime());

            Schedule("1", 3, "7");
            // For "7" only the weekday of the result is checked, not the date.
            Assert.Equal(DayOfWeek.Sunday, Convert.ToDateTime(NextTime()).DayOfWeek);
        }

        [Fact]
        public void Monthly_keeps_the_day_of_the_stored_time_and_moves_on_by_months()
        {
            DateTime now = DateTime.Now;
            // The stored time lies three months back on the 10th at 06:00; on the 12th, for
            // example, the expected time is 06:00 on the 10th of next month.
            DateTime thisMonth = new DateTime(now.Year, now.Month, 10, 6, 0, 0);
            Schedule("2", 6, "", Text(thisMonth.AddMonths(-3)));
            Assert.Equal(Text(thisMonth > now ? thisMonth : thisMonth.AddMonths(1)), NextTime());

            // A day picked ahead stays, at the chosen hour.
            DateTime picked = DateTime.Today.AddMonths(2).AddHours(9);
            // A stored day two months ahead keeps its date but takes the schedule hour, so a 09:00
            // pick becomes 21:00 that day.
            Schedule("2", 21, "", Text(picked));
            Assert.Equal(Text(picked.Date.AddHours(21)), NextTime());
        }

        [Fact]
        public void No_next_time_when_the_schedule_is_off_or_the_package_has_no_scheduled_backup()
        {
            Schedule("0", 5, "", "2030/01/01 05:00");
            // With the switch at "0", the result is an empty string even though a later time is
            // stored.
            Registry.CurrentUser.CreateSubKey(RUtility.UserRegistryPath).SetValue("backup_schedule_switch", "0");
            Assert.Equal("", NextTime());
        }
    }
}
