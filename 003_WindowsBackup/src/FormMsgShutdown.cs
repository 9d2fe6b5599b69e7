/*
 * Shows a countdown before the machine shuts down, and lets the user shut down at once or abort.
 * Load starts a one-second timer that runs count_down. It also prepares startInfo to run
 * shutdown.exe with no window. Each action then changes only Arguments before Process.Start: "/s
 * /t 0" shuts down now and "/a" aborts.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using WindowsBackup.Controller;


namespace WindowsBackup {
    public partial class FormMsgShutdown : Form {

        /// <summary>
        /// Shared by every handler. Load fills it in and the handlers reuse it.
        /// </summary>
        ProcessStartInfo startInfo = new ProcessStartInfo();

        //計時器
        public static Timer t_Shutdown;
        //設定計時
        int duration = 30;

        #region FormMsgShutdown
        public FormMsgShutdown() {

            InitializeComponent();
            this.MinimizeBox = false;
            this.MaximizeBox = false;
        }
        #endregion

        #region 計時，時間到自動關機
        private void FormMsgShutdown_Load(object sender, EventArgs e) {
            //設定值
            lab_member.Text = duration.ToString();

            //設置計時器
            t_Shutdown = new Timer();
            // This is a static field, so each Load assigns a fresh timer to it, and close_timer
            // stops only the one created most recently.
            t_Shutdown.Tick += new EventHandler(count_down);
            t_Shutdown.Interval = 1000;
            t_Shutdown.Start();

            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.FileName = "shutdown.exe";

        }

        #endregion

        #region 取消關機

        private void btn_cancel_Click(object sender, EventArgs e) {

            // Close below raises FormClosed, which runs this abort and close_timer a second time.
            startInfo.Arguments = "/a"; //Shutdown abort output
            Process.Start(startInfo);
            close_timer();
            Close();
        }
        #endregion

        #region 立即關機
        private void btn_Shutdown_Click(object sender, EventArgs e) {
            startInfo.Arguments = "/s /t 0";
            Process.Start(startInfo);
        }
        #endregion

        #region  計時器倒數
        /// <summary>
        /// With duration 30, ticks 1 to 30 count the label down to 0. Tick 31 stops the timer and
        /// starts an immediate shutdown, about 31 seconds after Load.
        /// </summary>
        private void count_down(object sender, EventArgs e) {

            if (duration == 0) {
                close_timer();
                startInfo.Arguments = "/s /t 0";
                Process.Start(startInfo);
            }
            else if (duration > 0) {
                duration -= 1;
                lab_member.Text = duration.ToString();
            }


        }
        #endregion

        #region FormMsgShutdown關閉時 取消系統關機 && 關閉計時器
        private void FormMsgShutdown_FormClosed(object sender, FormClosedEventArgs e) {

            startInfo.Arguments = "/a"; //Shutdown abort output
            Process.Start(startInfo);
            close_timer();

        }
        #endregion

        #region close timer ,label text
        /// <summary>
        /// Resets duration to 30 so that a later Load starts the full countdown again.
        /// </summary>
        private void close_timer() {
            t_Shutdown.Stop();
            lab_member.Text = "";
            duration = 30;

        }
        #endregion
    }
}
