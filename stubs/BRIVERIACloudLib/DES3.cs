// Stand-in for DES3 of the maker's cloud helper DLL. The encrypting half is the project's own
// GaltaNia.Utility.des3_Sync (001_GaltaNia), which BRIVERIACloudLib_dll.DES3 hands on to;
// ASUSCloudLib_dll.DES3.Decrypt3DES is its inverse: Base64, TripleDES ECB/PKCS7 with the key's
// UTF-8 bytes cut or zero-padded to 24, UTF-8 text. It gives "" when the text cannot be decrypted.
using System;
using System.Security.Cryptography;
using System.Text;

namespace BRIVERIACloudLib_dll
{
    public class DES3
    {
        public static string des3_Sync(string strSource, string aStrKey)
        {
            return GaltaNia.Utility.des3_Sync(strSource, aStrKey);
        }
    }
}

namespace ASUSCloudLib_dll
{
    public class DES3
    {
        public static string Decrypt3DES(string strSource, string aStrKey)
        {
            try
            {
                byte[] keyArray = Encoding.UTF8.GetBytes(aStrKey);
                byte[] key = new byte[24];
                Array.Copy(keyArray, key, Math.Min(keyArray.Length, key.Length));
                using (TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider())
                {
                    provider.Key = key;
                    provider.Mode = CipherMode.ECB;
                    provider.Padding = PaddingMode.PKCS7;
                    byte[] buffer = Convert.FromBase64String(strSource);
                    return Encoding.UTF8.GetString(provider.CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
