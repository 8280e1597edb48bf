using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

using Model.Data;
using Model.Logging;
using Model.Pattern;
using Model.Session;
using Model.Settings;
using Newtonsoft.Json;

namespace Model.Upload
{
    /// <summary>
    /// Submits documents to the document server: each one's PDF, field values and content type.
    /// </summary>
    public class Uploader : Singleton<Uploader>
    {
        private const string SUBMIT_PATH = "/edoc/DOC/UScan/SubmitEDoc";

        public Notification Notification;

        private Uploader()
        {
            Notification = new Notification();
        }

        /// <summary>
        /// Runs off the caller's thread; Notification counts the documents sent and their outcome.
        /// </summary>
        public void Submit(List<Book> books)
        {
            Handler.Post(() =>
            {
                // Begin gets the total before any Complete, so progress counts from zero up to
                // books.Count.
                Notification.Begin(books.Count);
                foreach (Book book in books)
                {
                    // Result blocks the Handler thread, so books are sent one at a time in list
                    // order. Failures inside the try block come back as false rather than as
                    // exceptions.
                    Notification.Complete(Submit(book).Result);
                }
            });
        }

        private async Task<bool> Submit(Book book)
        {
            Logger.Debug($"Submit {book.Name}");
            book.NotifyProperty(nameof(book.Property.SubmitState), book.Property.SubmitState, PropertyState.Start);
            bool success = false;
            try
            {
                MultipartFormDataContent content = new MultipartFormDataContent();
                ByteArrayContent file = new ByteArrayContent(book.ReadAllBytes());
                file.Headers.ContentType = MediaTypeHeaderValue.Parse("application/pdf");
                content.Add(file, "file", book.Name + ".pdf");
                // A null ValidatorId is sent as an empty part.
                content.Add(new StringContent(book.Property.ValidatorId ?? ""), "ValidatorId");
                // Sent as a JSON array of {Name, Value} pairs, for example
                // [{"Name":"a","Value":"1"}]. Value is null when the entry or its value is null.
                var fields = book.Property.Manuals.Select(p => new { Name = p.Key, p.Value?.Value });
                content.Add(new StringContent(JsonConvert.SerializeObject(fields), Encoding.UTF8), "Fields");

                string url = ConfigurationManager.GetInstance().ServerUrl + SUBMIT_PATH;
                HttpResponseMessage response = await SessionManager.GetInstance().Client.PostAsync(url, content);
                Logger.Debug($"Submit {book.Name} response: {response.StatusCode} {await response.Content.ReadAsStringAsync()}");
                // Only 200 counts as success. Any other status, including other 2xx codes, is a
                // failure.
                success = response.StatusCode == HttpStatusCode.OK;
            }
            catch (Exception e)
            {
                Logger.Error($"Submit {book.Name} failed.", e);
            }

            // Both the current and the last state are updated, logged and saved before listeners
            // are told. Listeners therefore see the state already on disk.
            PropertyState state = success ? PropertyState.Success : PropertyState.Fail;
            book.Property.SubmitState = state;
            book.Property.LastSubmitState = state;
            book.Log(success ? DocumentState.Submit_Success : DocumentState.Submit_Fail);
            book.Save();
            book.NotifyProperty(nameof(book.Property.SubmitState), PropertyState.Start, state);
            return success;
        }
    }
}
