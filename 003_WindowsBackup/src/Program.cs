/*
 * Starts the backup client's Windows Forms UI and keeps one copy per product name through a named
 * mutex. The first command-line argument picks the mode: "AutoRun" turns on SetAutoStart, and
 * "Restart" marks a first start. The first instance calls SyncCore.Close_SyncStart for "sync_core"
 * and runs FormLoader. A later launch finds the other process's window and either restores it or,
 * when the FirstStart registry value is "1", kills that process and starts its own UI. Once
 * running, network-address and clock changes update the main window's status and the backup
 * schedule.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

using WindowsBackup.Controller;
using WindowsBackup.Views;

using ASUSCloudLib_dll;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Globalization;


namespace WindowsBackup
{
    class Program
    {
        #region -----Singleton singleton-----

        /// <summary>
        /// Holds the login values for the whole process; the private constructor means `instance`
        /// is the only object.
        /// </summary>
        public sealed class Singleton
        {
            public string KeycloakCode { get; set; }
            public string RedirectURI { get; set; }

            Singleton() { }

            public static readonly Singleton instance = new Singleton();
        }
        #endregion

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName,
                                       string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// RegisterWindowMessage returns the same id in every process that registers the same
        /// string, so separate instances agree on this message number.
        /// </summary>
        [DllImport("user32", EntryPoint = "RegisterWindowMessage")]
        private static extern int RegisterWindowMessage(string message);

        [DllImport("User32.DLL")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public static String RKeyRootPath = @"Software\OBSAZA\Snapshot\";
        public static readonly int WM_ACTIVATEAPP = RegisterWindowMessage("WM_ACTIVATEAPP");

        /// <summary>
        /// 應用程式的主要進入點
        /// </summary>
        [STAThread]
        static void Main(string[] ASUS_args)
        {
            // Set only by the "Restart" argument and passed to startProcess, where it decides
            // whether FirstStart becomes "1" or "0".
            var isFistStart = false;

            try
            {
                // Defaults to false, so no argument or an unknown one means SetAutoStart stays
                // false.
                FormLoader.CP.SetAutoStart = false;
                if (ASUS_args != null)
                {
                    if (ASUS_args.Length > 0)
                    {
                        if (ASUS_args[0].ToString() == "AutoRun")
                        {
                            FormLoader.CP.SetAutoStart = true;

                        }
                        else if (ASUS_args[0].ToString() == "Restart")
                        {
                            isFistStart = true;
                            FormLoader.CP.SetAutoStart = false;
                        }
                    }
                }

                var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                var principal = new System.Security.Principal.WindowsPrincipal(identity);

                var singleton = Singleton.instance;
                Singleton.instance.RedirectURI = ("ASUSCLOUD" + SetResXResource.Res_Rest("ProductCodeName").Trim() + "://openidLogin").ToLower();
                View_LoadUI.setPrivateCloudValue();

                Application.EnableVisualStyles();
                // An exception that no code catches is shown by the program's own handlers; one
                // in a window's handler then leaves the program running.
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                bool createdNew;
                // The mutex is created already owned, and createdNew is false when another process
                // holds this name. Because startProcess runs the message loop inside this using
                // block, the name stays held until the main window's loop ends.
                using (Mutex mutex = new Mutex(true, Application.ProductName, out createdNew))
                {
                    
                    GC.Collect();

                    if (createdNew)
                    {
                            SyncCore.Close_SyncStart("sync_core");
                            startProcess(isFistStart);
                    }
                    else
                    {
                        // The window title is the fallback for finding the other instance when its
                        // process reports no main window handle.
                        string applicationName = SetResXResource.Res_Rest("ProductWindowsName").Trim();

                        Process currentProcess = Process.GetCurrentProcess();
                        IntPtr handle = IntPtr.Zero;
                        // Every process with this executable's name except the current one is
                        // handled, so each running copy is either restored or replaced.
                        foreach (Process p in Process.GetProcessesByName(currentProcess.ProcessName))
                        {
                            if (p.Id == currentProcess.Id)
                            {
                                continue;
                            }

                            handle = p.MainWindowHandle;
                            // MainWindowHandle is zero when the process has no visible main
                            // window, for example when it is hidden to the tray.
                            if (handle.ToInt32() == 0)
                            {
                                handle = FindWindow(null, applicationName);
                            }

                            if (Account.get_currentUser())
                            {
                                // A "Restart" launch writes "1" here. For example, instance A
                                // starts with "Restart" and sets FirstStart to "1". A plain launch
                                // B then finds A, kills it and runs startProcess(false), which
                                // writes "0" again.
                                string FistStart = RKey.GetRegistryKey(FormLoader.RKeyPath, "FirstStart", "");
                                if (FistStart.Equals("1"))
                                {
                                    
                                    SyncCore.Close_SyncStart("sync_core");
                                    p.StartInfo.Verb = "runas";
                                    p.Kill();
                                    startProcess(false);
                                }
                                else
                                {
                                    // 9 is SW_RESTORE, which un-minimizes the window before it is
                                    // brought to the front.
                                    ShowWindow(handle, 9);
                                    SetForegroundWindow(p.MainWindowHandle);
                                }
                            }
                        }
                    }

                }

            }
            catch (Exception msg)
            {
                // Any failure during start-up is only logged, and Main then returns, so the
                // process exits without a UI.
                WindowsBackup.Controller.SyncCore.WriteLogUiError("ExceptionError-Program_Main_" + msg.ToString());
            }

        }

        /// <summary>
        /// Records the FirstStart flag, subscribes to system events and then blocks in
        /// Application.Run until the FormLoader window closes.
        /// </summary>
        private static void startProcess(bool isFistStart)
        {

            if (isFistStart)
            {
                string func = RKey.GetRegistryKey(FormLoader.RKeyPath, "FirstStart", "");

                // The flag is written before addFolderSync and SetCLIENTIni run, so a second
                // launch during this setup already sees "1".
                RKey.SetRegistryKey(FormLoader.RKeyPath, "FirstStart", "1");
                SyncCore.addFolderSync();
                View_LoadUI.SetCLIENTIni();

            }
            else
            {
                RKey.SetRegistryKey(FormLoader.RKeyPath, "FirstStart", "0");
            }

            // Both subscriptions are made before Application.Run, so changes that happen while the
            // UI loop runs reach the handlers.
            System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += new System.Net.NetworkInformation.NetworkAddressChangedEventHandler(NetworkAddressChanged);
            SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);

            Application.EnableVisualStyles();
            Application.Run(new FormLoader());
        }

        /// <summary>
        /// Formats the exception and shows it in a message box. Returning normally lets the Windows
        /// Forms message loop keep running.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {

            string str = GetExceptionMsg(e.Exception, e.ToString());
            System.Windows.Forms.MessageBox.Show(str, "系統錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);

        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("CurrentDomain");

        }

        /// <summary>
        /// Builds a framed text block from the exception's type, message and stack trace. When ex
        /// is null, backStr is shown instead. The time uses the invariant culture, so "/" stays a
        /// slash whatever the user's regional settings.
        /// </summary>
        private static string GetExceptionMsg(Exception ex, string backStr)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("****************************Error begin****************************");
            sb.AppendLine("【出現時間】：" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            if (ex != null)
            {
                sb.AppendLine("【異常型別】：" + ex.GetType().Name);
                sb.AppendLine("【異常資訊】：" + ex.Message);
                sb.AppendLine("【堆疊呼叫】：" + ex.StackTrace);
            }
            else
            {
                sb.AppendLine("【未處理異常】：" + backStr);
            }
            sb.AppendLine("***************************************************************");
            return sb.ToString();
        }
        

       
        

        /// <summary>
        /// Handles a change of the computer time.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private static void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            // Each clock change passes an empty string to SetSetting_Schedule on the shared backup
            // settings object.
            FormLoader.BackupSetAD.SetSetting_Schedule("");
        }



        /// <summary>
        /// Networks the address changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private static void NetworkAddressChanged(object sender, EventArgs e)
        {
            

            // The change is reported on another thread; the controls are changed on the main
            // window's.
            if (FormLoader.FormBupHome.InvokeRequired)
            {
                // BeginInvoke queues this same handler, with the same arguments, on the window's
                // thread and returns without waiting.
                FormLoader.FormBupHome.BeginInvoke(new EventHandler(NetworkAddressChanged), sender, e);
                return;
            }
            // The language resources are reloaded before any status strings are compared or set
            // below.
            FormLoader.rm = Controller.GetLanguage.LoadLanguage();
            
            // Whether SP_DomainURL answers decides between the online and offline branches.
            bool bWebOK = ASUSCloudLib_dll.Webrequest.WebRequest_(FormLoader.CP.SP_DomainURL);

            if (bWebOK)
            {
                View_Tool.createIcon("done", "backup");
                if (Account.get_currentUser())
                {
                    if (SyncCore.IsProcessExist("sync_core") == true)
                    {
                        // Recovery only undoes the offline branch's work. A label set to
                        // "status_retrying" while offline gets its backup status and list view
                        // back, and the button tooltip returns to "Stop", once the network returns
                        // and sync_core is running.
                        if (FormLoader.FormBupHome.lab_BU1.Text == FormLoader.rm.GetString("status_retrying"))
                        {
                            View_BackupList.SetlableBU1_BackupStatus();

                            View_BackupList.ShowBackup_ListView("0");
                            FormLoader.FormBupHome.Tip_Stop.SetToolTip(FormLoader.FormBupHome.btn_BackupStop, FormLoader.rm.GetString("Stop_button"));
                        }

                    }
                }
            }
            else
            {
                View_Tool.createIcon("nowifi", "");
                if (Account.get_currentUser())
                {

                    // A finished backup keeps its "backed up" label; any other status is replaced
                    // with "retrying" while the network is down.
                    if (FormLoader.FormBupHome.lab_BU1.Text != FormLoader.rm.GetString("backup_status_backedup"))
                    {
                        FormLoader.FormBupHome.lab_BU1.Text = FormLoader.rm.GetString("status_retrying");
                        View_BackupList.ShowBackup_ListView("0");
                    }
                }
            }
        }

    }

    
}
