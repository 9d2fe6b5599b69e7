using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace WindowsBackup.Tests
{
    // The tests that run the program's own code share its static state, so they run one after the
    // other in this collection.
    [CollectionDefinition("RUtility")]
    public class ProgramCollection : ICollectionFixture<ProgramFolder>
    {
    }

    // The program reads its files beside WindowsBackup.exe (Application.StartupPath), but in a test
    // run the process is the test host in another folder. Under Mono the process's first argument,
    // which StartupPath comes from, is pointed at the program in the test output before any test of
    // the collection runs.
    public class ProgramFolder
    {
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public ProgramFolder()
        {
            if (Type.GetType("Mono.Runtime") != null)
                mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsBackup.exe") });
        }
    }
}
