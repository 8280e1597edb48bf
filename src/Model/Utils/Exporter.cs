using System;
using System.Collections.Generic;
using Model.Data;
using Model.Extension;
using Model.Pattern;
namespace Model.Utils
{
    /// <summary>
    /// Exports many books in one queued job and counts completions from the global Book save
    /// notifications of the books that its current Export call was given. Once all of them are saved
    /// it stops listening, until its next Export call.
    /// </summary>
    public class Exporter
    {
        public Notification Notification;
        private readonly List<Book> _books = new List<Book>();
        public Exporter()
        {
            Notification = new Notification();
            Book.PropertyChanged += Book_PropertyChanged;
        }

        private void Book_PropertyChanged(object sender, PropertyEventArgs<PropertyState> e)
        {
            Book book = (Book)sender;
            if (e.Name == nameof(book.Property.SaveState))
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
                    Notification.Complete(true);
                }
            }
        }

        public void Export(List<Book> books, string folder, OutputExtension format = OutputExtension.Pdf, bool withProperty = false)
        {
            Handler.Post(() =>
            {
                lock (_books)
                {
                    _books.Clear();
                    _books.AddRange(books);
                    Book.PropertyChanged -= Book_PropertyChanged;
                    Book.PropertyChanged += Book_PropertyChanged;
                }
                Notification.Begin(books.Count);
                foreach (var b in books)
                {
                    // The file name is the book name under the folder; the extension is appended
                    // by the writer.
                    b.Export(folder + "/" + b.Name, format, withProperty);
                }
            });
        }
    }
}
