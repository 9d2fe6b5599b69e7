// Stand-in for LidorSystems.IntegralUI.Controls.CommandButton (a commercial WinForms control suite):
// the description of a button in a control's button strip (the DateTimePicker's drop-down button).
using System.Drawing;

namespace LidorSystems.IntegralUI.Controls
{
    public enum CommandButtonType
    {
        Normal,
        DropDown
    }

    public class CommandButton
    {
        public Rectangle Bounds { get; set; }

        public CommandButtonType ButtonType { get; set; }

        public Size ContentSize { get; set; }

        public Size Size { get; set; }
    }
}
