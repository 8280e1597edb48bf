/*
 * Book stores one document as a folder under ./Database/<name>, with numbered JPEG page files in a
 * Pages subfolder and its BookProperty in property.json. The constructor creates the folders and
 * loads both. Import, delete, swap and reorder keep the pages in a SortedDictionary keyed
 * 1..PageCount. ValidatorManager reads field definitions from ./Validator/validator.json or, after
 * login, from the server, and fills each book's manual fields from them. DocumentManager registers
 * books by name, loads them from the database folder and tracks the active book. Book's static
 * events let both managers react to changes in any book.
 */
using ImageMagick;
using Model.Extension;
using Model.Logging;
using Model.Pattern;
using Model.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Model.Data
{
    /// <summary>
    /// Its state is split between the in-memory Pages map, which callers may replace through its
    /// setter, and the files in PageDirectory, which the page operations below keep in step.
    /// </summary>
    public class Book
    {
        // Instance member.
        private const string OUTPUT_PATH = "./Output";
        /// <summary>
        /// Public because DocumentManager.Load scans this folder for one subfolder per book.
        /// </summary>
        public const string DATABASE_PATH = "./Database";
        private const string PAGE_BASE_NAME = "Pages";
        /// <summary>
        /// Used by AddPage(Image): an image reporting fewer than 200 is logged and skipped, so a
        /// scan at 150 adds no page.
        /// </summary>
        public const int MINIMUM_IMPORT_RESOLUTION = 200;

        /// <summary>
        /// Keys are 1-based page numbers. DeletePage, SwapPage, ReverseAllPages and ReOrderPage
        /// assume they run without gaps from 1 to PageCount.
        /// </summary>
        public SortedDictionary<int, Page> Pages { get; set; }
        public BookProperty Property { get; set; }

        /// <summary>
        /// These events are static, so one subscription receives them from every Book, with the
        /// book passed as sender.
        /// </summary>
        public static event EventHandler<PropertyEventArgs<PropertyState>> PropertyChanged;
        public static event EventHandler<PropertyEventArgs<Page>> NewPageAdded;
        public static event EventHandler<PropertyEventArgs<Modification>> DocumentStateChanged;

        // Instance member
        public bool Empty {
            get {
                // Reads the PageCount counter, not Pages.Count, so the two must stay in step.
                return PageCount == 0;
            }
        }
        public string Name { get => _name; }
        /// <summary>
        /// For a book named "scan" this gives "./Output/scan".
        /// </summary>
        public string OutputPath { get => (OUTPUT_PATH + "/" + _name); }
        private string DataPath { get => (DATABASE_PATH + "/" + _name); }
        /// <summary>
        /// For a book named "scan" this gives "./Database/scan/Pages", which holds the page images.
        /// </summary>
        public string PageDirectory { get => (DataPath + "/" + PAGE_BASE_NAME); }
        /// <summary>
        /// Each new page takes ++PageCount as its index, so the counter both numbers new pages and
        /// marks the highest key in Pages.
        /// </summary>
        public int PageCount;
        /// <summary>
        /// Result order: the book's own signature if set. Otherwise the manager's current signature
        /// when AutoSign is on. Otherwise the null SignForBook.
        /// </summary>
        public Signature GetSignedValue()
        {
            if (Property.SignForBook == null)
            {
                // Book hasn't any signature, we check manager
                // Because NotifyManager calling quite frequently so we don't need to sign
                // If the system doesn't need book sign.
                if (SignatureManager.GetInstance().AutoSign)
                {
                    return SignatureManager.GetInstance().CurrentSignature;
                }
            }
            return Property.SignForBook;
        }

        private string _name;
        private string _propertyPath = "property.json";
        public int Resolution {
            get
            {
                // A book with no pages reports 0 instead of letting Max throw on an empty
                // sequence.
                if (Pages.Values.Count > 0)
                {
                    return Pages.Values.Max(p => p.Property.Resolution);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Only AddPage(Page) and GetAllPages take this lock around Pages.
        /// </summary>
        private object _lock = new object();

        public Book(string name)
        {
            // Directory and extension are stripped, so "C:/in/scan.pdf" and "scan" both give the
            // book name "scan".
            _name = Path.GetFileNameWithoutExtension(name);
            PageCount = 0;
            Pages = new SortedDictionary<int, Page>();

            // Creating PageDirectory also creates the ./Database/<name> folder above it, where
            // property.json is kept.
            if (!Directory.Exists(PageDirectory))
            {
                Directory.CreateDirectory(PageDirectory);
            }
            if(!Directory.Exists(OUTPUT_PATH))
            {
                Directory.CreateDirectory(OUTPUT_PATH);
            }
            // Must run after _name is set. For "scan" the field becomes
            // "./Database/scan/property.json".
            _propertyPath = DATABASE_PATH + "/" + _name + "/" + _propertyPath;
            // Load is last because it needs PageDirectory to exist and _propertyPath to be
            // complete.
            Load();
        }

        ~Book()
        {
            // Stops an import still running for this book once the book is collected.
            ImportExtension.CancelImport(this);
        }

        public byte[] ReadAllBytes()
        {
            // The PDF is written anew inside the page folder, so it holds the pages and the
            // signature as they are now.
            string pagePath = Path.Combine(PageDirectory, Name) + ".pdf";
            // Runs synchronously, so the file is complete before it is read back.
            ExportExtension.ExportSync(this, pagePath, OutputExtension.Pdf, false);
            return File.ReadAllBytes(pagePath);
        }

        /// <summary>
        /// Removes only the folder on disk. DocumentManager.DeleteBook is what also drops the book
        /// from the registry.
        /// </summary>
        public void Delete()
        {
            // The import is cancelled before the folder and all its contents are deleted.
            ImportExtension.CancelImport(this);
            if (Directory.Exists(DataPath))
            {
                Directory.Delete(DataPath, true);
            }
        }

        public Page GetPage(int index)
        {
            // An index that is not a key throws KeyNotFoundException.
            return Pages[index];
        }

        public void DeletePage(int index)
        {
            try
            {
                // A book is never reduced below one page; with one page the request is reported
                // and ignored.
                if (PageCount <= 1)
                {
                    Message.Error(string.Format("Tài liệu {0} có {1} trang. Không thể xóa trang {2}.", Name, PageCount, index));
                    return;
                }
                // An index that is not present is ignored silently.
                if (Pages.ContainsKey(index))
                {
                    // Both the page's property file and its image file are deleted before
                    // renumbering.
                    File.Delete(Pages[index].GetPropertyFromIndex(Pages[index].Index));
                    File.Delete(Pages[index].Name);
                    PageCount--;
                    // Every later page moves down one slot. With 5 pages, deleting 2 sets
                    // PageCount to 4 and fills slots 2, 3 and 4 with old pages 3, 4 and 5. The
                    // now-duplicate key 5 is then removed.
                    for (int i = index; i <= PageCount; ++i)
                    {
                        Pages[i] = Pages[i + 1].ChangeIndex(i);
                    }
                    Pages.Remove(PageCount + 1);
                    Message.Info(string.Format("Đã xóa trang {0} của tài liệu {1}", index, Name));
                }
            } catch (Exception e)
            {
                // Failures are logged and swallowed, so a partial delete can leave Pages and
                // PageCount out of step with the disk.
                Logger.Error(string.Format("DeletePage exception. {0}", e));
            }
        }

        /// <summary>
        /// Index 0 is never a real page number, so it serves as a parking slot while the other page
        /// takes over the first page's index.
        /// </summary>
        private void SwapPage(int from, int to)
        {
            Page fromPage = Pages[from], toPage = Pages[to];
            // Remove file 
            fromPage.ChangeIndex(0);
            toPage.ChangeIndex(from);
            // Create to the correct path.
            fromPage.ChangeIndex(to);
            // Change dictionary.
            Pages[from] = toPage;
            Pages[to] = fromPage;
        }

        public void ReverseAllPages()
        {
            // Integer division leaves the middle page of an odd count in place. For 5 pages the
            // swaps are (1,5) and (2,4), and page 3 stays.
            int half = PageCount / 2;
            for(int i = 1; i <= half; ++i)
            {
                SwapPage(i, PageCount - i + 1);
            }
            Message.Info(string.Format("Đã đảo thứ tự {0} trang của {1}", PageCount, Name));
        }

        private void Load()
        {
            // Reads the persisted property for this book from property.json.
            Property = Json<BookProperty>.Load(_propertyPath);

            // An OCR run marked InProgress when the book was saved is set back to Free on load.
            if (Property.OcrState == PropertyState.InProgress)
            {
                Property.OcrState = PropertyState.Free;
            }

            // Only .jpg files count as pages, and only directly inside PageDirectory.
            string[] fileEntries = Directory.GetFiles(PageDirectory, "*.jpg", SearchOption.TopDirectoryOnly);
            foreach (string fileName in fileEntries)
            {
                int index = 0;

                // The file name must parse as an integer, but the page number comes from
                // ++PageCount in the order GetFiles returns the files, not from the parsed value.
                if (int.TryParse(Path.GetFileNameWithoutExtension(fileName), out index))
                {
                    AddPage(new Page(this, ++PageCount));
                }
                else
                {
                    Logger.Error("Invalid page: " + fileName);
                }
            }
        }

        public void Save()
        {
            Logger.Debug("Saving book " + Name);

            // The book's property is written before the pages are saved.
            Json.Dump(Property, _propertyPath);

            foreach (Page page in Pages.Values)
            {
                page.Save();
            }
        }

        public void NotifyProperty(string name, PropertyState oldValue, PropertyState newValue)
        {
            // DocumentManager and Importer watch this for ImportState turning Success.
            PropertyChanged?.Invoke(this, new PropertyEventArgs<PropertyState>(name, oldValue, newValue));
        }

        public void AddPage(Page page)
        {
            Logger.Debug(string.Format("Add page [{0}] {1} to {2}", page.Index, page.Name, Name));
            lock (_lock)
            {
                // A page whose Index is already a key replaces the existing entry.
                Pages[page.Index] = page;
            }
            // Raised outside the lock. ValidatorManager fills the book's manual fields when a page
            // with index 1 arrives.
            NewPageAdded?.Invoke(this, new PropertyEventArgs<Page>(null, page));
        }

        public void AddPage(string filename)
        {
            Logger.Debug("Add page from file " + filename);
            // The extension test is case-insensitive. .jpg, .jpeg and .png go through
            // System.Drawing; any other file is handed to ImageMagick.
            if (filename.ToLower().EndsWith(".jpg") || filename.ToLower().EndsWith(".jpeg") || filename.ToLower().EndsWith(".png"))
            {
                Image image = Image.FromFile(filename);
                AddPage(image);
                image.Dispose();
            } else
            {
                MagickReadSettings settings = new MagickReadSettings();
                // Multi-page files such as PDF or TIFF are rasterised at 300 pixels per inch, and
                // that value is stored as each page's resolution.
                settings.Density = new Density(300, DensityUnit.PixelsPerInch);
                settings.Depth = 24;

                MagickImageCollection images = new MagickImageCollection(filename, settings);
                // Each frame of the file becomes its own page, saved as an image at page.Name and
                // numbered in frame order.
                foreach (MagickImage image in images)
                {
                    Bitmap bitmap = image.ToBitmapWithDensity(ImageFormat.Jpeg);
                    Page page = new Page(this, ++PageCount);
                    page.Property.Resolution = 300;
                    bitmap.Save(page.Name);
                    bitmap.Dispose();
                    AddPage(page);
                }
                images.Dispose();
            }
        }

        public void ReOrderPage(int pageIndex, int newPageIndex)
        {
            Logger.Debug(string.Format("Reorder page {0} to {1} of {2}. PageCount: {3} ", pageIndex, newPageIndex, Name, PageCount));
            // Moving a page onto itself does nothing.
            if(pageIndex == newPageIndex)
            {
                return;
            }
            // move is the direction of the shift and step is how many neighbours shift. Moving
            // page 2 to 5 gives move 1 and step 3.
            int move = 1, step = newPageIndex - pageIndex;
            if(step < 0)
            {
                // Shift from left to right.
                move = -1;
                step = -step;
            }
            Page temp = Pages[pageIndex];
            // The moved page is parked at index 0 so its slot can be reused.
            temp.ChangeIndex(0);

            // For 2 to 5, slots 2, 3 and 4 take old pages 3, 4 and 5. For 5 to 2, slots 5, 4 and 3
            // take old pages 4, 3 and 2.
            for (int i = 0; i < step; ++i)
            {
                Pages[pageIndex] = Pages[pageIndex + move].ChangeIndex(pageIndex);
                pageIndex += move; // Move by diff
            }
            // The parked page lands in the slot that the shifting left free.
            Pages[newPageIndex] = temp.ChangeIndex(newPageIndex);
        }

        public void AddPage(Image image)
        {
            // GetResolution is read for the threshold test and again for the stored resolution.
            if(image.GetResolution() < MINIMUM_IMPORT_RESOLUTION)
            {
                Logger.Error(string.Format("Ignore low resolution: {0}", image.GetResolution()));
            } else
            {
                Page page = new Page(this, ++PageCount);
                page.Property.Resolution = image.GetResolution();
                // The image is stored as JPEG whatever its source format, which matches the *.jpg
                // pattern Load scans.
                image.Save(page.Name, ImageFormat.Jpeg);
                AddPage(page);
            }
            // The image is disposed in both branches, so a caller must not use it after this call.
            image.Dispose();
        }

        public List<Page> GetAllPages()
        {
            // Returns a copy, so callers can iterate while pages are added under the lock.
            List<Page> pages = new List<Page>();
            lock (_lock)
            {
                pages.AddRange(Pages.Values);
            }
            return pages;
        }

        public void Log(DocumentState state)
        {
            string currentTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // A New entry is added at most once per book, while every other state is appended on
            // each call.
            if (state == DocumentState.New)
            {
                // Only on new.
                if (Property.Modifications.Exists(x => x.State == state)){
                    return;
                }
            }

            Modification modification = new Modification(state, currentTime);
            Property.Modifications.Add(modification);
            // The event carries only the new entry, with no old value.
            DocumentStateChanged?.Invoke(this, new PropertyEventArgs<Modification>(null, modification));
        }

        public Modification GetNewestState()
        {
            // With no history, a New entry with an empty time is returned without being stored.
            if (Property.Modifications.Count == 0)
            {
                return new Modification(DocumentState.New, "");
            }
            return Property.Modifications.Last();
        }
    }

    /// <summary>
    /// Holds parsed PropertyValidator objects keyed by content-type Id. Book.Property.ValidatorId
    /// is looked up in this map.
    /// </summary>
    public class ValidatorManager : Singleton<ValidatorManager>
    {
        private Session.SessionManager _session= Session.SessionManager.GetInstance();
        private const string VALIDATOR_PATH = "./Validator";
        private Dictionary<string, PropertyValidator> _validators;

        public event EventHandler<PropertyEventArgs<Dictionary<string, PropertyValidator>>> ValidatorCapabititiesChanged;

        /// <summary>
        /// Subscribes to the static page event, so every book's first page triggers field setup.
        /// </summary>
        private ValidatorManager()
        {
            _validators = new Dictionary<string, PropertyValidator>();
            Book.NewPageAdded += Book_NewPageAdded;
            ValidatorCapabititiesChanged += ValidatorManager_ValidatorCapabititiesChanged;
        }

        /// <summary>
        /// After the validator set is replaced, every registered book gets any OCR fields it lacks.
        /// </summary>
        private void ValidatorManager_ValidatorCapabititiesChanged(object sender, PropertyEventArgs<Dictionary<string, PropertyValidator>> e)
        {
            foreach(Book book in DocumentManager.GetInstance().GetAllBooks())
            {
                InitiateBookPropertyValues(book);
            }
        }

        private void Book_NewPageAdded(object sender, PropertyEventArgs<Page> e)
        {
            Book book = (Book)sender;
            // Only the page numbered 1 triggers setup, so a book is prepared once, as its first
            // page is added.
            if (e.NewValue.Index == 1)
            {
                InitiateBookPropertyValues(book);
            }
        }

        private void InitiateBookPropertyValues(Book book)
        {
            // An unknown ValidatorId yields null, which leaves the book unchanged.
            PropertyValidator validator = GetValidator(book.Property.ValidatorId);
            if (validator == null)
            {
                return; // Has no  information to parse.
            }
            // Only fields flagged IsOcr become manual entries.
            foreach (var item in validator.Validator.Where(p => p.Value.IsOcr))
            {
                // Already exist.
                if (!book.Property.Manuals.ContainsKey(item.Key))
                {
                    // Missing entries get a blank EDocField. Entries that already exist keep their
                    // values.
                    book.Property.Manuals[item.Key] = validator.GetEDocFieldFromName(item.Key);
                }
            }
        }

        ~ValidatorManager()
        {
            // Writes the current validators back to disk when the singleton is collected.
            Save();
        }

        public void Load()
        {
            // The cached file is loaded before subscribing, so a later login fetches from the
            // server only if the cache was empty.
            LoadValidator();
            _session.LoginEvent += Session_LoginEvent;
        }

        private void Session_LoginEvent(object sender, PropertyEventArgs<Session.SessionState> e)
        {
            if (e.NewValue == Session.SessionState.Authorized)
            {
                if (_validators.Count == 0)
                {
                    // Runs the fetch in the background without awaiting it.
                    Task.Run(async () => await Get());
                }
            }
        }

        public void Save()
        {
            if (!Directory.Exists(VALIDATOR_PATH))
            {
                Directory.CreateDirectory(VALIDATOR_PATH);
            }
            // Writes the current validators to ./Validator/validator.json, creating the folder
            // first if needed.
            Json.Dump(_validators, VALIDATOR_PATH + "/validator.json");
        }

        private void LoadValidator()
        {
            _validators = Json<Dictionary<string, PropertyValidator>>.Load(VALIDATOR_PATH + "/validator.json");
            if (_validators.Count > 0)
            {
                // The event fires only when the file yielded at least one validator, and its
                // sender is null.
                ValidatorCapabititiesChanged?.Invoke(null, new PropertyEventArgs<Dictionary<string, PropertyValidator>>(null, _validators));
            }
        }

        public PropertyValidator GetValidator(string documentType)
        {
            if (_validators.ContainsKey(documentType))
            {
                return _validators[documentType];
            }
            return null;
        }

        /// <summary>
        /// Expects a root "Data" array. Each entry has FieldDefs, ContentTypes, Name, Type and Id,
        /// and each content type has Id, Name, Fields and RequireFields. Every content type becomes
        /// one validator keyed by its Id; a repeated Id keeps the last one.
        /// </summary>
        private Dictionary<string, PropertyValidator> Parse(Newtonsoft.Json.Linq.JObject json)
        {
            Dictionary<string, PropertyValidator> dict = new Dictionary<string, PropertyValidator>();

            foreach (Newtonsoft.Json.Linq.JObject data in (Newtonsoft.Json.Linq.JArray)json["Data"])
            {
                List<PropertyDetail> details = Json<List<PropertyDetail>>.Loads(((Newtonsoft.Json.Linq.JArray)data["FieldDefs"]).ToString());
                Dictionary<string, PropertyDetail> fieldDefinitions = new Dictionary<string, PropertyDetail>();
                foreach (PropertyDetail detail in details)
                {
                    // References are filtered before the field is stored by name.
                    detail.FilterReference();
                    fieldDefinitions[detail.Name] = detail;
                }

                Newtonsoft.Json.Linq.JArray contentTypes = (Newtonsoft.Json.Linq.JArray)data["ContentTypes"];
                string documentName = (string)data["Name"];
                int documentType = (int)data["Type"];
                string documentId = (string)data["Id"];

                foreach (Newtonsoft.Json.Linq.JObject content in contentTypes)
                {
                    PropertyValidator validator = new PropertyValidator();
                    validator.Id = content["Id"].ToString();
                    validator.Name = content["Name"].ToString();
                    validator.DocumentId = documentId;
                    validator.DocumentName = documentName;
                    validator.DocumentType = documentType;

                    foreach (Newtonsoft.Json.Linq.JObject field in (Newtonsoft.Json.Linq.JArray)content["Fields"])
                    {
                        string fieldName = field["Name"].ToString();
                        // A field with no matching definition is logged and left out of this
                        // validator.
                        if (fieldDefinitions.ContainsKey(fieldName))
                        {
                            validator.Validator[fieldName] = fieldDefinitions[fieldName];
                        } else
                        {
                            Logger.Error(string.Format("Incorrect field {0} of document {1} - ['Fields']", fieldName, content["Name"]));
                        }
                    }

                    foreach (Newtonsoft.Json.Linq.JObject field in (Newtonsoft.Json.Linq.JArray)content["RequireFields"])
                    {
                        string fieldName = field["Name"].ToString();
                        // A required field is marked only if it was already added from Fields;
                        // otherwise it is logged.
                        if (validator.Validator.ContainsKey(fieldName))
                        {
                            // make it required.
                            validator.Validator[fieldName].Required = true;
                        }
                        else
                        {
                            Logger.Error(string.Format("Incorrect field {0} of document {1} - ['RequireFields']", fieldName, content["Name"]));
                        }
                    }

                    // Apply ocr checker
                    validator.ApplyOcrChecker();

                    validator.SortReference();

                    dict[validator.Id] = validator;
                }

                Logger.Debug(string.Format("Parse property validator of {0}", data["Name"]));
            }

            Logger.Debug(string.Format("Parse property validator completed. Found {0} items", dict.Count));

            return dict;
        }

        /// <summary>
        /// On HTTP 200 the whole validator set is replaced and listeners are told. Any other status
        /// schedules another attempt after 5000 ms.
        /// </summary>
        private async System.Threading.Tasks.Task Get()
        {
            Logger.Debug("Get EDocTypes");
            string url = ConfigurationManager.GetInstance().ServerUrl + "/edoc/DOC/UScan/GetEDocTypes";
            System.Net.Http.HttpResponseMessage response = await _session.Client.GetAsync(url);
            Logger.Debug(string.Format("Get EDocTypes response: {0}", response.StatusCode));
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(await response.Content.ReadAsStringAsync());
                _validators = Parse(json);
                ValidatorCapabititiesChanged?.Invoke(null, new PropertyEventArgs<Dictionary<string, PropertyValidator>>(null, _validators));
            }
            else
            {
                // Delay and try again
                Handler.PostDelayed(() =>
                {
                    // The retry blocks on the new fetch, and further failures keep scheduling more
                    // retries.
                    Get().Wait();
                }, 5000);
            }
        }
    }

    /// <summary>
    /// Registry of books keyed by Name, plus the active book that new scans go into.
    /// </summary>
    public class DocumentManager : Singleton<DocumentManager>
    {
        private Dictionary<string, Book> _books; 
        public event EventHandler<PropertyEventArgs<Book>> NewBookLoaded;
        private string _currentBookName = "";

        private Book _currentBook;
        private object _lock = new object();

        /// <summary>
        /// Subscribes to the static Book event so an import finishing on any book is seen here.
        /// </summary>
        private DocumentManager()
        {
            _books = new Dictionary<string, Book>();
            Book.PropertyChanged += Book_PropertyChanged;
            NewBookLoaded += DocumentManager_NewBookLoaded;
        }

        private void DocumentManager_NewBookLoaded(object sender, PropertyEventArgs<Book> e)
        {
            // Log new book creation.
            Book book = e.NewValue;
            // Book.Log keeps a single New entry, so a book that is announced more than once still
            // records New only once.
            book.Log(DocumentState.New);
        }

        private void Book_PropertyChanged(object sender, PropertyEventArgs<PropertyState> e)
        {
            Book book = (Book)sender;
            // ImportState turning Success is the only property change this manager acts on.
            if (e.Name == nameof(book.Property.ImportState))
            {
                if (e.NewValue == PropertyState.Success)
                {
                    // The book is announced when its import succeeds, even if it was registered
                    // earlier through ActiveNewBook.
                    NewBookLoaded?.Invoke(this, new PropertyEventArgs<Book>(null, book));
                }
            }
        }

        ~DocumentManager()
        {
            Save();
        }

        public Book AddBook(Book book)
        {
            lock (_lock)
            {
                // A book with an existing name replaces the earlier entry.
                _books[book.Name] = book;
            }
            // Raised outside the lock, so handlers may call back into this manager.
            NewBookLoaded?.Invoke(this, new PropertyEventArgs<Book>(null, book));
            return book;
        }

        public Book GetBookFromName(string name)
        {
            Book book = null;
            lock (_lock)
            {
                // An unknown name throws KeyNotFoundException.
                book = _books[name];
            }
            return book;
        }

        public void Load()
        {
            if (Directory.Exists(Book.DATABASE_PATH))
            {
                string[] dirs = Directory.GetDirectories(Book.DATABASE_PATH);
                for (int i = 0; i < dirs.Length; ++i)
                {
                    // dir is declared inside the loop body, so each posted closure gets its own
                    // folder path.
                    string dir = dirs[i];
                    Handler.Post(() =>
                    {
                        Book book = new Book(Path.GetFileName(dir));
                        // A folder with no valid pages is skipped; it is not registered and not
                        // deleted.
                        if (book.Empty)
                        {
                            Logger.Error("Ignore loading empty book " + book.Name);
                        }
                        else
                        {
                            AddBook(book);
                        }
                    });
                }
            }
        }

        public void Save()
        {
            foreach (Book book in _books.Values)
            {
                // Saves every registered book.
                book.Save();
            }
        }

        public void DeleteBook(string name)
        {
            Book book = null;
            lock (_lock)
            {
                // An unknown name throws before anything is removed.
                book = _books[name];
                _books.Remove(name);
                if (book == _currentBook)
                {
                    // Deleting the active book clears it, so the next GetActiveBook creates a new
                    // one.
                    _currentBook = null;
                }
            }
            // The book's folder is deleted outside the lock.
            book.Delete();
        }

        public Book GetActiveBook()
        {
            if (_currentBook == null)
            {
                // Created lazily: a caller asking for the active book always gets one.
                _currentBook = ActiveNewBook();
            }
            return _currentBook;
        }

        public void RaiseBookLoaded()
        {
            if (_currentBook != null)
            {
                Logger.Debug(string.Format("Loaded book {0} with {1} pages", _currentBook.Name, _currentBook.PageCount));
                // Does nothing when there is no active book.
                NewBookLoaded?.Invoke(this, new PropertyEventArgs<Book>(null, _currentBook));
            }
        }

        /* 
         * Generate new book and make it active
         */
        public Book ActiveNewBook()
        {
            lock (_lock)
            {
                _currentBookName = GenerateUniqueName();
                // The new book is registered without raising NewBookLoaded. That happens later,
                // when its import reports Success.
                _currentBook = new Book(_currentBookName);
                _books[_currentBookName] = _currentBook;
            }
            return _currentBook;
        }

        public string GenerateUniqueName(string baseName = "document")
        {
            // Gives names like "document-yyyy-MM-dd_HH-mm-ss-ffff". They differ only if calls are
            // at least a ten-thousandth of a second apart.
            return baseName + "-" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-ffff");
        }

        public List<Book> GetAllBooks()
        {
            List<Book> books;
            lock (_lock)
            {
                books = new List<Book>(_books.Values);
            }
            return books;
        }

        public List<Book> GetSubmitFailedBooks()
        {
            // Filters a snapshot of all books on the persisted LastSubmitState.
            return GetAllBooks().FindAll(p => p.Property.LastSubmitState == PropertyState.Fail);
        }
    }
}
