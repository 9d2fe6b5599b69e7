/*
 * Runs the main window's plan and settings jobs for a signed-in user. The registry's shell folders
 * point at fresh folders under the temp directory, PATH starts with the shutdown program's folder
 * and the UI culture is en-US; Dispose puts all of these back. An Answerer clicks Yes on each
 * message box and records its text in shown, so a test can assert which messages the program
 * raised and how many. Plans change through registry writes or the program's own handlers, several
 * private and called by reflection. Results are compared as sorted PlanFolders from the registry
 * and Rows from the list view.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ListViewItem = LidorSystems.IntegralUI.Lists.ListViewItem;
using ListViewSubItem = LidorSystems.IntegralUI.Lists.ListViewSubItem;
using Microsoft.Win32;
using WindowsBackup.Controller;
using WindowsBackup.Views;
using Xunit;
using static WindowsBackup.Tests.Jobs;

namespace WindowsBackup.Tests
{
    // The main window's jobs around the backup plan and the settings, as the program runs them for
    // a signed-in user: choosing folders, removing them, the advanced settings and the scheduled
    // backup, the settings tab and the shutdown after a backup (answered by the shutdown.exe
    // stand-in of stubs/shutdown, put first on PATH; it only records the request). The program's
    // message boxes are answered "Yes" by a timer, as a person would.
    [Collection("RUtility")]
    public class PlanAndSettingsJobsTests : SignedInJobs
    {
        const string ShellFolders = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
        static readonly string[] ShellNames = { "Desktop", "Personal", "My Pictures", "My Video", "My Music" };
        /// <summary>
        /// A name with no value is saved as null, so Dispose deletes it rather than writing it
        /// back.
        /// </summary>
        readonly Dictionary<string, object> savedShellFolders = new Dictionary<string, object>();
        readonly string pathBefore = Environment.GetEnvironmentVariable("PATH");
        /// <summary>
        /// Read when the fields are set, before the constructor changes the culture.
        /// </summary>
        readonly CultureInfo previousUICulture = Thread.CurrentThread.CurrentUICulture;
        readonly List<string> shown;
        readonly Answerer answerer;

        string Disk { get { return Path.Combine(temp, "disk"); } }

        public PlanAndSettingsJobsTests()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            // Work the program posts to the synchronization context then comes back to this
            // thread, where PumpUntil and DoEvents run it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Put first so a call to shutdown.exe resolves to this folder's program, whose
            // requests the tests read from shutdown.log in the store.
            Environment.SetEnvironmentVariable("PATH", Stub("shutdown") + Path.PathSeparator + pathBefore);
            GiveAccount("packageattrs=0,C,0", "SnapshotEnableScheduledBackup=0");
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", "1.0.0.0|true");
            SignIn();

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ShellFolders))
            {
                foreach (string name in ShellNames)
                {
                    savedShellFolders[name] = key.GetValue(name);
                    string folder = Path.Combine(temp, name.Trim('{', '}'));
                    Directory.CreateDirectory(folder);
                    // One file in each, so no shell folder is empty.
                    File.WriteAllText(Path.Combine(folder, "a.txt"), name);
                    key.SetValue(name, folder);
                }
            }

            IntPtr handle = FormLoader.FormBupHome.Handle;
            // Both handles are created up front; the variable is only used to read them.
            handle = FormLoader.FormBupHome.ListView_BackUp.Handle;
            answerer = new Answerer(AnswerYes);
            // The same list the answerer fills, so it can be checked after any handler returns.
            shown = answerer.Shown;
        }

        public override void Dispose()
        {
            answerer.Dispose();
            HideWindows();
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "SetSheduleTime", "");
            // Clears any schedule a test planned and has the scheduler replan without it.
            UserSchedule.SetTimeingRun();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ShellFolders))
                foreach (var v in savedShellFolders)
                    if (v.Value == null)
                        key.DeleteValue(v.Key, false);
                    else
                        key.SetValue(v.Key, v.Value);
            base.Dispose();
            // PATH and culture go back after the base cleanup, the reverse of the order they were
            // set.
            Environment.SetEnvironmentVariable("PATH", pathBefore);
            Thread.CurrentThread.CurrentUICulture = previousUICulture;
        }

        // What sign-in keeps of the user info: config.ini from the engine, its values in the registry.
        void SignIn()
        {
            GetUserInfo();
            // Takes the [USER_INFO] lines up to the next header and the key before each '=', so
            // "TotalCapacity=5120" yields TotalCapacity, then copies the program's reading of each
            // into the registry.
            foreach (string key in File.ReadAllLines(RUtility.UserSyncCoreConfigPathIni).SkipWhile(l => l != "[USER_INFO]").Skip(1)
                .TakeWhile(l => !l.StartsWith("[")).Where(l => l.Contains("=")).Select(l => l.Substring(0, l.IndexOf('='))))
                RKey.SetRegistryKey(RUtility.UserRegistryPath, key, SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", key));
        }

        bool AnswerYes(Form f)
        {
            // "&" marks a mnemonic and is stripped before the text is compared.
            Button yes = AllControls(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
            // False for windows that are not a message with a Yes button, so these are left for
            // others to handle.
            if (MessageText(f) == null || yes == null)
                return false;
            // Recorded before the click, which closes the form.
            shown.Add(MessageText(f));
            yes.PerformClick();
            return true;
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth first, each parent before its children.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                    yield return child;
            }
        }

        static void Handler(object target, string name, object e = null)
        {
            // Instance or static, public or not, called with the event handler's (sender, e) pair;
            // on a misspelt name GetMethod returns null and the call throws.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, new object[] { null, e ?? EventArgs.Empty });
        }

        static string Message(string key)
        {
            return FormLoader.rm.GetString(key);
        }

        string[] PlanFolders()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUtility.UserBackupPlanRegistryPath))
                return key.GetValueNames().Where(n => n != "").OrderBy(n => n).ToArray();
        }

        static string[] Rows()
        {
            return FormLoader.FormBupHome.ListView_BackUp.Items.Cast<ListViewItem>()
                .Select(i => ((ListViewSubItem)i.SubItems[0]).Text.Trim()).OrderBy(t => t).ToArray();
        }

        void AddToPlan(params string[] folders)
        {
            foreach (string folder in folders)
                RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, folder, "-99|-99");
            View_BackupList.ShowBackup_ListView("0");
        }

        string ShutdownLog()
        {
            string log = Path.Combine(Store, "shutdown.log");
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        // ---- Job 1: choose folders ----

        [Fact]
        public void Choosing_shell_folders_in_the_add_dialog_puts_them_in_the_plan_and_the_list()
        {
            string desktop = Path.Combine(temp, "Desktop");
            // Desktop is already planned, which is why its checkbox in the dialog is disabled.
            AddToPlan(desktop);
            using (BackupSetAddPath dialog = new BackupSetAddPath())
            {
                dialog.Show();
                Assert.False(dialog.cb_Desktop.Enabled);
                dialog.cb_Documents.Checked = true;
                dialog.cb_Downloads.Checked = true;
                Handler(dialog, "btn_Addpath_Click");
            }

            string documents = Path.Combine(temp, "Personal");
            // Downloads has no entry among the redirected shell folders, so its real location is
            // resolved by its known-folder id and must not be empty.
            string downloads = WindowsBackup.Utility.KnownFolderFinder.GetFolderFromKnownFolderGUID(new Guid("374DE290-123F-4565-9164-39C4925E467B"));
            Assert.NotEqual("", downloads);
            Assert.Equal(new[] { desktop, documents, downloads }.OrderBy(p => p), PlanFolders());
            Assert.Equal("-99|-99", RKey.GetRegistryKey(RUtility.UserBackupPlanRegistryPath, downloads, ""));
            Assert.Equal(new[] { desktop, documents, downloads }.OrderBy(p => p), Rows());
        }

        [Fact]
        public void A_folder_added_by_the_right_click_extension_appears_in_the_list()
        {
            AddToPlan(Path.Combine(temp, "Personal"));
            // Starts the program's watch for folders added from Explorer's context menu.
            SyncCore.call_Sync_FileSystemWatcher("Contextmenu", null);

            // What 002 does: the folder under the plan key, then a line in Ui-AddContextMenu.
            string added = Path.Combine(temp, "Desktop");
            RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, added, "-99|-99");
            // A time-stamped line naming the folder, written to Ui-AddContextMenu while the test
            // waits for the row to appear.
            PumpUntil(() => Rows().Contains(added),
                () => File.AppendAllText(Path.Combine(Config, "Ui-AddContextMenu"), DateTime.Now.ToString("s") + " " + added + Environment.NewLine));
        }

        // ---- Job 2: remove folders ----

        [Fact]
        public void Removing_one_the_selected_or_all_folders_takes_them_out_of_the_plan_and_the_list()
        {
            string[] folders = { Disk + @"\A", Disk + @"\B", Disk + @"\C", Disk + @"\D" };
            AddToPlan(folders);

            // The row's remove icon.
            PictureBox icon = FormLoader.FormBupHome.ListView_BackUp.Items.Cast<ListViewItem>()
                .SelectMany(i => i.SubItems.Cast<ListViewSubItem>()).SelectMany(s => s.Controls.Cast<object>()).OfType<PictureBox>()
                .First(p => p.Name == folders[0]);
            Click(icon);
            Assert.Equal(folders.Skip(1), PlanFolders());
            Assert.Equal(folders.Skip(1), Rows());

            // The selected rows.
            // (backup_list, filled by the row check boxes of earlier lists: nothing fills it now)
            View_BackupList.backup_list.Add(new BackupItem(folders[1], 1));
            FormLoader.FormBupHome.Btn_Less_Click(null, EventArgs.Empty);
            Assert.Equal(folders.Skip(2), PlanFolders());
            Assert.Equal(folders.Skip(2), Rows());

            // "Remove" in the column header: all.
            Handler(FormLoader.FormBupHome, "ListView_BackUp_ColumnClick", new LidorSystems.IntegralUI.ObjectClickEventArgs(FormLoader.FormBupHome.ListView_BackUp.Columns[2]));
            Assert.Empty(PlanFolders());
            Assert.Empty(Rows());
            Assert.All(shown, s => Assert.Equal(Message("backup_devices_removed"), s));
            // One message for each of the three removals.
            Assert.Equal(3, shown.Count);
        }

        // ---- The rules of adding a folder (View_BackupPathAdd) ----

        [Fact]
        public void A_network_path_is_refused()
        {
            // A UNC path is refused with the no-permission message and nothing is planned.
            View_BackupPathAdd.BackupPathAdd(@"\\server\share\Data");
            Assert.Empty(PlanFolders());
            Assert.Equal(new[] { Message("Error_Code_No_Permission") }, shown);
        }

        [Fact]
        public void A_folder_on_a_drive_type_the_plan_refuses_is_not_added()
        {
            // The folder is shown to sit on a fixed drive, so turning SnapshotEnableFixedDisk off
            // in config.ini is what refuses it.
            Assert.Equal(DriveType.Fixed, new DriveInfo(Disk + @"\Data").DriveType);
            File.WriteAllText(RUtility.UserSyncCoreConfigPathIni, File.ReadAllText(RUtility.UserSyncCoreConfigPathIni).Replace("SnapshotEnableFixedDisk=1", "SnapshotEnableFixedDisk=0"));
            View_BackupPathAdd.BackupPathAdd(Disk + @"\Data");
            Assert.Empty(PlanFolders());
            Assert.Equal(new[] { Message("Error_Code_No_Permission") }, shown);
        }

        [Fact]
        public void The_same_folder_or_one_inside_a_planned_folder_is_a_repeat()
        {
            string data = Path.Combine(Disk, "Data");
            AddToPlan(data);
            View_BackupPathAdd.BackupPathAdd(data);
            View_BackupPathAdd.BackupPathAdd(Path.Combine(data, "Letters"));
            View_BackupPathAdd.BackupPathAdd(Path.Combine(data + "base", "Sub"));
            // Data\Letters is inside Data and is a repeat, but Database\Sub is added: Database
            // only shares a prefix with Data, so containment is decided at a path boundary and not
            // by string prefix.
            Assert.Equal(new[] { data, Path.Combine(data + "base", "Sub") }, PlanFolders());
            Assert.Equal(new[] { Message("path_repeat"), Message("path_repeat") }, shown);
        }

        [Fact]
        public void A_parent_folder_takes_the_place_of_the_planned_folders_inside_it_and_a_sibling_stays()
        {
            string data = Path.Combine(Disk, "Data");
            AddToPlan(Path.Combine(data, "Letters"), Path.Combine(data, "Photos", "2024"), data + "2", Path.Combine(data + "base", "Sub"), Path.Combine(Disk, "Music"));
            View_BackupPathAdd.BackupPathAdd(data);
            // Data takes the place of Letters and Photos\2024; Data2, Database\Sub and Music stay.
            Assert.Equal(new[] { data, data + "2", Path.Combine(data + "base", "Sub"), Path.Combine(Disk, "Music") }, PlanFolders());
            Assert.Equal("-99|-99", RKey.GetRegistryKey(RUtility.UserBackupPlanRegistryPath, data, ""));
            Assert.Empty(shown);
        }

        // ---- The free-plan schedule lock (Account.CheckOSMPackageAttr, UserSchedule) ----

        [Theory]
        [InlineData("0,C,0", "1", false)]
        [InlineData("1,P,0", "0", false)]
        [InlineData("1,P,0", "1", true)]
        public void A_schedule_runs_only_on_a_paid_plan_that_allows_it(string packageattrs, string scheduledBackup, bool allowed)
        {
            GiveAccount("packageattrs=" + packageattrs, "SnapshotEnableScheduledBackup=" + scheduledBackup);
            SignIn();
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_switch", "1");
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule", "0");
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_schedule_hour", "12");

            // The package check the advanced settings make (a free plan's schedule is switched
            // off), then the scheduler planning the next run.
            Account.CheckOSMPackageAttr();
            UserSchedule.SetBackUpSchedule();
            Assert.Equal(allowed, Value("SetSheduleTime") != "");
            // 0,C,0 with 1 loses the switch and gets no time; 1,P,0 with 0 keeps the switch but
            // gets no time; only 1,P,0 with 1 gets a run time.
            Assert.Equal(packageattrs == "0,C,0" ? "0" : "1", Value("backup_schedule_switch"));
        }

        // ---- Job 10: the settings tab and the shutdown after a backup ----

        [Fact]
        public void Switching_the_language_rebuilds_the_texts_and_the_tray_menu()
        {
            GetLanguage.initCbxLanguage();
            string question = Message("Info_Change_Language");
            FormLoader.FormBupHome.Cb_Language.SelectedValue = "de-de";
            Handler(FormLoader.FormBupHome, "Button_ChangeLanguage_Click");

            // The change-language question is the first message shown.
            Assert.Equal(question, shown.First());
            Assert.Equal("de-de", Value("language"));
            Assert.Equal("de_DE", Value("backup_finish_send_email_language"));
            // German, not the zh-tw file the loader falls back to when a language has none.
            Assert.Equal(LanguageText("de-de", "Backup_immediately"), FormLoader.FormBupHome.btn_BackupNow.Text);
            Assert.Contains(FormLoader.Formloader.Icon_done.ContextMenuStrip.Items.Cast<ToolStripItem>(), i => i.Text == LanguageText("de-de", "Backup_advanced_setting"));
            // The program's current text for the key differs from the zh-tw file's, so the German
            // checks above cannot pass by falling back.
            Assert.NotEqual(FormLoader.rm.GetString("Backup_immediately"), LanguageText("zh-tw", "Backup_immediately"));
        }

        static string LanguageText(string language, string key)
        {
            // Reads the language files from the Language folder beside the test binaries.
            using (System.Resources.ResXResourceSet set = new System.Resources.ResXResourceSet(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", language + ".resx")))
                return set.GetString(key);
        }

        [Fact]
        public void Speed_limits_ransomware_check_and_shutdown_after_backup_are_kept_for_the_engine()
        {
            FormBackupHome home = FormLoader.FormBupHome;
            // What the settings tab shows when it opens.
            View_SetPage.SetInternet_Transfer_Speed_UI();
            Click(home.rb_B_Customize);
            // Choosing Customize writes 1 as the upload limit before a value is picked.
            Assert.Equal("1", Value("upload_limit_speed"));
            home.CB_Backup_speed_limit.SelectedIndex = home.CB_Backup_speed_limit.FindStringExact("5");
            Handler(home, "CB_Backup_speed_limit_DropDownClosed");
            Click(home.rb_R_Customize);
            Assert.Equal("1", Value("download_limit_speed"));
            home.CB_Restore_speed_limit.SelectedIndex = home.CB_Restore_speed_limit.FindStringExact("10");
            Handler(home, "CB_Restore_speed_limit_DropDownClosed");
            Click(home.CB_Protect_backups);
            Click(home.CB_Shutdown_After_Backup);

            // A customized limit is stored as backup_speed_limit false; choosing maximum below
            // turns it back to true.
            Assert.Equal("false", Value("backup_speed_limit"));
            Assert.Equal("5", Value("upload_limit_speed"));
            Assert.Equal("false", Value("restore_speed_limit"));
            Assert.Equal("10", Value("download_limit_speed"));
            Assert.Equal("1", Value("backup_ransomware_check"));
            Assert.Equal("1", Value("Shutdown_After_Backup"));

            Click(home.rb_B_maximum);
            Assert.Equal("true", Value("backup_speed_limit"));
        }

        [Fact]
        public void The_shutdown_dialog_counts_down_to_a_shutdown_request_and_cancel_aborts_it()
        {
            using (FormMsgShutdown dialog = new FormMsgShutdown())
            {
                dialog.Show();
                // The countdown starts at 30; a 10 ms interval lets it reach zero quickly.
                Assert.Equal("30", dialog.lab_member.Text);
                FormMsgShutdown.t_Shutdown.Interval = 10;
                PumpUntil(() => ShutdownLog() != "");
                // At zero one shutdown request is made and the timer stops.
                Assert.Equal("/s /t 0\n", ShutdownLog());
                Assert.False(FormMsgShutdown.t_Shutdown.Enabled);
            }

            // Cleared so the log holds only the second dialog's requests.
            File.Delete(Path.Combine(Store, "shutdown.log"));
            using (FormMsgShutdown dialog = new FormMsgShutdown())
            {
                dialog.Show();
                Application.DoEvents();
                Click(dialog.btn_cancel);
                // "/a\n/a\n" is six characters; the 500 ms wait below catches any later request,
                // and exactly two are expected.
                PumpUntil(() => ShutdownLog().Length >= 6);
                Thread.Sleep(500);
                Assert.Equal("/a\n/a\n", ShutdownLog());
                Assert.False(FormMsgShutdown.t_Shutdown.Enabled);
                Assert.False(dialog.Visible);
            }
        }
    }
}
