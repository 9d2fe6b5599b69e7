// Stand-in for the style classes of LidorSystems.IntegralUI.Style (a commercial WinForms control
// suite): plain settable colour/format objects; a control re-applies them when one changes.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LidorSystems.IntegralUI.Style
{
    public enum CornerShape
    {
        Rectangle,
        Oval,
        Squared,
        Trimmed
    }

    public enum FillStyle
    {
        Gradient,
        Flat,
        Glass
    }

    public enum LineStyle
    {
        Solid,
        Dash,
        Dot,
        None
    }

    public enum VisualStyle
    {
        Custom,
        System
    }

    /// <summary>Base of every style object: raises Changed when a value is set.</summary>
    public class StyleBase
    {
        public event EventHandler Changed;

        /// <summary>Moves onChange from the style in field to value and stores value there.</summary>
        internal static void Hook<T>(ref T field, T value, EventHandler onChange) where T : StyleBase
        {
            if (field != null)
                field.Changed -= onChange;
            field = value;
            if (field != null)
                field.Changed += onChange;
        }

        protected void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BorderCornerShape : StyleBase
    {
        private CornerShape bottomLeft, bottomRight, topLeft, topRight;

        public CornerShape BottomLeft { get { return bottomLeft; } set { Set(ref bottomLeft, value); } }
        public CornerShape BottomRight { get { return bottomRight; } set { Set(ref bottomRight, value); } }
        public CornerShape TopLeft { get { return topLeft; } set { Set(ref topLeft, value); } }
        public CornerShape TopRight { get { return topRight; } set { Set(ref topRight, value); } }
    }

    public class ControlColorStyle : StyleBase
    {
        private Color backColor, backFadeColor, borderColor, dropMarkerColor, textColor;
        private FillStyle fillStyle;

        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color BackFadeColor { get { return backFadeColor; } set { Set(ref backFadeColor, value); } }
        public Color BorderColor { get { return borderColor; } set { Set(ref borderColor, value); } }
        public Color DropMarkerColor { get { return dropMarkerColor; } set { Set(ref dropMarkerColor, value); } }
        public FillStyle FillStyle { get { return fillStyle; } set { Set(ref fillStyle, value); } }
        public Color TextColor { get { return textColor; } set { Set(ref textColor, value); } }
    }

    public class ControlFormatStyle : StyleBase
    {
        private int borderCornerRadius;
        private BorderCornerShape borderCornerShape = new BorderCornerShape();
        private LineStyle borderLineStyle;
        private Font font;
        private ContentAlignment textAlign = ContentAlignment.MiddleLeft;

        public int BorderCornerRadius { get { return borderCornerRadius; } set { Set(ref borderCornerRadius, value); } }
        public BorderCornerShape BorderCornerShape { get { return borderCornerShape; } set { Set(ref borderCornerShape, value); } }
        public LineStyle BorderLineStyle { get { return borderLineStyle; } set { Set(ref borderLineStyle, value); } }
        public Font Font { get { return font; } set { Set(ref font, value); } }
        public ContentAlignment TextAlign { get { return textAlign; } set { Set(ref textAlign, value); } }
    }
}
