/*
 * Drives the WinForms program from inside the test process and keeps its process-wide state apart
 * per test. Jobs raises clicks by reflection, pumps the message loop until a condition holds or 60
 * seconds pass, and serves a loopback HTTP responder. Answerer closes modal forms on a UI timer
 * and records their text, and SavedPaths snapshots RUtility's public fields and writes them back.
 * SignedOutJobs and SignedInJobs point environment variables, registry keys and RUtility paths at
 * fresh temp folders and keys before any form or sync_core call runs, and their Dispose methods
 * undo those changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WindowsBackup.Controller;
using WindowsBackup.Views;
using Xunit;

namespace WindowsBackup.Tests
{
    // What the tests of the program's jobs share: a person's part (a click, waiting while the
    // program works, the text of its message box), a gateway on this machine and the stand-ins'
    // folders.
    static class Jobs
    {
        /// <summary>
        /// The program's own HKCU key; the signed-out fixture removes its CurrentUser value so the
        /// program starts with nobody signed in.
        /// </summary>
        public const string ProgramKey = @"Software\OBSAZA\Snapshot\WebStorageBackup";
        /// <summary>
        /// A separate HKCU root where SignedInJobs redirects the program's registry paths, so
        /// per-user keys live under the test's own tree.
        /// </summary>
        public const string Root = @"Software\WindowsBackup.Tests";

        /// <summary>
        /// Control.OnClick is protected, so it is invoked by reflection; this runs the control's
        /// Click handlers directly, with no mouse input.
        /// </summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        public static void PumpUntil(Func<bool> done, Action meanwhile = null)
        {
            // Wall-clock deadline of 60 seconds, checked at the top of each round.
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < until)
            {
                // meanwhile runs before each pump, so a test can push input while waiting.
                if (meanwhile != null)
                    meanwhile();
                // DoEvents runs queued window messages on this thread: WinForms timers (the
                // Answerer's among them), posted continuations and UI updates only happen here, so
                // without it done could never become true.
                Application.DoEvents();
                // Polls about every 20 ms, roughly 3000 rounds before the deadline.
                Thread.Sleep(20);
            }
            // done is checked once more, so a condition that turns true at the deadline still
            // passes; otherwise the test fails with "timed out".
            Assert.True(done(), "timed out");
        }

        // The text of the program's message box; null for another window.
        public static string MessageText(Form f)
        {
            // msgbox_text is looked up on the form's runtime type by name; a form without that
            // private field yields null, which Answerer replaces with the form's Name.
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text == null ? null : (string)text.GetValue(f);
        }

        public static void HideWindows()
        {
            // A copy of OpenForms is walked, so the collection can change while forms are hidden;
            // the FormLoader form is left as it is.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.Visible && !(f is FormLoader))
                    f.Hide();
        }

        // A stand-in's folder (stubs/<name>) of this checkout.
        public static string Stub(string name)
        {
            // Goes five folders up from the test output and into stubs; GetFullPath resolves the
            // .. parts, e.g. a BaseDirectory of /r/tests/WindowsBackup.Tests/bin/Debug/netX/ gives
            // /r/stubs/<name>.
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs", name));
        }

        // A gateway on this machine that answers any request.
        public static string Gateway()
        {
            // Port 0 lets the OS pick a free port, read back from LocalEndpoint once the listener
            // has started.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The accept loop runs on a background thread so it cannot keep the process alive; the
            // listener is never stopped and answers until the process ends.
            new Thread(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient c = listener.AcceptTcpClient())
                        {
                            // One read of up to 4096 bytes takes in the request; its content is
                            // ignored, so every connection gets the same answer.
                            c.GetStream().Read(new byte[4096], 0, 4096);
                            // A minimal HTTP/1.0 200 with an empty body; leaving the using block
                            // closes the connection, which ends the response.
                            byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 0\r\n\r\n");
                            c.GetStream().Write(answer, 0, answer.Length);
                        }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
        }
    }

    // Answers the program's modal dialogs as a person would, noting each one: answer deals with
    // those that want more than closing.
    sealed class Answerer : IDisposable
    {
        /// <summary>
        /// Recorded in closing order: the message-box text, or the form's Name when it has none;
        /// SignedOutJobs exposes this same list as shown.
        /// </summary>
        public readonly List<string> Shown = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread and only while messages are pumped, so dialogs
        /// are answered during PumpUntil or a ShowDialog's own loop.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public Answerer(Func<Form, bool> answer)
        {
            // Only visible modal forms are considered; answer is asked first, and only when it
            // returns false is the form recorded and then closed.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && f.Modal && !answer(f))
                    {
                        Shown.Add(Jobs.MessageText(f) ?? f.Name);
                        f.Close();
                    }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // After Stop no more dialogs are answered or recorded.
            timer.Stop();
        }
    }

    // The program's paths (RUtility) as they were before a test; Dispose puts them back.
    sealed class SavedPaths : IDisposable
    {
        /// <summary>
        /// GetFields() returns only public fields; they are read and written with a null target, as
        /// statics.
        /// </summary>
        readonly FieldInfo[] fields = typeof(RUtility).GetFields();
        readonly object[] values;

        public SavedPaths()
        {
            // Snapshot taken at construction; as a field of SignedInJobs it is created before that
            // constructor's body rewrites the paths.
            values = fields.Select(f => f.GetValue(null)).ToArray();
        }

        public void Dispose()
        {
            // Written back by index, pairing each field with the value read at construction.
            for (int i = 0; i < fields.Length; i++)
                fields[i].SetValue(null, values[i]);
        }
    }

    // The program as it starts with nobody signed in, against the sync_core stand-in beside it
    // (stubs/sync_core) with a store and a config folder of its own; its modal dialogs are closed by
    // a timer that records them.
    public abstract class SignedOutJobs : IDisposable
    {
        /// <summary>
        /// A fresh GUID-named folder per fixture instance, so tests never share a store.
        /// </summary>
        protected readonly string store = Path.Combine(Path.GetTempPath(), "sync_core_store_" + Guid.NewGuid().ToString("N"));
        readonly string config = Path.Combine(Path.GetTempPath(), "sync_core_cfg_" + Guid.NewGuid().ToString("N"));
        protected string user = NewUser();
        protected readonly List<string> shown;
        readonly Answerer answerer;

        protected SignedOutJobs()
        {
            // ResourceManager lookups follow CurrentUICulture, so fixing en-US makes FormLoader.rm
            // strings compared in tests independent of the machine's language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            // Lets awaits in the program's code resume on this UI thread, where PumpUntil's
            // DoEvents runs them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Set before any sync_core process starts, since child processes take the environment
            // at launch.
            Environment.SetEnvironmentVariable("SYNC_CORE_STORE", store);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Jobs.ProgramKey))
            {
                // false: no exception when the value is already absent.
                key.DeleteValue("CurrentUser", false);
                key.SetValue("NeedHasprivilege", "false");
            }
            // Set before the loader form is created and shown.
            FormLoader.CP.SetAutoStart = false;
            new FormLoader().Show();
            SyncCore.addFolderSync();
            // Answer is bound to this object, so a derived class's override decides which dialogs
            // it handles.
            answerer = new Answerer(Answer);
            shown = answerer.Shown;
        }

        public virtual void Dispose()
        {
            // The answerer is stopped first so it no longer closes forms while windows are hidden
            // and state is removed.
            answerer.Dispose();
            Jobs.HideWindows();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Jobs.ProgramKey))
                key.DeleteValue("CurrentUser", false);
            Environment.SetEnvironmentVariable("SYNC_CORE_STORE", null);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            // Each folder is deleted recursively; an IOException (e.g. a file still open) is
            // ignored, other exceptions propagate.
            foreach (string folder in new[] { store, config })
                try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        // A dialog that wants more than closing; true when it was answered.
        protected virtual bool Answer(Form f)
        {
            // By default nothing is answered, so every modal dialog is recorded and closed.
            return false;
        }

        protected static string NewUser()
        {
            return "u" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
        }

        protected string StoreValue(string key)
        {
            string file = Path.Combine(store, "accounts", user, "account.ini");
            // The first line starting with key= in any section matches. Null when the file or key
            // is missing, "" when the key is present with an empty value, a difference the
            // sign-out check relies on.
            string line = File.Exists(file) ? File.ReadAllLines(file).FirstOrDefault(l => l.StartsWith(key + "=")) : null;
            // e.g. key "country", line "country=DE": Substring(8) gives "DE".
            return line == null ? null : line.Substring(key.Length + 1);
        }

        protected bool AccountPageShown()
        {
            // The main window's account label shows the user's id once sign-in has finished.
            return FormLoader.FormBupHome.lab_account.Text == user;
        }
    }

    // A signed-in user as the program keeps one, with a key of its own under a test root, a config
    // folder and a sync_core store of its own; all removed afterwards and the program's paths put
    // back.
    public abstract class SignedInJobs : IDisposable
    {
        /// <summary>
        /// Written as the user's value under UKEY and passed to runGetUserInfo.
        /// </summary>
        protected const string Guid1 = "0123456789abcdef0123456789abcdef";
        protected readonly string temp = Path.Combine(Path.GetTempPath(), "jobs_" + Guid.NewGuid().ToString("N"));
        protected readonly string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
        /// <summary>
        /// Field initializers run before the constructor body, so this and settings capture the
        /// paths before they are rewritten.
        /// </summary>
        readonly SavedPaths saved = new SavedPaths();
        readonly string[] settings = { FormLoader.RKeyPath, FormLoader.RUKeyPath, FormLoader.CP.SGUrl, FormLoader.CP.SP_DomainURL };

        protected string Store { get { return Path.Combine(temp, "store"); } }
        protected string Config { get { return Path.Combine(temp, "config"); } }
        /// <summary>
        /// Also written to the registry as SyncStatuspath.
        /// </summary>
        protected string StatusFolder { get { return Path.Combine(Config, "Users", user, "SyncStatus"); } }

        protected SignedInJobs()
        {
            Environment.SetEnvironmentVariable("SYNC_CORE_STORE", Store);
            Directory.CreateDirectory(StatusFolder);
            Directory.CreateDirectory(Path.Combine(Config, "Users", user, "HistoryEvents"));
            Directory.CreateDirectory(Path.Combine(Store, "accounts", user));

            View_LoadUI.setPrivateCloudValue();
            // Both get Root plus a trailing backslash, so code that appends a user name to
            // RKeyPath lands on the same key as UserRegistryPath.
            RUtility.ProgramRegistryPath = FormLoader.RKeyPath = Jobs.Root + "\\";
            RUtility.UserRegistryPath = Jobs.Root + "\\" + user;
            RUtility.UserBackupPlanRegistryPath = RUtility.UserRegistryPath + @"\Backup\Snapshot";
            RUtility.UserRestoreRegistryHistoryPath = RUtility.UserRegistryPath + @"\Restore\History";
            RUtility.UserErrorLogRegistryPath = RUtility.UserRegistryPath + @"\ErrorLog";
            RUtility.UserSyncCoreConfigPath = Config;
            RUtility.UserSyncCoreConfigPathIni = Path.Combine(Config, "Users", user, "config.ini");
            RUtility.UserSyncCoreConfigHistoryEventsPath = Path.Combine(Config, "Users", user, "HistoryEvents");
            FormLoader.RUKeyPath = Jobs.Root + @"\UKEY\";
            // Under UKEY a value named after the user holds Guid1; Dispose removes just that
            // value.
            RKey.SetRegistryKey(FormLoader.RUKeyPath, user, Guid1);
            foreach (string[] v in new[] { new[] { "USID", user }, new[] { "entryid", "Snapshot" }, new[] { "LocalHostName", "DESKTOP-1" },
                new[] { "SyncStatuspath", StatusFolder }, new[] { "language", "en-us" } })
                RKey.SetRegistryKey(RUtility.UserRegistryPath, v[0], v[1]);
            // Creates the backup plan key with an empty default value, so the key exists.
            RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, "", "");
            // Marks this user as the signed-in one under the redirected program root.
            RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", user);
            View_LoadUI.IniLangUI();
            View_Tool.createMenu();
            FormLoader.CP.userid = user;
            FormLoader.CP.SGUrl = "";
            FormLoader.CP.SP_DomainURL = "";
            FormLoader.CP.WatcherType = "";
            // The same password GiveAccount writes to account.ini; GetUserInfo later passes
            // CP.Sync_password on.
            SyncCore.Sync_password("Passw0rd!");
        }

        public virtual void Dispose()
        {
            // A user-info refresh that a test started may still be writing.
            for (int i = 0; ; i++)
            {
                try
                {
                    Registry.CurrentUser.DeleteSubKeyTree(Jobs.Root + "\\" + user, false);
                    break;
                }
                catch (Exception) when (i < 50)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
            // CreateSubKey opens the key when it exists; false means a missing value is not an
            // error.
            using (RegistryKey root = Registry.CurrentUser.CreateSubKey(Jobs.Root))
                root.DeleteValue("CurrentUser", false);
            using (RegistryKey ukey = Registry.CurrentUser.CreateSubKey(Jobs.Root + @"\UKEY"))
                ukey.DeleteValue(user, false);
            // RUtility's paths are restored first, then the FormLoader settings captured at
            // construction; WatcherType is reset to "" rather than restored.
            saved.Dispose();
            FormLoader.RKeyPath = settings[0];
            FormLoader.RUKeyPath = settings[1];
            FormLoader.CP.SGUrl = settings[2];
            FormLoader.CP.SP_DomainURL = settings[3];
            FormLoader.CP.WatcherType = "";
            Environment.SetEnvironmentVariable("SYNC_CORE_STORE", null);
            // temp holds both Store and Config, so one recursive delete removes both.
            try { Directory.Delete(temp, true); } catch (IOException) { }
        }

        // The account in the store with the keys of its plan.
        protected void GiveAccount(params string[] planKeys)
        {
            // Each plan key is one key=value line, e.g. GiveAccount("a=1", "b=2") gives
            // "[PLAN]\r\na=1\r\nb=2\r\n"; with none, [PLAN] is followed by an empty line.
            File.WriteAllText(Path.Combine(Store, "accounts", user, "account.ini"),
                "[ACCOUNT]\r\nuserid=" + user + "\r\npassword=Passw0rd!\r\n[PLAN]\r\n" + string.Join("\r\n", planKeys) + "\r\n");
        }

        // The engine's user info (config.ini), as sign-in asks for it.
        protected void GetUserInfo()
        {
            // Writes runGetUserInfo.cfg into Config with the user, password and Guid1;
            // Open_SyncCore then runs it and must return 0.
            SyncCoreReadWriteIni.WriteIni_runGetUserInfo(Config, "0", user, FormLoader.CP.Sync_password, Guid1);
            Assert.Equal(0, SyncCore.Open_SyncCore("runGetUserInfo.cfg", "0"));
        }

        protected string Value(string name)
        {
            // "" when the value is missing.
            return RKey.GetRegistryKey(RUtility.UserRegistryPath, name, "");
        }
    }
}
