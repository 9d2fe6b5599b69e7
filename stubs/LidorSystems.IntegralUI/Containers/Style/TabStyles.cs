// Stand-in for the style classes of LidorSystems.IntegralUI.Containers.Style (a commercial WinForms
// control suite): colours and format of tab pages and of the tab strip.
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI.Containers.Style
{
    public class TabPageColorStyle : StyleBase
    {
        private Color backColor, backFadeColor, borderColor, textColor;
        private Image backImage, tabImage;
        private FillStyle fillStyle;

        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color BackFadeColor { get { return backFadeColor; } set { Set(ref backFadeColor, value); } }
        public Image BackImage { get { return backImage; } set { Set(ref backImage, value); } }
        public Color BorderColor { get { return borderColor; } set { Set(ref borderColor, value); } }
        public FillStyle FillStyle { get { return fillStyle; } set { Set(ref fillStyle, value); } }
        public Image TabImage { get { return tabImage; } set { Set(ref tabImage, value); } }
        public Color TextColor { get { return textColor; } set { Set(ref textColor, value); } }
    }

    public class TabPageFormatStyle : StyleBase
    {
        private Font font;
        private Padding padding = new Padding(6, 3, 6, 3);
        private ContentAlignment tabContentAlign = ContentAlignment.MiddleLeft;

        public Font Font { get { return font; } set { Set(ref font, value); } }
        public Padding Padding { get { return padding; } set { Set(ref padding, value); } }
        public ContentAlignment TabContentAlign { get { return tabContentAlign; } set { Set(ref tabContentAlign, value); } }
    }

    public class TabStripStyle : StyleBase
    {
        private Color backColor, backFadeColor, borderColor;
        private FillStyle fillStyle;

        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color BackFadeColor { get { return backFadeColor; } set { Set(ref backFadeColor, value); } }
        public Color BorderColor { get { return borderColor; } set { Set(ref borderColor, value); } }
        public FillStyle FillStyle { get { return fillStyle; } set { Set(ref fillStyle, value); } }
    }
}
