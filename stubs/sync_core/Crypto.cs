using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace SyncCore
{
    /// <summary>
    /// The encodings the client uses on what it sends and reads back: Base64 paths with "=" written
    /// as {7053eql8068}, and the machine-bound 3DES (key = last 12 characters of MachineGuid +
    /// "BRIVERIA", zero-padded to 24 bytes, ECB, PKCS7) of DES3.des3_Sync / SyncCore.Sync_password.
    /// </summary>
    static class Crypto
    {
        public const string EqToken = "{7053eql8068}";
        public const string PctToken = "{7053psg8068}";

        public static string Untoken(string s)
        {
            return (s ?? "").Replace(EqToken, "=").Replace(PctToken, "%");
        }

        public static string Token(string s)
        {
            return (s ?? "").Replace("=", EqToken);
        }

        /// <summary>Local path from the Base64 of a path; backslashes become the local separator.</summary>
        public static string DecodePath(string base64)
        {
            if (string.IsNullOrEmpty(base64))
                return "";
            string path = Encoding.UTF8.GetString(Convert.FromBase64String(Untoken(base64).Trim().Trim('"')));
            return LocalPath(path);
        }

        public static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        /// <summary>The machine key as SyncCore.Get_WindowsMachineGuid builds it (the 64-bit view wins).</summary>
        public static string MachineKey()
        {
            string guid = "";
            foreach (RegistryView view in new[] { RegistryView.Registry32, RegistryView.Registry64 })
            {
                try
                {
                    using (RegistryKey hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                    using (RegistryKey key = hive.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography", false))
                    {
                        object v = key == null ? null : key.GetValue("MachineGuid");
                        if (v != null && v.ToString() != "")
                            guid = v.ToString();
                    }
                }
                catch (Exception)
                {
                }
            }
            if (guid.Length > 11)
                guid = guid.Substring(guid.Length - 12) + "BRIVERIA";
            return guid;
        }

        static TripleDES Des3(string key)
        {
            byte[] k = new byte[24];
            byte[] given = Encoding.UTF8.GetBytes(key);
            Array.Copy(given, k, Math.Min(24, given.Length));
            TripleDES des = new TripleDESCryptoServiceProvider();
            des.Key = k;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }

        /// <summary>3DES with the machine key, Base64, "=" kept as is.</summary>
        public static string Encrypt(string text)
        {
            using (TripleDES des = Des3(MachineKey()))
            {
                byte[] b = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(b, 0, b.Length));
            }
        }

        /// <summary>Reverse of Encrypt; null when the text is not a value of this machine.</summary>
        public static string Decrypt(string base64)
        {
            if (string.IsNullOrEmpty(base64))
                return null;
            try
            {
                using (TripleDES des = Des3(MachineKey()))
                {
                    byte[] b = Convert.FromBase64String(Untoken(base64));
                    return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(b, 0, b.Length));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string Md5Hex(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
