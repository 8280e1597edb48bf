// Stand-in for iText 7's layout (iText.Layout, iText.Layout.Element, iText.Layout.Properties) and
// image loading (iText.IO.Image), which are not served here: only the members ExportExtension calls.
// The Document lays its elements out and draws them with PDFsharp 6.2.4: each image on a page of
// its own, tables on A4 pages.
using System;
using System.Collections.Generic;
using System.IO;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using iText.Layout.Properties;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.UniversalAccessibility;

namespace iText.IO.Image
{
    /// <summary>
    /// The bytes of an image file (PDFsharp reads JPEG, PNG and BMP).
    /// </summary>
    public class ImageData
    {
        internal readonly byte[] Bytes;

        internal ImageData(byte[] bytes)
        {
            Bytes = bytes;
        }
    }

    public static class ImageDataFactory
    {
        public static ImageData Create(string filename)
        {
            return new ImageData(File.ReadAllBytes(filename));
        }
    }
}

namespace iText.Layout.Properties
{
    public enum HorizontalAlignment
    {
        CENTER
    }

    public enum TextAlignment
    {
        LEFT,
        CENTER
    }

    public enum AreaBreakType
    {
        NEXT_PAGE
    }

    /// <summary>
    /// A width in percent of the available width.
    /// </summary>
    public class UnitValue
    {
        internal readonly float Percent;

        private UnitValue(float percent)
        {
            Percent = percent;
        }

        /// <summary>
        /// Column widths in proportion to the given numbers, adding up to 100 percent.
        /// </summary>
        public static UnitValue[] CreatePercentArray(float[] columnWidths)
        {
            float sum = 0;
            foreach (float width in columnWidths)
            {
                sum += width;
            }
            UnitValue[] values = new UnitValue[columnWidths.Length];
            for (int i = 0; i < columnWidths.Length; i++)
            {
                values[i] = new UnitValue(columnWidths[i] * 100f / sum);
            }
            return values;
        }
    }
}

namespace iText.Layout.Element
{
    public class Image
    {
        internal readonly global::iText.IO.Image.ImageData Data;

        public Image(global::iText.IO.Image.ImageData img)
        {
            Data = img;
        }
    }

    public class AreaBreak
    {
        public AreaBreak(AreaBreakType areaType)
        {
        }
    }

    public class Paragraph
    {
        internal readonly string Text;
        internal PdfFont Font;

        public Paragraph(string text)
        {
            Text = text;
        }

        public Paragraph SetFont(PdfFont font)
        {
            Font = font;
            return this;
        }
    }

    /// <summary>
    /// A table cell: its paragraphs and the text properties they inherit. Only column spans are laid
    /// out; a span wider than the table is cut to the table.
    /// </summary>
    public class Cell
    {
        internal readonly int Colspan;
        internal readonly List<Paragraph> Paragraphs = new List<Paragraph>();
        internal PdfFont Font;
        internal float FontSize = 12f;
        internal XColor FontColor = XColors.Black;
        internal TextAlignment Alignment = TextAlignment.LEFT;

        public Cell() : this(1, 1)
        {
        }

        public Cell(int rowspan, int colspan)
        {
            Colspan = colspan;
        }

        public Cell Add(Paragraph element)
        {
            Paragraphs.Add(element);
            return this;
        }

        public Cell SetFont(PdfFont font)
        {
            Font = font;
            return this;
        }

        public Cell SetFontSize(float fontSize)
        {
            FontSize = fontSize;
            return this;
        }

        public Cell SetFontColor(Color fontColor)
        {
            FontColor = fontColor.Value;
            return this;
        }

        public Cell SetTextAlignment(TextAlignment alignment)
        {
            Alignment = alignment;
            return this;
        }
    }

    /// <summary>
    /// Header cells, then body cells, filled into rows left to right. The table always takes the
    /// width available between its margins, split by the percent column widths.
    /// </summary>
    public class Table
    {
        internal readonly float[] Percents;
        internal readonly List<Cell> HeaderCells = new List<Cell>();
        internal readonly List<Cell> BodyCells = new List<Cell>();
        internal float MarginTop;
        internal float MarginRight;
        internal float MarginBottom;
        internal float MarginLeft;

        public Table(UnitValue[] columnWidths)
        {
            Percents = new float[columnWidths.Length];
            for (int i = 0; i < columnWidths.Length; i++)
            {
                Percents[i] = columnWidths[i].Percent;
            }
        }

        /// <summary>
        /// No effect: the table fills the available width.
        /// </summary>
        public Table SetHorizontalAlignment(HorizontalAlignment alignment)
        {
            return this;
        }

        public Table SetMargins(float marginTop, float marginRight, float marginBottom, float marginLeft)
        {
            MarginTop = marginTop;
            MarginRight = marginRight;
            MarginBottom = marginBottom;
            MarginLeft = marginLeft;
            return this;
        }

        /// <summary>
        /// The table fills the available width in any case.
        /// </summary>
        public Table UseAllAvailableWidth()
        {
            return this;
        }

        public Table AddHeaderCell(Cell headerCell)
        {
            HeaderCells.Add(headerCell);
            return this;
        }

        public Table AddCell(Cell cell)
        {
            BodyCells.Add(cell);
            return this;
        }
    }
}

namespace iText.Layout
{
    /// <summary>
    /// Draws on the PDFsharp document as elements are added and saves it on Close.
    /// </summary>
    public class Document
    {
        private const double A4_WIDTH = 595;
        private const double A4_HEIGHT = 842;
        private const double PADDING = 4;
        private const double BORDER = 0.5;

        private readonly iText.Kernel.Pdf.PdfDocument _document;
        private double _top = 36;
        private double _right = 36;
        private double _bottom = 36;
        private double _left = 36;
        private PdfPage _page;
        private XGraphics _gfx;
        private double _y;
        private bool _pageUsed;

        public Document(iText.Kernel.Pdf.PdfDocument pdfDoc)
        {
            _document = pdfDoc;
        }

        public void SetMargins(float topMargin, float rightMargin, float bottomMargin, float leftMargin)
        {
            _top = topMargin;
            _right = rightMargin;
            _bottom = bottomMargin;
            _left = leftMargin;
        }

        /// <summary>
        /// The image on a page of its own: its size from its resolution, scaled down (keeping its
        /// shape) to fit A4 in its orientation, the page being the image plus the margins.
        /// </summary>
        public Document Add(Image image)
        {
            XImage picture = XImage.FromStream(new MemoryStream(image.Data.Bytes));
            double width = picture.PointWidth;
            double height = picture.PointHeight;
            bool landscape = width > height;
            double boxWidth = (landscape ? A4_HEIGHT : A4_WIDTH) - _left - _right;
            double boxHeight = (landscape ? A4_WIDTH : A4_HEIGHT) - _top - _bottom;
            double scale = Math.Min(1, Math.Min(boxWidth / width, boxHeight / height));
            width *= scale;
            height *= scale;

            NewPage(width + _left + _right, height + _top + _bottom);
            if (_document.Tagged)
            {
                UAManager.ForDocument(_document.Pdf).StructureBuilder.BeginElement(PdfIllustrationElementTag.Figure,
                    "Trang " + _document.Pdf.PageCount, new XRect(_left, _top, width, height));
            }
            _gfx.DrawImage(picture, _left, _top, width, height);
            if (_document.Tagged)
            {
                UAManager.ForDocument(_document.Pdf).StructureBuilder.End();
            }
            EndPage();
            return this;
        }

        /// <summary>
        /// What follows starts on a new page.
        /// </summary>
        public Document Add(AreaBreak areaBreak)
        {
            EndPage();
            return this;
        }

        /// <summary>
        /// The table below what is already on the page (a new A4 page if none is open), row by row,
        /// a row that does not fit going to the next page. Each cell has a thin border; its text is
        /// wrapped to the cell width.
        /// </summary>
        public Document Add(Table table)
        {
            if (_gfx == null)
            {
                NewPage(A4_WIDTH, A4_HEIGHT);
            }
            StructureBuilder tags = _document.Tagged ? UAManager.ForDocument(_document.Pdf).StructureBuilder : null;
            tags?.BeginElement(PdfBlockLevelElementTag.Table);
            _y += table.MarginTop;
            double left = _left + table.MarginLeft;
            double width = _page.Width.Point - _right - table.MarginRight - left;
            int columns = table.Percents.Length;

            List<Cell> cells = new List<Cell>(table.HeaderCells);
            cells.AddRange(table.BodyCells);
            int index = 0;
            while (index < cells.Count)
            {
                // One row: cells until the columns are used up.
                List<Cell> row = new List<Cell>();
                List<int> spans = new List<int>();
                int used = 0;
                while (index < cells.Count && used < columns)
                {
                    int span = Math.Min(cells[index].Colspan, columns - used);
                    row.Add(cells[index++]);
                    spans.Add(span);
                    used += span;
                }
                bool header = index <= table.HeaderCells.Count;

                List<XFont> fonts = new List<XFont>();
                List<List<string>> lines = new List<List<string>>();
                List<double> widths = new List<double>();
                double height = 0;
                int column = 0;
                for (int i = 0; i < row.Count; i++)
                {
                    double cellWidth = 0;
                    for (int c = column; c < column + spans[i]; c++)
                    {
                        cellWidth += width * table.Percents[c] / 100;
                    }
                    column += spans[i];
                    widths.Add(cellWidth);
                    List<string> cellLines = new List<string>();
                    XFont font = null;
                    foreach (Paragraph paragraph in row[i].Paragraphs)
                    {
                        PdfFont pdfFont = paragraph.Font ?? row[i].Font;
                        font = new XFont(pdfFont.Family, row[i].FontSize, XFontStyleEx.Regular, pdfFont.Options);
                        cellLines.AddRange(Wrap(paragraph.Text, font, cellWidth - 2 * PADDING));
                    }
                    fonts.Add(font);
                    lines.Add(cellLines);
                    height = Math.Max(height, cellLines.Count * row[i].FontSize * 1.2 + 2 * PADDING);
                }

                if (_pageUsed && _y + height > _page.Height.Point - _bottom)
                {
                    NewPage(A4_WIDTH, A4_HEIGHT);
                    _y += table.MarginTop;
                }
                tags?.BeginElement(PdfBlockLevelElementTag.TableRow);
                double x = left;
                for (int i = 0; i < row.Count; i++)
                {
                    tags?.BeginElement(header ? PdfBlockLevelElementTag.TableHeaderCell : PdfBlockLevelElementTag.TableDataCell);
                    _gfx.DrawRectangle(new XPen(XColors.Black, BORDER), x, _y, widths[i], height);
                    XBrush brush = new XSolidBrush(row[i].FontColor);
                    bool centre = row[i].Alignment == TextAlignment.CENTER;
                    double lineY = _y + PADDING;
                    foreach (string line in lines[i])
                    {
                        _gfx.DrawString(line, fonts[i], brush, centre ? x + widths[i] / 2 : x + PADDING, lineY,
                            centre ? XStringFormats.TopCenter : XStringFormats.TopLeft);
                        lineY += row[i].FontSize * 1.2;
                    }
                    tags?.End();
                    x += widths[i];
                }
                tags?.End();
                _y += height;
                _pageUsed = true;
            }
            _y += table.MarginBottom;
            tags?.End();
            return this;
        }

        public void Close()
        {
            EndPage();
            _document.Close();
        }

        private void NewPage(double width, double height)
        {
            EndPage();
            _page = _document.Pdf.AddPage();
            _page.Width = XUnit.FromPoint(width);
            _page.Height = XUnit.FromPoint(height);
            _gfx = XGraphics.FromPdfPage(_page);
            _y = _top;
            _pageUsed = false;
        }

        private void EndPage()
        {
            if (_gfx != null)
            {
                _gfx.Dispose();
                _gfx = null;
            }
        }

        /// <summary>
        /// Lines of the text no wider than width: broken at spaces and line breaks, a word that
        /// is wider alone being cut.
        /// </summary>
        private List<string> Wrap(string text, XFont font, double width)
        {
            List<string> lines = new List<string>();
            foreach (string part in text.Replace("\r", "").Split('\n'))
            {
                string line = "";
                foreach (string word in part.Split(' '))
                {
                    string longer = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && _gfx.MeasureString(longer, font).Width > width)
                    {
                        lines.Add(line);
                        longer = word;
                    }
                    line = longer;
                    while (line.Length > 1 && _gfx.MeasureString(line, font).Width > width)
                    {
                        int cut = line.Length - 1;
                        while (cut > 1 && _gfx.MeasureString(line.Substring(0, cut), font).Width > width)
                        {
                            cut--;
                        }
                        lines.Add(line.Substring(0, cut));
                        line = line.Substring(cut);
                    }
                }
                lines.Add(line);
            }
            return lines;
        }
    }
}
