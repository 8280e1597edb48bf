// Stand-in for the iText 7 kernel (iText.Kernel.Pdf, iText.Kernel.Font, iText.Kernel.Colors), which is
// not served here: only the members ExportExtension calls. The PDF itself is made by PDFsharp 6.2.4.
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.UniversalAccessibility;
using PsDocument = PdfSharp.Pdf.PdfDocument;

namespace iText.Kernel.Pdf
{
    /// <summary>
    /// The file a PdfDocument is written to when its Document is closed.
    /// </summary>
    public class PdfWriter
    {
        internal readonly string Path;

        public PdfWriter(string filename)
        {
            Path = filename;
        }
    }

    /// <summary>
    /// A PDFsharp document that is saved to the writer's file on Close.
    /// </summary>
    public class PdfDocument
    {
        internal readonly PsDocument Pdf = new PsDocument();
        internal readonly PdfWriter Writer;
        internal bool Tagged;

        public PdfDocument(PdfWriter writer)
        {
            Writer = writer;
        }

        /// <summary>
        /// Gives the document a structure tree; the layout then wraps what it draws in structure elements.
        /// </summary>
        public PdfDocument SetTagged()
        {
            UAManager.ForDocument(Pdf);
            Tagged = true;
            return this;
        }

        internal virtual void Close()
        {
            Pdf.Save(Writer.Path);
        }
    }

    /// <summary>
    /// An output intent: condition names and the ICC profile bytes read from the stream.
    /// </summary>
    public class PdfOutputIntent
    {
        internal readonly string Identifier;
        internal readonly string Condition;
        internal readonly string Registry;
        internal readonly string Info;
        internal readonly byte[] Profile;

        public PdfOutputIntent(string outputConditionIdentifier, string outputCondition, string registryName, string info, Stream iccStream)
        {
            Identifier = outputConditionIdentifier;
            Condition = outputCondition;
            Registry = registryName;
            Info = info;
            MemoryStream profile = new MemoryStream();
            iccStream.CopyTo(profile);
            Profile = profile.ToArray();
        }
    }

    /// <summary>
    /// A PDF/A part ("1", "2") and conformance ("A", "B").
    /// </summary>
    public class PdfAConformanceLevel
    {
        public static readonly PdfAConformanceLevel PDF_A_1A = new PdfAConformanceLevel("1", "A");
        public static readonly PdfAConformanceLevel PDF_A_1B = new PdfAConformanceLevel("1", "B");
        public static readonly PdfAConformanceLevel PDF_A_2A = new PdfAConformanceLevel("2", "A");

        private readonly string _part;
        private readonly string _conformance;

        private PdfAConformanceLevel(string part, string conformance)
        {
            _part = part;
            _conformance = conformance;
        }

        public string GetPart()
        {
            return _part;
        }

        public string GetConformance()
        {
            return _conformance;
        }
    }
}

namespace iText.Kernel.Font
{
    /// <summary>
    /// A TrueType font program loaded from a file, drawn through PDFsharp.
    /// </summary>
    public class PdfFont
    {
        internal readonly string Family;
        internal readonly XPdfFontOptions Options;

        internal PdfFont(string family, XPdfFontOptions options)
        {
            Family = family;
            Options = options;
        }
    }

    public static class PdfFontFactory
    {
        private static readonly FileFontResolver _resolver = new FileFontResolver();

        /// <summary>
        /// Loads the font file (throws if it is missing). "Identity-H" embeds it as Unicode, so any
        /// letter it has (Vietnamese included) is written; any other encoding is WinAnsi.
        /// </summary>
        public static PdfFont CreateFont(string fontProgram, string encoding)
        {
            string family = System.IO.Path.GetFullPath(fontProgram);
            lock (_resolver)
            {
                if (!_resolver.Fonts.ContainsKey(family))
                {
                    _resolver.Fonts[family] = File.ReadAllBytes(family);
                }
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = _resolver;
                }
            }
            PdfSharp.Pdf.PdfFontEncoding pdfEncoding = encoding == "Identity-H" ? PdfSharp.Pdf.PdfFontEncoding.Unicode : PdfSharp.Pdf.PdfFontEncoding.WinAnsi;
            return new PdfFont(family, new XPdfFontOptions(pdfEncoding));
        }

        /// <summary>
        /// PDFsharp asks this for font bytes: each loaded file is its own family, named by its full path.
        /// </summary>
        private class FileFontResolver : IFontResolver
        {
            internal readonly Dictionary<string, byte[]> Fonts = new Dictionary<string, byte[]>();

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return Fonts.ContainsKey(familyName) ? new FontResolverInfo(familyName) : null;
            }

            public byte[] GetFont(string faceName)
            {
                return Fonts[faceName];
            }
        }
    }
}

namespace iText.Kernel.Colors
{
    public class Color
    {
        internal readonly XColor Value;

        internal Color(XColor value)
        {
            Value = value;
        }
    }

    public class DeviceGray : Color
    {
        public static readonly DeviceGray BLACK = new DeviceGray(0);

        private DeviceGray(double gray) : base(XColor.FromGrayScale(gray))
        {
        }
    }
}
