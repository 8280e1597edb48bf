/*
 * Tests document import, page editing and deletion, field validation and persistence through the
 * DocumentManager singleton and its Book objects. Results are checked in memory, on disk, and
 * after a Book is rebuilt from its name. The constructor calls StandIns.DocServer before every
 * test. Pages are made as images under ./Input with StandIns.MakePage, and asynchronous work is
 * awaited with StandIns.Wait, which takes a condition and a label. Page order is verified by
 * sampling one pixel from each page image and comparing it, at coarse precision, with the colour
 * the page was made with.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ImageMagick;
using Model.Data;
using Model.Extension;
using Model.Utils;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

namespace Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// Relative to the working directory; the PDF test creates it before saving into it.
        /// </summary>
        private const string INPUT = "./Input";

        /// <summary>
        /// xUnit builds a new instance for each test, so this call runs before every test in the
        /// class.
        /// </summary>
        public DocumentTests()
        {
            StandIns.DocServer();
        }

        /// <summary>
        /// Returns the active book rather than an importer result, so callers assume the import
        /// left its new book active. The handler is attached before Import so that a completion
        /// raised during the call is not missed.
        /// </summary>
        private static Book ImportAndWait(List<string> files)
        {
            Importer importer = new Importer();
            bool done = false;
            importer.Notification.Completed += (s, e) => done = true;
            importer.Import(files);
            StandIns.Wait(() => done, "import");
            return DocumentManager.GetInstance().GetActiveBook();
        }

        [Fact]
        public void ImagesMakeOneDocumentWithoutThoseUnder200Dpi()
        {
            // The 96 dpi page is expected to be dropped, leaving two pages. The two pages made
            // without a dpi argument are expected to give the book its 300 dpi.
            List<string> files = new List<string>
            {
                StandIns.MakePage(INPUT + "/a.jpg", Color.Red),
                StandIns.MakePage(INPUT + "/low.jpg", Color.Green, 96),
                StandIns.MakePage(INPUT + "/b.png", Color.Blue),
            };
            // This importer never imports anything. Its flag stays false only if progress from the
            // importer inside ImportAndWait is not raised on this one's Notification.
            Importer other = new Importer();
            bool otherCounted = false;
            other.Notification.ProgressChanged += (s, e) => otherCounted = true;
            Book book = ImportAndWait(files);

            Assert.False(otherCounted);
            Assert.Equal(2, book.PageCount);
            Assert.Equal(300, book.Resolution);
            Assert.Contains(DocumentManager.GetInstance().GetAllBooks(), b => b.Name == book.Name);
            Assert.Equal(DocumentState.New, book.GetNewestState().State);
        }

        [Fact]
        public void EachPdfAndTiffBecomesItsOwnDocumentWithEveryPage()
        {
            // Builds a three-page PDF with a grey rectangle on each page, so every page has
            // content to import.
            string pdf = INPUT + "/three.pdf";
            using (PdfDocument document = new PdfDocument())
            {
                for (int i = 0; i < 3; i++)
                {
                    using (XGraphics g = XGraphics.FromPdfPage(document.AddPage()))
                    {
                        g.DrawRectangle(XBrushes.Gray, 50, 50, 200, 100);
                    }
                }
                // The directory may not exist yet when this test runs first, and Save would fail
                // without it.
                Directory.CreateDirectory(INPUT);
                document.Save(pdf);
            }
            Assert.Equal(3, ImportAndWait(new List<string> { pdf }).PageCount);
            // Builds a Book directly from a unique name containing accented text and a space, and
            // imports into it without an Importer, checking that such a name still yields all
            // three pages.
            Book spaced = new Book(DocumentManager.GetInstance().GenerateUniqueName("văn bản"));
            spaced.Import(new List<string> { pdf });
            Assert.Equal(3, spaced.PageCount);

            // Writes a two-frame TIFF, each frame 800x600 at 300 pixels per inch.
            string tiff = INPUT + "/two.tif";
            using (MagickImageCollection frames = new MagickImageCollection())
            {
                foreach (MagickColor colour in new[] { MagickColors.White, MagickColors.Gray })
                {
                    frames.Add(new MagickImage(colour, 800, 600) { Density = new Density(300, 300, DensityUnit.PixelsPerInch) });
                }
                frames.Write(tiff, MagickFormat.Tiff);
            }
            // The same TIFF is listed twice. The active book is expected to hold only its two
            // frames, not four, which fits each file becoming its own document.
            Assert.Equal(2, ImportAndWait(new List<string> { tiff, tiff }).PageCount);
        }

        /// <summary>
        /// The page's Name is opened as an image file path, and GetPage takes 1-based indexes. The
        /// sample is taken at the horizontal centre, 20 px above the bottom edge. Disposing the
        /// Bitmap releases its hold on the file.
        /// </summary>
        private static Color PageColour(Book book, int index)
        {
            using (Bitmap bitmap = new Bitmap(book.GetPage(index).Name))
            {
                return bitmap.GetPixel(bitmap.Width / 2, bitmap.Height - 20);
            }
        }

        /// <summary>
        /// Each channel is integer-divided by 128, so 0–127 maps to 0 and 128–255 maps to 1. For
        /// example, Lime (0,255,0) and a decoded (4,247,9) both become (0,1,0). Small colour shifts
        /// therefore pass, while a page of a different primary colour fails. The page count must
        /// match first.
        /// </summary>
        private static void AssertColours(Book book, params Color[] colours)
        {
            Assert.Equal(colours.Length, book.PageCount);
            for (int i = 0; i < colours.Length; i++)
            {
                Color page = PageColour(book, i + 1);
                Assert.True(page.R / 128 == colours[i].R / 128 && page.G / 128 == colours[i].G / 128 && page.B / 128 == colours[i].B / 128,
                    $"page {i + 1} is {page}, expected {colours[i]}");
            }
        }

        [Fact]
        public void PagesMoveReverseAndDeleteAndTheOrderSurvivesARestart()
        {
            // Every page is written to the same page.jpg. The four distinct colours expected later
            // depend on AddPage taking each image before the next MakePage overwrites that file.
            Book book = DocumentManager.GetInstance().ActiveNewBook();
            foreach (Color colour in new[] { Color.Red, Color.Lime, Color.Blue, Color.Yellow })
            {
                book.AddPage(StandIns.MakePage(INPUT + "/page.jpg", colour));
            }

            // Moving page 1 to position 3 shifts pages 2 and 3 up: Red, Lime, Blue, Yellow becomes
            // Lime, Blue, Red, Yellow.
            book.ReOrderPage(1, 3);
            AssertColours(book, Color.Lime, Color.Blue, Color.Red, Color.Yellow);
            book.ReverseAllPages();
            AssertColours(book, Color.Yellow, Color.Red, Color.Blue, Color.Lime);
            // Removes the second page of Yellow, Red, Blue, Lime, which is Red.
            book.DeletePage(2);
            AssertColours(book, Color.Yellow, Color.Blue, Color.Lime);
            book.Save();

            // Rebuilding from the name reads the saved book back. Files named by position must
            // show three pages, with nothing left under the old fourth position.
            AssertColours(new Book(book.Name), Color.Yellow, Color.Blue, Color.Lime);
            Assert.True(File.Exists(book.PageDirectory + "/3.json"));
            Assert.False(File.Exists(book.PageDirectory + "/4.jpg"));
        }

        [Fact]
        public void TheLastPageIsNotDeleted()
        {
            // Deleting the only page is expected to be refused. The page and its file remain, and
            // a message saying page 1 cannot be deleted is recorded in StandIns.Messages.
            Book book = DocumentManager.GetInstance().ActiveNewBook();
            book.AddPage(StandIns.MakePage(INPUT + "/page.jpg", Color.Red));
            book.DeletePage(1);
            Assert.Equal(1, book.PageCount);
            Assert.True(File.Exists(book.GetPage(1).Name));
            Assert.Contains(StandIns.Messages, m => m.Contains("Không thể xóa trang 1"));
        }

        [Fact]
        public void DeletingTheActiveDocumentMakesANewOneActive()
        {
            // Deleting the active book must leave a different active book and remove the deleted
            // book's page directory. The replacement is then deleted as well.
            DocumentManager documents = DocumentManager.GetInstance();
            Book book = documents.ActiveNewBook();
            book.AddPage(StandIns.MakePage(INPUT + "/page.jpg", Color.Red));
            documents.DeleteBook(book.Name);
            Book next = documents.GetActiveBook();
            Assert.NotSame(book, next);
            Assert.False(Directory.Exists(book.PageDirectory));
            documents.DeleteBook(next.Name);
        }

        [Fact]
        public void FieldsAreCheckedByTheirType()
        {
            // Validators for type DE-08 are checked field by field. Notation is required,
            // SourceDocNo must be numeric, DocDate must be dd/MM/yyyy, IsPublic rejects "yes", and
            // Note accepts an empty value. The expected messages are the validators' Vietnamese
            // texts.
            PropertyValidator letter = TestSession.Types().GetValidator("DE-08");

            Assert.False(letter.Validator["Notation"].Validate("").Valid);
            Assert.True(letter.Validator["Notation"].Validate("12/QD-UBND").Valid);
            Assert.Equal("Yêu cầu đầu vào dạng số", letter.Validator["SourceDocNo"].Validate("12a").Message);
            Assert.True(letter.Validator["SourceDocNo"].Validate("457").Valid);
            Assert.Equal("Yêu cầu đầu vào có dạng dd/MM/yyyy", letter.Validator["DocDate"].Validate("2024-03-15").Message);
            Assert.True(letter.Validator["DocDate"].Validate("15/03/2024").Valid);
            Assert.False(letter.Validator["IsPublic"].Validate("yes").Valid);
            Assert.True(letter.Validator["Note"].Validate("").Valid);
        }

        [Fact]
        public void SavedFieldsAndStatesComeBackAfterARestart()
        {
            // Sets a validator id, a manual field, a legal state, a logged Updated state, and an
            // OCR state. It saves all of them, then compares a Book rebuilt from the same name.
            Book book = DocumentManager.GetInstance().ActiveNewBook();
            book.AddPage(StandIns.MakePage(INPUT + "/page.jpg", Color.White));
            book.Property.ValidatorId = "DE-09";
            book.Property.Manuals["Notation"] = new EDocField { Name = "Notation", Value = "12/QD-UBND", DisplayName = "Số ký hiệu" };
            book.Property.State = LegalState.Valid;
            book.Log(DocumentState.Updated);
            book.Property.OcrState = PropertyState.InProgress;
            book.Save();

            Book reloaded = new Book(book.Name);
            Assert.Equal("DE-09", reloaded.Property.ValidatorId);
            Assert.Equal("12/QD-UBND", reloaded.Property.Manuals["Notation"].Value);
            Assert.Equal(LegalState.Valid, reloaded.Property.State);
            Assert.Equal(DocumentState.Updated, reloaded.GetNewestState().State);
            // A stored InProgress comes back as Free, which recognition may then pick up again.
            StandIns.Wait(() => reloaded.Property.OcrState != PropertyState.InProgress, "recognition state");
        }
    }
}
