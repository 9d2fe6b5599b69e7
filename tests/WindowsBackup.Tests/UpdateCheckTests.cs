using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WindowsBackup.Controller;
using WindowsBackup.Views;
using Xunit;

namespace WindowsBackup.Tests
{
    // The update check as sign-in starts it (View_Tool.Set_Timer_UpdateServer("Now")), answered by
    // the sync_core stand-in from a store of its own.
    [Collection("RUtility")]
    public class UpdateCheckTests : IDisposable
    {
        readonly string temp = Path.Combine(Path.GetTempPath(), "update_check_" + Guid.NewGuid().ToString("N"));
        readonly SavedPaths saved = new SavedPaths();

        public UpdateCheckTests()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Environment.SetEnvironmentVariable("SYNC_CORE_STORE", Path.Combine(temp, "store"));
            RUtility.UserSyncCoreConfigPath = Path.Combine(temp, "config");
            Directory.CreateDirectory(RUtility.UserSyncCoreConfigPath);
            View_LoadUI.IniLangUI();
        }

        public void Dispose()
        {
            saved.Dispose();
            Environment.SetEnvironmentVariable("SYNC_CORE_STORE", null);
            Directory.Delete(temp, true);
        }

        [Fact]
        public void Update_check_shows_the_download_dialog_only_when_the_store_offers_a_newer_version()
        {
            Assert.False(CheckShowsDialog("runCheckUpdate_Status_1"));

            string offered = Path.Combine(temp, "store", "updates", "99.0.0.0");
            Directory.CreateDirectory(offered);
            File.WriteAllText(Path.Combine(offered, "Setup.exe"), "installer 99");
            Assert.True(CheckShowsDialog("runCheckUpdate_Status_0"));
        }

        // Starts the check and waits until the program logs the engine's answer, which comes before
        // the dialog; a download dialog shown is closed as a person would.
        bool CheckShowsDialog(string answer)
        {
            bool shown = false;
            string log = Path.Combine(RUtility.UserSyncCoreConfigPath, "Ui-Activity.log");
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += (s, e) => { if (FormLoader.FormDLDialog.Visible) { shown = true; FormLoader.FormDLDialog.Close(); } };
                closer.Start();
                View_Tool.Set_Timer_UpdateServer("Now");
                Jobs.PumpUntil(() => File.Exists(log) && File.ReadAllText(log).Contains(answer));
            }
            return shown;
        }
    }
}
