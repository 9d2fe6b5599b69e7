// Stand-in for LidorSystems.IntegralUI.Containers.TabControl (a commercial WinForms control suite):
// the WinForms TabControl holding Lidor TabPages, with Pages, SelectedPage and SelectedPageChanged;
// the tabs are drawn with PageFormatStyle's font and the page colour styles.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Containers.Style;
using LidorSystems.IntegralUI.Controls.Style;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI.Containers
{
    public enum TabCornerShape
    {
        Rounded,
        Rectangle
    }

    public enum TabMode
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public enum TabShape
    {
        Rectangle,
        Trapezoid
    }

    public class TabControl : System.Windows.Forms.TabControl, ISupportInitialize
    {
        private TabPageFormatStyle pageFormatStyle;
        private TabPageColorStyle normalPageStyle, selectedPageStyle;
        private TabMode tabMode;
        private int hoverIndex = -1;
        private ControlColorStyle colorStyle;
        private TabStripStyle tabStripStyle;

        public TabControl()
        {
            Pages = new PageCollection(this);
            PageFormatStyle = new TabPageFormatStyle();
            NormalPageStyle = new TabPageColorStyle();
            SelectedPageStyle = new TabPageColorStyle();
            HoverPageStyle = new TabPageColorStyle();
            ColorStyle = new ControlColorStyle();
            FormatStyle = new ControlFormatStyle();
            TabStripStyle = new TabStripStyle();
            ToolItemFormatStyle = new ToolItemFormatStyle();
            SelectedTabButtonStyle = new CommandButtonColorStyle();
            SelectedTabStripButtonStyle = new CommandButtonColorStyle();
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public event ObjectEventHandler SelectedPageChanged;

        public PageCollection Pages { get; }

        public TabPage SelectedPage
        {
            get { return SelectedTab as TabPage; }
            set { SelectedTab = value; }
        }

        public TabPageFormatStyle PageFormatStyle
        {
            get { return pageFormatStyle; }
            set { StyleBase.Hook(ref pageFormatStyle, value, (s, e) => ApplyStyle()); ApplyStyle(); }
        }

        public TabPageColorStyle NormalPageStyle
        {
            get { return normalPageStyle; }
            set { StyleBase.Hook(ref normalPageStyle, value, (s, e) => Invalidate()); Invalidate(); }
        }

        public TabPageColorStyle SelectedPageStyle
        {
            get { return selectedPageStyle; }
            set { StyleBase.Hook(ref selectedPageStyle, value, (s, e) => Invalidate()); Invalidate(); }
        }

        public TabPageColorStyle HoverPageStyle { get; set; }

        public ControlColorStyle ColorStyle
        {
            get { return colorStyle; }
            set { StyleBase.Hook(ref colorStyle, value, (s, e) => ApplyColors()); ApplyColors(); }
        }

        public ControlFormatStyle FormatStyle { get; set; }

        public TabStripStyle TabStripStyle
        {
            get { return tabStripStyle; }
            set { StyleBase.Hook(ref tabStripStyle, value, (s, e) => ApplyColors()); ApplyColors(); }
        }

        public ToolItemFormatStyle ToolItemFormatStyle { get; set; }

        public CommandButtonColorStyle SelectedTabButtonStyle { get; set; }

        public CommandButtonColorStyle SelectedTabStripButtonStyle { get; set; }

        public Point ScrollPos { get; set; }

        public TabCornerShape TabCornerShape { get; set; }

        public TabShape TabShape { get; set; }

        public int TabSpacing { get; set; }

        public VisualStyle VisualStyle { get; set; }

        public TabMode TabMode
        {
            get { return tabMode; }
            set
            {
                tabMode = value;
                Alignment = value == TabMode.Bottom ? TabAlignment.Bottom : value == TabMode.Left ? TabAlignment.Left
                    : value == TabMode.Right ? TabAlignment.Right : TabAlignment.Top;
                ApplyStyle();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyStyle();
        }

        /// <summary>The strip's colour, else the control's, is the background of the strip and of the pages.</summary>
        private void ApplyColors()
        {
            Color back = tabStripStyle != null && !tabStripStyle.BackColor.IsEmpty ? tabStripStyle.BackColor : colorStyle?.BackColor ?? Color.Empty;
            if (back.IsEmpty)
                return;
            BackColor = back;
            foreach (System.Windows.Forms.TabPage page in TabPages)
                if (!(page is TabPage own) || own.NormalStyle == null || own.NormalStyle.BackColor.IsEmpty)
                    page.BackColor = back;
        }

        /// <summary>Sizes the tabs to fit the widest page text in PageFormatStyle's font and padding.</summary>
        internal void ApplyStyle()
        {
            if (pageFormatStyle == null)
                return;
            Font font = pageFormatStyle.Font ?? Font;
            Padding pad = pageFormatStyle.Padding;
            int width = 1;
            foreach (System.Windows.Forms.TabPage page in TabPages)
            {
                int w = TextRenderer.MeasureText(page.Text, font).Width + pad.Horizontal;
                if ((page as TabPage)?.Image != null)
                    w += font.Height + 4;
                width = Math.Max(width, w);
            }
            int height = font.Height + pad.Vertical;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = Alignment == TabAlignment.Left || Alignment == TabAlignment.Right ? new Size(height, width) : new Size(width, height);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ApplyStyle();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ApplyStyle();
            ApplyColors();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new ObjectEventArgs(SelectedPage));
        }

        /// <summary>A click on the tab of a disabled page does not select it.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            for (int i = 0; i < TabPages.Count; i++)
                if (!TabPages[i].Enabled && GetTabRect(i).Contains(e.Location))
                    return;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = -1;
            for (int i = 0; i < TabPages.Count; i++)
                if (GetTabRect(i).Contains(e.Location))
                    index = i;
            SetHoverIndex(index);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHoverIndex(-1);
        }

        private void SetHoverIndex(int index)
        {
            if (index == hoverIndex)
                return;
            hoverIndex = index;
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabPages.Count)
                return;
            TabPage page = TabPages[e.Index] as TabPage;
            bool selected = e.Index == SelectedIndex;
            // The page's own style first, then the control's style for the tab's state.
            TabPageColorStyle style = selected ? page?.SelectedStyle : page?.NormalStyle;
            TabPageColorStyle fallback = selected ? selectedPageStyle : e.Index == hoverIndex && HoverPageStyle != null ? HoverPageStyle : normalPageStyle;
            Color back = Pick(style?.BackColor, fallback?.BackColor, SystemColors.Control);
            Color text = TabPages[e.Index].Enabled ? Pick(style?.TextColor, fallback?.TextColor, ForeColor) : SystemColors.GrayText;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            Image background = style?.TabImage ?? style?.BackImage ?? fallback?.TabImage ?? fallback?.BackImage;
            if (background != null)
                e.Graphics.DrawImage(background, e.Bounds);
            Image image = page?.Image;
            Padding pad = pageFormatStyle?.Padding ?? System.Windows.Forms.Padding.Empty;
            Rectangle textRect = Rectangle.FromLTRB(e.Bounds.Left + pad.Left, e.Bounds.Top, Math.Max(e.Bounds.Left + pad.Left, e.Bounds.Right - pad.Right), e.Bounds.Bottom);
            if (image != null)
            {
                int h = Math.Min(image.Height, e.Bounds.Height);
                e.Graphics.DrawImage(image, new Rectangle(textRect.X, e.Bounds.Y + (e.Bounds.Height - h) / 2, h * image.Width / Math.Max(1, image.Height), h));
                textRect = Rectangle.FromLTRB(Math.Min(textRect.Right, textRect.X + h + 4), textRect.Top, textRect.Right, textRect.Bottom);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, page?.FormatStyle?.Font ?? pageFormatStyle?.Font ?? Font, textRect, text,
                ToFlags(pageFormatStyle?.TabContentAlign ?? ContentAlignment.MiddleLeft) | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            base.OnDrawItem(e);
        }

        private static TextFormatFlags ToFlags(ContentAlignment align)
        {
            int a = (int)align;
            TextFormatFlags flags = (a & 0x007) != 0 ? TextFormatFlags.Top : (a & 0x070) != 0 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Bottom;
            return flags | ((a & 0x111) != 0 ? TextFormatFlags.Left : (a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right);
        }

        private static Color Pick(Color? first, Color? second, Color last)
        {
            if (first.HasValue && !first.Value.IsEmpty)
                return first.Value;
            if (second.HasValue && !second.Value.IsEmpty)
                return second.Value;
            return last;
        }
    }

    /// <summary>The pages of a TabControl, in tab order.</summary>
    public class PageCollection : IEnumerable
    {
        private readonly TabControl owner;

        internal PageCollection(TabControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.TabPages.Count; }
        }

        public TabPage this[int index]
        {
            get { return (TabPage)owner.TabPages[index]; }
        }

        /// <summary>Adds the page at the end; a page already on the control moves to the end.</summary>
        public void Add(TabPage page)
        {
            if (owner.TabPages.Contains(page))
                owner.TabPages.Remove(page);
            owner.TabPages.Add(page);
        }

        public void AddRange(object[] pages)
        {
            TabPage selected = owner.SelectedPage;
            foreach (TabPage page in pages)
                Add(page);
            if (selected != null && owner.TabPages.Contains(selected))
                owner.SelectedPage = selected;
        }

        public IEnumerator GetEnumerator()
        {
            return owner.TabPages.GetEnumerator();
        }
    }
}
