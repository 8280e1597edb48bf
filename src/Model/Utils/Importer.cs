using Model.Data;
using Model.Extension;
using Model.Logging;
using Model.Pattern;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Model.Utils
{
    /// <summary>
    /// Turns a list of dropped or chosen files into one or more new books, and reports completion
    /// through Notification once a book's import succeeds. Once all of its books are imported it
    /// stops listening, until its next Import call.
    /// </summary>
    public class Importer
    {
        public Notification Notification;
        private readonly List<Book> _books = new List<Book>();

        public Importer()
        {
            Notification = new Notification();
            Book.PropertyChanged += Book_PropertyChanged;
        }

        /// <summary>
        /// Every book's ImportState success lands here, since PropertyChanged is static; only this
        /// importer's books are counted. Complete gets false when the imported book ended up with
        /// no pages.
        /// </summary>
        private void Book_PropertyChanged(object sender, PropertyEventArgs<PropertyState> e)
        {
            Book book = (Book)sender;
            if (e.Name == nameof(book.Property.ImportState))
            {
                if (e.NewValue == PropertyState.Success)
                {
                    lock (_books)
                    {
                        if (!_books.Remove(book))
                        {
                            return;
                        }
                        if (_books.Count == 0)
                        {
                            Book.PropertyChanged -= Book_PropertyChanged;
                        }
                    }
                    Notification.Complete(!book.Empty);
                }
            }
        }

        /// <summary>
        /// Only the first file's extension decides the mode, so a mixed list follows whatever type
        /// comes first.
        /// </summary>
        private bool IsOneBookPerDocument(string extension)
        {
            extension = extension.ToLower();
            return extension.Equals(".pdf") || extension.Equals(".tiff") || extension.Equals(".tif");
        }

        public void Import(List<string> filePaths)
        {
            // Runs on the handler queue, so the caller returns before any book is created; an
            // empty list does nothing and Begin is never called.
            Handler.Post(() =>
            {
                if (filePaths.Count > 0 )
                {
                    string extension = new FileInfo(filePaths[0]).Extension;
                    if (IsOneBookPerDocument(extension))
                    {
                        // A PDF or TIFF may hold many pages, so each file gets its own new book
                        // and Begin expects one completion per file.
                        Notification.Begin(filePaths.Count);
                        foreach(string filePath in filePaths)
                        {
                            NewBook().Import(new List<string>() { filePath });
                        }
                    }
                    else
                    {
                        // Loose images are gathered into a single new book, so exactly one
                        // completion is expected.
                        Notification.Begin(1);
                        NewBook().Import(filePaths);
                    }
                }
            });
        }

        private Book NewBook()
        {
            Book book = DocumentManager.GetInstance().ActiveNewBook();
            lock (_books)
            {
                _books.Add(book);
                Book.PropertyChanged -= Book_PropertyChanged;
                Book.PropertyChanged += Book_PropertyChanged;
            }
            return book;
        }
    }
}
