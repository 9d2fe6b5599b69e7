/*
 * Drives the restore tab: it fills the host and time combo boxes, loads backup listings into the
 * restore tree, and turns the checked tree nodes into FormBupHome.Restorepath. Listings come by
 * two routes. New backups are fetched with a JSON timeline-browse request that SyncCore runs on a
 * background task. Old backups use an INI config that SyncCore runs synchronously. Both routes
 * read a result JSON file. FillList parses it into the shared _pathBrowseBases collection, and
 * InsertNodes then builds tree nodes from that collection, so FillList must run first. Each node's
 * Tag packs '|'-separated fields that getRestoreSelectData later reads back through
 * SharedFunction.GetSplitField.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using static WindowsBackup.FormBackupHome;
using static SyncRequest;
using System.Management;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using static WindowsBackup.Controller.RUtility;
using System.Web.Script.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using AltoControls;
using System.Drawing;
using System.Collections;
using Obsaza.Utility;
using WindowsBackup.Views;
using WindowsBackup.Controller;

namespace WindowsBackup.Controller
{
	class RestoreTreeViewSetting
	{
		public static String Return_RestoreLocalPath = "";
		public static String Return_RestoreServiceID = "";
		public static String Return_RestoreServerIsFolder = "";
		public static String Return_RestoreSelectData = "";
		public static String Return_Restore_User_Path = "";
        public static String Return_RestoreNewOldBackup = "";

        /// <summary>
        /// Binds the host list or, if that is null, the time list to the combo box; the host list
        /// wins when both are given. Nothing happens unless the restore button is visible. When
        /// both lists are null, the box stays unbound after its DataSource is cleared.
        /// </summary>
        public static void initCombobox(System.Windows.Forms.ComboBox cname , List<FormBackupHome.DataHostItem> Hostdatas, List<FormBackupHome.DataTimeItem> Timedatas)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            if (FormLoader.FormBupHome.btn_Restore_Data.Visible == true)
            {
                // DataSource is cleared first so the old binding is dropped before DisplayMember
                // and ValueMember are set. The items then show their "Display" text and expose
                // their "Id" as the value.
                cname.DataSource = null;
                cname.DisplayMember = "Display";
                cname.ValueMember = "Id";
                cname.BeginUpdate();
                if (Hostdatas != null)
                {
                    cname.DataSource = Hostdatas;
                }
                else if (Timedatas != null)
                {
                    cname.DataSource = Timedatas;
                }

                // The remembered selection is restored with FindString, a case-insensitive prefix
                // match on the display text. If no item matches, it returns -1 and the selection
                // is cleared.
                if (!string.IsNullOrEmpty(FormLoader.CP.RestoreSelectHostItem) && Hostdatas != null)
                {
                    cname.SelectedIndex = cname.FindString(FormLoader.CP.RestoreSelectHostItem);
                }
                if (!string.IsNullOrEmpty(FormLoader.CP.RestoreSelectTimeItem) && Timedatas != null)
                {
                    cname.SelectedIndex = cname.FindString(FormLoader.CP.RestoreSelectTimeItem);
                }

                cname.EndUpdate();
            }
        }

        /// <summary>
        /// Enabled buttons get a dark blue background and disabled ones get silver. Update repaints
        /// the button at once instead of waiting for the next paint cycle.
        /// </summary>
        public static void btnControlSwitch(bool type, AltoButton buttonname)
        {
            buttonname.Enabled = type;
            if (type == true)
            {
                buttonname.BackColor = System.Drawing.Color.FromArgb(35, 65, 132);
            }
            else
            {
                buttonname.BackColor = System.Drawing.Color.Silver;
            }
            buttonname.Radius = 5;
            buttonname.Update();
        }

        /// <summary>
        /// Turns the checked tree nodes into Restorepath. The tag fields split on '|' are: 0 the
        /// source ("1" new backup, "0" old), 2 the key, 3 isFolder and 4 the decoded key or id. The
        /// lists and Restorepath are cleared on every call.
        /// </summary>
        public static void getRestoreSelectData()
        {
            int cou;
            int ii;
            // These lists are shared, so they are emptied first; otherwise entries from an earlier
            // selection would carry over into this result.
            lstSelFoder.Clear();
            lstMergeFoder.Clear();
            lstSelFile.Clear();

            // With no checked nodes, callers see an empty array rather than the previous paths or
            // null.
            FormLoader.FormBupHome.Restorepath = new RESTORE_PATH[0];
            if (FormLoader.FormBupHome.treeListView_RestoreSET.CheckedNodes.Count > 0)
            {
                foreach (LidorSystems.IntegralUI.Lists.TreeListViewNode tn in FormLoader.FormBupHome.treeListView_RestoreSET.CheckedNodes)
                {
                    if (tn != null && tn.Tag != null)
                    {
                        string tag = tn.Tag.ToString();
                        string tag2 = tn.TagString;
                        if (!String.IsNullOrEmpty(tag))
                        {
                            // A folder goes into both lists. lstSelFoder drives the outer loop
                            // below while lstMergeFoder is pruned, so every selected folder is
                            // still compared after it has been removed from the merge list.
                            string isFolder = SharedFunction.GetSplitField(tag, 3);
                            if (isFolder == "1")
                            {
                                lstSelFoder.Add(new DataPathItem(tag, SharedFunction.GetSplitField(tag, 4)));
                                lstMergeFoder.Add(new DataPathItem(tag, SharedFunction.GetSplitField(tag, 4)));
                            }
                            else if (isFolder == "0")
                            {
                                // A checked file is kept only when it sits below a parent node
                                // that is not checked, since a checked parent folder already
                                // covers it. Only nodes with Level above 0 pass this test.
                                if (tn.Level > 0 && tn.Parent != null)
                                {
                                    if (((LidorSystems.IntegralUI.Lists.TreeListViewNode)tn.Parent).Checked == false)
                                    {
                                        lstSelFile.Add(tag);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (lstSelFoder.Count > 0)
            {
                string PathStr = string.Empty;
                string keyPath = string.Empty;

                // Each selected folder is compared with each folder still in the merge list, using
                // Str_path, which is tag field 4. ToArray takes snapshots, so removing entries
                // from lstMergeFoder during the loop is allowed.
                foreach (DataPathItem tn in lstSelFoder.ToArray())
                {
                    string FolderName = tn.Str_path;
                    foreach (DataPathItem tn1 in lstMergeFoder.ToArray())
                    {
                        string keyPath2 = tn1.Str_path;
                        // Paths of one character or fewer skip the pair tests; one-character paths
                        // are handled by the RemoveAll after the inner loop.
                        if (FolderName.Length > 1 && keyPath2.Length > 1)
                        {
                            PathStr = FolderName;
                            keyPath = keyPath2;
                            string[] keyPath2Array = keyPath2.Split(@"\".ToCharArray());
                            string[] FolderNameArray = FolderName.Split(@"\".ToCharArray());

                            if (PathStr.Length == 3)
                            {
                                PathStr = FolderName.Replace(@"\", "");
                            }

                            // Case-insensitive test for FolderName nested below keyPath2, which
                            // drops FolderName. For example, keyPath2 "C:/Data" drops
                            // "C:/Data/Sub" and keeps the sibling "C:/Data2".
                            if (FolderName.ToLower(CultureInfo.InvariantCulture).IndexOf(keyPath2.TrimEnd('/').ToLower(CultureInfo.InvariantCulture) + "/") == 0)
                            {
                                // The nested path must not split into fewer backslash segments
                                // than the path it sits under.
                                if (keyPath2Array.Count() != 0 && FolderNameArray.Count() != 0 && keyPath2Array.Count() <= FolderNameArray.Count())
                                {
                                    if (keyPath2.Length != FolderName.Length)
                                    {
                                        // Lookup is by exact string. If the entry was already
                                        // removed, FirstOrDefault yields null, Remove returns
                                        // false and the list is unchanged.
                                        DataPathItem tn2 = lstMergeFoder.FirstOrDefault(t => t.Str_path == FolderName);
                                        lstMergeFoder.Remove(tn2);
                                    }
                                }
                            }
                            // This is the mirror of the test above. When keyPath2 is nested below
                            // FolderName, keyPath2 is dropped, so each pair keeps only the outer
                            // folder.
                            if (keyPath2.ToLower(CultureInfo.InvariantCulture).IndexOf(FolderName.TrimEnd('/').ToLower(CultureInfo.InvariantCulture) + "/") == 0)
                            {
                                if (keyPath2Array.Count() != 0 && FolderNameArray.Count() != 0 && FolderNameArray.Count() <= keyPath2Array.Count())
                                {

                                    if (keyPath2.Length != FolderName.Length)
                                    {
                                        if (keyPath2.Length > FolderName.Length)
                                        {
                                            DataPathItem tn2 = lstMergeFoder.FirstOrDefault(t => t.Str_path == keyPath2);
                                            lstMergeFoder.Remove(tn2);
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // For a one-character folder path such as "X", every merge entry containing
                    // "X/" is removed. Contains matches anywhere in the string, so "X/a" goes.
                    if (FolderName.Length == 1)
                    {
                        lstMergeFoder.RemoveAll(x => x.Str_path.Contains(FolderName + @"/"));
                    }
                }
            }

            // The array is sized for the merged folders plus the files. ii runs across both loops,
            // so folders fill the first slots and files follow. For example, 2 folders and 3 files
            // give indexes 0–1 for folders and 2–4 for files.
            cou = lstMergeFoder.Count + lstSelFile.Count;
            ii = 0;
            if (cou > 0)
            {
                FormLoader.FormBupHome.Restorepath = new RESTORE_PATH[cou];

                if (lstMergeFoder.Count > 0)
                {
                    foreach (DataPathItem tn in lstMergeFoder.ToArray())
                    {
                        string Dis_text = string.Empty;
                        // Field 0 picks the restore path. A new-backup tag ("1") uses field 2, the
                        // still-encoded key; an old-backup tag ("0") uses field 4, the id; any
                        // other value leaves the path empty. For example, tag "0|||1|42" yields
                        // path "42" with is_folder 1.
                        string tag_path_type = SharedFunction.GetSplitField(tn.Tag, 0);
                        if (tag_path_type == "1")
                        {
                            Dis_text = SharedFunction.GetSplitField(tn.Tag, 2);
                        }
                        else if (tag_path_type == "0")
                        {
                            Dis_text = SharedFunction.GetSplitField(tn.Tag, 4);
                        }
                        FormLoader.FormBupHome.Restorepath[ii] = new RESTORE_PATH { path = Dis_text, is_folder = 1 };
                        ii++;
                    }
                }

                if (lstSelFile.Count > 0)
                {
                    // Files use the same field choice as folders above, but are stored with
                    // is_folder 0.
                    foreach (string tn in lstSelFile.ToArray())
                    {
                        string Dis_text = string.Empty;
                        string tag_path_type = SharedFunction.GetSplitField(tn, 0);
                        if (tag_path_type == "1")
                        {
                            Dis_text = SharedFunction.GetSplitField(tn, 2);
                        }
                        else if (tag_path_type == "0")
                        {
                            Dis_text = SharedFunction.GetSplitField(tn, 4);
                        }
                        FormLoader.FormBupHome.Restorepath[ii] = new RESTORE_PATH { path = Dis_text, is_folder = 0 };
                        ii++;
                    }
                }

            }
        }

        /// <summary>
        /// A host value other than "0" hands off to
        /// View_RestoreList.CheckIfAlreadyBackup("Select"). Otherwise the time box is reset to a
        /// single "Please_Select" item with id "0", which both browse methods treat as no
        /// selection. Any exception is shown in a message box instead of propagating.
        /// </summary>
        public static void addRestoreHostTimeList()
        {
            try
            {
                if (FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedValue != null && FormLoader.FormBupHome.CB_Restore_Select_Host.SelectedValue.ToString() != "0")
                {
                    View_RestoreList.CheckIfAlreadyBackup("Select");
                }
                else
                {
                    List<FormBackupHome.DataTimeItem> timedatas = new List<DataTimeItem>();
                    timedatas.Add(new DataTimeItem("0", FormLoader.rm.GetString("Please_Select")));
                    initCombobox(FormLoader.FormBupHome.CB_Restore_Select_Time, null, timedatas);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), FormLoader.FormTitle);
            }
        }


        /// <summary>
        /// Loads a new-backup listing. N1 null loads the tree root; a node loads that node's
        /// children. Nothing happens unless a time item other than "0" is selected. The request
        /// uses field 2 of the selected time value, the displayed time text and the base64 browse
        /// path.
        /// </summary>
        public static void GetisNewbrowse(string base64_browse_path, LidorSystems.IntegralUI.Lists.TreeListViewNode N1)
        {
            string txtJson = string.Empty;
            string jsonfile = string.Empty;
            if (FormLoader.FormBupHome.CB_Restore_Select_Time.SelectedValue != null && FormLoader.FormBupHome.CB_Restore_Select_Time.SelectedValue.ToString() != "0")
            {

                var browseRequest = SyncCoreReadWriteJson.WriteJson_runTimelineBackupBrowseBase(SharedFunction.GetSplitField(FormLoader.FormBupHome.CB_Restore_Select_Time.SelectedValue.ToString(), 2), FormLoader.FormBupHome.CB_Restore_Select_Time.Text.ToString(), base64_browse_path);
                string Obj_json = JsonConvert.SerializeObject(browseRequest);

                Task<int> task = Task.Factory.StartNew<int>(() =>
                {
                    // The request file is written before SyncCore is started with that file name.
                    // Both steps run in the same task, so this order always holds.
                    SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runTimelineBackupBrowseBase.json"), Obj_json);
                    int result = SyncCore.Open_SyncCore("runTimelineBackupBrowseBase.json", "0");
                    return result;
                }, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);

                // The continuation runs on the synchronization context captured here, so this
                // method must be called from the UI thread to touch the controls. A faulted
                // background task counts as a non-zero result.
                task.ContinueWith((antecedent) =>
                {
                    int exitCode = antecedent.Exception != null ? -1 : antecedent.Result;
                    // Only a result of 0 updates the tree. The host list and loading labels are
                    // restored for every result.
                    if (exitCode == 0)
                    {
                        // The result is read from
                        // UserSyncCoreConfigPath\Users\<USID>\Folder\browse.json, where USID comes
                        // from the registry with "" as default. If the file is missing, the tree
                        // is left unchanged but the controls below are still reset.
                        jsonfile = RUtility.UserSyncCoreConfigPath + @"\Users\" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + @"\Folder\browse.json";
                        if (File.Exists(jsonfile))
                        {
                            txtJson = File.ReadAllText(jsonfile);
                            FillList(txtJson, "NewBackup");
                            // A root load clears the whole tree before inserting. A node load
                            // passes N1, and InsertNodes replaces that node's children.
                            if (N1 == null)
                            {
                                FormLoader.FormBupHome.treeListView_RestoreSET.Nodes.Clear();
                                InsertNodes(null, "NewBackup");
                                FormLoader.FormBupHome.treeListView_RestoreSET.Enabled = true;
                                FormLoader.FormBupHome.treeListView_RestoreSET.NormalColumnStyle.HeaderTextColor = Color.Black;
                                FormLoader.FormBupHome.treeListView_RestoreSET.ResumeUpdate();
                            }
                            else
                            {
                                InsertNodes(N1, "NewBackup");
                            }
                            FormLoader.FormBupHome.treeListView_RestoreSET.ResumeUpdate();
                            FormBackupHome.GetRestoreTreeViewTotalVisibleNodeCount(FormLoader.FormBupHome.treeListView_RestoreSET.Nodes);
                        }
                    }

                    FormLoader.FormBupHome.CB_Restore_Select_Host.Enabled = true;
                    FormLoader.FormBupHome.lab_Retrieving_Data.Visible = false;
                    FormLoader.FormBupHome.lab_loadinggif.Visible = false;
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }

        }


        /// <summary>
        /// Old-backup counterpart of GetisNewbrowse. It runs SyncCore on the calling thread and
        /// blocks until SyncCore returns. An empty entryid does nothing at all, not even
        /// re-enabling the host list. The result is read from &lt;entryid&gt;.json in the same user
        /// folder. N1 is passed through unchanged; when it is null, InsertNodes appends at the root
        /// without clearing the tree first.
        /// </summary>
        public static void GetisOldbrowse(string entryid, LidorSystems.IntegralUI.Lists.TreeListViewNode N1)
        {
            if (entryid != "")
            {
                SyncCoreReadWriteIni.WriteIni_runBrowseFolder(RUtility.UserSyncCoreConfigPath, entryid);

                int exitCode = SyncCore.Open_SyncCore("runBrowseFolder.cfg", "0");
                if (exitCode == 0)
                {
                    string jsonfile = RUtility.UserSyncCoreConfigPath + @"\Users\" + RKey.GetRegistryKey(RUtility.UserRegistryPath, "USID", "") + @"\Folder\" + entryid + ".json";
                    if (File.Exists(jsonfile))
                    {
                        var objSerializer = new JavaScriptSerializer();
                        objSerializer.MaxJsonLength = Int32.MaxValue;
                        string txtJson = File.ReadAllText(jsonfile);
                        FillList(txtJson, "OldBackup");
                        InsertNodes(N1, "OldBackup");

                        FormLoader.FormBupHome.treeListView_RestoreSET.Enabled = true;
                        FormLoader.FormBupHome.treeListView_RestoreSET.NormalColumnStyle.HeaderTextColor = Color.Black;
                        FormLoader.FormBupHome.treeListView_RestoreSET.ResumeUpdate();
                        FormBackupHome.GetRestoreTreeViewTotalVisibleNodeCount(FormLoader.FormBupHome.treeListView_RestoreSET.Nodes);
                    }
                }

                // These run for any exit code, so the host list is usable again even when the
                // browse failed.
                FormLoader.FormBupHome.CB_Restore_Select_Host.Enabled = true;
                FormLoader.FormBupHome.lab_Retrieving_Data.Visible = false;
                FormLoader.FormBupHome.lab_loadinggif.Visible = false;
            }
        }


        /// <summary>
        /// Holds the property names, sorted by name, from the last new-backup JSON; FillList only
        /// uses it while filling dataKeyname.
        /// </summary>
        private static IList<string> keys = null;

        /// <summary>
        /// Rebuilds _pathBrowseBases and dataKeyname from scratch, so only the last JSON counts,
        /// and null or empty JSON leaves both empty. New-backup JSON is an object keyed by base64
        /// names and sorted by Base64_name. Old-backup JSON holds a browse array of
        /// display/isfolder/id entries. In both cases the entry's position in the list becomes its
        /// index string.
        /// </summary>
        private static void FillList(string txtJson, string type)
        {
            PathBrowseBaseObject file = null;
            _pathBrowseBases.Clear();
            FormBackupHome.dataKeyname.Clear();
            if (!string.IsNullOrEmpty(txtJson))
            {
                if (type == "NewBackup")
                {
                    JObject d = JObject.Parse(txtJson);
                    keys = d.Properties().OrderBy(s => s.Name).Select(p => p.Name).ToList();

                    for (int j = 0; j < keys.Count; j++)
                    {
                        FormBackupHome.dataKeyname.Add(new DataKeyNamesItem(keys[j], SimpleBase64.Decode(keys[j], "UTF8")));
                    }
                    FormBackupHome.dataKeyname.Sort((x, y) => x.Base64_name.CompareTo(y.Base64_name));
                    for (int j = 0; j < FormBackupHome.dataKeyname.Count; j++)
                    {
                        // isFolder, name and modifiedTimeMillis must exist in each entry: a
                        // missing property yields null and ToString throws. sizeByte and id are
                        // optional and default to empty.
                        string isFolder = d[FormBackupHome.dataKeyname[j].Name]["isFolder"].ToString();
                        string name = d[FormBackupHome.dataKeyname[j].Name]["name"].ToString();
                        string sizeKeyName = FormBackupHome.dataKeyname[j].Name;
                        string modifiedTimeMillis = d[FormBackupHome.dataKeyname[j].Name]["modifiedTimeMillis"].ToString();
                        string sizeByte = string.Empty;
                        string id = string.Empty;
                        if (d[FormBackupHome.dataKeyname[j].Name]["sizeByte"] != null)
                        {
                            sizeByte = d[FormBackupHome.dataKeyname[j].Name]["sizeByte"].ToString();
                        }
                        if (d[FormBackupHome.dataKeyname[j].Name]["id"] != null)
                        {
                            id = d[FormBackupHome.dataKeyname[j].Name]["id"].ToString();
                        }
                        file = new PathBrowseBaseObject(Convert.ToString(j), sizeKeyName, name, isFolder, modifiedTimeMillis, sizeByte, id);
                        _pathBrowseBases.Add(file);
                    }


                }
                else
                {
                    // MaxJsonLength is raised to Int32.MaxValue so large listings are not rejected
                    // by the serializer's default length limit.
                    var objSerializer = new JavaScriptSerializer();
                    objSerializer.MaxJsonLength = Int32.MaxValue;
                    var j = objSerializer.Deserialize<Response_browsefolder>(txtJson);
                    if (j.browse != null)
                    {
                        for(int i=0;i< j.browse.Count; i++)
                        {
                            file = new PathBrowseBaseObject(Convert.ToString(i), "", j.browse[i].display, j.browse[i].isfolder, "", "", j.browse[i].id);
                            _pathBrowseBases.Add(file);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Adds a child node with only the name column filled. InsertNodes uses it for the
        /// "Loading..." placeholder that gives a folder something to expand, and InsertNodes clears
        /// it once that folder's real children are loaded.
        /// </summary>
        private static void InsertSubNode(LidorSystems.IntegralUI.Lists.TreeListViewNode parentNode, string subname)
        {
            var item = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
            LidorSystems.IntegralUI.Lists.TreeListViewSubItem subitem = null;
            //添加节点列
            for (int j = 0; j < FormLoader.FormBupHome.treeListView_RestoreSET.Columns.Count - 1; j++)
            {
                subitem = new LidorSystems.IntegralUI.Lists.TreeListViewSubItem();
                if (FormLoader.FormBupHome.treeListView_RestoreSET.Columns[j].HeaderText == FormLoader.rm.GetString("Restore_Name"))
                {
                    subitem.Text = subname;
                }
                item.SubItems.Add(subitem);
            }
            parentNode.Nodes.Add(item);
        }

        /// <summary>
        /// Builds an unattached node from _pathBrowseBases[index]; the caller adds it to the tree.
        /// It is used for both top-level and child nodes. The loop stops one column short of
        /// Columns.Count. Each subitem's Tag holds the index into _pathBrowseBases.
        /// </summary>
        private static LidorSystems.IntegralUI.Lists.TreeListViewNode InsertRootNode(int index, string type, LidorSystems.IntegralUI.Lists.TreeListViewNode n1)
        {
            var item = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
            LidorSystems.IntegralUI.Lists.TreeListViewSubItem subitem = null;
            string strCapacity = string.Empty;
            string isFolder = string.Empty;
            string strModuDate = string.Empty;

            //添加节点列
            for (int j = 0; j < FormLoader.FormBupHome.treeListView_RestoreSET.Columns.Count - 1; j++)
            {
                subitem = new LidorSystems.IntegralUI.Lists.TreeListViewSubItem();
                subitem.Tag = index;
                if (FormLoader.FormBupHome.treeListView_RestoreSET.Columns[j].HeaderText == FormLoader.rm.GetString("Restore_Name"))
                {
                    if (_pathBrowseBases[index].IsFolder == "1")
                    {
                        item.ImageIndex = ImageIndex_Folder;
                        isFolder = "1";
                    }
                    else
                    {
                        item.ImageIndex = ImageIndex_File;
                        isFolder = "0";
                    }

                    if (type == "NewBackup")  //新機備份資料
                    {
                        subitem.Text = SimpleBase64.Decode(_pathBrowseBases[index].Name, "UTF8");
                        // A new-backup tag reads "1|<decoded name>|<key>|<isFolder>|<decoded
                        // key>". For example, a folder "a" stored under key K gives "1|a|K|1|<K
                        // decoded>". getRestoreSelectData takes the restore path from field 2 and
                        // the nesting comparison from field 4.
                        item.Tag = "1|" + SimpleBase64.Decode(_pathBrowseBases[index].Name, "UTF8") + "|" + _pathBrowseBases[index].SimpleBase64KeyName + "|" + isFolder + "|" + SimpleBase64.Decode(_pathBrowseBases[index].SimpleBase64KeyName, "UTF8");
                        item.TagString = SimpleBase64.Decode(_pathBrowseBases[index].Name, "UTF8");
                    }
                    else                                    //Mydevice的備份資料
                    {
                        subitem.Text = _pathBrowseBases[index].Name;
                        // An old-backup tag reads "0|||<isFolder>|<id>", for example "0|||0|42".
                        // Fields 1 and 2 are empty, so both the restore path and the nesting
                        // comparison use the id.
                        item.Tag = "0|||" + isFolder + "|" + _pathBrowseBases[index].ID;
                        item.TagString = SimpleBase64.Decode(_pathBrowseBases[index].Name, "UTF8");
                    }
                }
                else if (FormLoader.FormBupHome.treeListView_RestoreSET.Columns[j].HeaderText == FormLoader.rm.GetString("Restore_Capacity"))
                {
                    strCapacity = _pathBrowseBases[index].SizeByte;
                    // Empty sizes stay blank; any other value must parse as an Int64 before
                    // BytesToString formats it.
                    if (strCapacity != "")
                    {
                        strCapacity = View_BackupList.BytesToString(Convert.ToInt64(strCapacity));
                    }
                    subitem.Text = strCapacity;
                }
                else if (FormLoader.FormBupHome.treeListView_RestoreSET.Columns[j].HeaderText == FormLoader.rm.GetString("Date_Modified"))
                {
                    if (n1 == null)         //如果為root目錄的話，是沒有日期的
                    {
                        subitem.Text = "";
                    }
                    else            //裡面資料夾+root都會執行
                    {
                        strModuDate = _pathBrowseBases[index].ModifiedTimeMillis;
                        if (strModuDate != "")
                        {
                            strModuDate = GetDateTime(Convert.ToInt64(strModuDate)).ToString("yyyy-MM-dd hh:mm:ss");
                        }
                        subitem.Text = strModuDate;
                    }
                }
                item.SubItems.Add(subitem);

                if (isFolder == "0" && _pathBrowseBases[index].ID == "")            //沒有真正的id存在，就不顯示
                {
                    item.Visible = false;
                }
            }
            return item;
        }

        /// <summary>
        /// Builds one node per _pathBrowseBases entry, in list order; folders get a placeholder
        /// child. N1 null appends the nodes at the tree root. Otherwise N1's children are replaced,
        /// and new children inherit N1's checked state, so items loaded into an already checked
        /// folder arrive checked.
        /// </summary>
        private static void InsertNodes(LidorSystems.IntegralUI.Lists.TreeListViewNode N1, string type)
        {
            LidorSystems.IntegralUI.Lists.TreeListViewNode n = null;

            if (N1 != null)
            {
                N1.Nodes.Clear();
            }

            for (int i = 0; i < _pathBrowseBases.Count; i++)
            {
                n = InsertRootNode(i, type, N1);
                if (_pathBrowseBases[i].IsFolder == "1")
                {
                    InsertSubNode(n, "Loading...");
                }

                if (N1 == null)
                {
                    FormLoader.FormBupHome.treeListView_RestoreSET.Nodes.Add(n);
                }
                else
                {
                    if (N1.Checked == true)
                    {
                        n.Checked = true;
                    }

                    N1.Nodes.Add(n);
                }
            }
            // The visible-node count is recomputed after the update resumes, so it includes the
            // nodes just added.
            FormLoader.FormBupHome.treeListView_RestoreSET.ResumeUpdate();
            FormBackupHome.GetRestoreTreeViewTotalVisibleNodeCount(FormLoader.FormBupHome.treeListView_RestoreSET.Nodes);

        }

        /// <summary>
        /// Takes midnight 1970-01-01 converted to local time, then adds the milliseconds. For
        /// example, a timeStamp of 3,600,000 gives one hour after that local epoch.
        /// </summary>
        private static DateTime GetDateTime(Int64 timeStamp)
        {
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            DateTime dt = dateTimeStart.AddMilliseconds(timeStamp);
            return dt;
        }


        /// <summary>
        /// Written by FillList and read by index in InsertRootNode and InsertNodes. It must be
        /// assigned before FillList runs, because FillList calls Clear on it.
        /// </summary>
        public static PathBrowseBaseObjectCollection _pathBrowseBases = null;

        /// <summary>
        /// Positions of the folder and file icons in the tree's image list.
        /// </summary>
        public static int ImageIndex_Folder = 6;
        public static int ImageIndex_File = 10;


    }

}
