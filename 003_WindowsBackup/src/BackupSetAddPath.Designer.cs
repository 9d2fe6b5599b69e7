using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WindowsBackup.Controller;
using WindowsBackup.Utility;
using WindowsBackup.Views;

namespace WindowsBackup
{
    public class BackupSetAddPath : Form
    {
        // 目前使用者桌面路徑   
        private string desktopPath;

        // 目前使用者我的文件路徑  
        private string documentsPath;

        // 目前使用者下載路徑  
        private string downloadsPath;

        // 目前使用者圖片路徑  
        private string picturesPath;

        // 目前使用者影片路徑  
        private string videosPath;

        // 目前使用者音樂路徑  
        private string MusicPath;

        // 新手教學畫面 (只有第一次備份時使用)  
        private bool NewHand_result_Backup;

        // 副標   
        public Label lab_Backup_Add_Path;

        // 顯示資料夾列表容器   
        private Panel pal_BackupSetAddPath;

        // 新增路徑按鈕   
        public AltoControls.AltoButton btn_Addpath;

        // 取消按鈕   
        public AltoControls.AltoButton btn_cancel;

        // 桌面   
        public Label lab_Desktop;

        // 桌面勾選選項   
        public LidorSystems.IntegralUI.Controls.CheckBox cb_Desktop;

        // 桌面圖示   
        private PictureBox picBox_folder1;

        // 桌面容量   
        public Label lab_Desktop_Capacity;

        // 文件容量   
        public Label lab_Documents_Capacity;

        // 文件路徑圖示   
        private PictureBox picBox_folder2;

        // 文件   
        public Label lab_Documents;

        // 文件勾選選項   
        public LidorSystems.IntegralUI.Controls.CheckBox cb_Documents;

        // 影片路徑圖示  
        private PictureBox picBox_folder5;

        // 圖片路徑圖示   
        private PictureBox picBox_folder4;

        // 下載路徑圖示   
        private PictureBox picBox_folder3;

        // 影片勾選選項   
        public LidorSystems.IntegralUI.Controls.CheckBox cb_Videos;

        // 圖片勾選選項   
        public LidorSystems.IntegralUI.Controls.CheckBox cb_Pictures;

        // 下載勾選選項   
        public LidorSystems.IntegralUI.Controls.CheckBox cb_Downloads;

        // 影片   
        public Label lab_Videos;

        // 圖片   
        public Label labe_Pictures;

        // 下載   
        public Label lab_Downloads;

        // 影片容量   
        public Label lab_Videos_Capacity;

        // 圖片容量   
        public Label lab_PIC_Capacity;

        // 下載容量   
        public Label lab_Downloads_Capacity;

        // 自訂路徑   
        public Label lab_Choose_other_folder;

        // 音樂   
        public Label lab_Music;

        // 音樂路徑圖示  
        private PictureBox picBox_folder6;

        // 音樂勾選選項    
        public LidorSystems.IntegralUI.Controls.CheckBox cb_Music;

        // container 
        private System.ComponentModel.IContainer components = null;

        /// <summary>   
        /// 初始化 BackupSetAddPath 類別的新執行個體   
        /// </summary>   
        public BackupSetAddPath()
        {
            // 載入資源檔   
            this.InitializeComponent();
        }

        private void BackupSetAddPath_Load(object sender, EventArgs e)
        {
            // 禁用最小化按鈕
            this.MinimizeBox = false;

            // 禁用最大化按鈕
            this.MaximizeBox = false;

            // 判斷Checkbox項目是否要啟用   
            this.BackupCheckboxCheckPath("SetAllCheckboxFlase");

            // 新手教學畫面 
            if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", "")))
            {
                bool result = Convert.ToBoolean(SharedFunction.GetSplitField(RKey.GetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", ""), 1));

                // 判斷代碼是否為false  
                if (!result)
                {
                    // 預設勾選桌面  
                    this.cb_Desktop.Checked = true;

                    // 確保介面畫面 
                    this.CheckBoxStyle(this.cb_Desktop);
                }
            }

            // 顯示目前資料夾空間大小  
            this.GetUserPathCapacity();

            // 判斷Checkbox項目是否啟用點擊備份路徑按鈕啟用   
            this.BackupCheckboxCheckPath("CheckbkPathButton");

            FormLoader.rm = GetLanguage.LoadLanguage();

            // 設定語言包   
            this.lab_Backup_Add_Path.Text = FormLoader.rm.GetString("Backup_Add_Path");

            // 桌面   
            this.lab_Desktop.Text = FormLoader.rm.GetString("Folder_Desktop");

            // 文件   
            this.lab_Documents.Text = FormLoader.rm.GetString("Folder_Documents");

            // 下載   
            this.lab_Downloads.Text = FormLoader.rm.GetString("Folder_Downloads");

            // 圖片   
            this.labe_Pictures.Text = FormLoader.rm.GetString("Folder_Pictures");

            // 影片   
            this.lab_Videos.Text = FormLoader.rm.GetString("Folder_Videos");

            // 新增路徑按鈕   
            this.btn_Addpath.Text = FormLoader.rm.GetString("button_Add");

            // 取消按鈕   
            this.btn_cancel.Text = FormLoader.rm.GetString("btn_cancel");

            // 自訂路徑   
            this.lab_Choose_other_folder.Text = "＋ " + FormLoader.rm.GetString("Choose_other_folder");

            // 音樂   
            this.lab_Music.Text = FormLoader.rm.GetString("Folder_Music");
        }

        // 新增路徑按鈕事件(按下後更新備份路徑)   
        private void btn_Addpath_Click(object sender, EventArgs e)
        {
            this.Hide();

            // 判斷Checkbox項目是否啟用點新增路徑按鈕啟用   
            this.BackupCheckboxCheckPath("GetPathALLList");

            // 過場動畫 
            View_BackupList.ShowBackup_ListView("0");
        }

        // 判斷Checkbox項目是否啟用   
        private void BackupCheckboxCheckPath(string type)
        {
            // 儲存陣列   
            ArrayList Arr_CheckboxTag = new ArrayList();

            // 判斷是否有勾選項目   
            bool boolNewHand = false;

            foreach (Control C in this.pal_BackupSetAddPath.Controls)
            {
                LidorSystems.IntegralUI.Controls.CheckBox CB = C as LidorSystems.IntegralUI.Controls.CheckBox;

                if (CB != null)
                {
                    // 關閉備份路徑   
                    if (type == "SetAllCheckboxFlase")
                    {
                        // 設置未勾選 
                        CB.Checked = false;

                        // 設置啟用   
                        CB.Enabled = true;

                        // 確保介面畫面  
                        this.CheckBoxStyle(CB);
                    }
                    else
                    {
                        // 判斷勾選項目   
                        if (CB.Checked && CB.Enabled)
                        {
                            boolNewHand = true;

                            // 儲存陣列   
                            Arr_CheckboxTag.Add(CB.Tag);
                        }
                    }
                }
            }

            // 判斷是否啟用備份路徑按鈕   
            if (boolNewHand)
            {
                // 啟用 NewBackup1 按鈕啟用時的外觀   
                View_SetUIStyle.SetButtonEnadlebStyle_1(this.btn_Addpath, boolNewHand);
            }
            else
            {
                // 關閉 NewBackup1 按鈕啟用時的外觀   
                View_SetUIStyle.SetButtonEnadlebStyle_1(this.btn_Addpath, boolNewHand);
            }

            // 按下切換路徑  
            if (type.Equals("GetPathALLList"))
            {
                if (Arr_CheckboxTag.Count > 0)
                {
                    for (int i = 0; i < Arr_CheckboxTag.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(Arr_CheckboxTag[i].ToString()))
                        {
                            // 備份的路徑  
                            View_BackupPathAdd.BackupPathAdd(Arr_CheckboxTag[i].ToString());
                        }
                    }
                }

                // 回到上一頁  
                DialogResult = DialogResult.OK;
            };
        }

        // 取消按鈕事件 
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        // 改變checkbox圖片 
        public void CheckBoxStyle(LidorSystems.IntegralUI.Controls.CheckBox CBControl)
        {
            // 判斷checkbox是否為選取(也有可能該項目在新手教學已經打勾)  
            if (CBControl.Checked)
            {
                if (!CBControl.Enabled)
                {
                    // 外觀改變  
                    CBControl.CheckButtonStyle.CheckedImage = System.Drawing.Image.FromFile(Application.StartupPath + @"\Resources\checkbox-Enabled.png");
                }
                else
                {
                    // 外觀改變  
                    CBControl.CheckButtonStyle.CheckedImage = System.Drawing.Image.FromFile(Application.StartupPath + @"\Resources\checkbox-checked.png");
                }
            }
            else
            {
                // 外觀還原  
                CBControl.CheckButtonStyle.CheckedImage = System.Drawing.Image.FromFile(Application.StartupPath + @"\Resources\checkbox-unchecked.png");
            }
        }

        // 比較已備份過的桌面、文件、下載、圖片、影片路徑   
        private void CompareRepeatpath(string str_Compare, LidorSystems.IntegralUI.Controls.CheckBox CBControl)
        {
            // 截取的使用者路徑  
            string[] multipath;

            // 使用者根目錄  
            string multipath_1 = string.Empty;

            // 使用者第二層目錄  
            string multipath_2 = string.Empty;

            // 使用者第三層目錄  
            string multipath_3 = string.Empty;

            // 完整路徑  
            string multipath_complete = string.Empty;

            multipath = desktopPath.Split(new char[] { Path.DirectorySeparatorChar });
            if (multipath.Length > 3)
            {
                multipath_1 = multipath[0];
                multipath_2 = multipath_1 + Path.DirectorySeparatorChar + multipath[1];
                multipath_3 = multipath_2 + Path.DirectorySeparatorChar + multipath[2];
                multipath_complete = multipath_3 + Path.DirectorySeparatorChar + str_Compare;

                // 獲取註冊表根節點 
                RegistryKey hkml = Registry.CurrentUser;

                // 開啟註冊表子鍵  
                RegistryKey software = hkml.OpenSubKey(RUtility.UserBackupPlanRegistryPath);

                // 有備份檔名才做解析  
                if (software != null)
                {
                    // 有兩個以上的值才比對  
                    if (software.ValueCount > 1 && RUtility.UserBackupPlanRegistryPath != null)
                    {
                        foreach (string name in software.GetValueNames())
                        {
                            // 略過預設值  
                            if (name != "")
                            {
                                // 路徑比對  
                                if (name == multipath_1 || name == multipath_2 || name == multipath_3 || name == multipath_complete)
                                {
                                    // 設為勾選  
                                    CBControl.Checked = true;

                                    // 該項目在備份路徑裡是否啟用  
                                    CBControl.Enabled = false;

                                    // checkbox樣式更改  
                                    this.CheckBoxStyle(CBControl);

                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        // 回傳傳入檔案大小(計算使用者桌面、文件、下載、圖片、影片大小的函式)   
        public static long GetDirectoryLength(string dirPath)
        {
            // 判斷給予的路徑是否為現有資料夾  
            if (!Directory.Exists(dirPath))
                return 0;

            // 記錄檔案大小  
            long len = 0;

            // 路徑解析  
            DirectoryInfo di = new DirectoryInfo(dirPath);

            // 忽略捷徑檔案夾  
            if ((di.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint)
                return len;

            foreach (FileInfo fi in di.GetFiles())
            {
                // 檔案+ 檔案大小  
                len += fi.Length;
            }

            // 把所有子資料夾大小加總 
            DirectoryInfo[] dis = di.GetDirectories();
            if (dis.Length > 0)
            {
                for (int i = 0; i < dis.Length; i++)
                {
                    // 遞迴呼叫把大小加總   
                    len += GetDirectoryLength(dis[i].FullName);
                }
            }

            return len;
        }

        // 顯示目前資料夾空間大小   
        private void GetUserPathCapacity()
        {
            // 開啟使用者路徑  
            RegistryKey registryKey = this.OpenRegistryPath(Registry.CurrentUser, "\\software\\microsoft\\windows\\currentversion\\explorer\\shell folders");

            // 桌面路徑   
            this.desktopPath = registryKey.GetValue("Desktop").ToString();

            // 如果不為空值  
            if (this.desktopPath != "")
            {
                // 放置路徑到Tag 
                this.cb_Desktop.Tag = this.desktopPath;

                // 判斷備份過的桌面、文件、下載、圖片、影片路徑   
                this.CompareRepeatpath("Desktop", this.cb_Desktop);
            }

            // 目前使用者文件路徑   
            this.documentsPath = registryKey.GetValue("Personal").ToString();

            // 如果不為空值  
            if (this.documentsPath != "")
            {
                // 放置路徑到Tag 
                this.cb_Documents.Tag = this.documentsPath;

                // 判斷備份過的桌面、文件、下載、圖片、影片路徑   
                this.CompareRepeatpath("Documents", this.cb_Documents);
            }

            // 目前使用者下載路徑   
            this.downloadsPath = KnownFolderFinder.GetFolderFromKnownFolderGUID(new Guid("374DE290-123F-4565-9164-39C4925E467B"));

            // 如果不為空值  
            if (this.downloadsPath != "")
            {
                // 放置路徑到Tag 
                this.cb_Downloads.Tag = this.downloadsPath;

                // 判斷備份過的桌面、文件、下載、圖片、影片路徑   
                this.CompareRepeatpath("Downloads", this.cb_Downloads);
            }

            // 目前使用者圖片路徑   
            this.picturesPath = registryKey.GetValue("My Pictures").ToString();

            // 如果不為空值  
            if (this.picturesPath != "")
            {
                // 放置路徑到Tag 
                this.cb_Pictures.Tag = this.picturesPath;

                // 判斷備份過的桌面、文件、下載、圖片、影片路徑   
                this.CompareRepeatpath("Pictures", this.cb_Pictures);
            }

            // 目前使用者影片路徑   
            this.videosPath = registryKey.GetValue("My Video").ToString();

            // 如果不為空值  
            if (this.videosPath != "")
            {
                // 放置路徑到Tag 
                this.cb_Videos.Tag = this.videosPath;

                // 判斷備份過的桌面、文件、下載、圖片、影片路徑   
                this.CompareRepeatpath("Videos", this.cb_Videos);
            }

            // 目前使用者音樂路徑   
            this.MusicPath = registryKey.GetValue("My Music").ToString();

            // 如果不為空值  
            if (this.MusicPath != "")
            {
                // 放置路徑到Tag 
                this.cb_Music.Tag = this.MusicPath;

                // 判斷備份過的桌面、文件、下載、圖片、影片、音樂路徑  
                this.CompareRepeatpath("Music", this.cb_Music);
            }
        }

        // 檢查註冊表路徑   
        private RegistryKey OpenRegistryPath(RegistryKey root, string s)
        {
            // `\`去掉   
            s = s.Remove(0, 1) + "\\";

            while (s.IndexOf("\\") != -1)
            {
                // 尋找反斜線位置 
                root = root.OpenSubKey(s.Substring(0, s.IndexOf("\\")));

                // 判斷下一次截取 
                s = s.Remove(0, s.IndexOf("\\") + 1);
            }

            return root;
        }

        // CHECKBOX按鍵事件   
        private void CheckBox_Click(object sender, EventArgs e)
        {
            // 宣告    
            LidorSystems.IntegralUI.Controls.CheckBox cb = (LidorSystems.IntegralUI.Controls.CheckBox)sender;

            // 改變checkbox按鍵時的外觀   
            this.CheckBoxStyle(cb);

            // 判斷Checkbox項目是否啟用點擊備份路徑按鈕啟用   
            this.BackupCheckboxCheckPath("CheckbkPathButton");
        }

        // 自訂路徑 Lable 點選事件 
        private void lab_Choose_other_folder_Click(object sender, EventArgs e)
        {
            // 讀取新手教學狀態
            NewHand_result_Backup = Convert.ToBoolean(SharedFunction.GetSplitField(RKey.GetRegistryKey(RUtility.UserRegistryPath, "NewHandTeaching_Backup_check", ""), 1));
            Console.WriteLine(NewHand_result_Backup.ToString());

            this.Hide();

            // 開啟自訂路徑  
            this.To_BackupPathAdd_ShowFolderBrowserDialog();

            // 以取消結束(同隱藏)，Mono 才會還原被停用的主視窗  
            DialogResult = DialogResult.Cancel;
        }

        // BackupPathAdd_ShowFolderBrowserDialog視窗顯示   
        private void To_BackupPathAdd_ShowFolderBrowserDialog()
        {
            try
            {
                string SnapshotEnableRemovableDisk = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnableRemovableDisk");
                string SnapshotEnableNetworkDisk = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnableNetworkDisk");
                string SnapshotEnableFixedDisk = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnableFixedDisk");

                string driverName = string.Empty;
                string DriverByte = string.Empty;
                string tpath = string.Empty;

                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    // 不顯示建立新資料夾按鈕  
                    dialog.ShowNewFolderButton = false;

                    // 資料根目錄為空  
                    dialog.SelectedPath = "";

                    // 顯示文字  
                    dialog.Description = FormLoader.rm.GetString("button_Add");

                    // 根目錄為桌面 
                    dialog.RootFolder = Environment.SpecialFolder.Desktop;

                    // 顯示Dialog  
                    DialogResult result = dialog.ShowDialog(this);

                    // 主視窗執行緒稍後執行  
                    FormLoader.FormBupHome.BeginInvoke(new MethodInvoker(() =>
                    {
                        // 完成後設定 Owner 回去主程式  
                        FormLoader.BackupSetAddPath.Owner = FormLoader.FormBupHome;

                        // 判斷狀態   
                        if (result == DialogResult.OK)
                        {
                            tpath = dialog.SelectedPath;

                            // 網路路徑顯示錯誤 
                            if (tpath.Substring(0, 2).ToString() == @"\\")
                            {
                                MessageBox.Show(FormLoader.rm.GetString("Error_Code_No_Permission"), FormLoader.FormTitle);

                                return;
                            }

                            // 備份的路徑   
                            View_BackupPathAdd.BackupPathAdd(tpath);

                            // 代表是備份流程 
                            if (!NewHand_result_Backup)
                            {
                                //更新頁面並過場動畫  
                                View_BackupList.ShowBackup_ListView("0");

                                // 蒐集提示訊息 
                                if (MessageBox.Show(FormLoader.rm.GetString("Suggest_method7") + "\r\n" + FormLoader.rm.GetString("Suggest_method8"), FormLoader.FormTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.Yes)
                                {
                                    // 轉成完成狀態  
                                    View_BackupList.ShowBackupPanelStatus("BackupFinish");

                                    // 判斷是否正在還原   
                                    if (FormLoader.CP.WatcherType != "Backup")
                                    {
                                        // 接收實體的Sync Core命令  
                                        SetOmniutils.SetSyncOmniutils("101", "");

                                        // 呼叫Sync Core.exe程式 
                                        SyncCore.call_BackUpSyncCore("", "199");
                                    }
                                    else
                                    {
                                        MessageBox.Show(FormLoader.rm.GetString("backup_status_backingup"), FormLoader.FormTitle);
                                    }
                                }
                                else
                                {
                                    if (!SyncCore.IsProcessExist("sync_core"))
                                    {
                                        // 轉成完成狀態  
                                        View_BackupList.ShowBackupPanelStatus("BackupFinish");
                                    }
                                }
                            }
                            else
                            {
                                if (!SyncCore.IsProcessExist("sync_core"))
                                {
                                    // 轉成完成狀態  
                                    View_BackupList.ShowBackupPanelStatus("BackupFinish");
                                }

                                // 更新頁面  
                                View_BackupList.ShowBackup_ListView("0");
                            }
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            using (BackupSetAddPath f1 = new BackupSetAddPath())
                            {
                                // 把主程式的Owner(FormBupHome)帶入到 f1 畫面裡  
                                f1.Owner = FormLoader.FormBupHome;

                                // 打開 f1  
                                if (f1.ShowDialog() == DialogResult.OK)
                                {
                                    // 判斷是否正在還原   
                                    if (FormLoader.CP.WatcherType != "Backup")
                                    {
                                        // 轉成完成狀態  
                                        View_BackupList.ShowBackupPanelStatus("BackupFinish");
                                    }
                                }
                            }
                        }

                        // 新手教學狀態為true  
                        NewHand_result_Backup = true;
                    }));
                }
            }
            catch (Exception e)
            {
                // 顯示錯誤訊息  
                MessageBox.Show(e.ToString());
            }
        }

        // backupsetadd panel畫圖   
        private void pal_BackupSetAddPath_Paint(object sender, PaintEventArgs e)
        {
            FormLoader.BackupSetAD.SharedPanelStytle(sender, e);
        }

        // 清除資源   
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // 物件元件   
        private void InitializeComponent()
        {
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle1 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle1 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle1 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape1 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle2 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle2 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle2 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape2 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle3 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle3 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle3 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape3 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle4 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle4 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle4 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape4 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle5 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle5 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle5 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape5 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle6 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle6 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle6 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape6 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupSetAddPath));
            this.lab_Backup_Add_Path = new System.Windows.Forms.Label();
            this.pal_BackupSetAddPath = new System.Windows.Forms.Panel();
            this.lab_Music = new System.Windows.Forms.Label();
            this.picBox_folder6 = new System.Windows.Forms.PictureBox();
            this.cb_Music = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.lab_Choose_other_folder = new System.Windows.Forms.Label();
            this.lab_Videos_Capacity = new System.Windows.Forms.Label();
            this.lab_PIC_Capacity = new System.Windows.Forms.Label();
            this.lab_Downloads_Capacity = new System.Windows.Forms.Label();
            this.lab_Videos = new System.Windows.Forms.Label();
            this.labe_Pictures = new System.Windows.Forms.Label();
            this.lab_Downloads = new System.Windows.Forms.Label();
            this.picBox_folder5 = new System.Windows.Forms.PictureBox();
            this.picBox_folder4 = new System.Windows.Forms.PictureBox();
            this.picBox_folder3 = new System.Windows.Forms.PictureBox();
            this.cb_Videos = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.cb_Pictures = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.cb_Downloads = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.lab_Documents_Capacity = new System.Windows.Forms.Label();
            this.picBox_folder2 = new System.Windows.Forms.PictureBox();
            this.lab_Documents = new System.Windows.Forms.Label();
            this.cb_Documents = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.lab_Desktop_Capacity = new System.Windows.Forms.Label();
            this.picBox_folder1 = new System.Windows.Forms.PictureBox();
            this.lab_Desktop = new System.Windows.Forms.Label();
            this.cb_Desktop = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.btn_Addpath = new AltoControls.AltoButton();
            this.btn_cancel = new AltoControls.AltoButton();
            this.pal_BackupSetAddPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Music)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Videos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Pictures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Downloads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Documents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Desktop)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_Backup_Add_Path
            // 
            this.lab_Backup_Add_Path.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Backup_Add_Path.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.lab_Backup_Add_Path.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_Backup_Add_Path.Location = new System.Drawing.Point(0, 0);
            this.lab_Backup_Add_Path.Name = "lab_Backup_Add_Path";
            this.lab_Backup_Add_Path.Size = new System.Drawing.Size(571, 45);
            this.lab_Backup_Add_Path.TabIndex = 11;
            this.lab_Backup_Add_Path.Text = "新增備份路徑*";
            this.lab_Backup_Add_Path.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pal_BackupSetAddPath
            // 
            this.pal_BackupSetAddPath.BackColor = System.Drawing.Color.White;
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Music);
            this.pal_BackupSetAddPath.Controls.Add(this.picBox_folder6);
            this.pal_BackupSetAddPath.Controls.Add(this.cb_Music);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Choose_other_folder);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Videos_Capacity);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_PIC_Capacity);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Downloads_Capacity);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Videos);
            this.pal_BackupSetAddPath.Controls.Add(this.labe_Pictures);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Downloads);
            this.pal_BackupSetAddPath.Controls.Add(this.picBox_folder5);
            this.pal_BackupSetAddPath.Controls.Add(this.picBox_folder4);
            this.pal_BackupSetAddPath.Controls.Add(this.picBox_folder3);
            this.pal_BackupSetAddPath.Controls.Add(this.cb_Videos);
            this.pal_BackupSetAddPath.Controls.Add(this.cb_Pictures);
            this.pal_BackupSetAddPath.Controls.Add(this.cb_Downloads);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Documents_Capacity);
            this.pal_BackupSetAddPath.Controls.Add(this.picBox_folder2);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Documents);
            this.pal_BackupSetAddPath.Controls.Add(this.cb_Documents);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Desktop_Capacity);
            this.pal_BackupSetAddPath.Controls.Add(this.picBox_folder1);
            this.pal_BackupSetAddPath.Controls.Add(this.lab_Desktop);
            this.pal_BackupSetAddPath.Controls.Add(this.cb_Desktop);
            this.pal_BackupSetAddPath.Location = new System.Drawing.Point(30, 49);
            this.pal_BackupSetAddPath.Name = "pal_BackupSetAddPath";
            this.pal_BackupSetAddPath.Size = new System.Drawing.Size(516, 303);
            this.pal_BackupSetAddPath.TabIndex = 12;
            this.pal_BackupSetAddPath.Paint += new System.Windows.Forms.PaintEventHandler(this.pal_BackupSetAddPath_Paint);
            // 
            // lab_Music
            // 
            this.lab_Music.BackColor = System.Drawing.Color.White;
            this.lab_Music.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Music.ForeColor = System.Drawing.Color.Black;
            this.lab_Music.Location = new System.Drawing.Point(112, 228);
            this.lab_Music.Name = "lab_Music";
            this.lab_Music.Size = new System.Drawing.Size(203, 21);
            this.lab_Music.TabIndex = 109;
            this.lab_Music.Text = "音樂*";
            // 
            // picBox_folder6
            // 
            this.picBox_folder6.BackColor = System.Drawing.Color.White;
            this.picBox_folder6.Image = global::WindowsBackup.Properties.Resources.icon_folder;
            this.picBox_folder6.Location = new System.Drawing.Point(80, 225);
            this.picBox_folder6.Name = "picBox_folder6";
            this.picBox_folder6.Size = new System.Drawing.Size(26, 26);
            this.picBox_folder6.TabIndex = 108;
            this.picBox_folder6.TabStop = false;
            // 
            // cb_Music
            // 
            checkBoxButtonStyle1.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle1.ButtonSize = new System.Drawing.Size(20, 20);
            checkBoxButtonStyle1.CheckColor = System.Drawing.Color.White;
            this.cb_Music.CheckButtonStyle = checkBoxButtonStyle1;
            controlColorStyle1.BackColor = System.Drawing.Color.White;
            controlColorStyle1.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle1.BorderColor = System.Drawing.Color.White;
            controlColorStyle1.TextColor = System.Drawing.Color.Black;
            this.cb_Music.ColorStyle = controlColorStyle1;
            borderCornerShape1.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape1.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape1.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape1.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            controlFormatStyle1.BorderCornerShape = borderCornerShape1;
            controlFormatStyle1.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Music.FormatStyle = controlFormatStyle1;
            this.cb_Music.Location = new System.Drawing.Point(45, 223);
            this.cb_Music.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Music.Name = "cb_Music";
            this.cb_Music.Size = new System.Drawing.Size(28, 31);
            this.cb_Music.TabIndex = 98;
            this.cb_Music.CheckedChanged += new System.EventHandler(this.CheckBox_Click);
            // 
            // lab_Choose_other_folder
            // 
            this.lab_Choose_other_folder.BackColor = System.Drawing.Color.White;
            this.lab_Choose_other_folder.CausesValidation = false;
            this.lab_Choose_other_folder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lab_Choose_other_folder.Font = new System.Drawing.Font("Microsoft JhengHei UI", 11.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Choose_other_folder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_Choose_other_folder.Location = new System.Drawing.Point(48, 265);
            this.lab_Choose_other_folder.Name = "lab_Choose_other_folder";
            this.lab_Choose_other_folder.Size = new System.Drawing.Size(416, 21);
            this.lab_Choose_other_folder.TabIndex = 107;
            this.lab_Choose_other_folder.Text = "＋ 自訂路徑";
            this.lab_Choose_other_folder.Click += new System.EventHandler(this.lab_Choose_other_folder_Click);
            // 
            // lab_Videos_Capacity
            // 
            this.lab_Videos_Capacity.BackColor = System.Drawing.Color.White;
            this.lab_Videos_Capacity.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Videos_Capacity.ForeColor = System.Drawing.Color.Black;
            this.lab_Videos_Capacity.Location = new System.Drawing.Point(345, 192);
            this.lab_Videos_Capacity.Name = "lab_Videos_Capacity";
            this.lab_Videos_Capacity.Size = new System.Drawing.Size(123, 21);
            this.lab_Videos_Capacity.TabIndex = 106;
            this.lab_Videos_Capacity.Text = "5.1GB";
            this.lab_Videos_Capacity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lab_Videos_Capacity.Visible = false;
            // 
            // lab_PIC_Capacity
            // 
            this.lab_PIC_Capacity.BackColor = System.Drawing.Color.White;
            this.lab_PIC_Capacity.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_PIC_Capacity.ForeColor = System.Drawing.Color.Black;
            this.lab_PIC_Capacity.Location = new System.Drawing.Point(345, 153);
            this.lab_PIC_Capacity.Name = "lab_PIC_Capacity";
            this.lab_PIC_Capacity.Size = new System.Drawing.Size(123, 21);
            this.lab_PIC_Capacity.TabIndex = 105;
            this.lab_PIC_Capacity.Text = "5.1GB";
            this.lab_PIC_Capacity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lab_PIC_Capacity.Visible = false;
            // 
            // lab_Downloads_Capacity
            // 
            this.lab_Downloads_Capacity.BackColor = System.Drawing.Color.White;
            this.lab_Downloads_Capacity.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Downloads_Capacity.ForeColor = System.Drawing.Color.Black;
            this.lab_Downloads_Capacity.Location = new System.Drawing.Point(345, 115);
            this.lab_Downloads_Capacity.Name = "lab_Downloads_Capacity";
            this.lab_Downloads_Capacity.Size = new System.Drawing.Size(123, 21);
            this.lab_Downloads_Capacity.TabIndex = 104;
            this.lab_Downloads_Capacity.Text = "5.1GB";
            this.lab_Downloads_Capacity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lab_Downloads_Capacity.Visible = false;
            // 
            // lab_Videos
            // 
            this.lab_Videos.BackColor = System.Drawing.Color.White;
            this.lab_Videos.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Videos.ForeColor = System.Drawing.Color.Black;
            this.lab_Videos.Location = new System.Drawing.Point(112, 190);
            this.lab_Videos.Name = "lab_Videos";
            this.lab_Videos.Size = new System.Drawing.Size(203, 21);
            this.lab_Videos.TabIndex = 103;
            this.lab_Videos.Text = "影片*";
            // 
            // labe_Pictures
            // 
            this.labe_Pictures.BackColor = System.Drawing.Color.White;
            this.labe_Pictures.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labe_Pictures.ForeColor = System.Drawing.Color.Black;
            this.labe_Pictures.Location = new System.Drawing.Point(113, 151);
            this.labe_Pictures.Name = "labe_Pictures";
            this.labe_Pictures.Size = new System.Drawing.Size(203, 21);
            this.labe_Pictures.TabIndex = 102;
            this.labe_Pictures.Text = "圖片*";
            // 
            // lab_Downloads
            // 
            this.lab_Downloads.BackColor = System.Drawing.Color.White;
            this.lab_Downloads.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Downloads.ForeColor = System.Drawing.Color.Black;
            this.lab_Downloads.Location = new System.Drawing.Point(113, 113);
            this.lab_Downloads.Name = "lab_Downloads";
            this.lab_Downloads.Size = new System.Drawing.Size(203, 21);
            this.lab_Downloads.TabIndex = 101;
            this.lab_Downloads.Text = "下載*";
            // 
            // picBox_folder5
            // 
            this.picBox_folder5.BackColor = System.Drawing.Color.White;
            this.picBox_folder5.Image = global::WindowsBackup.Properties.Resources.icon_folder;
            this.picBox_folder5.Location = new System.Drawing.Point(80, 186);
            this.picBox_folder5.Name = "picBox_folder5";
            this.picBox_folder5.Size = new System.Drawing.Size(26, 26);
            this.picBox_folder5.TabIndex = 100;
            this.picBox_folder5.TabStop = false;
            // 
            // picBox_folder4
            // 
            this.picBox_folder4.BackColor = System.Drawing.Color.White;
            this.picBox_folder4.Image = global::WindowsBackup.Properties.Resources.icon_folder;
            this.picBox_folder4.Location = new System.Drawing.Point(81, 146);
            this.picBox_folder4.Name = "picBox_folder4";
            this.picBox_folder4.Size = new System.Drawing.Size(26, 26);
            this.picBox_folder4.TabIndex = 99;
            this.picBox_folder4.TabStop = false;
            // 
            // picBox_folder3
            // 
            this.picBox_folder3.BackColor = System.Drawing.Color.White;
            this.picBox_folder3.Image = global::WindowsBackup.Properties.Resources.icon_folder;
            this.picBox_folder3.Location = new System.Drawing.Point(81, 108);
            this.picBox_folder3.Name = "picBox_folder3";
            this.picBox_folder3.Size = new System.Drawing.Size(26, 26);
            this.picBox_folder3.TabIndex = 98;
            this.picBox_folder3.TabStop = false;
            // 
            // cb_Videos
            // 
            checkBoxButtonStyle2.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle2.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle2.ButtonSize = new System.Drawing.Size(20, 20);
            checkBoxButtonStyle2.CheckColor = System.Drawing.Color.White;
            this.cb_Videos.CheckButtonStyle = checkBoxButtonStyle2;
            controlColorStyle2.BackColor = System.Drawing.Color.White;
            controlColorStyle2.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle2.BorderColor = System.Drawing.Color.White;
            controlColorStyle2.TextColor = System.Drawing.Color.Black;
            this.cb_Videos.ColorStyle = controlColorStyle2;
            borderCornerShape2.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape2.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape2.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape2.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            controlFormatStyle2.BorderCornerShape = borderCornerShape2;
            controlFormatStyle2.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Videos.FormatStyle = controlFormatStyle2;
            this.cb_Videos.Location = new System.Drawing.Point(45, 182);
            this.cb_Videos.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Videos.Name = "cb_Videos";
            this.cb_Videos.Size = new System.Drawing.Size(28, 31);
            this.cb_Videos.TabIndex = 97;
            this.cb_Videos.CheckedChanged += new System.EventHandler(this.CheckBox_Click);
            // 
            // cb_Pictures
            // 
            checkBoxButtonStyle3.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle3.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle3.ButtonSize = new System.Drawing.Size(20, 20);
            checkBoxButtonStyle3.CheckColor = System.Drawing.Color.White;
            this.cb_Pictures.CheckButtonStyle = checkBoxButtonStyle3;
            controlColorStyle3.BackColor = System.Drawing.Color.White;
            controlColorStyle3.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle3.BorderColor = System.Drawing.Color.White;
            controlColorStyle3.TextColor = System.Drawing.Color.Black;
            this.cb_Pictures.ColorStyle = controlColorStyle3;
            borderCornerShape3.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape3.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape3.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape3.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            controlFormatStyle3.BorderCornerShape = borderCornerShape3;
            controlFormatStyle3.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Pictures.FormatStyle = controlFormatStyle3;
            this.cb_Pictures.Location = new System.Drawing.Point(45, 142);
            this.cb_Pictures.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Pictures.Name = "cb_Pictures";
            this.cb_Pictures.Size = new System.Drawing.Size(28, 31);
            this.cb_Pictures.TabIndex = 96;
            this.cb_Pictures.CheckedChanged += new System.EventHandler(this.CheckBox_Click);
            // 
            // cb_Downloads
            // 
            checkBoxButtonStyle4.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle4.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle4.ButtonSize = new System.Drawing.Size(20, 20);
            checkBoxButtonStyle4.CheckColor = System.Drawing.Color.White;
            this.cb_Downloads.CheckButtonStyle = checkBoxButtonStyle4;
            controlColorStyle4.BackColor = System.Drawing.Color.White;
            controlColorStyle4.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle4.BorderColor = System.Drawing.Color.White;
            controlColorStyle4.TextColor = System.Drawing.Color.Black;
            this.cb_Downloads.ColorStyle = controlColorStyle4;
            borderCornerShape4.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape4.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape4.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape4.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            controlFormatStyle4.BorderCornerShape = borderCornerShape4;
            controlFormatStyle4.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Downloads.FormatStyle = controlFormatStyle4;
            this.cb_Downloads.Location = new System.Drawing.Point(45, 103);
            this.cb_Downloads.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Downloads.Name = "cb_Downloads";
            this.cb_Downloads.Size = new System.Drawing.Size(28, 31);
            this.cb_Downloads.TabIndex = 96;
            this.cb_Downloads.CheckedChanged += new System.EventHandler(this.CheckBox_Click);
            // 
            // lab_Documents_Capacity
            // 
            this.lab_Documents_Capacity.BackColor = System.Drawing.Color.White;
            this.lab_Documents_Capacity.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Documents_Capacity.ForeColor = System.Drawing.Color.Black;
            this.lab_Documents_Capacity.Location = new System.Drawing.Point(345, 74);
            this.lab_Documents_Capacity.Name = "lab_Documents_Capacity";
            this.lab_Documents_Capacity.Size = new System.Drawing.Size(123, 21);
            this.lab_Documents_Capacity.TabIndex = 97;
            this.lab_Documents_Capacity.Text = "5.1GB";
            this.lab_Documents_Capacity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lab_Documents_Capacity.Visible = false;
            // 
            // picBox_folder2
            // 
            this.picBox_folder2.BackColor = System.Drawing.Color.White;
            this.picBox_folder2.Image = global::WindowsBackup.Properties.Resources.icon_folder;
            this.picBox_folder2.Location = new System.Drawing.Point(81, 68);
            this.picBox_folder2.Name = "picBox_folder2";
            this.picBox_folder2.Size = new System.Drawing.Size(26, 26);
            this.picBox_folder2.TabIndex = 96;
            this.picBox_folder2.TabStop = false;
            // 
            // lab_Documents
            // 
            this.lab_Documents.BackColor = System.Drawing.Color.White;
            this.lab_Documents.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Documents.ForeColor = System.Drawing.Color.Black;
            this.lab_Documents.Location = new System.Drawing.Point(113, 71);
            this.lab_Documents.Name = "lab_Documents";
            this.lab_Documents.Size = new System.Drawing.Size(203, 21);
            this.lab_Documents.TabIndex = 94;
            this.lab_Documents.Text = "文件*";
            // 
            // cb_Documents
            // 
            checkBoxButtonStyle5.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle5.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle5.ButtonSize = new System.Drawing.Size(20, 20);
            checkBoxButtonStyle5.CheckColor = System.Drawing.Color.White;
            this.cb_Documents.CheckButtonStyle = checkBoxButtonStyle5;
            controlColorStyle5.BackColor = System.Drawing.Color.White;
            controlColorStyle5.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle5.BorderColor = System.Drawing.Color.White;
            controlColorStyle5.TextColor = System.Drawing.Color.Black;
            this.cb_Documents.ColorStyle = controlColorStyle5;
            borderCornerShape5.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape5.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape5.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape5.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            controlFormatStyle5.BorderCornerShape = borderCornerShape5;
            controlFormatStyle5.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Documents.FormatStyle = controlFormatStyle5;
            this.cb_Documents.Location = new System.Drawing.Point(45, 64);
            this.cb_Documents.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Documents.Name = "cb_Documents";
            this.cb_Documents.Size = new System.Drawing.Size(28, 31);
            this.cb_Documents.TabIndex = 95;
            this.cb_Documents.CheckedChanged += new System.EventHandler(this.CheckBox_Click);
            // 
            // lab_Desktop_Capacity
            // 
            this.lab_Desktop_Capacity.BackColor = System.Drawing.Color.White;
            this.lab_Desktop_Capacity.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Desktop_Capacity.ForeColor = System.Drawing.Color.Black;
            this.lab_Desktop_Capacity.Location = new System.Drawing.Point(344, 32);
            this.lab_Desktop_Capacity.Name = "lab_Desktop_Capacity";
            this.lab_Desktop_Capacity.Size = new System.Drawing.Size(123, 21);
            this.lab_Desktop_Capacity.TabIndex = 93;
            this.lab_Desktop_Capacity.Text = "5.1GB";
            this.lab_Desktop_Capacity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lab_Desktop_Capacity.Visible = false;
            // 
            // picBox_folder1
            // 
            this.picBox_folder1.BackColor = System.Drawing.Color.White;
            this.picBox_folder1.Image = global::WindowsBackup.Properties.Resources.icon_folder;
            this.picBox_folder1.Location = new System.Drawing.Point(81, 29);
            this.picBox_folder1.Name = "picBox_folder1";
            this.picBox_folder1.Size = new System.Drawing.Size(26, 26);
            this.picBox_folder1.TabIndex = 92;
            this.picBox_folder1.TabStop = false;
            // 
            // lab_Desktop
            // 
            this.lab_Desktop.BackColor = System.Drawing.Color.White;
            this.lab_Desktop.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Desktop.ForeColor = System.Drawing.Color.Black;
            this.lab_Desktop.Location = new System.Drawing.Point(113, 32);
            this.lab_Desktop.Name = "lab_Desktop";
            this.lab_Desktop.Size = new System.Drawing.Size(203, 21);
            this.lab_Desktop.TabIndex = 90;
            this.lab_Desktop.Text = "桌面*";
            // 
            // cb_Desktop
            // 
            checkBoxButtonStyle6.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle6.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            checkBoxButtonStyle6.ButtonSize = new System.Drawing.Size(20, 20);
            checkBoxButtonStyle6.CheckColor = System.Drawing.Color.White;
            this.cb_Desktop.CheckButtonStyle = checkBoxButtonStyle6;
            controlColorStyle6.BackColor = System.Drawing.Color.White;
            controlColorStyle6.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle6.BorderColor = System.Drawing.Color.White;
            controlColorStyle6.TextColor = System.Drawing.Color.Black;
            this.cb_Desktop.ColorStyle = controlColorStyle6;
            borderCornerShape6.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape6.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape6.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            borderCornerShape6.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Oval;
            controlFormatStyle6.BorderCornerShape = borderCornerShape6;
            controlFormatStyle6.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Desktop.FormatStyle = controlFormatStyle6;
            this.cb_Desktop.Location = new System.Drawing.Point(45, 25);
            this.cb_Desktop.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Desktop.Name = "cb_Desktop";
            this.cb_Desktop.Size = new System.Drawing.Size(28, 31);
            this.cb_Desktop.TabIndex = 91;
            this.cb_Desktop.CheckedChanged += new System.EventHandler(this.CheckBox_Click);
            // 
            // btn_Addpath
            // 
            this.btn_Addpath.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_Addpath.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_Addpath.BackColor = System.Drawing.Color.White;
            this.btn_Addpath.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Addpath.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Addpath.ForeColor = System.Drawing.Color.White;
            this.btn_Addpath.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_Addpath.Inactive2 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_Addpath.Location = new System.Drawing.Point(296, 360);
            this.btn_Addpath.Name = "btn_Addpath";
            this.btn_Addpath.Radius = 5;
            this.btn_Addpath.Size = new System.Drawing.Size(250, 40);
            this.btn_Addpath.Stroke = true;
            this.btn_Addpath.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_Addpath.TabIndex = 115;
            this.btn_Addpath.Text = "新增X";
            this.btn_Addpath.Transparency = false;
            this.btn_Addpath.Click += new System.EventHandler(this.btn_Addpath_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btn_cancel.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_cancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_cancel.Inactive1 = System.Drawing.Color.White;
            this.btn_cancel.Inactive2 = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(30, 360);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Radius = 5;
            this.btn_cancel.Size = new System.Drawing.Size(250, 40);
            this.btn_cancel.Stroke = true;
            this.btn_cancel.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_cancel.TabIndex = 116;
            this.btn_cancel.Text = "取消X";
            this.btn_cancel.Transparency = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // BackupSetAddPath
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(571, 415);
            this.Controls.Add(this.btn_Addpath);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.lab_Backup_Add_Path);
            this.Controls.Add(this.pal_BackupSetAddPath);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BackupSetAddPath";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.BackupSetAddPath_Load);
            this.pal_BackupSetAddPath.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Music)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Videos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Pictures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Downloads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Documents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_folder1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Desktop)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
