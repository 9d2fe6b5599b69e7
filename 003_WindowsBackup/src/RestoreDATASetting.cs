/*
 * Runs a modal restore dialog. The user picks a backup time, the code calls SyncCore.Open_SyncCore
 * to list that backup's contents, and the listing becomes top-level tree nodes. Older backups are
 * listed synchronously from a per-item JSON file. Newer ones are listed on a background task, and
 * the result is applied on the UI thread only if the run returned 0 and no other time has been
 * chosen since. Selecting a node fills the public Return_ fields from the node's pipe-separated
 * Tag. Pressing restore rebuilds the node's path into Return_RestoreSelectData before the dialog
 * closes with OK, and the caller then reads those fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Obsaza.Utility;
using WindowsBackup.Controller;
namespace WindowsBackup
{
    public class RestoreDATASetting : Form
    {
        /// <summary>
        /// Results read by the caller after the dialog closes. Load empties all of them except
        /// Return_RestoreSelectData, which getRestoreSelectData resets on each restore click.
        /// </summary>
        public string Return_RestoreLocalPath = "";
        public string Return_RestoreServiceID = "";
        public string Return_RestoreServerIsFolder = "";
        public string Return_RestoreSelectData = "";
        public string Return_Restore_User_Path = "";
        public string Return_RestoreNewOldBackup = ""; //舊版備份 0


        private string folderPath1 = string.Empty;
        private string folderPath2 = string.Empty;
        /// <summary>
        /// Indexes into imageList1 (6 is folder1.ico, 10 is favicon.ico). AfterSelect compares a
        /// node's ImageIndex with ImageIndex_Folder to tell folders from files, so these two values
        /// must stay different.
        /// </summary>
        private int ImageIndex_Folder = 6;
        private int ImageIndex_File = 10;

        public System.Windows.Forms.Label lab_Restore_Select_Host;
        public System.Windows.Forms.Label lab_Restore_Select_Time;
        public System.Windows.Forms.Label lab_restore_data_location;
        public System.Windows.Forms.TextBox txt_restore_data_location;
        private System.Windows.Forms.PictureBox picbox_path;
        private System.Windows.Forms.Panel Panel__Restoretree;
        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ComboBox CB_Restore_Select_Host;
        private System.Windows.Forms.TreeView treeView_RestoreSET;
        public System.Windows.Forms.Label lab_Restore_Data;

        public AltoControls.AltoButton btn_file_restore;
        public AltoControls.AltoButton btnCancel;
        /// <summary>
        /// Holds the sorted key list from the most recent WriteTextSafe call; each call replaces
        /// it.
        /// </summary>
        private IList<string> keys = null;
        /// <summary>
        /// Incremented on every time selection. GetisNewbrowse captures the value, and its
        /// continuation drops any listing whose captured value no longer matches, so a slow earlier
        /// request cannot refill a tree that a newer choice has cleared.
        /// </summary>
        private int browseGeneration = 0;
        public System.Windows.Forms.ComboBox CB_Restore_Select_Time;
        System.ComponentModel.IContainer components = null;
        public RestoreDATASetting()
        {
            InitializeComponent();
        }

        private void RestoreDATASetting_Load(object sender, EventArgs e)
        {
            Return_RestoreLocalPath = "";
            Return_RestoreServiceID = "";
            Return_RestoreServerIsFolder = "";
            Return_RestoreNewOldBackup = "";
            Return_Restore_User_Path = "";
            // Removes the sample nodes that InitializeComponent adds, so the tree stays empty
            // until a backup time is chosen.
            treeView_RestoreSET.Nodes.Clear();
            MinimizeBox = false;
            MaximizeBox = false;

        }
        //***************************************************
        //-------------Restore---------------
        //***************************************************       
        public void getRestoreHostSelectData(string type)
        {
            if (SetResXResource.Res_Rest("isTWCC").ToLower() == "true")
            {
            }
            else
            {
            }
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), FormLoader.FormTitle);
            }
        }
        private void getRestoreSelectData()
        {
            // Stays empty when nothing is selected, so the caller gets "" in that case.
            Return_RestoreSelectData = "";
            if (treeView_RestoreSET.SelectedNode != null)
            {
                TreeNode CurrentNode = treeView_RestoreSET.SelectedNode;
                Return_RestoreSelectData = CurrentNode.Text;

                // Walks up toward the root, prefixing each ancestor. The root gets ":\" and the
                // others get "\". For example, a.txt under Docs under root D yields D:\Docs\a.txt.
                CurrentNode = CurrentNode.Parent;
                while (CurrentNode != null)
                {
                    if (CurrentNode.Parent == null)
                    {
                        Return_RestoreSelectData = CurrentNode.Text + ":\\" + Return_RestoreSelectData;
                    }
                    else
                    {
                        Return_RestoreSelectData = CurrentNode.Text + "\\" + Return_RestoreSelectData;
                    }
                    CurrentNode = CurrentNode.Parent;
                }
            }

        }

        private void Panel__Restoretree_Paint(object sender, PaintEventArgs e)
        {

            // Draws a 1-pixel solid border in the same blue on all four sides of the tree's panel.
            ControlPaint.DrawBorder(e.Graphics, Panel__Restoretree.ClientRectangle,
               Color.FromArgb(35, 65, 132), 1, ButtonBorderStyle.Solid,     // left
                                            Color.FromArgb(35, 65, 132), 1, ButtonBorderStyle.Solid,     // top
                                            Color.FromArgb(35, 65, 132), 1, ButtonBorderStyle.Solid,     // right
                                            Color.FromArgb(35, 65, 132), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Enables or disables the button and gives it blue when enabled or silver when disabled.
        /// Radius is set again and Update forces an immediate repaint so the new colour shows at
        /// once.
        /// </summary>
        public void btnControlSwitch(bool type, AltoControls.AltoButton buttonname)
        {
            buttonname.Enabled = type;
            if (type)
            {
                buttonname.BackColor = Color.FromArgb(35, 65, 132);
            }
            else
            {
                buttonname.BackColor = Color.Silver;
            }
            buttonname.Radius = 5;
            buttonname.Update();
        }

        //***************************************************
        //-------------Restore---------------
        //***************************************************
        private void treeView_RestoreSET_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null)
            {
                // Passes the expanded node on so its children can be added under the "loading..."
                // placeholder.
                AddNodesTotreeView_RestoreSET(e.Node);
            }
        }

        private void AddNodesTotreeView_RestoreSET(TreeNode N1)
        {
        }
        private void treeView_RestoreSET_MouseClick(object sender, MouseEventArgs e)
        {
            // A click that leaves no node selected disables restore again.
            if (treeView_RestoreSET.SelectedNode == null)
            {
                btnControlSwitch(false, btn_file_restore);
            }
        }

        private void treeView_RestoreSET_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode CurrentNode = e.Node;
            if (CurrentNode == null)
            {
                btnControlSwitch(false, btn_file_restore);
            }
            else
            {
                // Skips the "loading..." placeholder children, whose Tag is never set. The
                // comparison ignores case because the placeholders are added in lower case.
                if (!string.Equals(CurrentNode.Text, "Loading...", StringComparison.OrdinalIgnoreCase))
                {
                    // Tags are "0|id" for old-format entries or "1|base64name|key" for new ones.
                    // Index 1 becomes the service ID, and only the three-part form supplies a user
                    // path.
                    string[] temp_tag = CurrentNode.Tag.ToString().Split('|');
                    Return_RestoreServiceID = temp_tag[1];
                    if (temp_tag.Length == 3)
                    {
                        Return_Restore_User_Path = temp_tag[2];
                    }
                    else
                    {
                        Return_Restore_User_Path = "";
                    }
                    if (CurrentNode.ImageIndex == ImageIndex_Folder)
                    {
                        Return_RestoreServerIsFolder = "1";
                    }
                    else
                    {
                        Return_RestoreServerIsFolder = "0";
                    }
                    btnControlSwitch(true, btn_file_restore);
                }
            }
        }

        private void btn_file_restore_Click(object sender, EventArgs e)
        {
            // The path must be built before DialogResult is set, because setting it closes the
            // modal form and the caller then reads Return_RestoreSelectData.
            getRestoreSelectData();
            this.DialogResult = DialogResult.OK;
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {

        }

        private void picbox_path_Click(object sender, EventArgs e)
        {
            string folderPath = "";
            //建立一個FolderBrowserDialog
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.ShowNewFolderButton = false;
            dialog.SelectedPath = "";
            dialog.Description = FormLoader.rm.GetString("restore_data_location");
            dialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
            // Wired to both the picture box and the read-only text box. Return_RestoreLocalPath
            // changes only when the user confirms with OK.
            result = dialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                folderPath = dialog.SelectedPath;
                txt_restore_data_location.Text = folderPath;
                Return_RestoreLocalPath = folderPath;
            }
        }

        private void CB_Restore_Select_Time_DropDownClosed(object sender, EventArgs e)
        {
            string jsonfile = string.Empty;
            // Every time choice starts from an empty tree with restore disabled, and bumps the
            // generation so pending new-format listings are ignored.
            treeView_RestoreSET.Nodes.Clear();
            browseGeneration++;
            btnControlSwitch(false, btn_file_restore);
            // A value of "0" or no value means no real backup was selected, so the tree is left
            // empty.
            if (CB_Restore_Select_Time.SelectedValue != null && CB_Restore_Select_Time.SelectedValue.ToString() != "0")
            {
                // Expects "format|id|hostFolderId". Values with any other part count are ignored.
                // A leading "0" takes the synchronous old-format path, and anything else calls
                // GetisNewbrowse with the third part.
                string[] tmp = CB_Restore_Select_Time.SelectedValue.ToString().Split('|');
                if (tmp.Length == 3)
                {
                    Return_RestoreNewOldBackup = tmp[0];
                    if (tmp[0] == "0")
                    {

                        /* 表示是舊版備份資料 */
                        SyncCoreReadWriteIni.WriteIni_runBrowseFolder(RUtility.UserSyncCoreConfigPath, tmp[1]);
                        // Runs synchronously on the UI thread. Only a return of 0 leads on to
                        // reading the result file.
                        int isSyncCoreFinish = SyncCore.Open_SyncCore("runBrowseFolder.cfg", "0");

                        if (isSyncCoreFinish == 0)
                        {
                            // Result path is the SyncCore config folder, then Users, then the USID
                            // registry value, then Folder\<id>.json.
                            jsonfile = RUtility.UserSyncCoreConfigPath + "\\Users\\" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "\\Folder\\" + tmp[1] + ".json";
                            if (File.Exists(jsonfile))
                            {
                                string json_Text = File.ReadAllText(jsonfile);
                                if (!string.IsNullOrEmpty(json_Text))
                                {
                                    // An empty file or a missing browse list adds no nodes.
                                    IList<SyncRequest.browsedata> browse = (new JavaScriptSerializer()).Deserialize<SyncRequest.Response_browsefolder>(json_Text).browse;
                                    if (browse != null)
                                    {
                                        for (int i = 0; i < browse.Count; i++)
                                        {
                                            if (browse[i].isfolder == "1")//判斷是否是資料夾
                                            {
                                                TreeNode node1 = new TreeNode();
                                                node1.Text = browse[i].display;
                                                // Old-format tags have two parts, so AfterSelect
                                                // leaves Return_Restore_User_Path empty for these
                                                // nodes.
                                                node1.Tag = "0" + "|" + browse[i].id;
                                                node1.ImageIndex = this.ImageIndex_Folder;
                                                // The placeholder child gives the folder an expand
                                                // glyph, which triggers AfterExpand.
                                                node1.Nodes.Add("loading...");
                                                treeView_RestoreSET.Nodes.Add(node1);
                                            }
                                            else if (browse[i].isfolder == "0")
                                            {
                                                TreeNode node1 = new TreeNode();
                                                node1.Text = browse[i].display;
                                                node1.Tag = "0" + "|" + browse[i].id;
                                                node1.ImageIndex = this.ImageIndex_File;
                                                treeView_RestoreSET.Nodes.Add(node1);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        GetisNewbrowse(tmp[2], "", "load", null);
                    }
                }
            }
        }


        public void WriteTextSafe(string txtJson)
        {
            if (!string.IsNullOrEmpty(txtJson))
            {
                JObject UserInfoJsonObject = JObject.Parse(txtJson);

                // Each top-level property is one entry keyed by its name. Keys are sorted by name,
                // so nodes appear in key order rather than file order.
                keys = UserInfoJsonObject.Properties().OrderBy(s => s.Name).Select(p => p.Name).ToList();
                for (int i = 0; i < keys.Count; i++)
                {
                    String isFolder = ((JObject)UserInfoJsonObject[keys[i]])["isFolder"].ToString();
                    String name = ((JObject)UserInfoJsonObject[keys[i]])["name"].ToString();
                    // Entries whose isFolder is neither "1" nor "0" are skipped.
                    if (isFolder == "1")
                    {
                        TreeNode node1 = new TreeNode();
                        node1.Text = SimpleBase64.Decode(name, "UTF8");
                        // The tag keeps the still-encoded name along with the key, giving the
                        // three-part form that AfterSelect turns into a service ID and a user
                        // path.
                        node1.Tag = "1" + "|" + name + "|" + keys[i];
                        node1.ImageIndex = this.ImageIndex_Folder;
                        node1.Nodes.Add("loading...");
                        treeView_RestoreSET.Nodes.Add(node1);
                    }
                    else if (isFolder == "0")
                    {
                        TreeNode node1 = new TreeNode();
                        node1.Text = SimpleBase64.Decode(name, "UTF8");
                        node1.Tag = "1" + "|" + name + "|" + keys[i]; //hostfolder資料夾名稱Base64
                        node1.ImageIndex = this.ImageIndex_File;
                        treeView_RestoreSET.Nodes.Add(node1);
                    }
                }
            }
        }

        private void GetisNewbrowse(string hostFolderId, string base64_browse_path, string type, TreeNode N1)
        {
            string txtJson = string.Empty;
            string jsonfile = string.Empty;

            // The request is built and serialized on the UI thread before Task.Run, because it
            // reads the time combo box's Text.
            Object Obj = SyncCoreReadWriteJson.WriteJson_runTimelineBackupBrowseBase(hostFolderId, CB_Restore_Select_Time.Text.ToString(), base64_browse_path);
            string Obj_json = Newtonsoft.Json.JsonConvert.SerializeObject(Obj);
            // The generation is captured now. By the time the continuation runs, a newer selection
            // may have incremented browseGeneration.
            int generation = browseGeneration;
            System.Threading.Tasks.Task<int> oTask = System.Threading.Tasks.Task.Run(() =>
            {
                SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runTimelineBackupBrowseBase.json"), Obj_json);
                int isSyncCoreFinish = SyncCore.Open_SyncCore("runTimelineBackupBrowseBase.json", "0");
                return isSyncCoreFinish;
            });
            // The continuation is scheduled on the UI synchronization context, so WriteTextSafe
            // can touch the tree. For that reason this method must be called from the UI thread.
            // If the task faulted, reading antecedent.Result throws.
            oTask.ContinueWith((antecedent) =>
            {
                int isSyncCoreFinish = antecedent.Result;
                if (isSyncCoreFinish == 0 && generation == browseGeneration)
                {
                    // Every new-format listing is read from the same browse.json file under the
                    // user's Folder directory.
                    jsonfile = RUtility.UserSyncCoreConfigPath + "\\Users\\" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + "\\Folder\\browse.json";
                    if (File.Exists(jsonfile))
                    {
                        txtJson = File.ReadAllText(jsonfile);
                        WriteTextSafe(txtJson);
                    }
                }
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList1, and then the form's own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls and wires the time combo's DropDownClosed, the tree's select, expand
        /// and click events, and the Load handler. Both dialog buttons also carry a DialogResult,
        /// so clicking either one closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node4");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node5");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node1", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Node2");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Node3");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Node0", new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4,
            treeNode5});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreDATASetting));
            this.lab_Restore_Select_Host = new System.Windows.Forms.Label();
            this.lab_Restore_Select_Time = new System.Windows.Forms.Label();
            this.CB_Restore_Select_Host = new System.Windows.Forms.ComboBox();
            this.CB_Restore_Select_Time = new System.Windows.Forms.ComboBox();
            this.lab_restore_data_location = new System.Windows.Forms.Label();
            this.txt_restore_data_location = new System.Windows.Forms.TextBox();
            this.picbox_path = new System.Windows.Forms.PictureBox();
            this.Panel__Restoretree = new System.Windows.Forms.Panel();
            this.treeView_RestoreSET = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lab_Restore_Data = new System.Windows.Forms.Label();
            this.btn_file_restore = new AltoControls.AltoButton();
            this.btnCancel = new AltoControls.AltoButton();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_path)).BeginInit();
            this.Panel__Restoretree.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_Restore_Select_Host
            // 
            this.lab_Restore_Select_Host.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Restore_Select_Host.ForeColor = System.Drawing.Color.Black;
            this.lab_Restore_Select_Host.Location = new System.Drawing.Point(20, 42);
            this.lab_Restore_Select_Host.Name = "lab_Restore_Select_Host";
            this.lab_Restore_Select_Host.Size = new System.Drawing.Size(250, 39);
            this.lab_Restore_Select_Host.TabIndex = 74;
            this.lab_Restore_Select_Host.Text = "選擇裝置*";
            this.lab_Restore_Select_Host.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_Restore_Select_Time
            // 
            this.lab_Restore_Select_Time.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_Restore_Select_Time.ForeColor = System.Drawing.Color.Black;
            this.lab_Restore_Select_Time.Location = new System.Drawing.Point(296, 42);
            this.lab_Restore_Select_Time.Name = "lab_Restore_Select_Time";
            this.lab_Restore_Select_Time.Size = new System.Drawing.Size(254, 39);
            this.lab_Restore_Select_Time.TabIndex = 75;
            this.lab_Restore_Select_Time.Text = "選擇備份時間*";
            this.lab_Restore_Select_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CB_Restore_Select_Host
            // 
            this.CB_Restore_Select_Host.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CB_Restore_Select_Host.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Restore_Select_Host.DropDownWidth = 250;
            this.CB_Restore_Select_Host.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_Restore_Select_Host.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Restore_Select_Host.ForeColor = System.Drawing.Color.Black;
            this.CB_Restore_Select_Host.FormattingEnabled = true;
            this.CB_Restore_Select_Host.Location = new System.Drawing.Point(20, 88);
            this.CB_Restore_Select_Host.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CB_Restore_Select_Host.Name = "CB_Restore_Select_Host";
            this.CB_Restore_Select_Host.Size = new System.Drawing.Size(250, 27);
            this.CB_Restore_Select_Host.TabIndex = 83;
            // 
            // CB_Restore_Select_Time
            // 
            this.CB_Restore_Select_Time.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CB_Restore_Select_Time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Restore_Select_Time.DropDownWidth = 250;
            this.CB_Restore_Select_Time.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_Restore_Select_Time.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_Restore_Select_Time.ForeColor = System.Drawing.Color.Black;
            this.CB_Restore_Select_Time.FormattingEnabled = true;
            this.CB_Restore_Select_Time.IntegralHeight = false;
            this.CB_Restore_Select_Time.Location = new System.Drawing.Point(300, 88);
            this.CB_Restore_Select_Time.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CB_Restore_Select_Time.Name = "CB_Restore_Select_Time";
            this.CB_Restore_Select_Time.Size = new System.Drawing.Size(250, 27);
            this.CB_Restore_Select_Time.TabIndex = 77;
            this.CB_Restore_Select_Time.DropDownClosed += new System.EventHandler(this.CB_Restore_Select_Time_DropDownClosed);
            // 
            // lab_restore_data_location
            // 
            this.lab_restore_data_location.Font = new System.Drawing.Font("微軟正黑體", 10.2F);
            this.lab_restore_data_location.ForeColor = System.Drawing.Color.Black;
            this.lab_restore_data_location.Location = new System.Drawing.Point(20, 388);
            this.lab_restore_data_location.Name = "lab_restore_data_location";
            this.lab_restore_data_location.Size = new System.Drawing.Size(125, 61);
            this.lab_restore_data_location.TabIndex = 80;
            this.lab_restore_data_location.Text = "取回位置";
            this.lab_restore_data_location.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_restore_data_location
            // 
            this.txt_restore_data_location.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.txt_restore_data_location.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_restore_data_location.ForeColor = System.Drawing.Color.Black;
            this.txt_restore_data_location.Location = new System.Drawing.Point(151, 400);
            this.txt_restore_data_location.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_restore_data_location.Name = "txt_restore_data_location";
            this.txt_restore_data_location.ReadOnly = true;
            this.txt_restore_data_location.Size = new System.Drawing.Size(353, 27);
            this.txt_restore_data_location.TabIndex = 81;
            this.txt_restore_data_location.Text = "C:\\BRIVERIAWebStorageTimelineBackup";
            this.txt_restore_data_location.Click += new System.EventHandler(this.picbox_path_Click);
            // 
            // picbox_path
            // 
            this.picbox_path.BackgroundImage = global::WindowsBackup.Properties.Resources.browse;
            this.picbox_path.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picbox_path.Location = new System.Drawing.Point(510, 396);
            this.picbox_path.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picbox_path.Name = "picbox_path";
            this.picbox_path.Size = new System.Drawing.Size(40, 35);
            this.picbox_path.TabIndex = 82;
            this.picbox_path.TabStop = false;
            this.picbox_path.Click += new System.EventHandler(this.picbox_path_Click);
            // 
            // Panel__Restoretree
            // 
            this.Panel__Restoretree.Controls.Add(this.treeView_RestoreSET);
            this.Panel__Restoretree.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Panel__Restoretree.Location = new System.Drawing.Point(20, 125);
            this.Panel__Restoretree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Panel__Restoretree.Name = "Panel__Restoretree";
            this.Panel__Restoretree.Size = new System.Drawing.Size(530, 260);
            this.Panel__Restoretree.TabIndex = 84;
            this.Panel__Restoretree.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel__Restoretree_Paint);
            // 
            // treeView_RestoreSET
            // 
            this.treeView_RestoreSET.FullRowSelect = true;
            this.treeView_RestoreSET.ImageIndex = 0;
            this.treeView_RestoreSET.ImageList = this.imageList1;
            this.treeView_RestoreSET.Location = new System.Drawing.Point(0, 0);
            this.treeView_RestoreSET.Name = "treeView_RestoreSET";
            treeNode1.Name = "Node4";
            treeNode1.Text = "Node4";
            treeNode2.Name = "Node5";
            treeNode2.Text = "Node5";
            treeNode3.Name = "Node1";
            treeNode3.Text = "Node1";
            treeNode4.Name = "Node2";
            treeNode4.Text = "Node2";
            treeNode5.Name = "Node3";
            treeNode5.Text = "Node3";
            treeNode6.Name = "Node0";
            treeNode6.Text = "Node0";
            this.treeView_RestoreSET.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6});
            this.treeView_RestoreSET.SelectedImageIndex = 0;
            this.treeView_RestoreSET.Size = new System.Drawing.Size(530, 260);
            this.treeView_RestoreSET.TabIndex = 87;
            this.treeView_RestoreSET.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_RestoreSET_AfterExpand);
            this.treeView_RestoreSET.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_RestoreSET_AfterSelect);
            this.treeView_RestoreSET.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_RestoreSET_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "graphics.ico");
            this.imageList1.Images.SetKeyName(1, "info.ico");
            this.imageList1.Images.SetKeyName(2, "sign8.ico");
            this.imageList1.Images.SetKeyName(3, "server_explorer.ico");
            this.imageList1.Images.SetKeyName(4, "performance_explorer.ico");
            this.imageList1.Images.SetKeyName(5, "exclamation.ico");
            this.imageList1.Images.SetKeyName(6, "folder1.ico");
            this.imageList1.Images.SetKeyName(7, "resource_view.ico");
            this.imageList1.Images.SetKeyName(8, "favorites.ico");
            this.imageList1.Images.SetKeyName(9, "mail.ico");
            this.imageList1.Images.SetKeyName(10, "favicon.ico");
            // 
            // lab_Restore_Data
            // 
            this.lab_Restore_Data.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Restore_Data.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.lab_Restore_Data.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.lab_Restore_Data.Location = new System.Drawing.Point(0, 0);
            this.lab_Restore_Data.Name = "lab_Restore_Data";
            this.lab_Restore_Data.Size = new System.Drawing.Size(572, 42);
            this.lab_Restore_Data.TabIndex = 85;
            this.lab_Restore_Data.Text = "取回資料*";
            this.lab_Restore_Data.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_file_restore
            // 
            this.btn_file_restore.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_file_restore.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.btn_file_restore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_file_restore.BackColor = System.Drawing.Color.White;
            this.btn_file_restore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_file_restore.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_file_restore.ForeColor = System.Drawing.Color.White;
            this.btn_file_restore.Inactive1 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_file_restore.Inactive2 = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_file_restore.Location = new System.Drawing.Point(304, 452);
            this.btn_file_restore.Name = "btn_file_restore";
            this.btn_file_restore.Radius = 5;
            this.btn_file_restore.Size = new System.Drawing.Size(250, 40);
            this.btn_file_restore.Stroke = true;
            this.btn_file_restore.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btn_file_restore.TabIndex = 117;
            this.btn_file_restore.Text = "套用X";
            this.btn_file_restore.Transparency = false;
            this.btn_file_restore.Click += new System.EventHandler(this.btn_file_restore_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Active1 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnCancel.Active2 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btnCancel.Inactive1 = System.Drawing.Color.White;
            this.btnCancel.Inactive2 = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(20, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 5;
            this.btnCancel.Size = new System.Drawing.Size(250, 40);
            this.btnCancel.Stroke = true;
            this.btnCancel.StrokeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
            this.btnCancel.TabIndex = 118;
            this.btnCancel.Text = "取消X";
            this.btnCancel.Transparency = false;
            this.btnCancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // RestoreDATASetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(572, 504);
            this.Controls.Add(this.btn_file_restore);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lab_Restore_Data);
            this.Controls.Add(this.picbox_path);
            this.Controls.Add(this.txt_restore_data_location);
            this.Controls.Add(this.lab_restore_data_location);
            this.Controls.Add(this.CB_Restore_Select_Time);
            this.Controls.Add(this.CB_Restore_Select_Host);
            this.Controls.Add(this.lab_Restore_Select_Time);
            this.Controls.Add(this.lab_Restore_Select_Host);
            this.Controls.Add(this.Panel__Restoretree);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(65)))), ((int)(((byte)(132)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "RestoreDATASetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.RestoreDATASetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picbox_path)).EndInit();
            this.Panel__Restoretree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
