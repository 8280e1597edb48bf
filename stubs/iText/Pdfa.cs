// Stand-in for iText's PDF/A document (iText.Pdfa), which is not served here: PDFsharp 6.2.4 in its
// PDF/A mode writes the file. PDFsharp puts in its own output intent, so Close saves, reopens and
// sets the output intent given; the level asked for goes into the metadata (PdfAIdentification).
using System.IO;
using System.Text;
using iText.Kernel.Pdf;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PsDocument = PdfSharp.Pdf.PdfDocument;

namespace iText.Pdfa
{
    public class PdfADocument : iText.Kernel.Pdf.PdfDocument
    {
        private readonly PdfAConformanceLevel _level;
        private readonly PdfOutputIntent _intent;

        public PdfADocument(PdfWriter writer, PdfAConformanceLevel conformanceLevel, PdfOutputIntent outputIntent) : base(writer)
        {
            _level = conformanceLevel;
            _intent = outputIntent;
            Pdf.SetPdfA();
            // PDFsharp's PDF/A mode wants each string drawn inside a structure element.
            Tagged = true;
        }

        internal override void Close()
        {
            using (MemoryStream saved = new MemoryStream())
            {
                Pdf.Save(saved, false);
                saved.Position = 0;
                PsDocument pdf = PdfReader.Open(saved, PdfDocumentOpenMode.Modify);
                PdfDictionary catalog = pdf.Internals.Catalog;

                // The profile's colour space (header bytes 16-19) gives its number of components.
                string space = Encoding.ASCII.GetString(_intent.Profile, 16, 4);
                PdfDictionary profile = new PdfDictionary(pdf);
                profile.CreateStream(_intent.Profile);
                profile.Elements.SetInteger("/N", space == "GRAY" ? 1 : space == "CMYK" ? 4 : 3);
                pdf.Internals.AddObject(profile);

                PdfDictionary intent = new PdfDictionary(pdf);
                intent.Elements.SetName("/Type", "/OutputIntent");
                intent.Elements.SetName("/S", "/GTS_PDFA1");
                intent.Elements.SetString("/OutputConditionIdentifier", _intent.Identifier);
                intent.Elements.SetString("/OutputCondition", _intent.Condition);
                intent.Elements.SetString("/RegistryName", _intent.Registry);
                intent.Elements.SetString("/Info", _intent.Info);
                intent.Elements.SetReference("/DestOutputProfile", profile);
                catalog.Elements["/OutputIntents"] = new PdfArray(pdf, intent);

                // PDF/A-1 is based on PDF 1.4, PDF/A-2 on PDF 1.7.
                pdf.Version = _level.GetPart() == "1" ? 14 : 17;
                File.WriteAllBytes(Writer.Path, PdfAIdentification.Save(pdf, _level.GetPart(), _level.GetConformance()));
            }
        }
    }
}
