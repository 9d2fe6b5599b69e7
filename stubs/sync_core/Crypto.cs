// Part of the sync_core stand-in: the client's encodings (Base64 paths with its "=" token, the
// machine-bound 3DES).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SyncCore
{
    /// <summary>
    /// The encodings the client uses on what it sends and reads back: Base64 paths with "=" written
    /// as {7053eql8068}, and the machine-bound 3DES of DES3.des3_Sync / SyncCore.Sync_password,
    /// through the project's own helpers.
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
            return LocalPath(Obsaza.Utility.SimpleBase64.Decode(Untoken(base64).Trim().Trim('"'), "UTF8"));
        }

        public static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        /// <summary>The machine key (last 12 characters of MachineGuid + "BRIVERIA").</summary>
        public static string MachineKey()
        {
            return GaltaNia.Utility.call_WindowsMachineGuid();
        }

        /// <summary>3DES with the machine key, as DES3.des3_Sync; Base64 with "=" kept.</summary>
        public static string Encrypt(string text)
        {
            return BRIVERIACloudLib_dll.DES3.des3_Sync(text ?? "", MachineKey());
        }

        /// <summary>Reverse of Encrypt; null when the text is not a value of this machine.</summary>
        public static string Decrypt(string base64)
        {
            if (string.IsNullOrEmpty(base64))
                return null;
            string text = ASUSCloudLib_dll.DES3.Decrypt3DES(Untoken(base64), MachineKey());
            return text == "" ? null : text;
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
