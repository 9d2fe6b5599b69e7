// Stand-in for MD5Helper of the maker's cloud helper DLL: the MD5 digest of the text's UTF-8 bytes
// as 32 hex digits (upper case; one caller lower-cases it itself).
using System.Security.Cryptography;
using System.Text;

namespace BRIVERIACloudLib_dll
{
    public class MD5Helper
    {
        public static string ToMD5(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(str)))
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
