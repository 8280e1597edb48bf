/*
 * Returns an image's resolution as the smaller of its horizontal and vertical DPI, each rounded
 * up.
 */
using System;

namespace Model.Extension
{
    public static class ImageExtension
    {
        public static int GetResolution(this System.Drawing.Image img)
        {
            
            int hor = (int)Math.Ceiling(img.HorizontalResolution);
            int ver = (int)Math.Ceiling(img.VerticalResolution);
            return Math.Min(hor, ver);
        }
    }
}
