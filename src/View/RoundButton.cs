/*
 * Paints a flat button with the standard border switched off, then draws a rounded outline over
 * the normal rendering, in a colour whose setter repaints the button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace View
{
    /// <summary>
    /// A flat button whose only border is a rounded rectangle drawn in BorderColor.
    /// </summary>
    public class RoundButton : Button
    {
        private Color _borderColor = Color.Black;

        public RoundButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting comes first so the outline lands on top of the face and text.
            base.OnPaint(e);
            using (Pen pen = new Pen(_borderColor))
            {
                e.Graphics.DrawRoundedRectangle(pen, 0, 0, this.Width - 1, this.Height - 1, 8);
            }
        }
    }
}
