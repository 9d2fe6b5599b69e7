/*
 * Draws a busy indicator that animates only while the control is visible: each 100 ms timer tick
 * advances the shared position and forces a repaint. Each repaint draws all eight dots, with the
 * dot at that position fully opaque and the others fading by how far they trail it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Obsaza.Utility
{
    /// <summary>
    /// Busy spinner: eight dots on a ring, the brightest one moving on while the control is
    /// visible. The constructor value is the spacing in pixels between the dots and the edge.
    /// </summary>
    public class SpinningCircles : Control
    {
        private const int CircleCount = 8;
        private readonly int circlePadding;
        private int position = 0;
        private readonly Timer timer;

        public SpinningCircles(int circlePadding)
        {
            this.circlePadding = circlePadding;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.FromArgb(34, 80, 172);

            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                // Wraps after the eighth dot, so one full turn takes 8 ticks, or 800 ms.
                position = (position + 1) % CircleCount;
                this.Invalidate();
            };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Stops the ticks while the control is hidden, so a hidden spinner does no repaints.
            timer.Enabled = this.Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            float size = Math.Min(this.Width, this.Height);
            float dot = size / 6f;
            // For example, a 60×40 control with padding 4 gives size 40, dot 6.67 and radius 20 -
            // 3.33 - 4 = 12.67, which keeps the dots inside the square.
            float radius = size / 2f - dot / 2f - circlePadding;
            PointF center = new PointF(this.Width / 2f, this.Height / 2f);

            for (int i = 0; i < CircleCount; i++)
            {
                // The dot at the current position is drawn solid; the ones behind it fade out.
                int age = (position - i + CircleCount) % CircleCount;
                // 255 / 8 is 31 in integer division, so alpha runs 255, 224 and so on, down to 38
                // for the dot seven steps behind.
                int alpha = 255 - age * (255 / CircleCount);
                // Dot 0 sits at the top (-90°). Because the screen's y axis points down, a rising
                // i goes clockwise, so the bright dot travels clockwise.
                double angle = 2 * Math.PI * i / CircleCount - Math.PI / 2;
                float x = center.X + radius * (float)Math.Cos(angle) - dot / 2f;
                float y = center.Y + radius * (float)Math.Sin(angle) - dot / 2f;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, this.ForeColor)))
                {
                    e.Graphics.FillEllipse(brush, x, y, dot, dot);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
