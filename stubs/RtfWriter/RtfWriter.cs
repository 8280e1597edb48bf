// Stand-in for the DW.RtfWriter library, which is not served here: only the types and members
// ExportExtension calls. It writes real RTF: page size and margins, JPEG pictures (\jpegblip),
// tables with column widths, merged cells, borders, and text as \uN? escapes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace DW.RtfWriter
{
    public enum PaperSize
    {
        A4
    }

    public enum PaperOrientation
    {
        Portrait
    }

    public enum Lcid
    {
        English = 1033
    }

    public enum Direction
    {
        Top,
        Right,
        Bottom,
        Left
    }

    public enum Align
    {
        Left,
        Center
    }

    public enum AlignVertical
    {
        Middle
    }

    public enum BorderStyle
    {
        Single
    }

    public enum ImageFileType
    {
        Jpg
    }

    public static class RtfUtility
    {
        /// <summary>
        /// A4 is 210 x 297 mm.
        /// </summary>
        public static float paperWidthInPt(PaperSize paperSize, PaperOrientation orientation)
        {
            // Both arguments are ignored in this stub, which always gives the A4 portrait width of
            // about 595 pt; in the public library the width follows the paper size, and landscape
            // gives the paper's height instead.
            return 210f * 72f / 25.4f;
        }

        public static float paperHeightInPt(PaperSize paperSize, PaperOrientation orientation)
        {
            // Likewise fixed here at the A4 portrait height of about 842 pt, whatever the paper
            // and orientation.
            return 297f * 72f / 25.4f;
        }

        internal static int Twips(float points)
        {
            return (int)Math.Round(points * 20);
        }
    }

    /// <summary>
    /// Four margins in points.
    /// </summary>
    public class Margins
    {
        private readonly float[] _values = new float[4];

        public float this[Direction direction]
        {
            get { return _values[(int)direction]; }
            set { _values[(int)direction] = value; }
        }
    }

    public class FontDescriptor
    {
        internal readonly int Index;

        internal FontDescriptor(int index)
        {
            Index = index;
        }
    }

    public class ColorDescriptor
    {
        internal readonly int Index;

        internal ColorDescriptor(int index)
        {
            Index = index;
        }
    }

    public class Color
    {
        internal readonly int Red;
        internal readonly int Green;
        internal readonly int Blue;

        /// <summary>
        /// From hexadecimal "rrggbb".
        /// </summary>
        public Color(string hex) : this(Convert.ToInt32(hex.Substring(0, 2), 16), Convert.ToInt32(hex.Substring(2, 2), 16), Convert.ToInt32(hex.Substring(4, 2), 16))
        {
        }

        public Color(int red, int green, int blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }
    }

    public class RtfCharFormat
    {
        public FontDescriptor Font { get; set; }
        public FontDescriptor AnsiFont { get; set; }
    }

    /// <summary>
    /// A picture or a table of the document, written as RTF.
    /// </summary>
    public abstract class RtfBlock
    {
        public bool StartNewPage { get; set; }

        internal abstract void Write(StringBuilder rtf);
    }

    public class RtfParagraph
    {
        private readonly float _fontSize;
        private string _text = "";

        internal RtfParagraph(float fontSize)
        {
            _fontSize = fontSize;
            DefaultCharFormat = new RtfCharFormat();
        }

        public Align Alignment { get; set; }
        public RtfCharFormat DefaultCharFormat { get; private set; }

        public void setText(string text)
        {
            _text = text;
        }

        internal void Write(StringBuilder rtf)
        {
            rtf.Append(Alignment == Align.Center ? @"\qc" : @"\ql");
            rtf.Append(@"{\fs").Append((int)Math.Round(_fontSize * 2));
            if (DefaultCharFormat.Font != null)
            {
                rtf.Append(@"\f").Append(DefaultCharFormat.Font.Index);
            }
            if (DefaultCharFormat.AnsiFont != null)
            {
                rtf.Append(@"\af").Append(DefaultCharFormat.AnsiFont.Index);
            }
            rtf.Append(' ');
            foreach (char c in _text)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    rtf.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    rtf.Append(@"\line ");
                }
                else if (c > 127)
                {
                    rtf.Append(@"\u").Append((int)(short)c).Append('?');
                }
                else if (c != '\r')
                {
                    rtf.Append(c);
                }
            }
            rtf.Append('}');
        }
    }

    /// <summary>
    /// A JPEG picture in its own paragraph; its size in points starts from its pixels and resolution.
    /// </summary>
    public class RtfImage : RtfBlock
    {
        private readonly byte[] _bytes;
        private readonly int _pixelWidth;
        private readonly int _pixelHeight;

        internal RtfImage(string fileName)
        {
            _bytes = File.ReadAllBytes(fileName);
            using (Image image = Image.FromStream(new MemoryStream(_bytes)))
            {
                _pixelWidth = image.Width;
                _pixelHeight = image.Height;
                Width = image.Width * 72f / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 72f);
                Heigth = image.Height * 72f / (image.VerticalResolution > 0 ? image.VerticalResolution : 72f);
            }
        }

        public float Width { get; set; }
        public float Heigth { get; set; }

        /// <summary>
        /// The paragraph's text is 1 pt high so that the line is no taller than the picture.
        /// </summary>
        internal override void Write(StringBuilder rtf)
        {
            rtf.Append(@"\pard\plain").Append(StartNewPage ? @"\pagebb" : "").Append(@"\qc\fs2{\pict\jpegblip");
            rtf.Append(@"\picw").Append(_pixelWidth).Append(@"\pich").Append(_pixelHeight);
            rtf.Append(@"\picwgoal").Append(RtfUtility.Twips(Width)).Append(@"\pichgoal").Append(RtfUtility.Twips(Heigth)).Append("\r\n");
            for (int i = 0; i < _bytes.Length; i++)
            {
                rtf.Append(_bytes[i].ToString("x2"));
                if (i % 64 == 63)
                {
                    rtf.Append("\r\n");
                }
            }
            rtf.Append("}");
        }
    }

    public class RtfTableCell
    {
        private readonly float _fontSize;
        private readonly List<RtfParagraph> _paragraphs = new List<RtfParagraph>();

        internal RtfTableCell(float fontSize)
        {
            _fontSize = fontSize;
        }

        public Align Alignment { get; set; }
        public AlignVertical AlignmentVertical { get; set; }

        /// <summary>
        /// Columns this cell covers (0 for a cell merged into the one on its left).
        /// </summary>
        internal int ColSpan = 1;
        internal bool MergedFromAbove;
        internal bool MergeFirst;

        public RtfParagraph addParagraph()
        {
            RtfParagraph paragraph = new RtfParagraph(_fontSize) { Alignment = Alignment };
            _paragraphs.Add(paragraph);
            return paragraph;
        }

        internal void WriteContent(StringBuilder rtf)
        {
            rtf.Append(@"\pard\plain\intbl");
            for (int i = 0; i < _paragraphs.Count; i++)
            {
                if (i > 0)
                {
                    rtf.Append(@"\par");
                }
                _paragraphs[i].Write(rtf);
            }
            rtf.Append(@"\cell").Append("\r\n");
        }
    }

    public class RtfTable : RtfBlock
    {
        private readonly RtfTableCell[,] _cells;
        private readonly float[] _colWidths;
        private BorderStyle _innerStyle;
        private BorderStyle _outerStyle;
        private float _innerWidth;
        private float _outerWidth;

        internal RtfTable(int rowCount, int colCount, float horizontalWidth, float fontSize)
        {
            _cells = new RtfTableCell[rowCount, colCount];
            _colWidths = new float[colCount];
            for (int c = 0; c < colCount; c++)
            {
                _colWidths[c] = horizontalWidth / colCount;
                for (int r = 0; r < rowCount; r++)
                {
                    _cells[r, c] = new RtfTableCell(fontSize);
                }
            }
            Margins = new Margins();
        }

        public Align Alignment { get; set; }
        public Margins Margins { get; private set; }

        public int ColCount
        {
            get { return _colWidths.Length; }
        }

        public void setColWidth(int col, float width)
        {
            _colWidths[col] = width;
        }

        public RtfTableCell cell(int row, int col)
        {
            return _cells[row, col];
        }

        public void setInnerBorder(BorderStyle style, float width)
        {
            _innerStyle = style;
            _innerWidth = width;
        }

        public void setOuterBorder(BorderStyle style, float width)
        {
            _outerStyle = style;
            _outerWidth = width;
        }

        /// <summary>
        /// The top left cell covers the others; in each row the cells right of the first are left out.
        /// </summary>
        public void merge(int topRow, int leftCol, int rowSpan, int colSpan)
        {
            for (int r = topRow; r < topRow + rowSpan; r++)
            {
                _cells[r, leftCol].ColSpan = colSpan;
                _cells[r, leftCol].MergeFirst = rowSpan > 1 && r == topRow;
                _cells[r, leftCol].MergedFromAbove = r > topRow;
                for (int c = leftCol + 1; c < leftCol + colSpan; c++)
                {
                    _cells[r, c].ColSpan = 0;
                }
            }
        }

        /// <summary>
        /// Each row: row properties, each cell's borders, vertical alignment and right edge, then
        /// the cells' paragraphs. A table that starts a new page has an empty 1 pt paragraph before it
        /// that carries the page break.
        /// </summary>
        internal override void Write(StringBuilder rtf)
        {
            if (StartNewPage)
            {
                rtf.Append(@"\pard\plain\pagebb\fs2\par").Append("\r\n");
            }
            int rows = _cells.GetLength(0);
            int cols = _colWidths.Length;
            for (int r = 0; r < rows; r++)
            {
                rtf.Append(@"\trowd\trgaph108\trleft").Append(RtfUtility.Twips(Margins[Direction.Left]));
                rtf.Append(Alignment == Align.Center ? @"\trqc" : @"\trql");
                float right = Margins[Direction.Left];
                for (int c = 0; c < cols; c++)
                {
                    RtfTableCell cell = _cells[r, c];
                    if (cell.ColSpan == 0)
                    {
                        continue;
                    }
                    int last = c + cell.ColSpan - 1;
                    Border(rtf, "t", r == 0);
                    Border(rtf, "l", c == 0);
                    Border(rtf, "b", r == rows - 1);
                    Border(rtf, "r", last == cols - 1);
                    rtf.Append(cell.MergeFirst ? @"\clvmgf" : "").Append(cell.MergedFromAbove ? @"\clvmrg" : "");
                    rtf.Append(cell.AlignmentVertical == AlignVertical.Middle ? @"\clvertalc" : "");
                    for (int k = c; k <= last; k++)
                    {
                        right += _colWidths[k];
                    }
                    rtf.Append(@"\cellx").Append(RtfUtility.Twips(right));
                }
                rtf.Append("\r\n");
                for (int c = 0; c < cols; c++)
                {
                    if (_cells[r, c].ColSpan > 0)
                    {
                        _cells[r, c].WriteContent(rtf);
                    }
                }
                rtf.Append(@"\row").Append("\r\n");
            }
        }

        private void Border(StringBuilder rtf, string side, bool outer)
        {
            float width = outer ? _outerWidth : _innerWidth;
            if (width > 0)
            {
                rtf.Append(@"\clbrdr").Append(side).Append((outer ? _outerStyle : _innerStyle) == BorderStyle.Single ? @"\brdrs" : "");
                rtf.Append(@"\brdrw").Append(RtfUtility.Twips(width));
            }
        }
    }

    /// <summary>
    /// A document: paper, margins, font and colour tables, and its blocks in order.
    /// </summary>
    public class RtfDocument
    {
        private readonly PaperSize _paper;
        private readonly PaperOrientation _orientation;
        private readonly Lcid _lcid;
        private readonly List<string> _fonts = new List<string> { "Times New Roman" };
        private readonly List<Color> _colors = new List<Color>();
        private readonly List<RtfBlock> _blocks = new List<RtfBlock>();

        public RtfDocument(PaperSize paper, PaperOrientation orientation, Lcid lcid)
        {
            _paper = paper;
            _orientation = orientation;
            _lcid = lcid;
            Margins = new Margins();
            Margins[Direction.Top] = Margins[Direction.Right] = Margins[Direction.Bottom] = Margins[Direction.Left] = 72f;
        }

        public Margins Margins { get; private set; }

        public FontDescriptor createFont(string fontName)
        {
            if (!_fonts.Contains(fontName))
            {
                _fonts.Add(fontName);
            }
            return new FontDescriptor(_fonts.IndexOf(fontName));
        }

        /// <summary>
        /// Colour table entry 0 is the automatic colour, so the first created colour is 1.
        /// </summary>
        public ColorDescriptor createColor(Color color)
        {
            _colors.Add(color);
            return new ColorDescriptor(_colors.Count);
        }

        public RtfTable addTable(int rowCount, int colCount, float horizontalWidth, float fontSize)
        {
            RtfTable table = new RtfTable(rowCount, colCount, horizontalWidth, fontSize);
            _blocks.Add(table);
            return table;
        }

        public RtfImage addImage(string imgFname, ImageFileType imgType)
        {
            // imgType is ignored in this stub, which always writes the file's bytes as a JPEG
            // picture; the public library picks the picture type from this argument.
            RtfImage image = new RtfImage(imgFname);
            _blocks.Add(image);
            return image;
        }

        public void save(string path)
        {
            StringBuilder rtf = new StringBuilder();
            rtf.Append(@"{\rtf1\ansi\ansicpg1252\deff0\deflang").Append((int)_lcid).Append("\r\n{\\fonttbl");
            for (int i = 0; i < _fonts.Count; i++)
            {
                rtf.Append(@"{\f").Append(i).Append(@"\froman\fcharset0 ").Append(_fonts[i]).Append(";}");
            }
            rtf.Append("}\r\n{\\colortbl ;");
            foreach (Color color in _colors)
            {
                rtf.Append(@"\red").Append(color.Red).Append(@"\green").Append(color.Green).Append(@"\blue").Append(color.Blue).Append(';');
            }
            rtf.Append("}\r\n");
            rtf.Append(@"\paperw").Append(RtfUtility.Twips(RtfUtility.paperWidthInPt(_paper, _orientation)));
            rtf.Append(@"\paperh").Append(RtfUtility.Twips(RtfUtility.paperHeightInPt(_paper, _orientation)));
            rtf.Append(@"\margt").Append(RtfUtility.Twips(Margins[Direction.Top])).Append(@"\margr").Append(RtfUtility.Twips(Margins[Direction.Right]));
            rtf.Append(@"\margb").Append(RtfUtility.Twips(Margins[Direction.Bottom])).Append(@"\margl").Append(RtfUtility.Twips(Margins[Direction.Left]));
            rtf.Append("\r\n");
            // A picture's paragraph ends before the next block; after a table an empty paragraph
            // keeps it apart from the next. The document's last paragraph is left open, so that no
            // empty paragraph (and page) follows a picture.
            for (int i = 0; i < _blocks.Count; i++)
            {
                if (i > 0)
                {
                    rtf.Append(_blocks[i - 1] is RtfTable ? @"\pard\plain\par" : @"\par").Append("\r\n");
                }
                _blocks[i].Write(rtf);
            }
            rtf.Append(_blocks.Count > 0 && _blocks[_blocks.Count - 1] is RtfTable ? @"\pard" : "").Append('}');
            File.WriteAllText(path, rtf.ToString(), Encoding.ASCII);
        }
    }
}
