/*
 * Submits two signed books through Uploader and checks the outcome of each. Both books get the
 * same page, signature and four manual fields taken from the DE-08 validator, but one has an empty
 * Brief. The test waits for the Completed event while pumping events. It then expects one success
 * and one failure, the matching document states, and exactly one new PDF in the submit store.
 * Finally it adds a page and checks that the book's bytes form a two-page PDF.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using Model.Data;
using Model.Upload;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Tests
{
    public class SubmitTests
    {
        [Fact]
        public void SignedDocumentsAreSubmittedAndOneMissingARequiredFieldFails()
        {
            TestSession.Types();
            PropertyValidator letter = ValidatorManager.GetInstance().GetValidator("DE-08");
            Signature signature = new Signature { PathImage = StandIns.MakePage("./Input/sign.png", Color.Blue), Token = "01AB" };
            Book complete = DocumentManager.GetInstance().ActiveNewBook();
            Book missing = DocumentManager.GetInstance().ActiveNewBook();
            foreach (Book book in new[] { complete, missing })
            {
                book.AddPage(StandIns.MakePage("./Input/submit.jpg", Color.White));
                book.Property.SignForBook = signature;
                foreach (string name in new[] { "Notation", "DocDate", "SenderCode", "Brief" })
                {
                    book.Property.Manuals[name] = letter.GetEDocFieldFromName(name);
                    // DocDate is given in day/month/year form. Every other field gets a non-empty
                    // placeholder, so only the emptied Brief can fail.
                    book.Property.Manuals[name].Value = name == "DocDate" ? "15/03/2024" : "x";
                }
            }
            missing.Property.Manuals["Brief"].Value = "";
            // The store folder persists across runs, so the new PDF is counted against this
            // baseline, which is zero when the folder does not exist yet.
            int stored = Directory.Exists(StandIns.SubmitStore) ? Directory.GetFiles(StandIns.SubmitStore, "*.pdf").Length : 0;

            Uploader uploader = Uploader.GetInstance();
            bool done = false;
            // The handler is attached before Submit so a quick completion is not missed.
            uploader.Notification.Completed += (s, e) => done = true;
            uploader.Submit(new[] { complete, missing }.ToList());
            StandIns.Wait(() => done, "submit");

            Assert.Equal(1, uploader.Notification.Success);
            Assert.Equal(1, uploader.Notification.Fail);
            Assert.Equal(PropertyState.Success, complete.Property.LastSubmitState);
            Assert.Equal(DocumentState.Submit_Success, complete.GetNewestState().State);
            // The state is checked on a new Book constructed from the name, not on the instance
            // that was submitted.
            Assert.Equal(DocumentState.Submit_Fail, new Book(missing.Name).GetNewestState().State);
            Assert.Equal(stored + 1, Directory.GetFiles(StandIns.SubmitStore, "*.pdf").Length);

            complete.AddPage(StandIns.MakePage("./Input/submit2.jpg", Color.Gray));
            // Import mode opens the bytes read-only, which is enough to count pages.
            using (PdfDocument sent = PdfReader.Open(new MemoryStream(complete.ReadAllBytes()), PdfDocumentOpenMode.Import))
            {
                Assert.Equal(2, sent.PageCount);
            }
        }
    }
}
