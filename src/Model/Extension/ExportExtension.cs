/*
 * Writes a book's page images to a PDF, PDF/A or RTF file, optionally followed by two property
 * tables, and signs PDF output when the book carries a signature setting. Export and ExportSync
 * share the same steps: skip an empty book, fall back to the book's output path, raise a SaveState
 * Start notification, dispatch on the format, then record the format, mark SaveState Success, save
 * the book and notify again. The table data is built as lists of Row pairs whose first entry is
 * the header, and then drawn by one ManipulateTable overload per format. Export hands its work to
 * Handler.Post, while ExportSync runs it on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DW.RtfWriter;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Pdfa;
using Model.Data;
using Model.Logging;
using Model.Pattern;
using Model.Utils;


namespace Model.Extension
{

    public static class ExportExtension
    {
        /// <summary>
        /// Path is relative to the working directory; the PDF tables load this font with Identity-H
        /// encoding so that the non-Latin-1 characters in the labels can be drawn.
        /// </summary>
        private const string FONT = "./Config/times.ttf";

        /// <summary>
        /// A two-cell table line; in every list built below, index 0 holds the column headers and
        /// not data.
        /// </summary>
        class Row
        {
            public string Name;
            public string Value;
            public Row(string name, string value)
            {
                this.Name = name;
                this.Value = value;
            }
        }

        /// <summary>
        /// Builds the "general" rows: the header, then one row per DocumentState value in enum
        /// order with the time of the last modification in that state, then the current state and
        /// the resolution.
        /// </summary>
        static private List<Row> DecorateGeneralTable(this Book book)
        {
            List<Row> rows = new List<Row>();
            rows.Add(new Row("#", "Thông số"));

            foreach (DocumentState state in Enum.GetValues(typeof(DocumentState)))
            {
                // Last throws when no modification has this state, and the empty catch then skips
                // that state, so states that were never recorded produce no row.
                try
                {
                    Modification mod = book.Property.Modifications.Last(x => x.State == state);
                    rows.Add(new Row(mod.State.GetDescription(), mod.Time));
                }
                catch (Exception)
                {

                }
            }
            rows.Add(new Row("Trạng thái", book.Property.State.GetDescription()));
            rows.Add(new Row("Chất lượng tài liệu", book.Resolution.ToString()));
            return rows;
        }

        /// <summary>
        /// One row per manual field, with its display name and its value's ToString, in the
        /// dictionary's enumeration order.
        /// </summary>
        static private List<Row> DecorateFields(this Book book)
        {
            List<Row> rows = new List<Row>();
            rows.Add(new Row("Trường", "Thông số"));

            foreach (var doc in book.Property.Manuals)
            {
                rows.Add(new Row(doc.Value.DisplayName, doc.Value.Value.ToString()));
            }
            return rows;
        }

        private static List<string> ToCellList(this Row row)
        {
            return new List<string>() { row.Name, row.Value };
        }

        /// <summary>
        /// The RTF table gets rows.Count + 1 rows, because table row 0 is kept for the merged title
        /// and rows[i] goes to table row i + 1; for 3 rows, the table has 4 rows and the header
        /// sits in row 1.
        /// </summary>
        private static DW.RtfWriter.RtfTable ManipulateTable(this Book book, DW.RtfWriter.RtfDocument doc, string tableName, List<Row> rows)
        {
            FontDescriptor time = doc.createFont("Times New Roman");
            ColorDescriptor cdRed = doc.createColor(new DW.RtfWriter.Color("ff0000"));
            ColorDescriptor cdBlue = doc.createColor(new DW.RtfWriter.Color(0, 0, 255));
            List<string> header = rows[0].ToCellList();
            // The column count comes from the header row's two cells; the table is 600 pt wide,
            // and column 0 is fixed at 150 pt.
            RtfTable table = doc.addTable(rows.Count + 1, header.Count, 600f, 13f);
            table.setColWidth(0, 150f);
            table.Alignment = Align.Center;
            for (int i = 0; i < rows.Count; i++)
            {
                List<string> fields = rows[i].ToCellList();
                for (int j = 0; j < table.ColCount; j++)
                {
                    RtfTableCell cell = table.cell(i + 1, j);
                    cell.Alignment = Align.Center;
                    cell.AlignmentVertical = AlignVertical.Middle;
                    RtfParagraph para = cell.addParagraph();
                    // Only rows[0], the header, is centred; data rows are left-aligned.
                    para.Alignment = i == 0 ? Align.Center : Align.Left;
                    para.setText(fields[j]);
                    para.DefaultCharFormat.Font = time;
                    para.DefaultCharFormat.AnsiFont = time;
                }
            }
            table.setInnerBorder(BorderStyle.Single, 1.5f);
            table.setOuterBorder(BorderStyle.Single, 1.5f);
            table.Margins[Direction.Left] = 60f;
            // Row 0 is merged across every column before the title paragraph is added to cell (0,
            // 0), so the title spans the full width.
            table.merge(0, 0, 1, header.Count);
            RtfParagraph p = table.cell(0, 0).addParagraph();
            p.Alignment = Align.Center;
            p.setText(tableName);
            p.DefaultCharFormat.Font = time;
            p.DefaultCharFormat.AnsiFont = time;
            return table;
        }

        /// <summary>
        /// In the PDF version, relative widths 2 and 8 give columns of 20% and 80% of the available
        /// width; rows must hold at least the header row, which both row builders always add.
        /// </summary>
        private static void ManipulateTable(this Book book, Document pdfDoc, string tableName, List<Row> rows)
        {
            float[] pointColumnWidths = { 2, 8 };
            Table table = new Table(UnitValue.CreatePercentArray(pointColumnWidths))
                .SetHorizontalAlignment(HorizontalAlignment.CENTER);
            table.SetMargins(20f, 30f, 10f, 30f);
            table.UseAllAvailableWidth();
            {
                PdfFont font = PdfFontFactory.CreateFont(FONT, "Identity-H");
                // The title cell spans both columns of the table.
                Cell titleCell = new Cell(1, 2)
                        .Add(new Paragraph(tableName))
                        .SetFont(font)
                        .SetFontSize(13)
                        .SetFontColor(DeviceGray.BLACK)
                        .SetTextAlignment(TextAlignment.CENTER);
                table.AddHeaderCell(titleCell);

                // rows[0] becomes a second header line under the title; data starts at index 1.
                foreach (string fields in ToCellList(rows[0]))
                {
                    table.AddHeaderCell(new Cell().SetTextAlignment(TextAlignment.CENTER)
                        .Add(new Paragraph(fields).SetFont(font)));
                }

                for (int i = 1; i < rows.Count; i++)
                {
                    foreach (string fields in ToCellList(rows[i]))
                    {
                        table.AddCell(new Cell().SetTextAlignment(TextAlignment.LEFT)
                            .Add(new Paragraph(fields).SetFont(font)));
                    }
                }
                pdfDoc.Add(table);
            }
        }

        private static void ExportProperty(this Book book, Document pdfDoc)
        {
            // The page break puts the tables on a fresh page after the last page image.
            pdfDoc.Add(new AreaBreak(AreaBreakType.NEXT_PAGE));

            List<Row> rows = DecorateGeneralTable(book);
            ManipulateTable(book, pdfDoc, "Thông tin chung", rows);

            List<Row> fieldRows = DecorateFields(book);
            ManipulateTable(book, pdfDoc, "Thông tin các trường đã nhập", fieldRows);
        }

        private static void ExportProperty(this Book book, RtfDocument rtfDoc)
        {
            List<Row> rows = DecorateGeneralTable(book);
            DW.RtfWriter.RtfTable generalTable = book.ManipulateTable(rtfDoc, "Thông tin chung", rows);
            // Setting StartNewPage on the general table makes the property section begin on its
            // own page; the fields table follows it directly.
            generalTable.StartNewPage = true;

            List<Row> fieldRows = DecorateFields(book);
            ManipulateTable(book, rtfDoc, "Thông tin các trường đã nhập", fieldRows);
        }

        private static void ToRtf(this Book book, string path, bool withProperty)
        {
            // The extension check ignores case: "out.RTF" is kept as it is, while "out" becomes
            // "out.rtf".
            if (!path.ToLower().EndsWith(".rtf"))
                path = path + ".rtf";

            Logger.Debug($"Save book to {path}");
            RtfDocument doc = new RtfDocument(DW.RtfWriter.PaperSize.A4, DW.RtfWriter.PaperOrientation.Portrait, DW.RtfWriter.Lcid.English);
            // Zero margins leave the whole sheet for the page images.
            doc.Margins[Direction.Top] = 0f;
            doc.Margins[Direction.Left] = 0f;
            doc.Margins[Direction.Bottom] = 0f;
            doc.Margins[Direction.Right] = 0f;
            // Page size in points, truncated to whole points; these are the bounds used for
            // scaling.
            int maxWidth = (int)DW.RtfWriter.RtfUtility.paperWidthInPt(PaperSize.A4, PaperOrientation.Portrait);
            int maxHeight = (int)DW.RtfWriter.RtfUtility.paperHeightInPt(PaperSize.A4, PaperOrientation.Portrait);
            foreach (Page page in book.GetAllPages())
            {
                var img = doc.addImage(page.Name, ImageFileType.Jpg);
                // An oversize image is shrunk to fit with its aspect ratio kept; A4 portrait is
                // about 595 x 842 pt.
                float scale = Math.Min(1f, Math.Min(maxWidth / img.Width, maxHeight / img.Heigth));
                img.Width *= scale;
                img.Heigth *= scale;

                // Each image begins its own page.
                img.StartNewPage = true;
            }

            if (withProperty == true)
            {
                book.ExportProperty(doc);
            }
            // Nothing is written to disk until this call.
            doc.save(path);
        }

        private static void ToPdf(this Book book, string path, bool withProperty)
        {
            // The same case-insensitive extension rule applies here as in ToRtf, but with ".pdf".
            if (!path.ToLower().EndsWith(".pdf"))
                path = path + ".pdf";

            Logger.Debug($"Save book to {path}");
            PdfWriter writer = new PdfWriter(path);
            PdfDocument pdf = new PdfDocument(writer);
            Document doc = new Document(pdf);
            // With zero margins, the images are laid out edge to edge.
            doc.SetMargins(0, 0, 0, 0);
            foreach (Page page in book.GetAllPages())
            {
                var imgData = iText.IO.Image.ImageDataFactory.Create(page.Name);
                doc.Add(new iText.Layout.Element.Image(imgData));
            }
            if (withProperty == true)
                book.ExportProperty(doc);

            // Closing writes out and closes the file; signing comes afterwards, so the signer gets
            // the finished file at path.
            doc.Close();
            // Sign
            if (book.Property.SignForBook != null)
            {
                Logger.Debug($"Sign while export {book.Name}");
  
                Singleton<SignatureManager>.GetInstance().Sign(path, book.Property.SignForBook);
            }
        }

        private static void ToPdfA(this Book book, string path, PdfAConformanceLevel type, bool withProperty)
        {
            if (!path.ToLower().EndsWith(".pdf"))
                path = path + ".pdf";

            Logger.Debug($"Save book to {path}. Extension: {type.GetPart()}{type.GetConformance()}");
            PdfWriter writer = new PdfWriter(path);
            // The ICC profile is read from a path relative to the working directory; the stream is
            // released only after the document is closed.
            Stream iccProfileStream = new FileStream("Config/sRGB_CS_profile.icm", FileMode.Open, FileAccess.Read);
            // PDF/A needs an output intent for device colours, and this one declares sRGB.
            PdfOutputIntent outputIntent = new PdfOutputIntent("Custom", "", "http://www.color.org", "sRGB IEC61966-2.1", iccProfileStream);
            PdfADocument pdf = new PdfADocument(writer, type, outputIntent);
            // Tagging is switched on for every level; the "A" levels require a tagged structure.
            pdf.SetTagged();
            Document doc = new Document(pdf);
            doc.SetMargins(0, 0, 0, 0);
            foreach (Page page in book.GetAllPages())
            {
                var imgData = iText.IO.Image.ImageDataFactory.Create(page.Name);
                doc.Add(new iText.Layout.Element.Image(imgData));
            }
            if (withProperty == true)
                book.ExportProperty(doc);

            doc.Close();
            iccProfileStream.Dispose();
            // As with plain PDF, signing happens only after the file is closed.
            if (book.Property.SignForBook != null)
            {
                Logger.Debug($"Sign while export {book.Name}");

                Singleton<SignatureManager>.GetInstance().Sign(path, book.Property.SignForBook);
            }
        }

        public static void Export(this Book book, string path = "", OutputExtension ext = OutputExtension.Pdf, bool withProperty = false)
        {

            // An empty book returns before any SaveState notification is raised.
            if (book.Empty == true)
            {
                Logger.Debug($"Ignore saving empty book: {book.Name}");
                return;
            }

            if (path.Equals(""))
            {
                path = book.OutputPath;
            }

            // Handler.Post receives the whole export, and this method does not wait for the file
            // to be written.
            Handler.Post(() => 
            {
                // The notification carries Start as its new value, but the SaveState property
                // itself is not assigned until Success below.
                book.NotifyProperty(nameof(book.Property.SaveState), book.Property.SaveState, PropertyState.Start);
                switch (ext)
                {
                    case OutputExtension.Pdf:
                        book.ToPdf(path, withProperty);
                        break;
                    case OutputExtension.PdfA_1A:
                        book.ToPdfA(path, PdfAConformanceLevel.PDF_A_1A, withProperty);
                        break;
                    case OutputExtension.PdfA_1B:
                        book.ToPdfA(path, PdfAConformanceLevel.PDF_A_1B, withProperty);
                        break;
                    case OutputExtension.PdfA_2A:
                        book.ToPdfA(path, PdfAConformanceLevel.PDF_A_2A, withProperty);
                        break;
                    case OutputExtension.Rtf:
                        book.ToRtf(path, withProperty);
                        break;
                    default:
                        break;
                }
                // An extension not listed in the switch writes no file, yet these steps still run.
                book.Property.Extension = ext;
                book.Property.SaveState = PropertyState.Success;
                // The format and the Success state are set before Save, so both are stored with
                // the book.
                book.Save();
                // Old and new values are both Success here; listeners that check for a new value
                // of Success treat this as the book being done.
                book.NotifyProperty(nameof(book.Property.SaveState), book.Property.SaveState, book.Property.SaveState);
            });
        }

        /// <summary>
        /// Same steps as Export, but run directly on the calling thread, so exceptions from the
        /// writers reach the caller.
        /// </summary>
        public static void ExportSync(this Book book, string path = "", OutputExtension ext = OutputExtension.Pdf, bool withProperty = false)
        {
            if (book.Empty == true)
            {
                Logger.Debug($"Ignore saving empty book: {book.Name}");
                return;
            }

            if (path.Equals(""))
            {
                path = book.OutputPath;
            }

            book.NotifyProperty(nameof(book.Property.SaveState), book.Property.SaveState, PropertyState.Start);
            switch (ext)
            {
                case OutputExtension.Pdf:
                    book.ToPdf(path, withProperty);
                    break;
                case OutputExtension.PdfA_1A:
                    book.ToPdfA(path, PdfAConformanceLevel.PDF_A_1A, withProperty);
                    break;
                case OutputExtension.PdfA_1B:
                    book.ToPdfA(path, PdfAConformanceLevel.PDF_A_1B, withProperty);
                    break;
                case OutputExtension.PdfA_2A:
                    book.ToPdfA(path, PdfAConformanceLevel.PDF_A_2A, withProperty);
                    break;
                case OutputExtension.Rtf:
                    book.ToRtf(path, withProperty);
                    break;
                default:
                    break;
            }
            book.Property.Extension = ext;
            book.Property.SaveState = PropertyState.Success;
            book.Save();
            book.NotifyProperty(nameof(book.Property.SaveState), book.Property.SaveState, book.Property.SaveState);
        }
    }
}
