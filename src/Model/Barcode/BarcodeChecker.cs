using Model.Logging;
using System.Drawing;
using ZXing;

namespace Model.Barcode
{
    public class BarcodeChecker
    {
        private IBarcodeReader _reader;

        public BarcodeChecker()
        {
            _reader = new BarcodeReader();
        }

        /// <summary>
        /// True when ZXing finds any barcode in the image. The image is released once decoding
        /// finishes or fails.
        /// </summary>
        public bool IsBarcode(string filename)
        {
            using (var img = Image.FromFile(filename))
            {
                var barcode = _reader.Decode((Bitmap)img);

                if (barcode != null)
                {
                    Logger.Debug($"Found barcode from {filename}. Type: {barcode.BarcodeFormat}. Value: {barcode.Text}");
                }

                return barcode != null;
            }
        }
    }
}
