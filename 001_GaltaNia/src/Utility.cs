/*
 * Turns hardware strings into registry values: Sync_password builds a key from the machine's
 * MachineGuid through call_WindowsMachineGuid, encrypts with des3_Sync and swaps '=' for a fixed
 * marker, and SetRegistryKey writes the result under the current user's hive. Sync_password,
 * call_WindowsMachineGuid and SetRegistryKey swallow their own exceptions, so callers get an empty
 * string or no write instead of an error.
 */
using System;
using System.Text;
using System.Security.Cryptography;
namespace GaltaNia
{
   public static class  Utility
    {

        public static string Sync_password(string Password)
        {
            string strout = string.Empty;
            if (string.IsNullOrEmpty(Password))
                return strout;
            try
            {

                string wGUID = call_WindowsMachineGuid();
                // The GUID is read again on each call. Base64 padding is replaced, so an 8-byte
                // input, padded to 16 bytes and encoded as 24 chars ending "==", ends in the
                // marker twice.
                strout = des3_Sync(Password, wGUID).Replace(@"=", @"{7053eql8068}");
            }
            catch (Exception)
            {
                strout = string.Empty;
            }
            return strout;
        }

        //get windows guid  from registry.
        public static string call_WindowsMachineGuid()
        {           
            string wGuid = "";
            try
            {                
                Microsoft.Win32.RegistryKey lm64 = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64);
                Microsoft.Win32.RegistryKey lm32 = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32);
                Microsoft.Win32.RegistryKey lmKey64 = lm64.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                Microsoft.Win32.RegistryKey lmKey32 = lm32.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                // "default" marks a missing value; when both registry views hold a MachineGuid,
                // the 32-bit one wins because it is assigned last. A missing Cryptography key
                // makes OpenSubKey return null, the next GetValue throws, and wGuid stays "".
                object regGUID = lmKey64.GetValue("MachineGuid", "default");
                object regGUID2 = lmKey32.GetValue("MachineGuid", "default");
                lmKey64.Close();
                lmKey32.Close();
                lm64.Close();
                lm32.Close();
                lmKey64.Dispose();
                lmKey32.Dispose();
                lm64.Dispose();
                lm32.Dispose();
                lmKey64 = null;
                lmKey32 = null;
                lm32 = null;
             
                if ((regGUID != null)&& (regGUID.ToString() != "default"))
                {

                    wGuid = regGUID.ToString();
                }
                if ((regGUID2 != null) && (regGUID2.ToString() != "default"))
                {
                    wGuid = regGUID2.ToString();
                }
            }
            catch (Exception)
            {
                
            }

            // A 36-char GUID keeps its last 12 chars plus "BRIVERIA", giving a 20-char key; a
            // shorter value is used unchanged.
            if (wGuid.Length>11)
                wGuid = wGuid.Substring(wGuid.Length-12)+ "BRIVERIA" ;

            return wGuid;
        }

        //Set registry 
        public static void SetRegistryKey(string path, string keyName, string keyValue)
        {
            try
            {
                Microsoft.Win32.RegistryKey r = Microsoft.Win32.Registry.CurrentUser;
                // CreateSubKey opens the path if it exists or creates it, so the first write also
                // creates the whole key chain.
                Microsoft.Win32.RegistryKey key = r.CreateSubKey(path);
                if (key != null)
                {
                    key.SetValue(keyName, keyValue);
                }
                key.Close();
                r.Close();

            }
            catch (Exception)
            {

            }
        }
        //3DESTransform  
        public static string des3_Sync(string strSource, string aStrKey)
        {
            // The key's UTF-8 bytes are copied into a 24-byte zero buffer and cut at 24, so the
            // 20-char key from call_WindowsMachineGuid fills 20 bytes and the last 4 stay zero.
            byte[] keyArray = System.Text.Encoding.UTF8.GetBytes(aStrKey);
            byte[] keyArray2 = System.Text.Encoding.ASCII.GetBytes(new string('\0', 24));
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            ICryptoTransform transform;
            byte[] buffer;
            for (int i = 0; i < keyArray.Length; i++)
            {
                if (i == 24)
                    break;
                keyArray2[i] = keyArray[i];
            }
            provider.Key = keyArray2;
            // ECB uses no IV, so the same text and key always give the same output; PKCS7 pads to
            // the 8-byte block, so 5 bytes become 8.
            provider.Mode = CipherMode.ECB;
            provider.Padding = PaddingMode.PKCS7;
            transform = provider.CreateEncryptor();

            buffer = System.Text.Encoding.UTF8.GetBytes(strSource);
            return Convert.ToBase64String(transform.TransformFinalBlock(buffer, 0, buffer.Length));
        }
    }
}
