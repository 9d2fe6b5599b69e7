// Stand-in for the event-argument types of LogicNP.EZShellExtensions that a context-menu extension
// receives: the menu to fill, the chosen item, and the measure/draw requests of an owner-drawn item
// (Explorer's WM_MEASUREITEM and WM_DRAWITEM).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LogicNP.EZShellExtensions
{
    public class GetMenuitemsEventArgs : EventArgs
    {
        public GetMenuitemsEventArgs(ShellMenu menu)
        {
            Menu = menu;
        }

        public ShellMenu Menu { get; private set; }
    }

    public class ExecuteItemEventArgs : EventArgs
    {
        public ExecuteItemEventArgs(ShellMenuItem menuItem)
        {
            MenuItem = menuItem;
        }

        public ShellMenuItem MenuItem { get; private set; }
    }

    public class EZSMeasureItemEventArgs : EventArgs
    {
        public EZSMeasureItemEventArgs(Graphics graphics, ShellMenuItem menuItem)
        {
            Graphics = graphics;
            MenuItem = menuItem;
        }

        public Graphics Graphics { get; private set; }
        public ShellMenuItem MenuItem { get; private set; }
        public int ItemHeight { get; set; }
        public int ItemWidth { get; set; }
    }

    public class EZSDrawItemEventArgs : EventArgs
    {
        readonly bool selected;

        public EZSDrawItemEventArgs(Graphics graphics, ShellMenuItem menuItem, Rectangle bounds, bool selected)
        {
            Graphics = graphics;
            MenuItem = menuItem;
            Bounds = bounds;
            this.selected = selected;
        }

        public Graphics Graphics { get; private set; }
        public ShellMenuItem MenuItem { get; private set; }
        public Rectangle Bounds { get; private set; }

        public Color ForeColor
        {
            get { return selected ? SystemColors.HighlightText : SystemColors.MenuText; }
        }

        public void DrawBackground()
        {
            using (Brush brush = new SolidBrush(selected ? SystemColors.Highlight : SystemColors.Menu))
            {
                Graphics.FillRectangle(brush, Bounds);
            }
        }

        public void DrawFocusRectangle()
        {
            if (selected)
                ControlPaint.DrawFocusRectangle(Graphics, Bounds);
        }
    }
}
