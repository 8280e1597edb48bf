/*
 * Paints a panel as a white rounded card with a thin outline, using Graphics extension methods
 * that build rounded-rectangle paths. GenerateRoundedRectangle returns a plain rectangle for a
 * radius of zero or less. It returns a capsule when the radius reaches half the shorter side, and
 * otherwise joins four corner arcs. The Draw and Fill helpers build that path, turn anti-aliasing
 * on for that one call and then restore the previous mode. The integer overloads convert their
 * arguments to float and delegate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace View
{
    public class ShadowPanel : Panel
    {
        /// <summary>
        /// Steps run in order, so each later fill or outline paints over the earlier ones where
        /// they overlap.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Outer fill at 10,10 inset by 40 and 60 from the panel size; for a 300 by 200 panel
            // it is 260 by 140.
            g.FillRoundedRectangle(Brushes.White, x: 10, y: 10, width: this.Width - 40, height: this.Height - 60, radius: 10);

            SolidBrush b = new SolidBrush(Color.White);
            // Second fill 2 pixels further in: at 12,12 and 4 pixels smaller each way, the same
            // area the outline below traces.
            g.FillRoundedRectangle(b, x: 12, y: 12, width: this.Width - 44, height: this.Height - 64, radius: 10);

            Pen p = new Pen(ControlPaint.Light(Color.Black, 0));
            g.DrawRoundedRectangle(p, x: 12, y: 12, width: this.Width - 44, height: this.Height - 64, radius: 10);
            // Repaints the lower half of the outlined area white after the outline, so it lies
            // over that half's edges; for height 200, (200 - 64) / 2 = 68 by integer division,
            // spanning y 80 to 148.
            g.FillRoundedRectangle(Brushes.White, x: 12, y: 12 + ((this.Height - 64) / 2), width: this.Width - 44, height: ((this.Height - 64) / 2), radius: 10);
            // The brush and pen were created in this method, so they are disposed here; the shared
            // Brushes.White is not.
            b.Dispose();
            p.Dispose();


        }
    }



    static class GraphicsExtension
    {
        /// <summary>
        /// Returns a new GraphicsPath for the caller to use. For a 100 by 40 rectangle, radius 10
        /// gives 20 by 20 corner arcs, while radius 20 or more reaches half the height of 40 and
        /// gives a capsule instead.
        /// </summary>
        private static GraphicsPath GenerateRoundedRectangle(this Graphics graphics, RectangleF rectangle, float radius)
        {
            float diameter;
            GraphicsPath roundedRect = new GraphicsPath();

            if (radius <= 0.0F)
            {
                roundedRect.AddRectangle(rectangle);
                roundedRect.CloseFigure();
                return roundedRect;
            }
            else
                if (radius >= (Math.Min(rectangle.Width, rectangle.Height) / 2.0))
                return GenerateCapsule(graphics: graphics, baseRect: rectangle);
            else
            {
                // Each corner arc sits in one diameter-sized square that is moved to each corner
                // in turn, traced clockwise from the top-left arc starting at 180 degrees.
                diameter = (float)(radius * 2.0F);
                SizeF sizeF = new SizeF(diameter, diameter);
                RectangleF arc = new RectangleF(rectangle.Location, sizeF);

                // top left arc  
                roundedRect.AddArc(arc, 180, 90);

                // top right arc  
                arc.X = rectangle.Right - diameter;
                roundedRect.AddArc(arc, 270, 90);

                // bottom right arc  
                arc.Y = rectangle.Bottom - diameter;
                roundedRect.AddArc(arc, 0, 90);

                // bottom left arc 
                arc.X = rectangle.Left;
                roundedRect.AddArc(arc, 90, 90);

                // AddArc joins consecutive arcs with straight lines for the top, right and bottom
                // edges; CloseFigure adds the left edge from the last arc back to the first.
                roundedRect.CloseFigure();

                return roundedRect;
            }
        }
        /// <summary>
        /// Builds a stadium shape whose round ends have the shorter side as diameter, and a circle
        /// for a square; for 100 by 40, the end arcs sit in 40 by 40 squares at x offsets 0 and 60.
        /// </summary>
        private static GraphicsPath GenerateCapsule(this Graphics graphics, RectangleF baseRect)
        {
            float diameter;
            RectangleF arc;

            GraphicsPath capsule = new GraphicsPath();

            try
            {
                if (baseRect.Width > baseRect.Height)
                {
                    // Horizontal capsule
                    diameter = baseRect.Height;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    // The left end sweeps 180 degrees from the bottom (90) around the left to the
                    // top; the right arc then runs from the top around to the bottom, and the path
                    // joins them with lines.
                    capsule.AddArc(arc, 90, 180);
                    arc.X = baseRect.Right - diameter;
                    capsule.AddArc(arc, 270, 180);
                }
                else if (baseRect.Width < baseRect.Height)
                {
                    // Vertical capsule 
                    diameter = baseRect.Width;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    // The top end runs from the left over the top to the right, and the bottom end
                    // from the right under to the left.
                    capsule.AddArc(arc, 180, 180);
                    arc.Y = baseRect.Bottom - diameter;
                    capsule.AddArc(arc, 0, 180);
                }
                else // the same width and height
                    capsule.AddEllipse(baseRect);
            }
            catch
            {
                // If adding the arcs throws, the shape falls back to an ellipse inscribed in the
                // whole rectangle.
                capsule.AddEllipse(baseRect);
            }
            finally
            {
                // The figure is closed on both the normal path and the fallback path.
                capsule.CloseFigure();
            }

            return capsule;
        }
        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, float x, float y, float width, float height, float radius)
        {
            RectangleF rectangle = new RectangleF(x, y, width, height);
            GraphicsPath roundedRect = GenerateRoundedRectangle(graphics, rectangle, radius);
            SmoothingMode oldMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.DrawPath(pen, roundedRect);
            graphics.SmoothingMode = oldMode;
        }
        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, int x, int y, int width, int height, int radius)
        {
            // Converts each int to float and delegates; ints up to 16,777,216 in size convert
            // exactly.
            DrawRoundedRectangle(graphics, pen, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
        }
        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, float x, float y, float width, float height, float radius)
        {
            RectangleF rectangle = new RectangleF(x, y, width, height);
            GraphicsPath roundedRect = GenerateRoundedRectangle(graphics, rectangle, radius);
            SmoothingMode oldMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.FillPath(brush, roundedRect);
            graphics.SmoothingMode = oldMode;
        }
        /// <summary>
        /// Every argument in ShadowPanel's calls is an int, so those calls bind to this overload
        /// rather than the float one.
        /// </summary>
        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, int x, int y, int width, int height, int radius)
        {
            FillRoundedRectangle(graphics, brush, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
        }
    }
}
