/*
 * Encrypts a byte array with AES under one of two built-in keys and returns it as Base64 text, and
 * reverses that by decoding the Base64 and decrypting back to bytes. Both methods choose the key
 * with the same flag and pass block and key size 128 to the AES helper, so a string decrypts
 * correctly only with the flag it was encrypted with. After use they zero the key and intermediate
 * buffers, and encryption also zeroes the caller's input array. Errors are written to the console
 * and returned as an empty result rather than thrown.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Security;

namespace Obsaza.Utility
{
    public class SimpleEncrypt
    {
        #region Member variable
        /// <summary>
        /// Each key string is 16 ASCII characters, so UTF-8 gives the 16 bytes that a 128-bit AES
        /// key needs.
        /// </summary>
        private const string ECKey = "SYSTEM_AES_KEY16";
        private const AES.nBlock EnB = AES.nBlock.B128;
        private const string ECKUey = "USER_AES_KEY_016";
        private const AES.nKey EnK = AES.nKey.K128;
        #endregion

        // Function
        #region Fuction

        public static string BinaryEncrypt(byte[] bytIn, bool UseSystemKey)
        {
            string _retStr;
            Obsaza.Utility.AES _objsEncrypt;

            Byte[] _buffEnData = new Byte[bytIn.Length];
            // The system key's length only sizes this placeholder; the branch below replaces the
            // array with the chosen key.
            Byte[] _buffKey = new Byte[System.Text.Encoding.UTF8.GetBytes(ECKey).Length];

            try
            {

                _objsEncrypt = new AES();

                //選擇系統 Key 或自訂義 Key
                if (UseSystemKey == true)
                {
                    _buffKey = System.Text.Encoding.UTF8.GetBytes(ECKey);
                }
                else
                {
                    _buffKey = System.Text.Encoding.UTF8.GetBytes(ECKUey);
                }
                //加密
                _buffEnData = _objsEncrypt.EncryptData(ref bytIn, ref _buffKey, Obsaza.Utility.AES.nBlock.B128, AES.nKey.K128);

                // Base64 makes the ciphertext printable; for example, 32 cipher bytes become a
                // 44-character string.
                _retStr = Convert.ToBase64String(_buffEnData, 0, _buffEnData.Length);


                _objsEncrypt = null;
                // This clears the caller's own array, because arrays are passed by reference, so
                // callers cannot use the plaintext after this method returns.
                if ((bytIn != null) & (bytIn.Length != 0))
                {
                    Array.Clear(bytIn, 0, bytIn.Length);
                }
                bytIn = null;
                if ((_buffEnData != null) & (_buffEnData.Length != 0))
                {
                    Array.Clear(_buffEnData, 0, _buffEnData.Length);
                }
                _buffEnData = null;
                if ((_buffKey != null) & (_buffKey.Length != 0))
                {
                    Array.Clear(_buffKey, 0, _buffKey.Length);
                }
                _buffKey = null;
                return _retStr;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("StringEncrypt error :" + ex.Message);
                if ((bytIn != null) & (bytIn.Length != 0))
                {
                    Array.Clear(bytIn, 0, bytIn.Length);
                }
                bytIn = null;
                if ((_buffEnData != null) & (_buffEnData.Length != 0))
                {
                    Array.Clear(_buffEnData, 0, _buffEnData.Length);
                }
                _buffEnData = null;
                if ((_buffKey != null) & (_buffKey.Length != 0))
                {
                    Array.Clear(_buffKey, 0, _buffKey.Length);
                }
                _buffKey = null;
                _objsEncrypt = null;
                // An empty string is the only sign of failure that callers receive; the reason
                // goes to the console.
                _retStr = "";
                return "";
            }
        }

        /// <summary>
        /// Unlike BinaryEncrypt, this is an instance method, so it needs a SimpleEncrypt object. It
        /// returns the decrypted bytes, or an empty array on empty input or any failure.
        /// </summary>
        public byte[] BinaryDecrypt(string WEStr, bool UseSystemKey)
        {
            Obsaza.Utility.AES _objsDecrypt;

            Byte[] _buffEncryted = new Byte[0];
            Byte[] _buffDecryted = new Byte[0];


            Byte[] _buffKey = new Byte[0];

            try
            {
                // Empty input returns the zero-length array at once, before any key or Base64
                // work.
                if (WEStr == "") return _buffDecryted;
                _objsDecrypt = new Obsaza.Utility.AES();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("StringDecrypt error :" + ex.Message);
                return _buffDecryted;
            }
            // Each stage has its own try, so a failure at any step returns the still-empty result
            // array.
            try //判斷是否使用系統 Key
            {
                if (UseSystemKey == true)
                {
                    _buffKey = System.Text.Encoding.UTF8.GetBytes(ECKey);
                }
                else
                {
                    _buffKey = System.Text.Encoding.UTF8.GetBytes(ECKUey);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("StringDecrypt error :" + ex.Message);
                return _buffDecryted;
            }


            try
            {
                // Text that is not valid Base64 throws here and is reported as an empty result.
                _buffEncryted = Convert.FromBase64String(WEStr);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("StringDecrypt error :" + ex.Message);
                return _buffDecryted;
            }

            try
            {
                _buffDecryted = _objsDecrypt.DecryptData(ref _buffEncryted, ref _buffKey, AES.nBlock.B128, AES.nKey.K128);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("StringDecrypt error :" + ex.Message);
                return _buffDecryted;
            }

            try
            {

                // Only the ciphertext and key are cleared; the decrypted buffer goes back to the
                // caller, who owns it from then on.
                _objsDecrypt = null;
                if ((_buffEncryted != null) & (_buffEncryted.Length != 0))
                {
                    Array.Clear(_buffEncryted, 0, _buffEncryted.Length);
                }
                _buffEncryted = null;

                if ((_buffKey != null) & (_buffKey.Length != 0))
                {
                    Array.Clear(_buffKey, 0, _buffKey.Length);
                }
                _buffKey = null;

                return _buffDecryted;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("StringDecrypt error :" + ex.Message);

                return _buffDecryted;
            }
        }
        #endregion
    }
}
