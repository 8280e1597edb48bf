/*
 * Loads a book's manual metadata into the form's four kinds of field editors, validates what the
 * user entered, previews page images and submits signed books for upload. Each field control's
 * label Tag holds the metadata key, and that key looks up both the book's value and the matching
 * rule in _validator, so UpdateFieldsInformation and IsPageValid walk the same control lists in
 * the same way. The enter handlers clear the red error marks that IsPageValid sets. The preview
 * shares _book, _curPage and the drag state isDrag, originX and originY, which MouseDown sets,
 * MouseMove reads and MouseUp clears.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Model.Data;
using Model.Device;
using Model.Logging;
using Model.Pattern;
using Model.Upload;
using Message = Model.Logging.Message;

namespace View
{
    public partial class Form1 : Form
    {
        private void UpdateFieldsInformation(Book book)
        {
            // The whole fill runs inside the delegate passed to Handler.InvokeUI. It returns
            // without touching any control when there is no validator or no book.
            Handler.InvokeUI(this, () =>
            {
                Logger.Debug("Fill fields " + book?.Name);
                if (_validator == null || book == null) return;
                var metaData = book.Property.Manuals;

                // Every control is reset before it is filled, so a key missing from the new book
                // leaves a blank, black field rather than the previous book's value.
                foreach (ControlFieldText control in _listFieldTextControl)
                {
                    control.lbError.Text = "";
                    control.lbFieldName.ForeColor = Color.Black;
                    control.tbFieldText.Text = "";
                    control.tbFieldText.ForeColor = Color.Black;

                    string metaDataName = control.lbFieldName.Tag.ToString();
                    if (metaData.ContainsKey(metaDataName))
                    {
                        control.tbFieldText.Text = metaData[metaDataName].Value.ToString();
                        // A stored value that is empty is replaced by the validator's default for
                        // that key, so the user sees the default rather than a blank box.
                        if (control.tbFieldText.Text == "")
                        {
                            control.tbFieldText.Text = _validator.Validator[metaDataName].GetDefaultValue();
                        }
                    }
                }

                foreach (FieldDateTime control in _listFieldDateTime)
                {
                    control.lbError.Text = "";
                    control.lbFieldName.ForeColor = Color.Black;
                    // Now is the fallback: it stays when the key is missing or when the stored
                    // text does not parse exactly with the validator's Format.
                    control.dateTimeField.Value = DateTime.Now;

                    string metaDataName = control.lbFieldName.Tag.ToString();

                    if (metaData.ContainsKey(metaDataName))
                    {
                        if (DateTime.TryParseExact(metaData[metaDataName].Value.ToString(), _validator.Validator[metaDataName].Format, null, System.Globalization.DateTimeStyles.None, out DateTime resDt))
                        {
                            control.dateTimeField.Value = resDt;
                        }
                    }
                }

                foreach (FieldsLookUp control in _listFieldLookUp)
                {
                    control.lbError.Text = "";
                    control.lbFieldName.ForeColor = Color.Black;

                    // The first item is selected whenever the list has items, and a non-empty
                    // DisplayValue then overrides it by setting Text. A DisplayValue that matches
                    // no item leaves whatever the combo box does with unmatched text.
                    if (control.cbbFieldLookUp.Items.Count > 0)
                    {
                        control.cbbFieldLookUp.SelectedIndex = 0;
                    }

                    var metaDataName = control.lbFieldName.Tag.ToString();

                    if (metaData.ContainsKey(metaDataName))
                    {
                        if (metaData[metaDataName].DisplayValue != null && metaData[metaDataName].DisplayValue != "")
                        {
                            control.cbbFieldLookUp.Text = metaData[metaDataName].DisplayValue;
                        }
                    }
                }

                foreach (FieldComboboxMultichoice control in _listFieldMultichoice)
                {
                    control.lbError.Text = "";
                    control.lbFieldName.ForeColor = Color.Black;

                    control.cbbmSelectField.Text = "";
                    foreach (var checkbox in control.cbbmSelectField.CheckBoxItems)
                    {
                        checkbox.Checked = false;
                    }

                    var metaDataName = control.lbFieldName.Tag.ToString();

                    if (metaData.ContainsKey(metaDataName))
                    {
                        // The stored value is a semicolon list, and spaces around each entry are
                        // trimmed. For example, "A; B ;C" gives A, B and C, and each checkbox
                        // whose Text equals one of them exactly is checked.
                        var value = metaData[metaDataName].Value;
                        var arrValue = value.Split(';');
                        var arrList = new List<string>();
                        foreach (var item in arrValue)
                        {
                            arrList.Add(item.Trim(' '));
                        }
                        foreach (var item in control.cbbmSelectField.CheckBoxItems)
                        {
                            foreach (var item1 in arrList)
                            {
                                if (item.Text == item1)
                                {
                                    item.Checked = true;
                                }
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Validates every field control against _validator, marks failing fields in red with the
        /// validator's message, and returns false if any field fails. It does not stop at the first
        /// failure, so every error is shown at once.
        /// </summary>
        private Boolean IsPageValid()
        {
            bool isValid = true;

            foreach (ControlFieldText control in _listFieldTextControl)
            {
                PropertyDetail property = _validator.Validator[control.lbFieldName.Tag.ToString()];
                PropertyDetail.Validation valid = property.Validate(control.tbFieldText.Text);
            
                if (!valid.Valid)
                {
                    isValid = false;
                    control.tbFieldText.ForeColor = Color.Red;
                    control.lbFieldName.ForeColor = Color.Red;
                    control.lbError.Text = valid.Message;
                }
            }

            foreach (FieldDateTime control in _listFieldDateTime)
            {
                PropertyDetail property = _validator.Validator[control.lbFieldName.Tag.ToString()];

                Logger.Debug(string.Format("Selected {0} has {1}", control.lbFieldName.Tag, control.dateTimeField.Value.ToShortDateString()));
                // The date is turned into text with the same Format used when parsing in
                // UpdateFieldsInformation, so the validator sees the same shape of string that the
                // metadata stores.
                PropertyDetail.Validation valid = property.Validate(
                        control.dateTimeField.Value.ToString(_validator.Validator[control.lbFieldName.Tag.ToString()].Format));
                if (!valid.Valid)
                {
                    isValid = false;
                    control.lbFieldName.ForeColor = Color.Red;
                    control.lbError.Text = valid.Message;
                }
            }

            foreach (FieldsLookUp control in _listFieldLookUp)
            {
                // A lookup with no selected item is skipped entirely, so it can never fail
                // validation.
                if (control.cbbFieldLookUp.SelectedIndex < 0)
                {
                    continue;
                }
                PropertyDetail property = _validator.Validator[control.lbFieldName.Tag.ToString()];
                PropertyDetail.Validation valid = property.Validate(control.cbbFieldLookUp.Text);
                if (!valid.Valid)
                {
                    isValid = false;
                    
                    control.lbFieldName.ForeColor = Color.Red;
                    control.lbError.Text = valid.Message;
                }
            }

            foreach (FieldComboboxMultichoice control in _listFieldMultichoice)
            {
                PropertyDetail property = _validator.Validator[control.lbFieldName.Tag.ToString()];
                PropertyDetail.Validation valid = property.Validate(control.cbbmSelectField.Text);
                if (!valid.Valid)
                {
                    isValid = false;

                    control.lbFieldName.ForeColor = Color.Red;
                    control.lbError.Text = valid.Message;
                }
            }
            Logger.Debug(string.Format("Check page {0}", isValid));
            return isValid;
        }

        private void SetPreviewPage(string pathImage)
        {
            Logger.Debug(string.Format("Page {0} show image {1}", _curPage, pathImage));
            // The new image is assigned before the old one is disposed, so the PictureBox never
            // holds a disposed image. The first call has no old image, which the null check
            // covers.
            Image oldImage = ptbPreviewPage.Image;
            ptbPreviewPage.Image = CreatePreviewImage(pathImage);
            oldImage?.Dispose();
        }

        private void SetPreviewPage(int pageNumber)
        {
            // _curPage is set before the image is shown because the string overload logs it.
            // pageNumber is an index into _book.Pages.
            _curPage = _book.Pages[pageNumber];
            var pathImage = _curPage.GetTempFile();
            SetPreviewPage(pathImage);
        }

        private void HandleEnterFieldsTextBox(object sender, EventArgs e)
        {
            // The sender here is the inner TextBox, and its Parent is the ControlFieldText. In the
            // other enter handlers the sender is the composite field control itself.
            TextBox field = sender as TextBox;

            field.ForeColor = Color.Black;
            ControlFieldText control = field.Parent as ControlFieldText;
            control.lbError.Text = "";
            control.lbFieldName.ForeColor = Color.Black;
        }

        private void HandleEnterFieldLookUp(object sender, EventArgs e)
        {
            FieldsLookUp control = sender as FieldsLookUp;
            control.lbFieldName.ForeColor = Color.Black;
            control.lbError.Text = "";
        }

        private void HandleEnterFieldDateTime(object sender, EventArgs e)
        {
            FieldDateTime control = sender as FieldDateTime;
            control.lbFieldName.ForeColor = Color.Black;
            control.lbError.Text = "";
        }

        private void HandleEnterFieldMultichoice(object sender, EventArgs e)
        {
            FieldComboboxMultichoice control = sender as FieldComboboxMultichoice;
            control.lbFieldName.ForeColor = Color.Black;
            control.lbError.Text = "";
        }

        Image CreatePreviewImage(string path)
        {
            // Loading through FromFile and saving as JPEG into memory means the image returned
            // comes from the stream, so the source file is released once oldImage is disposed.
            // Image.FromStream needs its stream to stay open for as long as the image is used, so
            // ms is left open.
            MemoryStream ms = new MemoryStream();
            Image oldImage = Image.FromFile(path);
            oldImage.Save(ms, ImageFormat.Jpeg);
            oldImage.Dispose();
            return Image.FromStream(ms);
        }

        private void ZoomInOut(Boolean zoom)
        {
            // Each call changes the size by 10% of the current size, truncated by integer
            // division. For example, a width of 500 grows to 550, and a zoom out from 550 shrinks
            // it by 55 to 495. Repeated in and out steps therefore drift instead of returning to
            // the start.
            int step = 10;
            int stepWith = ptbPreviewPage.Width * step / 100;
            int stepHeight = ptbPreviewPage.Height * step / 100;
            if(zoom == false)
            {
                stepWith *= -1;
                stepHeight *= -1;
            }
            ptbPreviewPage.Width += stepWith;
            ptbPreviewPage.Height += stepHeight;
        }

        private void ptbPreviewPage_MouseDown(object sender, MouseEventArgs e)
        {
            isDrag = true;
            // The origin is in the PictureBox's own coordinates. Because the box then moves under
            // the pointer, the same origin keeps working on every move.
            originX = e.X;
            originY = e.Y;
        }

        private void ptbPreviewPage_MouseMove(object sender, MouseEventArgs e)
        {
            if(isDrag)
            {
                Cursor.Current = Cursors.Hand;
                // The offset is the pointer's distance from the grab point. For example, an origin
                // at X 10 and a move to X 15 shifts Left by 5, which puts the pointer back at X 10
                // relative to the box.
                ptbPreviewPage.Top += (e.Y - originY);
                ptbPreviewPage.Left += (e.X - originX);
            }
        }

        private void ptbPreviewPage_MouseUp(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.Arrow;
            isDrag = false;
        }

        private void pnLogin_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Width and height are reduced by 1 so the right and bottom edges of the outline fall
            // inside the panel.
            DrawRoundRect(g, Pens.Black, pnLogin.ClientRectangle.Left, pnLogin.ClientRectangle.Top, pnLogin.ClientRectangle.Width - 1, pnLogin.ClientRectangle.Height - 1, 20);
        }

        private void pnSetUpSignature_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void UpdateListDeviceConnect()
        {
            Handler.InvokeUI(this, () =>
            {
                // The device list is bound as the combo box DataSource, so assigning a new list
                // replaces the choices shown.
                List<string> listDevice = _scanner.GetAvailableDevices();
                cbbConnectAvail.DataSource = listDevice;
            });
        }

        private void SubmitListBook(List<Book> listBook)
        {
            // With auto sign on and a current signature, each unsigned book gets its own new
            // Signature built from the current one. Books that already have a signature keep it.
            if (_signManager.AutoSign && _signManager.CurrentSignature != null)
            {
                foreach (var b in listBook)
                {
                    if (b.Property.SignForBook == null)
                    {
                        b.Property.SignForBook = new Signature(_signManager.CurrentSignature);
                    }
                }
            }

            // Submission is all or nothing. The first unsigned book raises an error naming it and
            // stops, and no book in the list reaches _uploader.Submit.
            foreach (var b in listBook)
            {
                if (b.Property.SignForBook == null)
                {
                    Message.Error(b.Name + " chưa được kí", null);
                    return;
                }
            }
            _uploader.Submit(listBook);
        }

        private void pnConnect_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel16_Paint(object sender, PaintEventArgs e)
        {

        }

        private void SetWarningOCR()
        {
            if (_validator == null || _book == null) return;

            // The warning shows when OCR found a MeetingLocation value but the current validator
            // has no rule for that key. Any other combination hides the warning again.
            if (!_validator.Validator.Keys.Contains("MeetingLocation") && _book.Property.Ocr.ContainsKey("MeetingLocation"))
            {
                btnWarningWrongTypeDocument.Visible = true;
            }
            else
            {
                btnWarningWrongTypeDocument.Visible = false;
            }
        }
        public void DrawRoundRect(Graphics g, Pen p, float X, float Y, float width, float height, float radius)
        {
            // The outline is built clockwise from the top edge, with four straight sides and a
            // quarter arc at each corner. Each arc is bounded by a square of side radius * 2
            // placed in its corner. Consecutive segments in one figure are joined by the path, so
            // any gap between the end of a line and the start of an arc is bridged by a straight
            // segment. The path is disposed once it has been drawn.
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(X + radius, Y, X + width - (radius * 2), Y);
            gp.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));
            gp.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);
            gp.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(X, Y + height - (radius * 2), X, Y + radius);
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            g.DrawPath(p, gp);
            gp.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is true this releases the designer's component container;
            // base.Dispose always runs so the Form can release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
