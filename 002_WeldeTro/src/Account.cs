/*
 * Keeps the registry state behind a per-user backup path list under HKEY_CURRENT_USER and edits
 * that list when a folder is added. setPrivateCloudValue must run first because it builds the key
 * paths. get_currentUser then reads the current user and fixes the backup plan key. The comparison
 * and merge methods read the value names under that key, where each value name is a folder path.
 * They add, replace or delete entries through SetRegistryKey and DeleteValueRegistryKey. Every
 * write also appends a line to a UI activity log.
 */
using System;
using System.Globalization;
using System.Linq;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

namespace WeldeTro
{
    internal class Account
    {
        public static string ProductCodeName = "WebStorageBackup";
        public static string RKeyRootPath = @"Software\OBSAZA\Snapshot\";
        public static string entryid = "Snapshot";
        /// <summary>
        /// Left empty until get_currentUser finds a non-empty current user, so callers treat empty
        /// as "no plan to edit".
        /// </summary>
        public static string UserBackupPlanRegistryPath = string.Empty;

        public static string RKeyPath = string.Empty;
        public static string RUKeyPath = string.Empty;
        public static string UserRegistryPath = string.Empty;
        public static string ProgramRegistryPath = string.Empty;
        public static string UserSyncCoreConfigPath = string.Empty;

        public static void setPrivateCloudValue()
        {
            // With the values above, RKeyPath is "Software\OBSAZA\Snapshot\WebStorageBackup\"
            // under HKEY_CURRENT_USER.
            RKeyPath = RKeyRootPath + ProductCodeName + "\\";
            // RUKeyPath is built here but is not read by any method in this class.
            RUKeyPath = RKeyRootPath + "UKEY\\" + ProductCodeName + "\\";
            ProgramRegistryPath = RKeyPath;
        }
        /// <summary>
        /// Returns true only when the CurrentUser value names a user subkey that exists. For user
        /// "a@b", the plan key becomes RKeyPath + "a@b\Backup\Snapshot". The path fields are set
        /// even when the subkey turns out to be missing.
        /// </summary>
        public static bool get_currentUser()
        {
            RegistryKey currentUserKey = null;
            string UserEmail = GetRegistryKey(ProgramRegistryPath, "CurrentUser", "");
            if (!string.IsNullOrEmpty(UserEmail))
            {
                UserRegistryPath = RKeyPath + UserEmail;
                UserBackupPlanRegistryPath = RKeyPath + UserEmail + "\\Backup\\" + entryid;

                currentUserKey = Registry.CurrentUser.OpenSubKey(UserRegistryPath);
                if (currentUserKey != null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Uses CreateSubKey rather than OpenSubKey, so reading a missing path creates it and
        /// returns defaultValue.
        /// </summary>
        public static string GetRegistryKey(string path, string keyName, string defaultValue)
        {
            string result;
            RegistryKey localKey = Registry.CurrentUser;
            RegistryKey registryKey = localKey.CreateSubKey(path);
            if (registryKey == null)
            {
                result = "";
            }
            else
            {
                result = (string)registryKey.GetValue(keyName, defaultValue);
                registryKey.Close();
                localKey.Close();
            }
            return result;
        }
        /// <summary>
        /// Each write, whatever the value, is followed by one log line.
        /// </summary>
        public static void SetRegistryKey(string path, string keyName, string keyValue)
        {
            RegistryKey localKey = Registry.CurrentUser;
            RegistryKey registryKey = localKey.CreateSubKey(path);
            if (registryKey != null)
            {
                registryKey.SetValue(keyName, keyValue);
            }
            registryKey.Close();
            localKey.Close();

            WriteLogUiActivity();
        }
        /// <summary>
        /// The log file lives in the roaming ApplicationData folder. Any exception, such as a
        /// missing folder, is swallowed so a failed log never stops a registry write.
        /// </summary>
        public static void WriteLogUiActivity()
        {
            try
            {
                UserSyncCoreConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRIVERIACloud\\WebStorageBackup");

                string logUiActivityPath = UserSyncCoreConfigPath + "//Ui-AddContextMenu";
                using (StreamWriter sw = new StreamWriter(logUiActivityPath, true))
                {
                    string log = string.Empty;
                    log = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [Add_Path]  ";
                    sw.WriteLine(log);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// An exact, case-sensitive match against the value names, so "C:\Data" and "c:\data"
        /// differ here. Case-insensitive overlaps are left to FolderPathMerge.
        /// </summary>
        public static bool FolderPathComparison(string FolderName)
        {
            string entryName = UserBackupPlanRegistryPath;

            RegistryKey localKey = Registry.CurrentUser;
            RegistryKey registryKey = localKey.OpenSubKey(entryName);
            if ((registryKey != null) && (registryKey.ValueCount > 0))
            {
                foreach (string getValue in registryKey.GetValueNames())
                {
                    if (getValue == FolderName)
                    {
                        return true;

                    }
                }
            }
            if (registryKey != null)
                registryKey.Close();
            localKey.Close();
            return false;
        }
        /// <summary>
        /// Compares the new folder with every stored path, both ways, using case-insensitive
        /// prefixes. It returns true only when a stored path is a real parent of FolderName, so the
        /// caller skips the add. When FolderName is a parent of a stored path, the child entry is
        /// removed and FolderName is written.
        /// </summary>
        public static bool FolderPathMerge(string FolderName)
        {
            string currentValue, checkValue;
            currentValue = checkValue = string.Empty;
            bool ParentExistsOrChildAlreadyExists = false;
            string entryName = UserBackupPlanRegistryPath;

            RegistryKey localKey = Registry.CurrentUser;
            RegistryKey registryKey = localKey.OpenSubKey(entryName);
            if ((registryKey != null) && (registryKey.ValueCount > 0))
            {
                // GetValueNames returns an array taken before the loop, so deletes and writes made
                // inside it do not change what is iterated.
                foreach (string getValue in registryKey.GetValueNames())
                {
                    if (FolderName.Length > 1 && getValue.Length > 1)
                    {
                        currentValue = FolderName;
                        checkValue = getValue;
                        string[] getValueArr = getValue.Split('\\');
                        string[] FolderNameArr = FolderName.Split('\\');

                        // A drive root such as "D:\" (length 3) is stored without its backslash,
                        // as "D:".
                        if (currentValue.Length == 3)
                            currentValue = FolderName.Replace("\\", "");

                        if (checkValue.Length == 3)
                            checkValue = getValue.Replace("\\", "");

                        // New path starts with the stored one. Equal segment counts with different
                        // lengths mean siblings that share a prefix: new "C:\Data2" against
                        // "C:\Data" is written as its own entry. With more segments, new
                        // "C:\Data\Sub" against "C:\Data" marks a parent as found.
                        if (FolderName.ToLower(CultureInfo.InvariantCulture).IndexOf(getValue.ToLower(CultureInfo.InvariantCulture)) == 0)
                        {
                            if (getValueArr.Count() != 0 && FolderNameArr.Count() != 0 && getValueArr.Count() == FolderNameArr.Count())
                            {
                                if (getValue.Length != FolderName.Length)
                                    SetRegistryKey(UserBackupPlanRegistryPath, currentValue, "-99|-99");
                            }
                            else if (IsPathUnder(FolderName, getValue))
                            {
                                ParentExistsOrChildAlreadyExists = true;
                            }
                        }
                        // Stored path starts with the new one. New root "D:\" against stored
                        // "D:\X" has two segments each, so "D:\X" is deleted and "D:" is written.
                        // New "C:\Data" against "C:\Data\Sub" goes through IsPathUnder, which
                        // deletes the child and writes the parent.
                        if (getValue.ToLower(CultureInfo.InvariantCulture).IndexOf(FolderName.ToLower(CultureInfo.InvariantCulture)) == 0)
                        {
                            if (getValueArr.Count() != 0 && FolderNameArr.Count() != 0 && getValueArr.Count() == FolderNameArr.Count())
                            {
                                if (getValue.Length != FolderName.Length)
                                {
                                    if (FolderName.Length != 3)
                                        SetRegistryKey(UserBackupPlanRegistryPath, checkValue, "-99|-99");
                                    else
                                    {
                                        if (IsPathUnder(getValue, FolderName))
                                            DeleteValueRegistryKey(checkValue);
                                        SetRegistryKey(UserBackupPlanRegistryPath, currentValue, "-99|-99");
                                    }
                                }
                            }
                            else if (IsPathUnder(getValue, FolderName))
                            {
                                DeleteValueRegistryKey(checkValue);
                                SetRegistryKey(UserBackupPlanRegistryPath, currentValue, "-99|-99");
                            }
                        }
                    }
                }
            }
            if (registryKey != null)
                registryKey.Close();
            localKey.Close();
            return ParentExistsOrChildAlreadyExists;
        }
        /// <summary>
        /// True when child lies below parent, counting only whole path segments.
        /// </summary>
        private static bool IsPathUnder(string child, string parent)
        {
            // "C:\Data\Sub" under "C:\Data" is true because the character at index 7 is '\'.
            // "C:\Data2" is false there because that character is '2'. A parent ending in '\',
            // like "D:\", only needs the greater length.
            return child.Length > parent.Length
                && (parent.EndsWith("\\", StringComparison.Ordinal) || child[parent.Length] == '\\');
        }
        /// <summary>
        /// The key is opened writable. The false argument makes a missing value name a silent no-op
        /// rather than an exception.
        /// </summary>
        public static void DeleteValueRegistryKey(string keyPath)
        {
            RegistryKey localKey = Registry.CurrentUser;
            RegistryKey key = null;
            key = localKey.OpenSubKey(UserBackupPlanRegistryPath, true);
            if (key != null)
            {
                key.DeleteValue(keyPath, false);
            }
            key.Close();
            localKey.Close();
        }
    }
}
