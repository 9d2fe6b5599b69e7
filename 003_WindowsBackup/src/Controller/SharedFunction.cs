/*
 * Returns field i of a '|'-separated string, or empty for null or empty input; i must be below the
 * field count.
 */
using System;

namespace WindowsBackup.Controller
{
    class SharedFunction
    {
        #region GetSplitField get parsing by |
        public static string GetSplitField(string value, int i)
        {
            string tmp = string.Empty;
            if (!string.IsNullOrEmpty(value))
            {
                string[] fields = value.Split('|');
                tmp = fields[i];
            }
            return tmp;
        }
        #endregion
    }
}
