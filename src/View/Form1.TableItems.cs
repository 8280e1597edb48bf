/*
 * Row objects for the main form's grids and lists. DocGridViewItem is built from a Book and takes
 * a thumbnail of the first page's file from Form1's thumbnail helper. It also takes the newest
 * state's time and description and the resolution as text. It raises PropertyChanged when State or
 * Time changes, so bound views can refresh those cells. SignatureTableItem likewise turns a
 * Signature into display text and a thumbnail. The remaining classes only hold properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model.Extension;
using Model.Data;
using Image = System.Drawing.Image;

namespace View
{
    public partial class Form1 : Form
    {

        public class PageView
        {
            public string Text { get; set; }
            public string Value { get; set; }
            public bool Selected { get; set; }
        }
    }
    public class DocGridViewItem : INotifyPropertyChanged
    {
        private string _state;
        private string _time;

        public string Name { get; set; }
        public Image Thumb { get; set; }
        public string State {
            get { return _state; }
            set
            {
                // The event is raised only on a real change, and strings compare by value, so
                // assigning the same text again raises nothing.
                if (_state != value)
                {
                    _state = value;
                    NotifyPropertyChanged("State");
                }
            }
        }

        public string Time
        {
            get { return _time; }
            set
            {
                if (_time != value)
                {
                    _time = value;
                    NotifyPropertyChanged("Time");
                }
            }
        }

       
        public string DPI { get; set; }

        public DocGridViewItem() { }
        /// <summary>
        /// Throws if the book has no pages, because First() needs at least one entry; the first
        /// entry's Value.Name is passed as the image file path.
        /// </summary>
        public DocGridViewItem(Book book)
        {
            var path = book.Pages.First().Value.Name;
            // Uses the same 60, 40 thumbnail arguments as SignatureTableItem, so both kinds of row
            // get thumbnails of the same size.
            var originalImage = Form1.CreateThumbnailImageByOriginImage(path, 60, 40);           
            var newestState = book.GetNewestState();
            Name = book.Name;
            Thumb = originalImage;
            Time = newestState.Time;
            State = newestState.State.GetDescription();
            // A Resolution of 300, for example, becomes "300dpi".
            DPI = book.Resolution.ToString() + "dpi";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String p)
        {
            // The null-conditional call skips raising the event when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(p));
        }

   
    }
    public class ConfigurationTableItem
    {
        public int ID { get; set; }
        public string IP { get; set; }
        public string IsActive { get; set; }
        public string Name { get; set; }

    }

    public class SignatureTableItem
    {
        public int Id { get; set; }
        public string Token { get; set; }
        public string IsActive { get; set; }
        public Image SignatureImage { get; set; }

        public SignatureTableItem(Model.Data.Signature s)
        {
            // The shown Id is one higher than the stored one, so a stored 0 appears as 1.
            Id = s.Id + 1;
            Token = s.Token;
            // Inactive signatures get an empty string, so the column shows a label only for active
            // ones.
            IsActive = s.IsActive ? "Sử dụng": "";
            SignatureImage = Form1.CreateThumbnailImageByOriginImage(s.PathImage, 60, 40);

        }
    }

    public class TypeDocument
    {
        public string Key { get; set; }
        public string NameDocument { get; set; }
    }
}
