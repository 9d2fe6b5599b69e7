/*
 * Drives the update check that sign-in triggers and watches how the program reacts to the engine's
 * answer. Each instance gives the engine its own store folder through SYNC_CORE_STORE and gives
 * the program a temp config folder. Both folders sit under one temp directory that Dispose
 * deletes. A WinForms timer acts as the user, polling every 100 ms while Jobs.PumpUntil pumps
 * messages until a condition holds. The first test compares an empty store with one offering a
 * version folder. The second steps through the download dialog.
 */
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
            // The WinForms synchronization context lets work that the check posts back run on this
            // thread while messages are pumped.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The engine reads its store from this variable, so each test sees only the folders it
            // creates under temp.
            Environment.SetEnvironmentVariable("SYNC_CORE_STORE", Path.Combine(temp, "store"));
            // Ui-Activity.log, which CheckShowsDialog polls, is written in this folder.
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
            // With no updates folder in the store, the engine answers with the Status_1 text and
            // no dialog appears.
            Assert.False(CheckShowsDialog("runCheckUpdate_Status_1"));

            // A version folder holding Setup.exe under store/updates is what makes the answer
            // Status_0 and brings up the dialog.
            string offered = Path.Combine(temp, "store", "updates", "99.0.0.0");
            Directory.CreateDirectory(offered);
            File.WriteAllText(Path.Combine(offered, "Setup.exe"), "installer 99");
            Assert.True(CheckShowsDialog("runCheckUpdate_Status_0"));
        }

        // "Download": the engine's download (held here by holding the store) runs beside the
        // window, which meanwhile shows the greyed button; the dialog stays for its second step, and
        // an unsigned installer is refused with the program's "connection failed" message.
        [Fact]
        public void Download_runs_beside_the_window_and_an_unsigned_installer_is_refused()
        {
            string offered = Path.Combine(temp, "store", "updates", "99.0.0.0");
            Directory.CreateDirectory(offered);
            File.WriteAllText(Path.Combine(offered, "Setup.exe"), "unsigned installer 99");
            // While this .lock file exists the engine's download waits, which leaves time to look
            // at the window mid-download.
            string held = Path.Combine(temp, "store", ".lock");
            // The path where the installer lands is built from a known-folder GUID and the
            // DownloadName resource; it is deleted at the end.
            string downloaded = Path.Combine(Utility.KnownFolderFinder.GetFolderFromKnownFolderGUID(new Guid("374DE290-123F-4565-9164-39C4925E467B")), SetResXResource.Res_Rest("DownloadName") + ".exe");
            FormMsgDownloadDialog dialog = FormLoader.FormDLDialog;
            bool downloading = false, refused = false;
            using (Answerer answerer = new Answerer(f => f == dialog))
            using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // One step per tick: click once the button shows check_version_msg3, then, while
                // the lock is held, record whether the button is disabled and release it, then
                // close the dialog once the connection-failed text has been shown.
                user.Tick += (s, e) =>
                {
                    if (!dialog.Visible)
                        return;
                    if (dialog.btn_Check_Version.Enabled && dialog.btn_Check_Version.Text == FormLoader.rm.GetString("check_version_msg3"))
                    {
                        // The lock is written before the click so the download cannot finish
                        // before the button state is sampled.
                        File.WriteAllText(held, System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
                        Jobs.Click(dialog.btn_Check_Version);
                    }
                    else if (File.Exists(held))
                    {
                        downloading = !dialog.btn_Check_Version.Enabled;
                        File.Delete(held);
                    }
                    else if (answerer.Shown.Contains(FormLoader.rm.GetString("panel_connect_error")))
                    {
                        refused = true;
                        dialog.Close();
                    }
                };
                user.Start();
                View_Tool.Set_Timer_UpdateServer("Now");
                // Returns only after the refused branch has run, so reaching the assertion also
                // means the connection-failed text was shown.
                Jobs.PumpUntil(() => refused);
            }
            File.Delete(downloaded);
            Assert.True(downloading);
        }

        // Starts the check and waits until the program logs the engine's answer, which comes before
        // the dialog; a download dialog shown is closed as a person would.
        bool CheckShowsDialog(string answer)
        {
            bool shown = false;
            // The program writes the engine's answers to this log in the config folder; the whole
            // file is read again on every poll.
            string log = Path.Combine(RUtility.UserSyncCoreConfigPath, "Ui-Activity.log");
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Polling every 100 ms, the timer marks and closes the dialog whenever it is
                // visible.
                closer.Tick += (s, e) => { if (FormLoader.FormDLDialog.Visible) { shown = true; FormLoader.FormDLDialog.Close(); } };
                closer.Start();
                View_Tool.Set_Timer_UpdateServer("Now");
                Jobs.PumpUntil(() => File.Exists(log) && File.ReadAllText(log).Contains(answer));
            }
            return shown;
        }
    }
}
