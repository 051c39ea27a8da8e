/*
 * Paints tool strips without a border and fills the strip with a vertical gradient between two
 * shared static colours. Separators are drawn as a dark line with a lighter line one pixel right
 * and down. Buttons use the same gradient unless checked, which makes them gold, or hovered, which
 * makes them light blue. They get a dark outline when pressed or checked and a blue outline when
 * hovered.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Terminal
{
    public class ToolStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// These fields are static, so changing them alters the gradient for every strip and button
        /// painted afterwards by any instance.
        /// </summary>
        public static Color BackgroundFromColor = Color.Silver;
        public static Color BackgroundToColor = Color.FromArgb(224, 224, 224);

        public ToolStripRenderer()
        {
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // border is removed.
        }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Rectangle bounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
            Color from = BackgroundFromColor;
            Color to = BackgroundToColor;
            using (Brush b = new LinearGradientBrush(bounds, from, to, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(b, bounds);
            }
        }
        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            int middle = e.Item.Width / 2;
            int top = 3;
            // The line runs from y=3 to six pixels above the item's bottom; for a 25-pixel-high
            // item that is 3 to 19.
            int bottom = e.Item.Height - 6;

            using (Pen p = new Pen(Color.FromArgb(150, 150, 150)))
            using (Pen p2 = new Pen(Color.FromArgb(230, 230, 230)))
            {
                e.Graphics.DrawLine(p, middle, top, middle, bottom);
                // Moving the second line one pixel right and down places the light line beside the
                // dark one, which gives an etched look.
                middle++;
                top++;
                bottom++;
                e.Graphics.DrawLine(p2, middle, top, middle, bottom);
            }
        }
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
            Color from = BackgroundFromColor;
            Color to = BackgroundToColor;

            ToolStripButton button = e.Item as ToolStripButton;

            // Checked is tested first, so a checked button stays gold even when the mouse is over
            // it.
            if (button.Checked)
            {
                from = Color.Gold;
                to = Color.Gold;
            }
            else if (button.Selected)
            {
                from = Color.FromArgb(193, 210, 238);
                to = Color.FromArgb(193, 210, 238);
            }
            using (Brush b = new LinearGradientBrush(bounds, from, to, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(b, bounds);
            }

            // Setup borders
            if (button.Pressed || button.Checked)
            {
                using (Pen p = new Pen(Color.FromArgb(75, 75, 111)))
                {
                    // Width and height are reduced by one because DrawRectangle's outline reaches
                    // one pixel past the given size. Without this, the right and bottom edges
                    // would fall outside the item.
                    e.Graphics.DrawRectangle(p, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
                }
            }
            else if (button.Selected)
            {
                using (Pen p = new Pen(Color.FromArgb(49, 106, 197)))
                {
                    e.Graphics.DrawRectangle(p, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
                }
            }
        }
    }
}
