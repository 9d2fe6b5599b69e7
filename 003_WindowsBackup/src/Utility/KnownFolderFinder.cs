using System;
using System.Runtime.InteropServices;

namespace WindowsBackup.Utility
{
    class KnownFolderFinder
    {
        [DllImport("shell32.dll")]
        private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr ppszPath);

        /// <summary>
        /// The path of a known folder (such as Downloads) of the current user, or "" when the
        /// system does not know it.
        /// </summary>
        public static string GetFolderFromKnownFolderGUID(Guid guid)
        {
            IntPtr pPath = IntPtr.Zero;
            try
            {
                if (SHGetKnownFolderPath(guid, 0, IntPtr.Zero, out pPath) != 0)
                {
                    return "";
                }
                return Marshal.PtrToStringUni(pPath);
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                if (pPath != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(pPath);
                }
            }
        }
    }
}
