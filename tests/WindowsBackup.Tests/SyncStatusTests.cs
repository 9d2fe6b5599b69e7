/*
 * Checks how the restore and backup status readers react to the INI status files in the folder
 * recorded for a user. Each instance points RUtility's static registry and config paths at a
 * throwaway user key and a temp folder named with a new GUID. Each test writes the status file
 * with CRLF line endings and calls a reader with a run id. It then compares the registry value
 * that the reader did or did not rewrite. Dispose removes the key and the folder.
 */
using System;
using System.IO;
using Microsoft.Win32;
using WindowsBackup.Controller;
using Xunit;

namespace WindowsBackup.Tests
{
    // Reading sync_core's status files (SyncStatus/restore.cfg and backup.cfg, INI files whose keys
    // are run ids) when a restore or backup run ends, and what the program then records in the
    // user's registry key.
    [Collection("RUtility")]
    public class SyncStatusTests : IDisposable
    {
        /// <summary>
        /// The same id names the history value in the registry and the keys in the status files, so
        /// the reader can tie one to the other.
        /// </summary>
        const string RunId = "20261213210500123";
        /// <summary>
        /// The GUID suffixes keep each instance's registry key and folder apart from leftovers of
        /// other runs.
        /// </summary>
        readonly string user = "status-" + Guid.NewGuid().ToString("N");
        readonly string statusFolder = Path.Combine(Path.GetTempPath(), "status-" + Guid.NewGuid().ToString("N"));
        readonly SavedPaths saved = new SavedPaths();

        public SyncStatusTests()
        {
            Directory.CreateDirectory(statusFolder);
            // All four paths are static RUtility state, which is why these tests share the
            // RUtility collection and do not run in parallel with others that set them.
            RUtility.UserRegistryPath = Jobs.Root + "\\" + user;
            RUtility.UserRestoreRegistryHistoryPath = RUtility.UserRegistryPath + @"\Restore\History";
            RUtility.UserBackupPlanRegistryPath = RUtility.UserRegistryPath + @"\Backup\plan";
            RUtility.UserSyncCoreConfigPath = statusFolder;
            // Account stores the folder with forward slashes.
            SetValue(RUtility.UserRegistryPath, "SyncStatuspath", statusFolder.Replace(@"\", "/"));
        }

        public void Dispose()
        {
            saved.Dispose();
            // The false argument keeps the delete from throwing when the key was never created.
            Registry.CurrentUser.DeleteSubKeyTree(Jobs.Root + "\\" + user, false);
            Directory.Delete(statusFolder, true);
        }

        static void SetValue(string path, string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }

        static string GetValue(string path, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                return (string)key.GetValue(name);
            }
        }

        void StatusFile(string name, string text)
        {
            // Every "\n" in the test text becomes "\r\n", so the files carry Windows line endings.
            File.WriteAllText(Path.Combine(statusFolder, name), text.Replace("\n", "\r\n"));
        }

        [Fact]
        public void FinishedRestoreIsRecognisedAndItsHistoryEntryMarkedDone()
        {
            // The history entry is "|"-separated; the test starts it as an unfinished run.
            SetValue(RUtility.UserRestoreRegistryHistoryPath, RunId, "1|host|null");
            // The run reports 0 under [STATUS] and 100 under [SCHEDULE_RESTORE_PROGRESS].
            StatusFile("restore.cfg", "[STATUS]\nDownloadItem=12\n" + RunId + "=0\n[SCHEDULE_RESTORE_PROGRESS]\n" + RunId + "=100\n");

            Assert.True(Status_Restore.Get_RestoreReadSyncCoreStatus(RunId));
            // Traced: "1|host|null" becomes "0|host|-99", so the first and third fields change and
            // the middle one is kept.
            Assert.Equal("0|host|-99", GetValue(RUtility.UserRestoreRegistryHistoryPath, RunId));
        }

        /// <summary>
        /// The first case reports status 3 for the run; the second has no entry for the run at all.
        /// </summary>
        [Theory]
        [InlineData("[STATUS]\nDownloadItem=12\n" + RunId + "=3\n")]
        [InlineData("[STATUS]\nDownloadItem=12\n")]
        public void RestoreStillRunningOrNotReportedIsNotFinished(string restoreCfg)
        {
            SetValue(RUtility.UserRestoreRegistryHistoryPath, RunId, "1|host|null");
            StatusFile("restore.cfg", restoreCfg);

            Assert.False(Status_Restore.Get_RestoreReadSyncCoreStatus(RunId));
            // An unfinished run leaves the history entry exactly as written.
            Assert.Equal("1|host|null", GetValue(RUtility.UserRestoreRegistryHistoryPath, RunId));
        }

        [Fact]
        public void FinishedBackupMarksEveryPathOfThePlanDone()
        {
            StatusFile("backup.cfg", "[STATUS]\nTotalUploadItem=3\n" + RunId + "=0\n");

            // The plan is a "|"-separated path list ending in "|"; each path, spaces included, is
            // a value name under the plan key.
            Assert.True(Status_Backup.Get_BackupReadSyncCoreStatus(RunId, @"C:\Users\alice\Documents|D:\Photos 2026|"));
            Assert.Equal("0|-99", GetValue(RUtility.UserBackupPlanRegistryPath, @"C:\Users\alice\Documents"));
            Assert.Equal("0|-99", GetValue(RUtility.UserBackupPlanRegistryPath, @"D:\Photos 2026"));
        }
    }
}
