using System;
using System.Text;
using Obsaza.Utility;
using Xunit;

namespace WindowsBackup.Tests
{
    // How the program encodes what it hands to sync_core: Base64 in the .cfg files with the padding
    // written as a token, plain Base64 in JSON, and SimpleEncrypt's AES sealing (auth_value, the
    // register post data).
    public class EncodingTests
    {
        const string FolderPath = "D:/備份/文件";
        static readonly string PlainBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(FolderPath));

        [Fact]
        public void CfgForm_WritesThePaddingAsTheTokenAndDecodesBack()
        {
            Assert.EndsWith("==", PlainBase64);
            string encoded = SimpleBase64.Encode(FolderPath, "UTF8", "");

            Assert.Equal(PlainBase64.Replace("=", "{7053eql8068}"), encoded);
            Assert.Equal(FolderPath, SimpleBase64.Decode(encoded, "UTF8"));
        }

        [Fact]
        public void JsonForm_IsPlainBase64()
        {
            Assert.Equal(PlainBase64, SimpleBase64.Encode(FolderPath, "UTF8", "JSON"));
            Assert.Equal(FolderPath, SimpleBase64.Decode(PlainBase64, "UTF8"));
        }

        [Fact]
        public void Decode_GivesBackANameThatIsNotBase64()
        {
            // Old-style backups list their names undecoded.
            Assert.Equal("Old backup.txt", SimpleBase64.Decode("Old backup.txt", "UTF8"));
        }

        [Fact]
        public void SimpleEncrypt_SealsWithTheSystemKeyAndOnlyThatKeyOpensIt()
        {
            byte[] data = Encoding.ASCII.GetBytes("{\"hashpwd\":\"5f4dcc3b5aa765d61d8327deb882cf99\"}");

            string sealedText = SimpleEncrypt.BinaryEncrypt((byte[])data.Clone(), true);

            Assert.NotEqual("", sealedText);
            Assert.NotEqual(Convert.ToBase64String(data), sealedText);
            Assert.Equal(data, new SimpleEncrypt().BinaryDecrypt(sealedText, true));
            Assert.NotEqual(data, new SimpleEncrypt().BinaryDecrypt(sealedText, false));
        }
    }
}
