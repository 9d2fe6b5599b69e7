// Stand-in for the style classes of LidorSystems.IntegralUI.Controls.Style (a commercial WinForms
// control suite): plain settable objects for check boxes, command buttons and button strips.
using System.Drawing;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI.Controls.Style
{
    public class CheckBoxButtonStyle : StyleBase
    {
        private VerticalAlignment alignment;
        private Color backColor, backFadeColor, borderColor, checkColor;
        private Size buttonSize = new Size(13, 13);
        private Image checkedImage;

        public VerticalAlignment Alignment { get { return alignment; } set { Set(ref alignment, value); } }
        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color BackFadeColor { get { return backFadeColor; } set { Set(ref backFadeColor, value); } }
        public Color BorderColor { get { return borderColor; } set { Set(ref borderColor, value); } }
        public Size ButtonSize { get { return buttonSize; } set { Set(ref buttonSize, value); } }
        public Color CheckColor { get { return checkColor; } set { Set(ref checkColor, value); } }
        /// <summary>Image drawn in place of the check mark while the box is checked.</summary>
        public Image CheckedImage { get { return checkedImage; } set { Set(ref checkedImage, value); } }
    }

    public class CommandButtonColorStyle : StyleBase
    {
        private Color backColor, backFadeColor, borderColor, foreColor;
        private FillStyle fillStyle;
        private int transparency;

        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color BackFadeColor { get { return backFadeColor; } set { Set(ref backFadeColor, value); } }
        public Color BorderColor { get { return borderColor; } set { Set(ref borderColor, value); } }
        public FillStyle FillStyle { get { return fillStyle; } set { Set(ref fillStyle, value); } }
        public Color ForeColor { get { return foreColor; } set { Set(ref foreColor, value); } }
        public int Transparency { get { return transparency; } set { Set(ref transparency, value); } }
    }

    public class CommandButtonFormatStyle : StyleBase
    {
        private Size contentSize;

        public Size ContentSize { get { return contentSize; } set { Set(ref contentSize, value); } }
    }

    public class ControlStripStyle : StyleBase
    {
        private Color backColor, backFadeColor, borderColor;

        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color BackFadeColor { get { return backFadeColor; } set { Set(ref backFadeColor, value); } }
        public Color BorderColor { get { return borderColor; } set { Set(ref borderColor, value); } }
    }

    public class ToolItemFormatStyle : StyleBase
    {
        private Size contentSize;

        public Size ContentSize { get { return contentSize; } set { Set(ref contentSize, value); } }
    }
}
