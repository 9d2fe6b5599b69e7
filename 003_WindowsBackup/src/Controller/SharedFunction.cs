using System;

namespace WindowsBackup.Controller
{
    class SharedFunction
    {
        #region GetSplitStringArray get parsing by |
        /// <summary>
        /// Returns field i of a '|'-separated value, or empty for null or empty input. For example,
        /// ("0|||1|abc", 3) gives "1". An index past the last field throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string GetSplitStringArray(string value, int i)
        {
            string tmp = string.Empty;
            if (!string.IsNullOrEmpty(value))
            {
                string[] iniValue = value.ToString().Split('|');
                tmp = iniValue[i];
            }
            return tmp;
        }
        #endregion
    }
}
