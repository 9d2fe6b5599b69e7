// Stand-in for LidorSystems.IntegralUI.Controls.CheckBox (a commercial WinForms control suite): a
// WinForms CheckBox that takes its colours and font from ColorStyle/FormatStyle and, while checked,
// draws CheckButtonStyle.CheckedImage in place of the check mark.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Controls.Style;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI.Controls
{
    public class CheckBox : System.Windows.Forms.CheckBox, ISupportInitialize
    {
        private CheckBoxButtonStyle checkButtonStyle;
        private ControlColorStyle colorStyle;
        private ControlFormatStyle formatStyle;

        public CheckBox()
        {
            CheckButtonStyle = new CheckBoxButtonStyle();
            ColorStyle = new ControlColorStyle();
            FormatStyle = new ControlFormatStyle();
        }

        public CheckBoxButtonStyle CheckButtonStyle
        {
            get { return checkButtonStyle; }
            set { StyleBase.Hook(ref checkButtonStyle, value, (s, e) => Invalidate()); Invalidate(); }
        }

        public ControlColorStyle ColorStyle
        {
            get { return colorStyle; }
            set { StyleBase.Hook(ref colorStyle, value, (s, e) => ApplyStyle()); ApplyStyle(); }
        }

        public ControlFormatStyle FormatStyle
        {
            get { return formatStyle; }
            set { StyleBase.Hook(ref formatStyle, value, (s, e) => ApplyStyle()); ApplyStyle(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyStyle();
        }

        private void ApplyStyle()
        {
            if (colorStyle != null)
            {
                if (!colorStyle.BackColor.IsEmpty)
                    BackColor = colorStyle.BackColor;
                if (!colorStyle.TextColor.IsEmpty)
                    ForeColor = colorStyle.TextColor;
            }
            if (formatStyle != null)
            {
                if (formatStyle.Font != null)
                    Font = formatStyle.Font;
                TextAlign = formatStyle.TextAlign;
            }
            if (checkButtonStyle != null)
                CheckAlign = checkButtonStyle.Alignment == VerticalAlignment.Top ? ContentAlignment.TopLeft
                    : checkButtonStyle.Alignment == VerticalAlignment.Bottom ? ContentAlignment.BottomLeft : ContentAlignment.MiddleLeft;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = checkButtonStyle?.CheckedImage;
            if (Checked && image != null)
            {
                Size size = checkButtonStyle.ButtonSize.IsEmpty ? new Size(13, 13) : checkButtonStyle.ButtonSize;
                int y = CheckAlign == ContentAlignment.TopLeft ? Padding.Top
                    : CheckAlign == ContentAlignment.BottomLeft ? Height - size.Height - Padding.Bottom : (Height - size.Height) / 2;
                e.Graphics.DrawImage(image, new Rectangle(Padding.Left, y, size.Width, size.Height));
            }
        }
    }
}
