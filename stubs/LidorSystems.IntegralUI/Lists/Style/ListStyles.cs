// Stand-in for the column and item styles of LidorSystems.IntegralUI.Lists (a commercial WinForms
// control suite): colours and fonts of list headers and cells.
using System.Drawing;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI.Lists.Style
{
    public class ColumnColorStyle : StyleBase
    {
        private Color backColor, backFadeColor, borderColor, headerBorderColor, headerColor, headerFadeColor, headerTextColor;
        private Image headerBackImage;

        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color BackFadeColor { get { return backFadeColor; } set { Set(ref backFadeColor, value); } }
        public Color BorderColor { get { return borderColor; } set { Set(ref borderColor, value); } }
        public Image HeaderBackImage { get { return headerBackImage; } set { Set(ref headerBackImage, value); } }
        public Color HeaderBorderColor { get { return headerBorderColor; } set { Set(ref headerBorderColor, value); } }
        public Color HeaderColor { get { return headerColor; } set { Set(ref headerColor, value); } }
        public Color HeaderFadeColor { get { return headerFadeColor; } set { Set(ref headerFadeColor, value); } }
        public Color HeaderTextColor { get { return headerTextColor; } set { Set(ref headerTextColor, value); } }
    }

    public class ColumnFormatStyle : StyleBase
    {
        private Font headerFont;
        private ContentAlignment headerTextAlign = ContentAlignment.MiddleLeft, footerTextAlign = ContentAlignment.MiddleLeft;

        public ContentAlignment FooterTextAlign { get { return footerTextAlign; } set { Set(ref footerTextAlign, value); } }
        public Font HeaderFont { get { return headerFont; } set { Set(ref headerFont, value); } }
        public ContentAlignment HeaderTextAlign { get { return headerTextAlign; } set { Set(ref headerTextAlign, value); } }
    }

    public class ItemColorStyle : StyleBase
    {
        private Color textColor;

        public Color TextColor { get { return textColor; } set { Set(ref textColor, value); } }
    }

    public class ItemFormatStyle : StyleBase
    {
        private Font font;

        public Font Font { get { return font; } set { Set(ref font, value); } }
    }
}
