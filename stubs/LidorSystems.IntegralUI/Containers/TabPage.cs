// Stand-in for LidorSystems.IntegralUI.Containers.TabPage (a commercial WinForms control suite): a
// WinForms TabPage that knows its Index and carries the tab's image and colour/format styles.
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Containers.Style;

namespace LidorSystems.IntegralUI.Containers
{
    public class TabPage : System.Windows.Forms.TabPage
    {
        private TabPageColorStyle normalStyle;
        private TabPageColorStyle selectedStyle;
        private Image image;

        public TabPage()
        {
            FormatStyle = new TabPageFormatStyle();
        }

        /// <summary>Position of the page in its TabControl, -1 while it is on none.</summary>
        public int Index
        {
            get { return Parent is System.Windows.Forms.TabControl tabs ? tabs.TabPages.IndexOf(this) : -1; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; (Parent as TabControl)?.ApplyStyle(); }
        }

        public TabPageColorStyle NormalStyle
        {
            get { return normalStyle; }
            set
            {
                normalStyle = value;
                if (value != null && !value.BackColor.IsEmpty)
                    BackColor = value.BackColor;
                Parent?.Invalidate();
            }
        }

        public TabPageColorStyle SelectedStyle
        {
            get { return selectedStyle; }
            set { selectedStyle = value; Parent?.Invalidate(); }
        }

        public TabPageFormatStyle FormatStyle { get; set; }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            (Parent as TabControl)?.ApplyStyle();
        }

        public RectangleF TextBounds { get; set; }

        public SizeF TextSize { get; set; }
    }
}
