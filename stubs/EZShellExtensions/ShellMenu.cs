// Stand-in for LogicNP.EZShellExtensions.ShellMenu and ShellMenuItem: the menu an extension fills
// in OnGetMenuItems. It keeps the items it is given, in order, for the host to show.
using System.Collections.Generic;

namespace LogicNP.EZShellExtensions
{
    public class ShellMenu
    {
        public List<ShellMenuItem> Items { get; } = new List<ShellMenuItem>();

        public ShellMenuItem AddItem(string caption)
        {
            return AddItem(caption, "", "");
        }

        public ShellMenuItem AddItem(string caption, string verb, string helpString)
        {
            return InsertItem(caption, verb, helpString, Items.Count);
        }

        public ShellMenuItem InsertItem(string caption, string verb, string helpString, int index)
        {
            ShellMenuItem item = new ShellMenuItem(caption, verb, helpString);
            Items.Insert(index, item);
            return item;
        }
    }

    public class ShellMenuItem
    {
        ShellMenu subMenu;

        public ShellMenuItem(string caption, string verb, string helpString)
        {
            Caption = caption;
            Verb = verb;
            HelpString = helpString;
        }

        public string Caption { get; set; }
        public string Verb { get; set; }
        public string HelpString { get; set; }
        public bool Separator { get; set; }
        public bool OwnerDraw { get; set; }
        public bool HasSubMenu { get; set; }

        public ShellMenu SubMenu
        {
            get { return subMenu ?? (subMenu = new ShellMenu()); }
        }
    }
}
