/*
 * Handles OCR results for a book. GetOcrFields posts the first page image to the configured OCR
 * URL on a background task and parses the JSON reply into a field map. SetOcr then replaces the
 * book's previous OCR data, and SyncOcrToManual copies values into empty manual fields through the
 * book's validator. Each state change goes through SetOcrState, which raises OcrStateChanged, and
 * a lock keeps a second request for the same book from starting while one is InProgress.
 */
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Model.Data;
using Model.Logging;
using Model.Network;
using Model.Settings;
using Model.Pattern;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;

namespace Model.Extension
{
    public static class OcrExtension
    {
        /// <summary>
        /// Returns true when at least one field has a non-empty value; an empty map or all-empty
        /// values give false.
        /// </summary>
        private static bool IsOcrValid(Dictionary<string, EOcrField> fields)
        {
            foreach (var field in fields)
            {
                if (field.Value != null && string.IsNullOrEmpty(field.Value.Value) == false)
                {
                    return true;
                }
            }

            return false;
        }

        public static void SetOcr(this Book book, Dictionary<string, EOcrField> data)
        {
            // Every manual field whose key appeared in the previous OCR result is blanked,
            // whatever it holds now, so that SyncOcrToManual can refill it from the new result.
            foreach(var pair in book.Property.Ocr)
            {
                if (pair.Key != null && book.Property.Manuals.ContainsKey(pair.Key) == true)
                {
                    book.Property.Manuals[pair.Key].Value = "";
                    book.Property.Manuals[pair.Key].DisplayValue = "";
                }
            }
            book.Property.Ocr.Clear();
            foreach (var tuple in data)
            {
                // Entries whose field or value is null are dropped; an empty string is kept.
                if (tuple.Value != null && tuple.Value.Value != null)
                {
                    book.Property.Ocr[tuple.Key] = tuple.Value;
                }
            }

        }

        public static void SyncOcrToManual(this Book book, string type = "")
        {
            if (string.IsNullOrEmpty(type))
            {
                type = book.Property.ValidatorId;
            }

            PropertyValidator validator = Singleton<ValidatorManager>.GetInstance().GetValidator(type);
            if (validator != null)
            {
                foreach (var field in book.Property.Ocr)
                {
                    // Only keys the validator knows are copied. A manual field is filled only when
                    // it is missing or empty, so values already present are kept.
                    if (validator.Validator.ContainsKey(field.Key))
                    {
                        if (!book.Property.Manuals.ContainsKey(field.Key) || string.IsNullOrEmpty(book.Property.Manuals[field.Key].Value))
                        {
                            // A fresh field from the validator replaces any existing entry before
                            // its value is set.
                            book.Property.Manuals[field.Key] = validator.GetEDocFieldFromName(field.Key);
                            // For a lookup field, the OCR text becomes the display value, and
                            // Value becomes the Id of the reference whose Value equals that text.
                            // If several match, the last one wins; if none match, Value keeps what
                            // the fresh field had.
                            if (validator.Validator[field.Key].DataType == PropertyDataType.Lookup)
                            {
                                book.Property.Manuals[field.Key].DisplayValue = field.Value.Value;
                                foreach (Reference reference in validator.Validator[field.Key].ReferenceFields)
                                {
                                    if (reference.Value == field.Value.Value)
                                    {
                                        book.Property.Manuals[field.Key].Value = reference.Id;
                                    }
                                }
                            }
                            else
                            {
                                book.Property.Manuals[field.Key].Value = field.Value.Value;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Location is read as [x1, y1, x2, y2] and turned into x, y, width and height: [10, 20,
        /// 110, 70] gives (10, 20, 100, 50). Each coordinate is truncated before subtracting, and
        /// an unknown name gives an empty rectangle.
        /// </summary>
        public static Rectangle GetOcrMarker(this Book book, string name)
        {
            if (book.Property.Ocr.ContainsKey(name))
            {
                var location = book.Property.Ocr[name].Location;
                return new Rectangle((int)location[0], (int)location[1], (int)location[2] - (int)location[0], (int)location[3] - (int)location[1]);
            }

            return new Rectangle();
        }

        /// <summary>
        /// One client is shared by all OCR requests.
        /// </summary>
        private static HttpClient s_ocrClient = new HttpClient();

        public static event EventHandler<Pattern.PropertyEventArgs<PropertyState>> OcrStateChanged;

        /// <summary>
        /// A single lock for all books; it only guards the check-and-set of the state.
        /// </summary>
        private static readonly object s_ocrLock = new object();

        /// <summary>
        /// The event reports the state before the change as the old value.
        /// </summary>
        private static void SetOcrState(this Book book, PropertyState state)
        {
            PropertyState oldState = book.Property.OcrState;
            book.Property.OcrState = state;
            OcrStateChanged?.Invoke(book, new Pattern.PropertyEventArgs<PropertyState>(oldState, book.Property.OcrState));
        }

        /// <summary>
        /// Returns at once; the result arrives through the book's OcrState and the OcrStateChanged
        /// event.
        /// </summary>
        public static void GetOcrFields(this Book book)
        {
            // request to get ocr information
            Task.Run(async () =>
            {
                try
                {

                    // When OCR is not ready, the request ends without any state change or event.
                    if (Singleton<DockerManager>.GetInstance().IsReady == false)
                    {
                        Logger.Debug($"Ignore request OCR information for {book.Name}. OCR is not ready.");

                        return;
                    }

                    // The check and the set are one step under a lock, so of two near-simultaneous
                    // calls only one sends a request.
                    lock (s_ocrLock)
                    {
                        if (book.Property.OcrState == PropertyState.InProgress)
                        {
                            Logger.Debug($"Request OCR information for {book.Name} is on going");
                            return;
                        }
                        book.SetOcrState(PropertyState.InProgress);
                    }

                    // The file name sent is the book's hash code plus ".jpg".
                    Logger.Debug($"Request OCR information for {book.Name}. file: {book.GetHashCode()}.jpg");
                    OcrToken ocr = Singleton<ConfigurationManager>.GetInstance().Ocr;
                    MultipartFormDataContent requestContent = new MultipartFormDataContent();


                    // Only the first page is sent; a book with no pages throws here and the outer
                    // catch sets the state to Fail.
                    ByteArrayContent imageContent = new ByteArrayContent(File.ReadAllBytes(book.Pages.First().Value.Name));
                    imageContent.Headers.ContentType = MediaTypeHeaderValue.Parse("image/jpeg");
                    requestContent.Add(imageContent, "file",
                    $"{book.GetHashCode()}.jpg");
                    HttpResponseMessage response = await s_ocrClient.PostAsync(ocr.Url, requestContent);
                    Logger.Debug($"OCR response for {book.Name}: {response}");

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        string responseStr = await response.Content.ReadAsStringAsync();
                        try
                        {
                            JObject respObj = JObject.Parse(responseStr);
                            // A reply with an "err" key counts as a failure even though the status
                            // is 200.
                            if (respObj.ContainsKey("err"))
                            {
                                // Sv error
                                Logger.Error($"GetOCRField failed. Response. {responseStr}");
                                book.SetOcrState(PropertyState.Fail);
                            }
                            else
                            {
                                Dictionary<string, EOcrField> res = Json<Dictionary<string, EOcrField>>.Loads(responseStr);
                                // SetOcr must run before SyncOcrToManual, because the sync reads
                                // Property.Ocr.
                                book.SetOcr(res);
                                book.SyncOcrToManual();
                                // The result is stored and synced even when it ends as Fail
                                // because no field had a value.
                                if (IsOcrValid(res))
                                {
                                    book.SetOcrState(PropertyState.Success);
                                }
                                else
                                {
                                    book.SetOcrState(PropertyState.Fail);
                                }
                            }

                        }
                        catch (Exception e)
                        {
                            Logger.Error($"GetOCRField failed. Response. {responseStr}", e);
                            book.SetOcrState(PropertyState.Fail);
                        }
                        
                    }
                    else
                    {
                        // A non-200 status fails without the body being read.
                        book.SetOcrState(PropertyState.Fail);
                    }
                    response.Dispose();
                    requestContent.Dispose();

                }
                catch(Exception e)
                {
                    // Exceptions outside the response parsing are logged and end the request as
                    // failed, so a later request is not blocked.
                    Logger.Debug($"GetOcrFields Exception: {e}");
                    book.SetOcrState(PropertyState.Fail);
                }
                
            });
        }
    }
}
