// Stand-in for ToBitmapWithDensity, which comes from a Magick.NET add-on package that is not
// served here: the served Magick.NET image is written to a stream and read back as a Bitmap.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ImageMagick
{
    public static class MagickImageExtensions
    {
        /// <summary>
        /// A Bitmap of the image in the given format whose resolution is the image's density.
        /// </summary>
        public static Bitmap ToBitmapWithDensity(this IMagickImage<byte> image, ImageFormat format)
        {
            MagickFormat magickFormat = format.Equals(ImageFormat.Png) ? MagickFormat.Png : MagickFormat.Jpeg;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Write(stream, magickFormat);
                stream.Position = 0;
                using (Bitmap read = new Bitmap(stream))
                {
                    Bitmap bitmap = new Bitmap(read);
                    Density density = image.Density.Units == DensityUnit.PixelsPerCentimeter ? image.Density.ChangeUnits(DensityUnit.PixelsPerInch) : image.Density;
                    bitmap.SetResolution((float)density.X, (float)density.Y);
                    return bitmap;
                }
            }
        }
    }
}
