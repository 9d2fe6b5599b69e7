/*
 * Runs the program's backup, restore, pause, stop, continue, cleanup and refusal paths against the
 * real engine process, then checks the registry values the program keeps and the files the engine
 * leaves in the store. The constructor builds two source folders holding four files and gives the
 * account a plan. It sets the engine's pace to zero and puts both folders in the backup plan as
 * "0|-99". Each backup runs SyncCore.RunBackup with a clock-based run id and reads backup.cfg in
 * the status folder to judge the run. Its copies are then looked for under the device folder. Slow
 * runs rewrite service.ini with a per-file delay and wait for the first file, so pause, stop and
 * kill land while the engine is still copying.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WindowsBackup.Controller;
using WindowsBackup.Views;
using Xunit;
using static WindowsBackup.Tests.Jobs;

namespace WindowsBackup.Tests
{
    // Backup and restore as the program runs them: it writes the request through its own writers,
    // starts the sync_core stand-in placed beside it and reads the status files the engine writes,
    // as the backup and restore loops of SyncCore.call_BackUpSyncCore / call_RestoreSyncCore do.
    [Collection("RUtility")]
    public class BackupRestoreJobsTests : SignedInJobs
    {
        string Docs { get { return Path.Combine(temp, "Documents"); } }
        string Pics { get { return Path.Combine(temp, "Pictures"); } }
        /// <summary>
        /// Each backup run shows up here as a subfolder named by its run id (see Run); the stop
        /// test expects this whole folder to be deleted.
        /// </summary>
        string Device { get { return Path.Combine(Store, "accounts", user, "devices", Guid1); } }

        public BackupRestoreJobsTests()
        {
            Directory.CreateDirectory(Path.Combine(Docs, "letters"));
            Directory.CreateDirectory(Pics);
            File.WriteAllText(Path.Combine(Docs, "report.docx"), "quarterly report");
            File.WriteAllText(Path.Combine(Docs, "letters", "to bob.txt"), "Dear Bob");
            // The only file the "TMP" exclude list set below keeps out, so a full run leaves three
            // copies of four files.
            File.WriteAllText(Path.Combine(Docs, "scratch.tmp"), "excluded");
            // 70000 bytes cycling through 0 to 255, so the byte-for-byte check of its copy covers
            // every byte value and not only text.
            File.WriteAllBytes(Path.Combine(Pics, "cat.png"), Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray());
            GiveAccount("TotalCapacity=5120", "SnapshotTotalDevices=1");
            // No delay per file, so backups finish quickly; BackUpSlowly raises it for runs that
            // must still be in progress.
            Pace(0);
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_exclude_list", "TMP");
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "packageattrs", "1,P,0");
            // The tests read a plan value as status|progress: 0|-99 after a finished run, -1|-99
            // after a stop, 987|-99 after a refusal, and 3|<progress> while paused.
            RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, Docs, "0|-99");
            RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, Pics, "0|-99");
            GetUserInfo();
            // FormLoader is reached statically and shared by every test of the RUtility
            // collection, so the stop flag is cleared here and again in Dispose.
            FormLoader.CP.CheckBackuStop = false;
            Status_Backup.return_backupPaths();
        }

        public override void Dispose()
        {
            FormLoader.CP.CheckBackuStop = false;
            // The restore test shows the main window; hiding it lets the next test start with it
            // hidden.
            FormLoader.FormBupHome.Hide();
            base.Dispose();
        }

        // How long the engine takes per file (service.ini of the store).
        void Pace(int milliseconds)
        {
            // Replaces service.ini whole; the store code adds back any default key it finds
            // missing and saves, so only the delay needs writing.
            File.WriteAllText(Path.Combine(Store, "service.ini"), "[SERVICE]\r\ntransfer_delay_ms=" + milliseconds + "\r\n");
        }

        string Status(string section, string id)
        {
            // Section per kind of status, key per run id; "default" is what the tests get back
            // while the engine has written nothing for the run.
            return BackupConfigIniManager.Singleton.Instance.GetINIString(Path.Combine(StatusFolder, "backup.cfg"), section, id, "default");
        }

        string Plan(string path)
        {
            return RKey.GetRegistryKey(RUtility.UserBackupPlanRegistryPath, path, "");
        }

        static string Stored(string file)
        {
            // Base64 lets Assert.Equal compare contents as strings, and a missing file gives null,
            // which never equals a real file's text.
            return File.Exists(file) ? Convert.ToBase64String(File.ReadAllBytes(file)) : null;
        }

        // The backup loop of call_BackUpSyncCore for one run: engine, then the status it left.
        bool BackUp(string id)
        {
            // Exit code and status are checked apart: a refused run (987) still exits 0 and reads
            // true, while an engine killed mid-run reads false.
            Assert.Equal(0, SyncCore.RunBackup(id));
            return Status_Backup.Get_BackupReadSyncCoreStatus(id, FormLoader.CP.BackupPath);
        }

        // A backup that is left running in the background until its first file is copied.
        Task<int> BackUpSlowly(string id)
        {
            // 400 ms per file; the pace stays raised until a later Pace call, as the continue test
            // makes before its second run.
            Pace(400);
            Task<int> run = Task.Run(() => SyncCore.RunBackup(id));
            // STATUS 3 together with "{1(" in the progress is what these tests take as the first
            // file done; the task is returned unawaited so the caller can pause, stop or kill the
            // engine.
            PumpUntil(() => Status("STATUS", id) == "3" && Status("SCHEDULE_BACKUP_PROGRESS", id).Contains("{1("));
            return run;
        }

        string Run(string id)
        {
            // Null when the engine made no folder for the run, which the refused-backup test
            // relies on.
            return Directory.GetDirectories(Device).SingleOrDefault(d => Path.GetFileName(d) == id);
        }

        [Fact]
        public void Back_up_now_copies_the_plan_folders_less_excluded_types_and_logs_the_run()
        {
            FormLoader.CP.SGUrl = Gateway();
            RUtility.UserStatusLogRegistryPath = RUtility.UserRegistryPath + @"\StatusLog";
            // Creates the status-log key with an empty default value; the assertion below skips
            // empty values and expects exactly one entry.
            RKey.SetRegistryKey(RUtility.UserStatusLogRegistryPath, "", "");

            // Reading Handle makes the form create its window before the click, which
            // Control.Invoke calls on the form need.
            IntPtr handle = FormLoader.FormBupHome.Handle;
            FormLoader.FormBupHome.btn_BackupNow_Click(null, EventArgs.Empty);
            // PumpUntil keeps the message loop turning, so the program's steps on the UI thread
            // can run while the test waits.
            PumpUntil(() => FormLoader.CP.WatcherType == "");
            // The engine's end gives the advanced settings back.
            PumpUntil(() => FormLoader.FormBupHome.pic_Advanced_setting.Enabled);

            // Back up now picks its own run id, so it is read back from backupCurrent_time.
            string id = RKey.GetRegistryKey(RUtility.UserRegistryPath, "backupCurrent_time", "");
            Assert.Equal("0|-99", Plan(Docs));
            Assert.Equal("0|-99", Plan(Pics));
            using (RegistryKey log = Registry.CurrentUser.OpenSubKey(RUtility.UserStatusLogRegistryPath))
                Assert.Equal("001|" + id + "|3|3", log.GetValueNames().Select(n => (string)log.GetValue(n)).Single(v => v != ""));
            // run.ini is the run's own record, not a copy; the three copies are report.docx, the
            // letter and cat.png.
            string[] copies = Directory.GetFiles(Run(id), "*", SearchOption.AllDirectories).Where(f => !f.EndsWith("run.ini")).ToArray();
            Assert.Equal(3, copies.Length);
            Assert.Equal(Stored(Path.Combine(Pics, "cat.png")), Stored(copies.Single(f => f.EndsWith("cat.png"))));
            Assert.DoesNotContain(copies, f => f.EndsWith(".tmp"));
        }

        [Fact]
        public void Restore_lists_the_device_and_its_run_browses_it_and_copies_the_chosen_items_back()
        {
            string id = WindowsBackup.Utility.Times.CreateDateTimeNow();
            Assert.True(BackUp(id));

            // The restore tab of the main window lists the devices; choosing one lists its runs.
            FormLoader.FormBupHome.Show();
            FormLoader.FormBupHome.TabControl_Backup.SelectedPage = FormLoader.FormBupHome.TabPage_RestoreList;
            // Two host items and one time item before a host is chosen; index 1 is the device, the
            // first item is not.
            PumpUntil(() => FormLoader.FormBupHome.CB_Restore_Select_Host.Items.Count == 2 && FormLoader.FormBupHome.CB_Restore_Select_Time.Items.Count == 1);
            FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedIndex = 1;
            Assert.Equal("DESKTOP-1", FormLoader.FormBupHome.CB_Restore_Select_Host.Text);
            // The drop-down handler is private, so reflection calls it as closing the list would.
            typeof(FormBackupHome).GetMethod("CB_Restore_Select_Host_DropDownClosed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(FormLoader.FormBupHome, new object[] { null, EventArgs.Empty });
            PumpUntil(() => FormLoader.FormBupHome.CB_Restore_Select_Time.Items.Count == 2);
            // Skip(1) drops the first entry of the refilled list, leaving the single run.
            var times = ((System.Collections.Generic.List<FormBackupHome.DataTimeItem>)FormLoader.FormBupHome.CB_Restore_Select_Time.DataSource).Skip(1).ToList();
            string[] time = times.Single().Id.Split('|');
            Assert.Equal("1", time[0]);

            // The tree: the run's folders, then Documents opened, as GetisNewbrowse asks for them.
            JObject top = Browse(time[2], times.Single().Display, "");
            // Browse keys are Base64 paths with forward slashes, so Docs is matched after its
            // backslashes are turned.
            string docsKey = top.Properties().Select(p => p.Name).Single(k => Obsaza.Utility.SimpleBase64.Decode(k, "UTF8") == Docs.Replace('\\', '/'));
            JObject docs = Browse(time[2], times.Single().Display, docsKey);
            // scratch.tmp is absent because the backup never copied it.
            Assert.Equal(new[] { "letters", "report.docx" }, docs.Properties().Select(p => Obsaza.Utility.SimpleBase64.Decode((string)p.Value["name"], "UTF8")).OrderBy(n => n));
            string reportKey = docs.Properties().Single(p => (string)p.Value["isFolder"] == "0").Name;
            string lettersKey = docs.Properties().Single(p => (string)p.Value["isFolder"] == "1").Name;

            string destination = Path.Combine(temp, "restored");
            string restoreId = WindowsBackup.Utility.Times.CreateDateTimeNow();
            FormLoader.FormBupHome.txt_restore_data_location.Text = destination;
            // A ComboBox's Items cannot be changed while DataSource is set, so it is cleared
            // first; the combo then holds only the run's display text, selected.
            FormLoader.FormBupHome.CB_Restore_Select_Time.DataSource = null;
            FormLoader.FormBupHome.CB_Restore_Select_Time.Items.Clear();
            FormLoader.FormBupHome.CB_Restore_Select_Time.Items.Add(times.Single().Display);
            FormLoader.FormBupHome.CB_Restore_Select_Time.SelectedIndex = 0;
            // The letters folder is asked for as a folder, so its file comes back under
            // destination\letters.
            FormLoader.FormBupHome.Restorepath = new[] { new SyncRequest.RESTORE_PATH { path = lettersKey, is_folder = 1 }, new SyncRequest.RESTORE_PATH { path = reportKey, is_folder = 0 } };
            // The history entry goes from 1|report|null before the restore to 0|report|-99 after
            // it.
            RKey.SetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, restoreId, "1|report|null");

            Assert.Equal(0, SyncCore.RunRestore(restoreId));
            Assert.True(Status_Restore.Get_RestoreReadSyncCoreStatus(restoreId));

            Assert.Equal("Dear Bob", File.ReadAllText(Path.Combine(destination, "letters", "to bob.txt")));
            Assert.Equal("quarterly report", File.ReadAllText(Path.Combine(destination, "report.docx")));
            Assert.Equal("0|report|-99", RKey.GetRegistryKey(RUtility.UserRestoreRegistryHistoryPath, restoreId, ""));
        }

        JObject Browse(string hostFolderId, string time, string key)
        {
            // Each call overwrites the request file and browse.json, so a result has to be parsed
            // before the next Browse.
            object request = SyncCoreReadWriteJson.WriteJson_runTimelineBackupBrowseBase(hostFolderId, time, key);
            SyncRequest.SaveJSON(Path.Combine(Config, "runTimelineBackupBrowseBase.json"), JsonConvert.SerializeObject(request));
            Assert.Equal(0, SyncCore.Open_SyncCore("runTimelineBackupBrowseBase.json", "0"));
            return JObject.Parse(File.ReadAllText(Path.Combine(Config, "Users", user, "Folder", "browse.json")));
        }

        [Fact]
        public void Pause_holds_the_engine_and_resume_lets_it_finish()
        {
            string id = WindowsBackup.Utility.Times.CreateDateTimeNow();
            Task<int> run = BackUpSlowly(id);
            // BackupID holds the engine's process id as text.
            int pid = Convert.ToInt32(FormLoader.CP.BackupID);

            SyncCore.SuspendProcess(pid);
            string before = Status("SCHEDULE_BACKUP_PROGRESS", id);
            // 1.5 s is more than three times the 400 ms per-file pace, so an unchanged progress
            // shows the engine is held.
            Thread.Sleep(1500);
            Assert.Equal(before, Status("SCHEDULE_BACKUP_PROGRESS", id));
            FormLoader.CP.WatcherBackupItemValue = id;
            // With WatcherBackupItemValue set to the run, the watch status is written to the plan
            // as 3|<progress>.
            Status_Backup.Set_BackUpWatchStatusToRKey();
            Assert.Equal("3|" + before, Plan(Docs));
            string files = View_BackupList.returnBackupProgressArrays(before)[1];
            // Element 1 of the progress is the file count; the label shows it over the total of
            // three.
            PumpUntil(() => FormLoader.FormBupHome.lab_FilesBackup1.Text == files + "/3");
            Assert.False(run.IsCompleted);
            // The suspended engine is still alive and still named sync_core.
            Assert.Equal("sync_core", Process.GetProcessById(pid).ProcessName);

            SyncCore.ResumeProcess(pid);
            // Result blocks until the resumed engine exits.
            Assert.Equal(0, run.Result);
            Assert.Equal("0", Status("STATUS", id));
        }

        [Fact]
        public void Stop_kills_the_engine_and_the_run_time_folder_is_deleted()
        {
            string id = WindowsBackup.Utility.Times.CreateDateTimeNow();
            // The stop is aimed at the run named by backupCurrent_time and WatcherBackupItemValue,
            // so both name this run.
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backupCurrent_time", id);
            FormLoader.CP.WatcherBackupItemValue = id;
            Task<int> run = BackUpSlowly(id);
            Status_Backup.Set_BackUpWatchStatusToRKey();
            Assert.NotNull(Run(id));

            FormLoader.FormBupHome.Set_SyncStopKill("Backup");
            run.Wait();
            // A stopped run still reads true, and both the status and the plan take -1.
            Assert.True(Status_Backup.Get_BackupReadSyncCoreStatus(id, FormLoader.CP.BackupPath));
            Assert.Equal("-1|-99", Plan(Docs));
            // Deleting the run's time folder after the stop happens in the background, hence the
            // PumpUntil; the device folder held only this run, so it disappears whole.
            LogInHelper.SetDeleteTimeFolder("User_Stop1");

            PumpUntil(() => !Directory.Exists(Device));
        }

        [Fact]
        public void Continue_after_the_engine_ended_early_completes_the_same_run()
        {
            string id = WindowsBackup.Utility.Times.CreateDateTimeNow();
            Task<int> run = BackUpSlowly(id);
            // Killed directly, not through the program's stop, so the status read reports the run
            // as unfinished.
            Process.GetProcessById(Convert.ToInt32(FormLoader.CP.BackupID)).Kill();
            run.Wait();
            Assert.False(Status_Backup.Get_BackupReadSyncCoreStatus(id, FormLoader.CP.BackupPath));

            Pace(0);
            // Same id at full speed: the engine finishes the same run folder rather than starting
            // another.
            Assert.True(BackUp(id));

            Assert.Equal("0|-99", Plan(Docs));
            Assert.Equal(3, Directory.GetFiles(Run(id), "*", SearchOption.AllDirectories).Count(f => !f.EndsWith("run.ini")));
        }

        [Fact]
        public void Version_cleanup_by_count_asks_the_engine_to_keep_that_many_runs()
        {
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit", "count");
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_folder_limit_by_count", "2");
            // Count mode with 2 becomes backup_clean 1 and backup_clean_keep_versions 2 in the
            // runBackup request.
            var mode = ((SyncRequest.Obj_runBackup)SyncCoreReadWriteJson.WriteJson_runBackup("1")).BACKUP_MODE;
            Assert.Equal(new[] { "1", "2" }, new[] { mode.backup_clean, mode.backup_clean_keep_versions });
        }

        // The refusal codes (224, 9001, 987, ...) take one branch; 987 also leaves an error-log entry.
        [Fact]
        public void A_refused_backup_ends_with_its_code_on_every_plan_folder()
        {
            RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check", "1");
            // A first run with the ransomware check on, before the rename, so the second run is
            // the one refused.
            Assert.True(BackUp(WindowsBackup.Utility.Times.CreateDateTimeNow()));
            File.Move(Path.Combine(Docs, "report.docx"), Path.Combine(Docs, "report.docx.locky"));
            // A short pause before the next clock-based run id is taken.
            Thread.Sleep(10);
            string id = WindowsBackup.Utility.Times.CreateDateTimeNow();

            Assert.True(BackUp(id));

            // The refusal lands on every plan folder and leaves no run folder.
            Assert.Equal("987|-99", Plan(Docs));
            Assert.Equal("987|-99", Plan(Pics));
            Assert.Null(Run(id));
            // Copied to the error log at start, and by the status tab's refresh when it is new.
            foreach (Action copy in new Action[] { View_StatusLog.RegistryKeyCompareDataErrorJson, View_StatusLog.SaveUserErrorLog })
            {
                copy();
                using (RegistryKey log = Registry.CurrentUser.OpenSubKey(RUtility.UserErrorLogRegistryPath))
                {
                    string entry = log.GetValueNames().Select(n => (string)log.GetValue(n)).Single(v => v != "");
                    // Field 1 of the entry is the Base64 path of the renamed file; fields 2 and 3
                    // are 102 and 987.
                    Assert.Equal("report.docx.locky", Path.GetFileName(Obsaza.Utility.SimpleBase64.Decode(entry.Split('|')[1], "UTF8")));
                    Assert.Equal("102|987", string.Join("|", entry.Split('|').Skip(2).Take(2)));
                }
            }
        }

        [Fact]
        public void A_restore_selection_keeps_outer_folders_and_siblings_and_starts_afresh()
        {
            LidorSystems.IntegralUI.Lists.TreeListViewNode Folder(string path)
            {
                // Field 2 of the Tag is the key that getRestoreSelectData puts in Restorepath, as
                // the assertion below reads it.
                return new LidorSystems.IntegralUI.Lists.TreeListViewNode { Tag = "1|name|key:" + path + "|1|" + path, Checked = true };
            }
            var tree = FormLoader.FormBupHome.treeListView_RestoreSET;
            tree.Nodes.Clear();
            var data = Folder("C:/Data");
            tree.Nodes.Add(data);
            data.Nodes.Add(Folder("C:/Data/Sub"));
            tree.Nodes.Add(Folder("C:/Data2"));

            RestoreTreeViewSetting.getRestoreSelectData();
            // Sub lies inside Data and is dropped; Data2 only shares a prefix with Data and is
            // kept as its own item.
            Assert.Equal(new[] { "key:C:/Data", "key:C:/Data2" }, FormLoader.FormBupHome.Restorepath.Select(p => p.path).OrderBy(p => p));

            foreach (var node in tree.CheckedNodes)
                node.Checked = false;
            RestoreTreeViewSetting.getRestoreSelectData();
            // With nothing checked, the selection is empty rather than the previous one.
            Assert.Empty(FormLoader.FormBupHome.Restorepath);
            // Leaves the shared form's tree empty for the next test.
            tree.Nodes.Clear();
        }

        [Fact]
        public void Turning_the_wheel_over_the_restore_tree_scrolls_it_the_wheel_s_way()
        {
            // 30 rows shown, the 11th at the top, and no wheel sequence in progress: the position is
            // re-based on the first row shown.
            FormBackupHome home = FormLoader.FormBupHome;
            home.restoreTreeViewScrollHeight = 27;
            home.restoreTreeViewFirstShowingNode = 11;
            home.restoreTreeViewScrollPos_Y = 10;
            home.restoreTreeViewWheelMoveEvent = FormBackupHome.RestoreTreeViewWheelMoveEventEnum.none;
            home.restoreTreeView_MouseWheel(home.treeListView_RestoreSET, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 0, 0, 120));
            // The position is re-based on the first row shown, so the 10 set above does not carry
            // over: from row 11 one notch up (delta 120) gives 3.
            Assert.Equal(3, home.restoreTreeViewScrollPos_Y);

            home.restoreTreeViewFirstShowingNode = 4;
            home.restoreTreeViewWheelMoveEvent = FormBackupHome.RestoreTreeViewWheelMoveEventEnum.none;
            home.restoreTreeView_MouseWheel(home.treeListView_RestoreSET, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 0, 0, -120));
            // From row 4, one notch down (delta -120) gives 12.
            Assert.Equal(12, home.restoreTreeViewScrollPos_Y);
            // Leaves the shared form without this scroll height.
            home.restoreTreeViewScrollHeight = 0;
        }
    }
}
