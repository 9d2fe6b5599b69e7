using System;
using System.Text;
using Obsaza.Utility;
using Xunit;

namespace WindowsBackup.Tests
{
    // How the program encodes what it hands to sync_core: Base64 in the .cfg files with the padding
    // written as a token, plain Base64 in JSON.
    public class EncodingTests
    {
        const string FolderPath = "D:/備份/文件";
        static readonly string PlainBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(FolderPath));

        [Fact]
        public void CfgForm_WritesThePaddingAsTheTokenAndJsonFormKeepsIt()
        {
            Assert.Equal(PlainBase64.Replace("=", "{7053eql8068}"), SimpleBase64.Encode(FolderPath, "UTF8", ""));
            Assert.Equal(PlainBase64, SimpleBase64.Encode(FolderPath, "UTF8", "JSON"));
        }
    }
}
