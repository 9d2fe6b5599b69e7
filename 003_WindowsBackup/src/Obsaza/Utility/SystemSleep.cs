using System;
using System.Runtime.InteropServices;

namespace Obsaza.Utility
{
    /// <summary>
    /// Keeps the computer and the display awake while a backup or restore runs, and lets them sleep
    /// again. Both set the execution state of the calling thread.
    /// </summary>
    public static class SystemSleep
    {
        private const uint ES_CONTINUOUS = 0x80000000;
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;
        private const uint ES_DISPLAY_REQUIRED = 0x00000002;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        //防止系統睡眠，防止螢幕睡眠
        public static void Systemtray_Setup(string mode)
        {
            if (mode == "set")
            {
                SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED);
            }
        }

        //恢復系統睡眠
        public static void RestoreForCurrentThread()
        {
            SetThreadExecutionState(ES_CONTINUOUS);
        }
    }
}
