// Part of the sync_core stand-in: the client's own code that unwraps what the client wrapped.
using System.Text;

namespace SyncCore
{
    /// <summary>The client's own code the engine uses to read what the client wrapped.</summary>
    static class ProjectCode
    {
        /// <summary>Text wrapped by Obsaza.Utility.SimpleEncrypt.BinaryEncrypt(bytes, true); null if not.</summary>
        public static string AesUnwrap(string wrapped)
        {
            if (string.IsNullOrEmpty(wrapped))
                return null;
            byte[] plain = new Obsaza.Utility.SimpleEncrypt().BinaryDecrypt(wrapped, true);
            return plain == null || plain.Length == 0 ? null : Encoding.ASCII.GetString(plain).TrimEnd('\0');
        }
    }
}
