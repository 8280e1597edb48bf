// Stand-in for the USB-token signing library (the namespaces SignatureManager imports), which is
// not served here: only the types and members SignatureManager calls. There is no device and NO
// cryptography: SignPdf only draws the signature image at the bottom right of the PDF's last page,
// with PDFsharp 6.2.4; a PDF/A file keeps its PDF/A identification.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CMC.TS.Security.Common;
using CMC.TS.Security.Common.Models;
using iText.Pdfa;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace CMC.TS.Security.Common
{
    public enum SIGNING_DEVICE
    {
        USB_TOKEN
    }

    public enum SIGNING_POSITION
    {
        PDF_SIGN_APPEARANCE_AND_CONTENT,
        PDF_SIGN_APPEARANCE_ONLY
    }
}

namespace CMC.TS.Security.Common.Models
{
    public class UserSigningInfo
    {
        public SIGNING_DEVICE SigningDevice { get; set; }
        public string TokenId { get; set; }
    }

    /// <summary>
    /// What a signature should look like; of these the stand-in uses only Img (the image, Base64).
    /// </summary>
    public class SignatureConfig
    {
        public SIGNING_POSITION SignatureMode { get; set; }
        public int CertLevel { get; set; }
        public string SigReason { get; set; }
        public string HashAlg { get; set; }
        public int RenderMode { get; set; }
        public string Layer2Text { get; set; }
        public string Img { get; set; }
        public string SearchTerm { get; set; }
        public string DocNo { get; set; }
        public string DocDay { get; set; }
        public string DocMonth { get; set; }
        public string DocYear { get; set; }
        public bool WithTSA { get; set; }
        public string TSAUrl { get; set; }
    }
}

namespace CMC.TS.Security.SCA.Signer
{
    public class PdfSigner
    {
        private const double MARGIN = 20;

        /// <summary>
        /// Draws config.Img on the last page, bottom right, at most a third of the page wide and a
        /// sixth high, keeping its shape. Returns 0 and the new PDF in output. The token and the
        /// session id are not used.
        /// </summary>
        public int SignPdf(byte[] pdf, UserSigningInfo userSigningInfo, SignatureConfig config, out byte[] output, string sessionId)
        {
            // PDFsharp's save drops the PDF/A identification of a PDF/A file; it is put back. PDF/A-1
            // allows no transparency: there the image is put on white.
            string[] pdfA = PdfAIdentification.Find(pdf);
            bool opaque = pdfA != null && pdfA[0] == "1";
            byte[] picture = Convert.FromBase64String(config.Img);
            using (MemoryStream input = new MemoryStream(pdf))
            using (PdfDocument document = PdfReader.Open(input, PdfDocumentOpenMode.Modify))
            using (XImage image = XImage.FromStream(new MemoryStream(Redrawn(picture, opaque))))
            {
                // PDF/A forbids interpolated images.
                image.Interpolate = false;
                PdfPage page = document.Pages[document.PageCount - 1];
                double pageWidth = page.Width.Point;
                double pageHeight = page.Height.Point;
                double scale = Math.Min(pageWidth / 3 / image.PointWidth, pageHeight / 6 / image.PointHeight);
                double width = image.PointWidth * scale;
                double height = image.PointHeight * scale;
                using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                {
                    gfx.DrawImage(image, pageWidth - MARGIN - width, pageHeight - MARGIN - height, width, height);
                }
                output = PdfAIdentification.Save(document, pdfA == null ? null : pdfA[0], pdfA == null ? null : pdfA[1]);
            }
            return 0;
        }

        /// <summary>
        /// The picture drawn again through System.Drawing, which reads PNGs that PDFsharp does not
        /// (16 bits a channel): on white as a JPEG where it must be opaque, else as a PNG.
        /// </summary>
        private static byte[] Redrawn(byte[] picture, bool opaque)
        {
            using (Bitmap source = new Bitmap(new MemoryStream(picture)))
            using (Bitmap flat = new Bitmap(source.Width, source.Height))
            using (MemoryStream output = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(flat))
                {
                    g.Clear(opaque ? Color.White : Color.Transparent);
                    g.DrawImage(source, 0, 0, source.Width, source.Height);
                }
                flat.Save(output, opaque ? ImageFormat.Jpeg : ImageFormat.Png);
                return output.ToArray();
            }
        }
    }
}
