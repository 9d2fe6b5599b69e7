/*
 * Validates a folder chosen for backup and records it as a value name under the current user's
 * backup-plan registry key, always with the data "-99|-99". BackupPathAdd is the entry point. It
 * rejects UNC paths and drive types disabled in the INI settings, then asks FolderPathComparison
 * for an exact duplicate and FolderPathMerge for overlap with existing entries before it writes.
 * FolderPathMerge may itself rewrite or delete entries while it checks, and it uses IsPathUnder
 * for containment by whole segments. GetListDisk separately lists the logical drive names of
 * external disks through WMI, and BackupButPathAddStyle sets a button's style from the selection
 * state of the shared backup list.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WindowsBackup.Controller;

namespace WindowsBackup.Views
{
    class View_BackupPathAdd
    {
        public static System.Windows.Forms.DialogResult DialogResult { get; private set; }

        /// <summary>
        /// Walks WMI from physical disk to partition to logical disk, so a drive's names are
        /// collected only when its disk reports external hard disk media. Disks with a null
        /// MediaType are skipped instead of being compared. The list is empty when no such disk is
        /// present.
        /// </summary>
        public static System.Collections.Generic.List<string> GetListDisk()
        {
            System.Collections.Generic.List<string> tempList = new System.Collections.Generic.List<string>();

            System.Management.ManagementClass manageClass = new System.Management.ManagementClass("Win32_DiskDrive");
            System.Management.ManagementObjectCollection managerCollection = manageClass.GetInstances();
            foreach (System.Management.ManagementObject managerObject in managerCollection)
            {
                if (managerObject.Properties["MediaType"].Value == null || managerObject.Properties["MediaType"].Value.ToString() != "External hard disk media") continue;
                foreach (System.Management.ManagementObject partition in managerObject.GetRelated("Win32_DiskPartition"))
                {
                    foreach (System.Management.ManagementObject disk in partition.GetRelated("Win32_LogicalDisk"))
                    {
                        tempList.Add(disk.Properties["Name"].Value.ToString());
                    }
                }
            }

            return tempList;
        }

        public static void BackupPathAdd(string tpath)
        {
            string _enableRemovableDisk = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnableRemovableDisk");
            string _enableNetworkDisk = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnableNetworkDisk");
            string _enableFixedDisk = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPathIni, "USER_INFO", "SnapshotEnableFixedDisk");

            if (tpath != "")
            {
                // Paths starting with two backslashes are UNC shares and are refused before a
                // DriveInfo is built from them.
                if (tpath.Substring(0, 2).ToString() == @"\\")
                {
                    System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("Error_Code_No_Permission"), FormLoader.FormTitle);
                }
                else
                {
                    System.IO.DriveInfo di = new System.IO.DriveInfo(tpath);
                    // DriveType is compared by its enum name ("Fixed", "Network", "Removable"). A
                    // flag blocks its type only when it reads exactly "0". Other types, such as
                    // CDRom, pass all three checks.
                    string returnValue = di.DriveType.ToString();

                    if (returnValue == "Fixed" && _enableFixedDisk == "0")
                    {
                        System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("Error_Code_No_Permission"), FormLoader.FormTitle);
                    }
                    else if (returnValue == "Network" && _enableNetworkDisk == "0")
                    {
                        System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("Error_Code_No_Permission"), FormLoader.FormTitle);
                    }
                    else if (returnValue == "Removable" && _enableRemovableDisk == "0")
                    {
                        System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("Error_Code_No_Permission"), FormLoader.FormTitle);
                    }
                    else
                    {
                        // The exact match is checked first, then overlap. When FolderPathMerge
                        // returns false it may already have written registry entries, and the
                        // write below then sets the same name again.
                        if (FolderPathComparison(tpath) == true)
                        {
                            System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("path_repeat"), FormLoader.FormTitle);
                        }
                        else if (FolderPathMerge(tpath) == true)
                        {
                            System.Windows.Forms.MessageBox.Show(FormLoader.rm.GetString("path_repeat"), FormLoader.FormTitle);
                        }
                        else
                        {
                            int _tpath_Count = tpath.Length;

                            if (_tpath_Count == 3) //Remove the '\' if the path is only the disk with no folder e.g. F:\
                                tpath = tpath.Replace(@"\", "");

                            // A root is stored as "F:" rather than "F:\", the same form
                            // FolderPathMerge writes when it strips roots.
                            RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, tpath, "-99|-99");
                        }
                    }
                }
            }
        }

        #region FolderPathComparison()

        /// <summary>
        /// Compares the candidate with each value name exactly and case-sensitively, so "c:\data"
        /// does not match "C:\Data" here; case-insensitive overlap is left to FolderPathMerge. A
        /// missing key gives false, and any exception also gives false after it is shown to the
        /// user.
        /// </summary>
        public static bool FolderPathComparison(string FolderName)
        {
            try
            {
                string strPath = RUtility.UserBackupPlanRegistryPath;
                Microsoft.Win32.RegistryKey registryKey1 = Microsoft.Win32.Registry.CurrentUser;
                Microsoft.Win32.RegistryKey registryKey2 = registryKey1.OpenSubKey(strPath);
                if (registryKey2 != null)
                {
                    if (registryKey2.ValueCount > 0)
                    {
                        foreach (string valName in registryKey2.GetValueNames())
                        {
                            if (valName == FolderName)
                                return true;
                        }
                    }
                }

                if (registryKey2 != null)
                    registryKey2.Close();
                registryKey1.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), FormLoader.FormTitle);
            }
            return false;
        }

        #endregion

        #region FolderPathMerge()

        /// <summary>
        /// Returns true only when the new folder lies inside an existing entry. Other overlaps are
        /// settled by writing or deleting registry entries directly, and false is then returned.
        /// GetValueNames returns an array, so the writes inside the loop do not change the names
        /// being iterated.
        /// </summary>
        public static bool FolderPathMerge(string FolderName)
        {
            try
            {
                var strFolderName = string.Empty;
                var strValName = string.Empty;
                var isRepeat = false;
                string strPath = RUtility.UserBackupPlanRegistryPath;
                Microsoft.Win32.RegistryKey registryKey1 = Microsoft.Win32.Registry.CurrentUser;
                Microsoft.Win32.RegistryKey registryKey2 = registryKey1.OpenSubKey(strPath);

                if (registryKey2 != null)
                {
                    if (registryKey2.ValueCount > 0)
                    {
                        foreach (string valName in registryKey2.GetValueNames())
                        {
                            if (FolderName.Length > 1 && valName.Length > 1)
                            {
                                // Store path of folder in variable
                                strFolderName = FolderName;
                                // Store path of backup setting in variable
                                strValName = valName;

                                // Extract the path (directory) into arrays
                                string[] str1 = valName.Split(System.IO.Path.DirectorySeparatorChar);
                                // Segment counts: "C:\Data" gives 2, "C:\Data\Sub" gives 3, and
                                // "D:\" also gives 2 because its last segment is empty.
                                string[] str2 = FolderName.Split(System.IO.Path.DirectorySeparatorChar);

                                // Remove the '\' if the path is only the disk with no folder e.g. F:\
                                if (strFolderName.Length == 3)
                                    strFolderName = FolderName.Replace(@"\", "");

                                // The stripped copies are used only for what gets written or
                                // deleted. The prefix tests below use the raw names.
                                if (strValName.Length == 3)
                                    strValName = valName.Replace(@"\", "");

                                // List subdirectory
                                if (FolderName.ToLower(CultureInfo.InvariantCulture).IndexOf(valName.ToLower(CultureInfo.InvariantCulture)) == 0)
                                {
                                    // Equal counts with the existing name as prefix, e.g. existing
                                    // "C:\Data" and new "C:\Data2", is a sibling rather than a
                                    // child, so the new folder is written directly and not marked
                                    // as repeat. Otherwise, for new "C:\Data\Sub" under existing
                                    // "C:\Data", the character at index 7 is a separator, so it
                                    // counts as a repeat.
                                    if (str1.Count() != 0 && str2.Count() != 0 && str1.Count() == str2.Count())
                                    {
                                        if (valName.Length != FolderName.Length)
                                        {
                                            RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, strFolderName, "-99|-99");
                                        }
                                    }
                                    else if (IsPathUnder(FolderName, valName))
                                        isRepeat = true;
                                }

                                // An existing entry that lies inside the new folder is removed and
                                // the new folder written in its place, so the parent covers it.
                                // With equal counts only a drive root replaces an entry ("D:\"
                                // replaces "D:\x"); a longer prefixed sibling such as "C:\Data2"
                                // stays.
                                if (valName.ToLower(CultureInfo.InvariantCulture).IndexOf(FolderName.ToLower(CultureInfo.InvariantCulture)) == 0)
                                {
                                    if (str1.Count() != 0 && str2.Count() != 0 && str1.Count() == str2.Count())
                                    {
                                        if (valName.Length != FolderName.Length)
                                        {
                                            // In the non-root case the existing entry is written
                                            // again with its own name and the same data, so both
                                            // siblings stay.
                                            if (FolderName.Length != 3)
                                            {
                                                RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, strValName, "-99|-99");

                                            }
                                            else
                                            {
                                                // For example, new "D:\" and existing "D:\x" both
                                                // split into 2 segments, so the root takes this
                                                // branch: "D:\x" is removed and "D:" is written.
                                                RKey.DeleteValueRegistryKey(strValName, "Backup");
                                                RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, strFolderName, "-99|-99");
                                            }
                                        }

                                    }
                                    else if (IsPathUnder(valName, FolderName))
                                    {
                                        // For example, existing "C:\Data\Sub" under new "C:\Data"
                                        // gives counts 3 and 2, so the child entry is deleted and
                                        // "C:\Data" is written. isRepeat stays false, so the
                                        // caller writes the parent again.
                                        RKey.DeleteValueRegistryKey(strValName, "Backup");
                                        RKey.SetRegistryKey(RUtility.UserBackupPlanRegistryPath, strFolderName, "-99|-99");
                                    }

                                }
                            }
                        }
                    }
                }

                if (registryKey2 != null)
                    registryKey2.Close();
                registryKey1.Close();

                return isRepeat;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), FormLoader.FormTitle);
            }
            // Reached only after an exception has been shown.
            return false;
        }

        /// <summary>
        /// True when child lies below parent, counting only whole path segments.
        /// </summary>
        private static bool IsPathUnder(string child, string parent)
        {
            // The comparison is ordinal and case-sensitive; the callers have already matched the
            // prefix case-insensitively. With "C:\Data2" and parent "C:\Data", index 7 holds '2',
            // so the result is false. A parent ending in a separator, such as "D:\", accepts any
            // longer child.
            return child.Length > parent.Length
                && (parent.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal) || child[parent.Length] == System.IO.Path.DirectorySeparatorChar);
        }
        #endregion

        /// <summary>
        /// Acts only when a Resources folder exists under the startup path. Btn_Less gets the
        /// enabled style when at least one item in the shared backup list has IsSelected equal to
        /// 1, and the disabled style otherwise.
        /// </summary>
        public static void BackupButPathAddStyle()
        {
            //修改右邊按鈕顏色
            if (System.IO.Directory.Exists(Application.StartupPath + @"\Resources"))
            {
                bool isSelect = false;
                foreach (BackupItem item in View_BackupList.backup_list)
                {
                    if (item.IsSelected == 1)
                    {
                        isSelect = true;
                    }
                }

                if (isSelect)
                {
                    View_SetUIStyle.SetButtonEnadlebStyle_2(FormLoader.FormBupHome.Btn_Less, true);
                }
                else
                {
                    View_SetUIStyle.SetButtonEnadlebStyle_2(FormLoader.FormBupHome.Btn_Less, false);
                }
            }



        }

    }
}
