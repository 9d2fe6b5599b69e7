using System;
using System.Text;

namespace Obsaza.Utility
{
    /// <summary>
    /// Base64 of a text in the named encoding. For the .cfg/.ini files (mode "") every "=" of the
    /// padding is written as the token {7053eql8068}; mode "JSON" keeps plain Base64.
    /// </summary>
    public static class SimpleBase64
    {
        private const string EqualToken = "{7053eql8068}";

        public static string Encode(string text, string encoding, string mode)
        {
            string base64 = Convert.ToBase64String(GetEncoding(encoding).GetBytes(text ?? ""));
            if (mode != "JSON")
            {
                base64 = base64.Replace("=", EqualToken);
            }
            return base64;
        }

        /// <summary>
        /// Takes either form. A text that is not Base64 is given back as it is.
        /// </summary>
        public static string Decode(string text, string encoding)
        {
            try
            {
                return GetEncoding(encoding).GetString(Convert.FromBase64String(text.Replace(EqualToken, "=")));
            }
            catch (Exception)
            {
                return text;
            }
        }

        private static Encoding GetEncoding(string encoding)
        {
            return encoding == "UTF8" ? Encoding.UTF8 : Encoding.GetEncoding(encoding);
        }
    }
}
