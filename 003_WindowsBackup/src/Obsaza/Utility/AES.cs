using System;
using System.Security.Cryptography;

namespace Obsaza.Utility
{
    /// <summary>
    /// AES (Rijndael) with the block and key size named by nBlock and nKey, ECB mode, PKCS7 padding.
    /// A key shorter than the key size is padded with zero bytes, a longer one is cut.
    /// </summary>
    public class AES
    {
        public enum nBlock
        {
            B128 = 128
        }

        public enum nKey
        {
            K128 = 128
        }

        public byte[] EncryptData(ref byte[] data, ref byte[] key, nBlock blockSize, nKey keySize)
        {
            using (RijndaelManaged rijndael = CreateRijndael(key, blockSize, keySize))
            using (ICryptoTransform transform = rijndael.CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public byte[] DecryptData(ref byte[] data, ref byte[] key, nBlock blockSize, nKey keySize)
        {
            using (RijndaelManaged rijndael = CreateRijndael(key, blockSize, keySize))
            using (ICryptoTransform transform = rijndael.CreateDecryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        private static RijndaelManaged CreateRijndael(byte[] key, nBlock blockSize, nKey keySize)
        {
            byte[] keyBytes = new byte[(int)keySize / 8];
            Array.Copy(key, keyBytes, Math.Min(key.Length, keyBytes.Length));

            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.BlockSize = (int)blockSize;
            rijndael.KeySize = (int)keySize;
            rijndael.Key = keyBytes;
            rijndael.Mode = CipherMode.ECB;
            rijndael.Padding = PaddingMode.PKCS7;
            return rijndael;
        }
    }
}
