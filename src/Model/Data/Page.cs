/*
 * Represents one page of a book as a JPEG image and a JSON property file, both named by the page
 * index inside the book's page directory. The constructor loads the properties at once, Save
 * writes them back, and ChangeIndex renames both files before updating Index. GetTempFile hands
 * out a temporary copy of the image. GetOcrMarkedFile draws the book's OCR rectangles in red onto
 * such a copy, but only for page 1.
 */
using Model.Extension;
using Model.Logging;
using Model.Settings;
using System.Drawing;
using System.IO;

namespace Model.Data
{
    public class Page
    {
        private Book _book;

        public string Name
        {
            get
            {
                return GetNameFromIndex(Index);
            }
        }
        /// <summary>
        /// Index drives every derived path; setting it directly moves no files, unlike ChangeIndex.
        /// </summary>
        public int Index { get; set; }

        public PageProperty Property { get; set; }

        public Page(Book book, int pageIndex)
        {
            _book = book;
            Index = pageIndex;
            Load();
        }

        ~Page()
        {
        }

        /// <summary>
        /// Copies the image into the system temp folder under the bare index, e.g. page 3 gives
        /// "&lt;temp&gt;/3", overwriting any earlier copy.
        /// </summary>
        public string GetTempFile()
        {
            string filename = Path.Combine(Path.GetTempPath(), Index.ToString());
            File.Copy(Name, filename, true);
            return filename;
        }

        private void DrawOcrMarker(Image img, string name)
        {
            if (_book.Property.Ocr.ContainsKey(name))
            {
                using (Graphics graph = Graphics.FromImage(img))
                using (Pen penRed = new Pen(Color.Red, 5.0f))
                {
                    Rectangle rect = _book.GetOcrMarker(name);
                    // Only rectangles narrower and shorter than the image, with their top-left
                    // corner inside it, are drawn; others are skipped silently.
                    if (rect.Width < img.Width && rect.Height < img.Height && rect.X >= 0 && rect.X < img.Width && rect.Y >= 0 && rect.Y < img.Height)
                        graph.DrawRectangle(penRed, rect);
                }
            }
        }

        public string GetOcrMarkedFile(string name = "all")
        {
            // Only page 1 carries OCR markers, and with no OCR entries there is nothing to draw,
            // so a plain copy is returned.
            if (Index != 1 || _book.Property.Ocr.Count == 0)
            {
                return GetTempFile();
            }

            string filename = this.GetTempFile();
            Image img = Image.FromFile(filename);
            // The marker name becomes an extension, so page 1 with "all" yields "<temp>/1.all"
            // beside the unmarked copy.
            string markFile = filename + "." + name;

            if (name.Equals("all"))
            {
                foreach (var item in _book.Property.Ocr)
                {
                    DrawOcrMarker(img, item.Key);
                }
            }
            else
            {
                DrawOcrMarker(img, name);
            }

            img.Save(markFile);
            img.Dispose();

            return markFile;
        }

        private string GetNameFromIndex(int index)
        {
            return string.Format("{0}/{1}.jpg", _book.PageDirectory, index);
        }

        public string GetPropertyFromIndex(int index)
        {
            return string.Format("{0}/{1}.json", _book.PageDirectory, index);
        }

        private void Rename(string from, string to)
        {
            if (!File.Exists(from))
            {
                Logger.Debug($"File {from} is not existed.");
                return;
            }

            // An existing target is kept as "_" plus its file name in the same folder, replacing
            // any older backup; moving 4.jpg onto 3.jpg turns the old 3.jpg into _3.jpg.
            if (File.Exists(to))
            {
                // File is existed. Need to delete or move to another path
                string backupName = '_' + Path.GetFileName(to);
                Logger.Error($"File {to} existed. Backup it to {backupName}");

                backupName = Path.Combine(Path.GetDirectoryName(to), backupName);
                if (File.Exists(backupName))
                {
                    File.Delete(backupName);
                }
                File.Move(to, backupName);
                File.Delete(to);
            }
            File.Move(from, to);
        }

        public Page ChangeIndex(int newIndex)
        {
            // Both renames read the old Index, so Index must be updated only afterward.
            Rename(Name, GetNameFromIndex(newIndex));
            Rename(GetPropertyFromIndex(Index), GetPropertyFromIndex(newIndex));
            Index = newIndex;
            return this;
        }

        private void Load()
        {
            Property = Json<PageProperty>.Load(GetPropertyFromIndex(Index));
        }

        public void Save()
        {
            Json.Dump(Property, GetPropertyFromIndex(Index));
        }
    }
}
