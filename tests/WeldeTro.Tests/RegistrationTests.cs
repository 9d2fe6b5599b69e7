using Microsoft.Win32;
using Xunit;

namespace WeldeTro.Tests
{
    public class RegistrationTests
    {
        const string HandlerKey = @"Software\Classes\Folder\shellex\ContextMenuHandlers\WeldeTro.WeldeTro";

        // What regasm and regasm /u call: the handler key Explorer reads, named with the class's Guid.
        [Fact]
        public void RegisterWritesTheFolderHandlerKey_UnRegisterRemovesIt()
        {
            WeldeTro.Register(typeof(WeldeTro));
            using (RegistryKey handler = Registry.CurrentUser.OpenSubKey(HandlerKey))
                Assert.Equal("{9482773B-5201-438C-BB7D-9056205F5000}", handler.GetValue(""));

            WeldeTro.UnRegister(typeof(WeldeTro));
            using (RegistryKey handler = Registry.CurrentUser.OpenSubKey(HandlerKey))
                Assert.Null(handler);
        }
    }
}
