/*
 * Reads, writes and deletes string values under HKEY_CURRENT_USER, holding RegistryLock for each
 * operation. Values named USID or USPD are stored encrypted. SetRegistryKey DES-encrypts their
 * UTF-8 text with the key and IV held in FormLoader, Base64-encodes the result and swaps '+' for
 * '%'. GetRegistryKey undoes those steps in reverse order. Failures while writing or deleting are
 * logged through SyncCore rather than thrown. A failed decryption on read gives an empty string.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Resources;
using System.Text;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Security.Cryptography;
using Microsoft.Win32;
using WindowsBackup;
using WindowsBackup.Utility;
using WindowsBackup.Views;
using ASUSCLOUDLIB;


namespace WindowsBackup.Controller
{
    /// <summary>
    /// Has only static members. Callers pass a subkey path relative to HKEY_CURRENT_USER plus a
    /// value name, and never handle a RegistryKey themselves.
    /// </summary>
    class RKey
    {
        /// <summary>
        /// Under Mono the open RegistryKey objects of one key share a handle, and closing one
        /// invalidates the others. Code that opens a key, uses it and closes it holds this lock,
        /// so that no other thread closes the same key in between.
        /// </summary>
        public static readonly object RegistryLock = new object();
       
        #region key2be1

        #region Registry function
        /// <summary>
        /// Registry - Read
        /// </summary>
        /// <param name="path"></param>
        /// <param name="keyName"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string GetRegistryKey(string path, string keyName, string defaultValue)
        {
            // The whole open-read-close sequence runs inside the lock, including the early return
            // when the subkey cannot be opened.
            lock (RegistryLock)
            {
            string temp;

            RegistryKey RegHKCU = Registry.CurrentUser;
            // CreateSubKey opens the subkey or creates it when absent. Reading from a path that
            // does not exist yet therefore creates that path and then returns defaultValue.
            RegistryKey RKUser = RegHKCU.CreateSubKey(path);
            if (RKUser == null)
            {
                // When the subkey cannot be opened or created, the result is an empty string, not
                // defaultValue.
                return "";
            }
            else
            {
                // GetValue returns defaultValue when keyName is not present under the subkey.
                temp = (string)RKUser.GetValue(keyName, defaultValue);

                //USID、USPD的反轉(base64)
                try
                {
                    // Only USPD and USID are decrypted, and only when the text is non-empty.
                    // Example: a stored 'ab%c' becomes 'ab+c' before Base64 decoding.
                    if ((keyName == "USPD" || keyName == "USID") && temp != "")
                    {
                        //change + into %(for base64 encoder could accept "+" and ansi encoder can't recogize "+" this symbol, so we change it.)
                        temp = temp.Replace("%", "+");

                        // Mirrors SetRegistryKey in reverse: Base64 decode, DES decrypt with the
                        // UTF-8 bytes of FormLoader.strKey and strIV, then read the plain bytes as
                        // UTF-8.
                        byte[] inputByteArray = Convert.FromBase64String(temp);
                        MemoryStream memStream = new MemoryStream();
                        DESCryptoServiceProvider desCSP = new DESCryptoServiceProvider();
                        CryptoStream crStream = new CryptoStream(memStream, desCSP.CreateDecryptor(System.Text.Encoding.UTF8.GetBytes(FormLoader.strKey), System.Text.Encoding.UTF8.GetBytes(FormLoader.strIV)), CryptoStreamMode.Write);
                        crStream.Write(inputByteArray, 0, inputByteArray.Length);
                        // FlushFinalBlock processes the last padded block. Without it the last
                        // bytes would stay in the stream and the decoded text would be cut short.
                        crStream.FlushFinalBlock();
                        temp = System.Text.Encoding.UTF8.GetString(memStream.ToArray());
                    }
                }
                catch
                {
                    // Any decode or decrypt failure, such as text that is not valid Base64,
                    // returns an empty string instead of the stored text.
                    temp = "";
                }



                RKUser.Close();
                RegHKCU.Close();

                return temp;
            }
            }
        }
        /// <summary>
        /// Overload whose fallback for a missing value is the empty string.
        /// </summary>
        public static string GetRegistryKey(string path, string keyName)
        {
            return GetRegistryKey(path, keyName, "");
        }
        /// <summary>
        /// Registry - Write
        /// </summary>
        /// <param name="path"></param>
        /// <param name="keyName"></param>
        /// <param name="keyValue"></param>
        public static void SetRegistryKey(string path, string keyName, string keyValue)
        {
            // The lock statement takes the try block as its body, so encryption, write and close
            // all run while RegistryLock is held.
            lock (RegistryLock)
            try
            {
                //若為USPD，則將USPD轉base64儲存

                if ((keyName == "USPD" || keyName == "USID") && keyValue != "")
                {
                    // The UTF-8 bytes of the value are encrypted. An empty value skips this and is
                    // written as an empty string.
                    byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(keyValue);
                    MemoryStream memStream = new MemoryStream();
                    DESCryptoServiceProvider desCSP = new DESCryptoServiceProvider();
                    CryptoStream crStream;
                    
                    crStream = new CryptoStream(memStream, desCSP.CreateEncryptor(System.Text.Encoding.UTF8.GetBytes(FormLoader.strKey), System.Text.Encoding.UTF8.GetBytes(FormLoader.strIV)), CryptoStreamMode.Write);
                 
                    crStream.Write(inputByteArray, 0, inputByteArray.Length);
                    crStream.FlushFinalBlock();
                    // After Base64 encoding, '+' is replaced with '%', which GetRegistryKey turns
                    // back before decoding. '/' and '=' are stored unchanged.
                    keyValue = Convert.ToBase64String(memStream.ToArray()).Replace("+", "%"); ;
                }

                RegistryKey RegHKCU = Registry.CurrentUser;
                // CreateSubKey creates the path when it is missing, so a write never needs the
                // subkey to exist first.
                RegistryKey RKUser = RegHKCU.CreateSubKey(path);
                

                RKUser.SetValue(keyName, keyValue);
               
                RKUser.Close();

            }
            catch (System.Exception ex)
            {
                // Errors are logged and swallowed, so a caller cannot tell whether the value was
                // written.
                SyncCore.WriteLogUiError("ExceptionError-SetRegistryKey_" + ex.ToString());    
            }
        }
        /// <summary>
        /// DeleteValue - Registry
        /// </summary>
        /// <param name="keyPath"></param>
        /// <param name="type"></param>
        public static void DeleteValueRegistryKey(string keyPath, string type)
        {
            // type selects which of four RUtility paths holds the value. keyPath is the value name
            // to remove, not a registry path.
            lock (RegistryLock)
            try
            {
            RegistryKey RegHKCU = Registry.CurrentUser;
            RegistryKey RKUser = null;

            if (type == "Backup")
            {
                RKUser = RegHKCU.OpenSubKey(RUtility.UserBackupPlanRegistryPath, true);
                if (RKUser != null)
                {
                    // Passing false makes DeleteValue ignore a value name that does not exist
                    // instead of throwing.
                    RKUser.DeleteValue(keyPath, false);
                }
            }
            else if (type == "Restore")
            {
                RKUser = RegHKCU.OpenSubKey(RUtility.UserRestoreRegistryHistoryPath, true);
                if (RKUser != null)
                {
                    RKUser.DeleteValue(keyPath, false);
                }
            }
            else if (type == "StatusLog")
            {
                RKUser = RegHKCU.OpenSubKey(RUtility.UserStatusLogRegistryPath, true);
                if (RKUser != null)
                {
                    RKUser.DeleteValue(keyPath, false);
                }
            }
            else if (type == "ErrorLog")
            {
                RKUser = RegHKCU.OpenSubKey(RUtility.UserErrorLogRegistryPath, true);
                if (RKUser != null)
                {
                    RKUser.DeleteValue(keyPath, false);
                }
            }
            RKUser.Close();
            RegHKCU.Close();

            }
            catch (System.Exception ex)
            {
                // As in SetRegistryKey, failures are logged rather than rethrown.
                SyncCore.WriteLogUiError("ExceptionError-DeleteValueRegistryKey_" + ex.ToString());
            }
        }
        #endregion

        #endregion
    }
}
