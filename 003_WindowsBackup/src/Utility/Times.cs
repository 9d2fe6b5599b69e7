using System;

namespace WindowsBackup.Utility
{
    class Times
    {
        /// <summary>
        /// The id of one backup or restore run: the local time to the millisecond, yyyyMMddHHmmssfff.
        /// </summary>
        public static string CreateDateTimeNow()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }
    }
}
