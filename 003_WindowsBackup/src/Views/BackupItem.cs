/*
 * Pairs a string value with an integer selection state in a mutable value type.
 */
namespace WindowsBackup.Views
{
    public struct BackupItem
    {
        public BackupItem(string value, int isSelected)
        {
            Value = value;
            IsSelected = isSelected;
        }
        public string Value { get; set; }
        /// <summary>
        /// Setting this on a copy of the struct leaves the original unchanged.
        /// </summary>
        public int IsSelected { get; set; }
    }
}
