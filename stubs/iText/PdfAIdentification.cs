// Part of the stand-ins for iText's PDF/A document and for the signing library: PDFsharp 6.2.4
// writes new XMP metadata on every save and names a PDF/A part only for a document it made in its
// own PDF/A mode (and then always 1A). These helpers read the part and conformance a file names,
// and save a document with the ones asked for, as an incremental update that replaces the metadata
// (and, for PDF/A-1, without the page transparency groups PDFsharp always writes).
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf.Advanced;
using PsDocument = PdfSharp.Pdf.PdfDocument;

namespace iText.Pdfa
{
    internal static class PdfAIdentification
    {
        // One character per byte, so that string positions are file offsets.
        private static readonly Encoding Bytes = Encoding.GetEncoding(28591);

        /// <summary>
        /// The part and conformance the file's metadata names, or null.
        /// </summary>
        internal static string[] Find(byte[] pdf)
        {
            int number;
            Match id = Regex.Match(Metadata(Bytes.GetString(pdf), out number), "<pdfaid:part>([^<]*)</pdfaid:part>\\s*<pdfaid:conformance>([^<]*)</pdfaid:conformance>");
            return id.Success ? new[] { id.Groups[1].Value, id.Groups[2].Value } : null;
        }

        /// <summary>
        /// The saved document; with a part given, followed by an update whose metadata, the one
        /// PDFsharp wrote plus the PDF/A identification, replaces PDFsharp's.
        /// </summary>
        internal static byte[] Save(PsDocument document, string part, string conformance)
        {
            // PDFsharp would write the old metadata object too, unused.
            PdfReference old = document.Internals.Catalog.Elements.GetReference("/Metadata");
            if (old != null)
            {
                document.Internals.Catalog.Elements.Remove("/Metadata");
                document.Internals.RemoveObject(old.Value);
            }
            string pdf;
            using (MemoryStream saved = new MemoryStream())
            {
                document.Save(saved, false);
                pdf = Bytes.GetString(saved.ToArray());
            }
            int number;
            string xmp = Metadata(pdf, out number);
            if (part == null || number == 0)
            {
                return Bytes.GetBytes(pdf);
            }
            // PDFsharp gives every page a transparency group, which PDF/A-1 forbids: it is blanked
            // out with as many spaces, so that no offset changes.
            if (part == "1")
            {
                pdf = Regex.Replace(pdf, "/Group<</CS/Device\\w+/S/Transparency>>", m => new string(' ', m.Length));
            }

            xmp = xmp.Replace("</rdf:RDF>", "  <rdf:Description rdf:about=\"\" xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\">\n"
                + "        <pdfaid:part>" + part + "</pdfaid:part>\n        <pdfaid:conformance>" + conformance + "</pdfaid:conformance>\n"
                + "      </rdf:Description>\n    </rdf:RDF>");
            string trailer = Regex.Match(pdf.Substring(pdf.LastIndexOf("trailer")), "<<(.*)>>", RegexOptions.Singleline).Groups[1].Value;
            string previous = Regex.Match(pdf.Substring(pdf.LastIndexOf("startxref")), "\\d+").Value;
            string obj = number + " 0 obj\n<</Type/Metadata/Subtype/XML/Length " + xmp.Length + ">>\nstream\n" + xmp + "\nendstream\nendobj\n";
            int objAt = pdf.Length + 1;
            StringBuilder update = new StringBuilder(pdf).Append('\n').Append(obj);
            update.Append("xref\n").Append(number).Append(" 1\n").Append(objAt.ToString("D10")).Append(" 00000 n \n");
            update.Append("trailer\n<<").Append(Regex.Replace(trailer, "/Prev\\s*\\d+", "")).Append("/Prev ").Append(previous).Append(">>\n");
            update.Append("startxref\n").Append(objAt + obj.Length).Append("\n%%EOF\n");
            return Bytes.GetBytes(update.ToString());
        }

        /// <summary>
        /// The XMP text of the catalog's metadata stream (written unfiltered by PDFsharp) and its
        /// object number; the last definition of an object is the one in force.
        /// </summary>
        private static string Metadata(string pdf, out int number)
        {
            number = 0;
            if (pdf.LastIndexOf("trailer") < 0)
            {
                return "";
            }
            string trailer = pdf.Substring(pdf.LastIndexOf("trailer"));
            string root = Regex.Match(trailer, "/Root\\s*(\\d+) 0 R").Groups[1].Value;
            int catalogAt = new Regex("(?<!\\d)" + root + " 0 obj", RegexOptions.RightToLeft).Match(pdf).Index;
            string catalog = pdf.Substring(catalogAt, pdf.IndexOf("endobj", catalogAt) - catalogAt);
            Match reference = Regex.Match(catalog, "/Metadata\\s*(\\d+) 0 R");
            if (!reference.Success)
            {
                return "";
            }
            number = int.Parse(reference.Groups[1].Value);
            int at = new Regex("(?<!\\d)" + number + " 0 obj", RegexOptions.RightToLeft).Match(pdf).Index;
            Match stream = new Regex("stream\r?\n(.*?)\r?\nendstream", RegexOptions.Singleline).Match(pdf, at);
            return stream.Groups[1].Value;
        }
    }
}
