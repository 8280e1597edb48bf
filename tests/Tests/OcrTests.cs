/*
 * Runs text recognition on generated pages through the DockerManager service and
 * Book.GetOcrFields, waiting until Property.OcrState reaches Success or Fail. One test checks that
 * recognised lines fill manual fields without replacing a typed value, that a reference field
 * stores the reference Id with the code as display text, and that a marker box is returned. The
 * other checks that a blank page clears earlier results, and that a book with no pages also ends
 * in Fail.
 */
using System.Drawing;
using Model.Data;
using Model.Extension;
using Model.Network;
using Xunit;

namespace Tests
{
    public class OcrTests
    {
        public OcrTests()
        {
            StandIns.DocServer();
        }

        [Fact]
        public void FirstPageIsReadIntoTheFieldsWithoutOverwritingTypedValues()
        {
            // Loads the DE-08 types; the SenderCode reference lookup below reads from them.
            TestSession.Types();
            DockerManager docker = DockerManager.GetInstance();
            docker.Load();
            StandIns.Wait(() => docker.IsReady, "recognition service");

            Book book = DocumentManager.GetInstance().ActiveNewBook();
            // Each text line has the form "Field: value", for the fields read back below.
            book.AddPage(StandIns.MakePage("./Input/ocr.jpg", Color.White, 300,
                "Notation: 12/QD-UBND", "SourceDocNo: 457", "SenderCode: UBND-HN", "DocDate: 15/03/2024"));
            // A value typed before recognition; it must still be 999 afterwards.
            book.Property.Manuals["SourceDocNo"] = new EDocField { Name = "SourceDocNo", Value = "999" };
            book.GetOcrFields();
            StandIns.Wait(() => book.Property.OcrState == PropertyState.Success, "recognition");

            Assert.Equal("12/QD-UBND", book.Property.Manuals["Notation"].Value);
            Assert.Equal("15/03/2024", book.Property.Manuals["DocDate"].Value);
            Assert.Equal("999", book.Property.Manuals["SourceDocNo"].Value);
            // Find returns null when no reference has this value, which would fail on sender.Id.
            Reference sender = ValidatorManager.GetInstance().GetValidator("DE-08").Validator["SenderCode"].ReferenceFields.Find(r => r.Value == "UBND-HN");
            Assert.Equal(sender.Id, book.Property.Manuals["SenderCode"].Value);
            Assert.Equal("UBND-HN", book.Property.Manuals["SenderCode"].DisplayValue);

            // The bounds are wide pixel ranges, so small shifts in recognised position still pass.
            Rectangle box = book.GetOcrMarker("Notation");
            Assert.InRange(box.X, 80, 140);
            Assert.InRange(box.Y, 90, 160);
            Assert.InRange(box.Width, 200, 700);
        }

        [Fact]
        public void ABlankPageFailsAndANewResultClearsTheOldOne()
        {
            DockerManager docker = DockerManager.GetInstance();
            docker.Load();
            StandIns.Wait(() => docker.IsReady, "recognition service");
            Book book = DocumentManager.GetInstance().ActiveNewBook();
            book.AddPage(StandIns.MakePage("./Input/blank.jpg", Color.White));
            // Earlier results, with a location and an old manual value. A failed run is expected
            // to clear all of them.
            book.Property.Ocr["Brief"] = new EOcrField { Value = "cũ", Location = new System.Collections.Generic.List<float> { 1, 2, 3, 4 } };
            book.Property.Manuals["Brief"] = new EDocField { Name = "Brief", Value = "cũ" };

            book.GetOcrFields();
            StandIns.Wait(() => book.Property.OcrState == PropertyState.Fail, "failed recognition");
            Assert.Empty(book.Property.Ocr);
            Assert.Equal("", book.Property.Manuals["Brief"].Value);
            // An empty Rectangle, all zeros, means no marker for the field.
            Assert.Equal(new Rectangle(), book.GetOcrMarker("Brief"));

            // A book created by name that never receives a page must still end recognition in
            // Fail.
            Book empty = new Book(DocumentManager.GetInstance().GenerateUniqueName());
            empty.GetOcrFields();
            StandIns.Wait(() => empty.Property.OcrState == PropertyState.Fail, "failed recognition of a document with no pages");
        }
    }
}
