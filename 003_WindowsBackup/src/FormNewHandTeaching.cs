/*
 * Runs a first-use tutorial for adding a backup. A black form at 0.4 opacity dims the home window.
 * This borderless form sits on top of it, its black background made see-through by
 * TransparencyKey, and shows a hint and a button. NoviceTeachingShowDialog builds the dimming form
 * and hands it to the FormLoader.FormNoviceTeaching instance, which is then shown modally.
 * Clicking the button or its picture hides both forms and opens the add-path dialog. It then
 * offers to start a backup right away and writes a registry value.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using WindowsBackup.Controller;
using WindowsBackup.Views;

namespace WindowsBackup {
    public partial class FormNewHandTeaching : Form {

        /// <summary>
        /// The dimming form, assigned by NoviceTeachingShowDialog. The click handlers hide it, so
        /// it must be set before this form is shown.
        /// </summary>
        Form F_NoviceTeaching;

        public FormNewHandTeaching() {
            InitializeComponent();
        }
        private void FormNoviceTeaching_Load(object sender, EventArgs e) {
            // Takes the home window's size so the controls line up over the dimmed area.
            this.Size = new System.Drawing.Size((FormLoader.FormBupHome.Width), (FormLoader.FormBupHome.Height));

            //語系
            FormLoader.rm = GetLanguage.LoadLanguage();

            // The controls keep their designer visibility unless the tutorial type is "Backup".
            // That type also loads the localized texts.
            if (FormLoader.CP.Set_NoviceTeachingShowDialog == "Backup") {
                btn_BackupAdd.Text = FormLoader.rm.GetString("Backup_Add_New");
                lab_Backup_Press_Down.Text = FormLoader.rm.GetString("Backup_Press_Down");
                picbox_keyhead_b.Visible = true;
                picbox_BackupAdd.Visible = true;
                btn_BackupAdd.Visible = true;
            }
        }

        #region 按下 + 備份 圖示
        private void picbox_BackupAdd_Click(object sender, EventArgs e) {
            this.Hide();
            F_NoviceTeaching.Hide();

            // The using block disposes the path dialog when it ends, whatever result it returned.
            using (BackupSetAddPath BackupSetFileDir = new BackupSetAddPath()) {
                BackupSetFileDir.Owner = FormLoader.FormBupHome;
                if (BackupSetFileDir.ShowDialog() == DialogResult.OK) {
                    View_BackupList.ShowBackup_ListView("0");
                    //路徑設定完畢後提示立即執行備份

                    if (MessageBox.Show(FormLoader.rm.GetString("Suggest_method7") + "\r\n" + FormLoader.rm.GetString("Suggest_method8"), FormLoader.FormTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        View_BackupList.ShowBackupPanelStatus("BackupFinish");
                        // When WatcherType is "Backup", only the backup_status_backingup message
                        // is shown and the sync calls are skipped.
                        if (FormLoader.CP.WatcherType != "Backup") {
                            SetOmniutils.SetSyncOmniutils("101", "");
                            SyncCore.call_BackUpSyncCore("", "199");
                        }
                        else {
                            MessageBox.Show(FormLoader.rm.GetString("backup_status_backingup"), FormLoader.FormTitle);
                        }
                    } else {
                        // Declining still sets BackupFinish, but only while no sync_core process
                        // exists.
                        if (!SyncCore.IsProcessExist("sync_core")) {
                            View_BackupList.ShowBackupPanelStatus("BackupFinish");
                        }
                    }
                    // The OK and non-OK paths write the same value: the running assembly version,
                    // a pipe, then true.
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", Assembly.GetExecutingAssembly().GetName().Version.ToString() + "|" + "true");
                }
                else {
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", Assembly.GetExecutingAssembly().GetName().Version.ToString() + "|" + "true");
                }

            }
        }
        #endregion

        #region 解說 show、hide 視窗
        public void NoviceTeachingShowDialog(string type) {
            FormLoader.CP.Set_NoviceTeachingShowDialog = type;
            // A new dimming form is built only when none exists or the last one was disposed. The
            // using block disposes it after ShowDialog returns, so each later call builds a fresh
            // one.
            if (F_NoviceTeaching?.IsDisposed ?? true) {
                using (F_NoviceTeaching = new Form()) {
                    F_NoviceTeaching.Size = new System.Drawing.Size((FormLoader.FormBupHome.Width), (FormLoader.FormBupHome.Height + 8));
                    F_NoviceTeaching.FormBorderStyle = FormBorderStyle.None;
                    F_NoviceTeaching.BackColor = System.Drawing.Color.Black;
                    F_NoviceTeaching.Opacity = 0.4;
                    F_NoviceTeaching.ShowInTaskbar = false;

                    F_NoviceTeaching.Owner = FormLoader.FormBupHome;
                    F_NoviceTeaching.Show();
                    F_NoviceTeaching.Location = new System.Drawing.Point((FormLoader.FormBupHome.Location.X), (FormLoader.FormBupHome.Location.Y - 8));

                    // A disposed tutorial form is replaced with a new one; otherwise the existing
                    // instance is reused. Both branches pass it the dimming form so its handlers
                    // can hide it, place it at the same location, and show it modally. ShowDialog
                    // blocks here until the tutorial closes.
                    if (FormLoader.FormNoviceTeaching?.IsDisposed ?? false) {
                        FormLoader.FormNoviceTeaching = new FormNewHandTeaching();
                        FormLoader.FormNoviceTeaching.F_NoviceTeaching = F_NoviceTeaching;
                        FormLoader.FormNoviceTeaching.StartPosition = FormStartPosition.Manual;
                        FormLoader.FormNoviceTeaching.Location = F_NoviceTeaching.Location;
                        FormLoader.FormNoviceTeaching.Owner = FormLoader.FormBupHome;
                        FormLoader.FormNoviceTeaching.ShowDialog();
                    }
                    else {
                        FormLoader.FormNoviceTeaching.F_NoviceTeaching = F_NoviceTeaching;
                        FormLoader.FormNoviceTeaching.StartPosition = FormStartPosition.Manual;
                        FormLoader.FormNoviceTeaching.Location = F_NoviceTeaching.Location;
                        FormLoader.FormNoviceTeaching.Owner = FormLoader.FormBupHome;
                        FormLoader.FormNoviceTeaching.ShowDialog();
                    }

                }
            }

        }
        #endregion

        private void FormNewHandTeaching_FormClosed(object sender, FormClosedEventArgs e) {
            this.Hide();
            // The dimming form is hidden only when OpenForms returns a form under the name
            // F_NoviceTeaching.
            var thisForm = Application.OpenForms["F_NoviceTeaching"];
            if (thisForm != null) {
                F_NoviceTeaching.Hide();
            }
        }

        /// <summary>
        /// Hides this form and the dimming form without closing either of them.
        /// </summary>
        private void btn_Restore_Data_Click(object sender, EventArgs e) {
            this.Hide();
            F_NoviceTeaching.Hide();
        }

        private void FormNewHandTeaching_Activated(object sender, EventArgs e) {

        }
    }
}
