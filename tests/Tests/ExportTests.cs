/*
 * Checks Book export to PDF, PDF/A and RTF, the Exporter's completion counting, and the Excel
 * report from DocumentManager.CreateReport. FilledBook supplies a fresh active book with two text
 * pages at 300 and 200 dpi, one manual field, and a New log entry. Output goes to ./Exported,
 * which the constructor creates. The PDF checks reopen the written file with PdfSharp in import
 * mode and use LastPageHasImage to see whether a signature image was placed on the final page.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Model.Data;
using Model.Extension;
using Model.Utils;
using OfficeOpenXml;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Tests
{
    public class ExportTests
    {
        private const string OUTPUT = "./Exported";

        public ExportTests()
        {
            StandIns.DocServer();
            Directory.CreateDirectory(OUTPUT);
        }

        private static Book FilledBook()
        {
            Book book = DocumentManager.GetInstance().ActiveNewBook();
            book.AddPage(StandIns.MakePage("./Input/p1.jpg", Color.White, 300, "Trang một"));
            book.AddPage(StandIns.MakePage("./Input/p2.jpg", Color.LightGray, 200, "Trang hai"));
            book.Property.Manuals["Brief"] = new EDocField { Name = "Brief", DisplayName = "Trích yếu", Value = "Về việc họp giao ban" };
            book.Log(DocumentState.New);
            return book;
        }

        /// <summary>
        /// Looks only at the last page's /Resources and then its /XObject dictionary. A page
        /// without resources returns false through the null-conditional access, and any XObject
        /// entry counts as an image.
        /// </summary>
        private static bool LastPageHasImage(string path)
        {
            using (PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                PdfDictionary resources = document.Pages[document.PageCount - 1].Elements.GetDictionary("/Resources");
                PdfDictionary images = resources?.Elements.GetDictionary("/XObject");
                return images != null && images.Elements.Count > 0;
            }
        }

        [Fact]
        public void PdfHasEveryPageThenTheTablesAndTheSignatureImage()
        {
            Book book = FilledBook();
            string path = OUTPUT + "/" + book.Name;
            book.ExportSync(path, OutputExtension.Pdf, true);
            using (PdfDocument document = PdfReader.Open(path + ".pdf", PdfDocumentOpenMode.Import))
            {
                // The two image pages are followed by one more page, which the test name
                // attributes to the tables.
                Assert.Equal(3, document.PageCount);
            }
            Assert.False(LastPageHasImage(path + ".pdf"));
            Assert.Equal(PropertyState.Success, book.Property.SaveState);

            // With a signature image set, exporting to the same path replaces the file, and the
            // last page now has an XObject.
            book.Property.SignForBook = new Signature { PathImage = StandIns.MakePage("./Input/sign.png", Color.Blue), Token = "01AB" };
            book.ExportSync(path, OutputExtension.Pdf, true);
            Assert.True(LastPageHasImage(path + ".pdf"));
        }

        [Fact]
        public void ExporterCountsOnlyTheBooksOfItsExport()
        {
            Exporter exporter = new Exporter();
            bool done = false;
            exporter.Notification.Completed += (s, e) => done = true;
            // ExportSync on another book must not raise this Exporter's Completed event. Only its
            // own Export call should do that.
            FilledBook().ExportSync(OUTPUT + "/Scanned", OutputExtension.Pdf, false);
            Assert.False(done);

            Book book = FilledBook();
            // Export runs asynchronously into the directory. The file takes the book's name, and
            // Success counts the one book.
            exporter.Export(new List<Book> { book }, OUTPUT);
            StandIns.Wait(() => done, "export");
            Assert.Equal(1, exporter.Notification.Success);
            Assert.True(File.Exists(OUTPUT + "/" + book.Name + ".pdf"));
        }

        [Fact]
        public void PdfANamesThePartAndConformanceAsked()
        {
            Book book = FilledBook();
            book.Property.SignForBook = new Signature { PathImage = StandIns.MakePage("./Input/sign.png", Color.Blue), Token = "01AB" };
            foreach (var level in new[] { new { Ext = OutputExtension.PdfA_1B, Part = "1", Conformance = "B" }, new { Ext = OutputExtension.PdfA_2A, Part = "2", Conformance = "A" } })
            {
                // Each level's enum name is part of the path, so the two exports do not overwrite
                // each other.
                string path = OUTPUT + "/" + book.Name + level.Ext;
                book.ExportSync(path, level.Ext, false);
                string text = File.ReadAllText(path + ".pdf");
                // The pattern accepts the XMP value written either as an element (part>1) or as an
                // attribute (part="1"). The check relies on the metadata being readable as plain
                // text in the file.
                Assert.Matches("pdfaid:part(>|=\")" + level.Part, text);
                Assert.Matches("pdfaid:conformance(>|=\")" + level.Conformance, text);
                Assert.True(LastPageHasImage(path + ".pdf"));
            }
        }

        [Fact]
        public void RtfHasTheImagesAndTheTables()
        {
            Book book = FilledBook();
            string path = OUTPUT + "/" + book.Name;
            book.ExportSync(path, OutputExtension.Rtf, true);
            string rtf = File.ReadAllText(path + ".rtf");
            Assert.StartsWith("{\\rtf1", rtf);
            // "\\\\jpegblip" becomes the regex \\jpegblip, which matches a literal backslash. Two
            // matches mean one JPEG picture per page, and \trowd marks a table row.
            Assert.Equal(2, Regex.Matches(rtf, "\\\\jpegblip").Count);
            Assert.Contains("\\trowd", rtf);
            Assert.Contains("Tr\\u237?ch y\\u7871?u", rtf);
        }

        [Fact]
        public void ExcelReportHasARowPerDocument()
        {
            Book book = FilledBook();
            book.Property.SignForBook = new Signature { PathImage = "sign.png", Token = "01AB" };
            string path = Path.GetFullPath(OUTPUT + "/Report.xlsx");
            // A template with a blank row above the header and a blank cell in the header row.
            const string TEMPLATE = "Template/Dashboard.xlsx";
            // The template's bytes are kept and written back in finally, so later runs see the
            // unchanged template even if CreateReport throws.
            byte[] shipped = File.ReadAllBytes(TEMPLATE);
            try
            {
                using (ExcelPackage template = new ExcelPackage(new FileInfo(TEMPLATE)))
                {
                    template.Workbook.Worksheets[1].InsertRow(2, 1);
                    template.Workbook.Worksheets[1].Cells[1, 8].Value = "Ghi chú";
                    template.Save();
                }
                DocumentManager.GetInstance().CreateReport(path);
            }
            finally
            {
                File.WriteAllBytes(TEMPLATE, shipped);
            }

            using (ExcelPackage package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                // The header row is found by its "STT" label rather than by a fixed row, because
                // the template was shifted. For example, a header at row 2 with Dimension.Rows 7
                // gives 5 data rows, one per book.
                int header = Enumerable.Range(1, sheet.Dimension.Rows).First(r => sheet.Cells[r, 1].Text == "STT");
                int rows = sheet.Dimension.Rows - header;
                Assert.Equal(DocumentManager.GetInstance().GetAllBooks().Count, rows);
                int row = Enumerable.Range(header + 1, rows).First(r => sheet.Cells[r, 2].Text == book.Name);
                // Expected columns: 3 is the state text for New, 5 the resolution, 6 the signature
                // token, and 7 the page count.
                Assert.Equal("Tạo mới", sheet.Cells[row, 3].Text);
                Assert.Equal("300 dpi", sheet.Cells[row, 5].Text);
                Assert.Equal("01AB", sheet.Cells[row, 6].Text);
                Assert.Equal("2", sheet.Cells[row, 7].Text);
            }
        }
    }
}
