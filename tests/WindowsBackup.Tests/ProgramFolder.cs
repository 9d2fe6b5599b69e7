using System;
using System.IO;
using System.Runtime.InteropServices;

namespace WindowsBackup.Tests
{
    // The program reads its files beside WindowsBackup.exe (Application.StartupPath), but in a test
    // run the process is the test host in another folder. Under Mono the process's first argument,
    // which StartupPath comes from, is pointed at the program in the test output before any of its
    // code runs.
    static class ProgramFolder
    {
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public static void Use()
        {
            if (Type.GetType("Mono.Runtime") != null)
                mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsBackup.exe") });
        }
    }
}
