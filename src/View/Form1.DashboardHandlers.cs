/*
 * Connects the main form's dashboard, settings and field-entry screens to the scanner, network,
 * session, importer and document services. InitDataSource binds the combo boxes to enum values and
 * the grids to BindingLists, so later code changes what a grid shows by editing its list.
 * InitFieldsBox rebuilds the entry panel from the current validator, puts OCR-backed fields first
 * and hooks them to the page preview. Scanner, signature and network events update status labels
 * and tables, and the click handlers read the shared fields _configScan, _listConfig,
 * _curPageDocTable and _curPageConfigs before handing the work to _scanner, _document and
 * _configManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using Model.Pattern;
using Model.Data;
using Model.Extension;
using Model.Device;
using Model.Settings;
using Model.Logging;
using Model.Session;
using Model.Network;
using Newtonsoft.Json;
using ZXing;

namespace View
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Sets up the list-backed controls and creates the lists and BindingLists that later
        /// handlers read, so it has to run before any of them.
        /// </summary>
        private void InitDataSource()
        {
            // The items are the enum values themselves, so SelectedItem casts straight back to
            // OutputExtension. btnStartScan casts SelectedIndex instead, which gives the same
            // value only while the enum's values run 0, 1, 2… in order.
            this.cbbOutputFormat.DataSource = Enum.GetValues(typeof(OutputExtension));
            this.cbbExportFormat.DataSource = Enum.GetValues(typeof(OutputExtension));
            this.cbbModePageScan.DisplayMember = "Description";
            this.cbbModePageScan.ValueMember = "Value";
            // Each item pairs an enum member's DescriptionAttribute text with the member, sorted
            // by underlying value. Every PaperSupply member needs that attribute, because the
            // lookup result is read without a null check.
            this.cbbModePageScan.DataSource = Enum.GetValues(typeof(PaperSupply))
                                                .Cast<Enum>()
                                                .Select(value => new
                                                {
                                                    (Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute).Description,
                                                    value
                                                })
                                                .OrderBy(item => item.value)
                                                .ToList();
            this.cbbDocStatus.DisplayMember = "Description";
            this.cbbDocStatus.ValueMember = "Value";
            // Uses the same pattern for DocumentState and gives cbbDocStatus the list that
            // btnLogOut later resets to index 0.
            this.cbbDocStatus.DataSource = Enum.GetValues(typeof(DocumentState))
                                                .Cast<Enum>()
                                                .Select(value => new
                                                {
                                                    (Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute).Description,
                                                    value
                                                })
                                                .OrderBy(item => item.value)
                                                .ToList();
            // Fresh configuration and signature lists. dataGridOldConnect_CellContentClick indexes
            // _listConfig with a page offset.
            this._listConfig = new List<Configuration>();
            this._listSignature = new List<Signature>();
            this.dataGridOldConnect.AutoGenerateColumns = false;
            // AutoGenerateColumns is off, so only the designer's columns show. A BindingList
            // raises change events, so adding to or clearing _listDisplayConfig,
            // _listDisplaySignature or _listDoc redraws the bound grid.
            this._listDisplayConfig = new BindingList<ConfigurationTableItem>();
            this.dataGridOldConnect.DataSource = this._listDisplayConfig;
            this.datagridSignatureOption.AutoGenerateColumns = false;
            this._listDisplaySignature = new BindingList<SignatureTableItem>();
            this.datagridSignatureOption.DataSource = this._listDisplaySignature;
            this.dataGridDoc.AutoGenerateColumns = false;
            this._listDoc = new BindingList<DocGridViewItem>();
            this.dataGridDoc.DataSource = this._listDoc;
            // The date filter starts unchecked, and btnLogOut returns it to that state.
            this.dateTimeFilter.Checked = false;
        }
        /// <summary>
        /// Centers the login panel on the form and stretches the preview picture box over its
        /// container. For example, a 1000 px wide form with a 400 px panel puts the panel at x =
        /// 500 - 200 = 300.
        /// </summary>
        private void ReorderPicturePreview()
        {
            this.pnLogin.Location = new Point(this.Width / 2 - this.pnLogin.Width / 2, this.Height / 2 - this.pnLogin.Height / 2);
            this.ptbPreviewPage.Location = new Point(0, 0);
            this.ptbPreviewPage.Height = this.pnContainPreviewImage.Height;
            this.ptbPreviewPage.Width = this.pnContainPreviewImage.Width;
        }
        /// <summary>
        /// Rebuilds all field-entry controls from _validator. With no validator it only logs an
        /// error and returns, so the existing controls stay as they are.
        /// </summary>
        private void InitFieldsBox()
        {
            if (this._validator == null)
            {
                Logger.Error("No validator");
                return;

            }
            Logger.Debug("Start init fields panel");
            // All control work runs inside the action passed to Handler.InvokeUI with this form.
            // Layout is suspended while the controls are created and resumed once at the end.
            Handler.InvokeUI(this, new Action(() =>
            {
                this.fpFillFields.SuspendLayout();
                // Disposing the panel's controls and recreating the field lists drops every control
                // from the previous validator. Nothing from earlier documents is reused.
                while (this.fpFillFields.Controls.Count > 0)
                {
                    // Disposing a child removes it from Controls, so index 0 always holds the next
                    // control and the loop ends when the panel is empty. A foreach here would
                    // change the collection while walking it.
                    this.fpFillFields.Controls[0].Dispose();
                }
                // New lists replace the old ones, so they hold only the controls created below for
                // this validator.
                this._listFieldTextControl = new List<ControlFieldText>();
                this._listFieldDateTime = new List<FieldDateTime>();
                this._listFieldLookUp = new List<FieldsLookUp>();
                this._listOCRControl = new List<Control>();
                this._listFieldMultichoice = new List<FieldComboboxMultichoice>();
                // init for ocr field
                foreach (KeyValuePair<string, PropertyDetail> pair in this._validator.Validator)
                {
                    PropertyDetail detail = pair.Value;
                    if (detail.IsOcr == true)
                    {
                        InitFieldFromPair(pair, true);
                    }
                }
                // Entering any OCR field shows that field's marked page image. The handler is
                // attached once to each newly built control.
                foreach (Control ctrl in this._listOCRControl)
                {
                    ctrl.Enter += new System.EventHandler(OcrControl_Enter);
                }

                Logger.Debug(string.Format("Number OCR field: {0}", this._listOCRControl.Count));

                // init for not ocr field
                foreach (KeyValuePair<string, PropertyDetail> pair in this._validator.Validator)
                {
                    PropertyDetail detail = pair.Value;
                    if (detail.IsOcr == false)
                    {
                        InitFieldFromPair(pair, false);
                    }
                }
                // Every field control is made 40 px narrower than the panel; for example, a 400 px
                // panel gives 360 px fields.
                foreach (Control ctrl in this.fpFillFields.Controls)
                {
                    ctrl.Width = this.fpFillFields.Width - 40;
                }
                // ResumeLayout(false) skips the immediate layout. The explicit PerformLayout then
                // lays out once, with all controls and widths in place.
                this.fpFillFields.ResumeLayout(false);
                this.fpFillFields.PerformLayout();
            }));
        }

        /// <summary>
        /// The Tag set in InitFieldFromPair holds the validator key, which selects the OCR-marked
        /// image of the current page. _curPage must be set before an OCR field can take focus.
        /// </summary>
        private void OcrControl_Enter(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;

            SetPreviewPage(this._curPage.GetOcrMarkedFile(ctrl.Tag.ToString()));
        }

        /// <summary>
        /// Builds one control per validator entry, choosing its kind from DataType and MultiChoice:
        /// a bound combo box for single-choice lookups, a multichoice box for multi-choice lookups,
        /// a date picker for DateTime and a text box for everything else. Each control goes into
        /// its own type list and the panel, and also into _listOCRControl when isOcr is true.
        /// </summary>
        private void InitFieldFromPair(KeyValuePair<string, PropertyDetail> pair, bool isOcr)
        {
            PropertyDetail detail = pair.Value;
            if ((detail.DataType == PropertyDataType.Lookup) && (!detail.MultiChoice))
            {
                FieldsLookUp ctrl = new FieldsLookUp();
                ctrl.lbFieldName.Text = detail.DisplayName;
                // A required field is marked by appending "(*)" to its display name.
                if (detail.Required)
                    ctrl.lbFieldName.Text = detail.DisplayName + "(*)";
                // Both the label and the control carry the validator key in Tag, which
                // OcrControl_Enter reads to find the field's image.
                ctrl.lbFieldName.Tag = pair.Key;
                ctrl.Tag = pair.Key;
                // The combo box shows each Reference's Value and reports its Id as SelectedValue.
                ctrl.cbbFieldLookUp.DisplayMember = "Value";
                ctrl.cbbFieldLookUp.ValueMember = "Id";
                ctrl.cbbFieldLookUp.DataSource = detail.ReferenceFields;
                ctrl.Enter += new EventHandler(this.HandleEnterFieldLookUp);
                this._listFieldLookUp.Add(ctrl);
                this.fpFillFields.Controls.Add(ctrl);
                if (isOcr)
                    this._listOCRControl.Add(ctrl);
            }
            else if ((detail.DataType == PropertyDataType.Lookup) && (detail.MultiChoice))
            {
                FieldComboboxMultichoice ctrl = new FieldComboboxMultichoice();
                ctrl.lbFieldName.Text = detail.DisplayName;
                if (detail.Required)
                    ctrl.lbFieldName.Text = detail.DisplayName + "(*)";
                ctrl.lbFieldName.Tag = pair.Key;
                ctrl.Tag = pair.Key;
                // The multichoice box receives only the Value strings, not the Ids.
                foreach (Reference row in detail.ReferenceFields)
                {
                    ctrl.Add(row.Value);
                }

                ctrl.Enter += new EventHandler(this.HandleEnterFieldMultichoice);
                this._listFieldMultichoice.Add(ctrl);
                this.fpFillFields.Controls.Add(ctrl);
                if (isOcr)
                    this._listOCRControl.Add(ctrl);
            }
            else if (detail.DataType == PropertyDataType.DateTime)
            {
                FieldDateTime ctrl = new FieldDateTime();
                ctrl.lbFieldName.Text = detail.DisplayName;
                if (detail.Required)
                    ctrl.lbFieldName.Text = detail.DisplayName + "(*)";
                ctrl.lbFieldName.Tag = pair.Key;
                ctrl.Tag = pair.Key;
                ctrl.dateTimeField.Format = DateTimePickerFormat.Custom;
                // The picker shows dates in the field's own Format string.
                ctrl.dateTimeField.CustomFormat = detail.Format;
                ctrl.Enter += new EventHandler(this.HandleEnterFieldDateTime);
                this._listFieldDateTime.Add(ctrl);
                this.fpFillFields.Controls.Add(ctrl);
                if (isOcr)
                    this._listOCRControl.Add(ctrl);
            }
            else
            {
                ControlFieldText ctrl = new ControlFieldText();
                ctrl.lbFieldName.Text = detail.DisplayName;
                if (detail.Required)
                    ctrl.lbFieldName.Text = detail.DisplayName + "(*)";
                ctrl.lbFieldName.Tag = pair.Key;
                ctrl.Tag = pair.Key;
                // Autocomplete suggestions come from the reference values when the field has any;
                // otherwise the text box is plain.
                if (detail.ReferenceFields != null)
                {
                    ctrl.tbFieldText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    ctrl.tbFieldText.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    List<string> referList = detail.ReferenceFields.Select(p => p.Value).ToList();
                    ctrl.tbFieldText.AutoCompleteCustomSource.AddRange(referList.ToArray());
                }
                // The text-entry handler hooks the inner text box, while the OCR preview handler
                // from InitFieldsBox hooks the outer control.
                ctrl.tbFieldText.Enter += new EventHandler(this.HandleEnterFieldsTextBox);
                this._listFieldTextControl.Add(ctrl);
                this.fpFillFields.Controls.Add(ctrl);
                if (isOcr)
                    this._listOCRControl.Add(ctrl);
            }
        }
        /// <summary>
        /// Places a select-all check box over the header of the headerCheckBox column. It is added
        /// as a child of the grid and positioned by hand over that header cell.
        /// </summary>
        private void InitCheckBoxHeader()
        {
            this.checkBoxHeader = new CheckBox()
            {
                Size = new Size(15, 15),
                BackColor = Color.Transparent,
                Padding = new Padding(0),
                Margin = new Padding(0),
                Text = ""
            };

            this.checkBoxHeader.CheckedChanged += new EventHandler(this.checkBoxHeader_CheckedChanged);
            this.dataGridDoc.Controls.Add(this.checkBoxHeader);

            DataGridViewHeaderCell head = this.dataGridDoc.Columns[headerCheckBox.Index].HeaderCell;
            // Centered in the header cell using integer division; a 60x30 header and a 15x15 box
            // give (22, 7).
            checkBoxHeader.Location = new Point((head.Size.Width - checkBoxHeader.Size.Width) / 2, (head.Size.Height - checkBoxHeader.Size.Height) / 2);
            // All columns become read-only and only the check-box column is reopened, so the row
            // check boxes are the only cells the user can edit.
            foreach (DataGridViewColumn column in this.dataGridDoc.Columns)
            {
                column.ReadOnly = true;
            }
            this.dataGridDoc.Columns[headerCheckBox.Index].ReadOnly = false;
        }


        /// <summary>
        /// Activation of the connected configuration runs before the UI update and outside the
        /// action given to Handler.InvokeUI. Only the label and grid changes go through that call.
        /// </summary>
        private void OnScannerStateChanged(object sender, PropertyEventArgs<DeviceConnectionState> e)
        {
            Logger.Debug(string.Format("OnScannerStateChanged {0}", e.NewValue));
            if (e.NewValue == DeviceConnectionState.Connected)
            {
                _configManager.Active(this._scanner.CurrentConfig);
            }
            Handler.InvokeUI(this, new Action(() =>
            {
                switch (e.NewValue)
                {
                    case DeviceConnectionState.Connected:
                        // Image index 3 marks a working device and 1 an unavailable one.
                        // Connecting keeps the previous icon and only updates the name.
                        this.lbDeviceStatus.ImageIndex = 3;
                        this.lbDeviceStatus2.ImageIndex = 3;
                        this.lbDeviceStatus.Text = "Thiết bị: " + this._scanner.CurrentConfig.Name;
                        this.lbDeviceStatus2.Text = "Thiết bị: " + this._scanner.CurrentConfig.Name;
                        this.dataGridOldConnect.Enabled = true;
                        break;
                    case DeviceConnectionState.Connecting:
                        // Blocks clicks on saved configurations while a connection is in progress.
                        // The grid is enabled again on Connected or Disconnected.
                        this.dataGridOldConnect.Enabled = false;
                        this.lbDeviceStatus.Text = "Thiết bị: " + this._scanner.CurrentConfig.Name;
                        this.lbDeviceStatus2.Text = "Thiết bị: " + this._scanner.CurrentConfig.Name;
                        break;
                    case DeviceConnectionState.Disconnected:
                        this.lbDeviceStatus.ImageIndex = 1;
                        this.lbDeviceStatus2.ImageIndex = 1;
                        this.lbDeviceStatus.Text = "Thiết bị: Không khả dụng";
                        this.lbDeviceStatus2.Text = "Thiết bị: Không khả dụng";
                        this.dataGridOldConnect.Enabled = true;
                        break;
                    default:
                        break;
                }
                // The scan button is enabled only in the Connected state; Connecting and
                // Disconnected both disable it.
                SetEnableState(btnStartScan, e.NewValue == DeviceConnectionState.Connected);
            }));
        }
        /// <summary>
        /// A new capability list only triggers a rebuild of the saved-configuration table.
        /// </summary>
        private void OnScannerCapabilitiesChanged(object sender, PropertyEventArgs<List<Configuration>> e)
        {
            Logger.Debug(string.Format("OnScannerCapabilitiesChanged {0}", e.NewValue));
            UpdateOldConfigureTable();
        }

        /// <summary>
        /// Only a configuration flagged as active replaces _configScan. The log line prints the
        /// previous value because it runs before the assignment.
        /// </summary>
        private void OnScannerConfigurationChanged(object sender, PropertyEventArgs<Configuration> e)
        {
            Logger.Debug(string.Format("OnScannerConfigurationChanged {0}", e.NewValue));
            Configuration newConfig = e.NewValue;
            if (newConfig.IsActive)
            {
                Logger.Debug(string.Format("Switch current configScan to {0}", this._configScan));
                this._configScan = newConfig;
                UpdateOldConfigureTable();
            }
        }

        /// <summary>
        /// A signature list change and a signature change both just rebuild the signature table.
        /// </summary>
        private void OnSignatureCapabilitiesChanged(object sender, PropertyEventArgs<List<Signature>> e)
        {
            Logger.Debug(string.Format("OnSignatureCapabilitiesChanged {0}", e.NewValue));
            UpdateSignatureTable();
        }

        private void OnSignatureChanged(object sender, PropertyEventArgs<Signature> e)
        {
            Logger.Debug(string.Format("Signature {0}", e.NewValue));
            UpdateSignatureTable();
        }

        /// <summary>
        /// Only Connected and Disconnected change the labels (icon 3 or 0); any other state leaves
        /// them as they were.
        /// </summary>
        private void OnConnectivityStateChanged(object sender, PropertyEventArgs<NetworkState> e)
        {
            Logger.Debug(string.Format("OnConnectivityStateChanged from {0} to {1}", e.OldValue, e.NewValue));
            Handler.InvokeUI(this.lbNWStatus, new Action(() =>
            {
                if (e.NewValue == NetworkState.Connected)
                {
                    this.lbNWStatus.ImageIndex = 3;
                    this.lbNWStatus2.ImageIndex = 3;
                    this.lbNWStatus.Text = "Trạng thái mạng: Kết nối ";
                    this.lbNWStatus2.Text = "Trạng thái mạng: Kết nối ";
                }
                else if (e.NewValue == NetworkState.Disconnected)
                {
                    this.lbNWStatus.ImageIndex = 0;
                    this.lbNWStatus2.ImageIndex = 0;
                    this.lbNWStatus.Text = "Trạng thái mạng: Mất kết nối ";
                    this.lbNWStatus2.Text = "Trạng thái mạng: Mất kết nối ";
                }
            }));
        }
        // -------- General UI ---------
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            this.pnLogin.Location = new Point(this.Width / 2 - this.pnLogin.Width / 2, this.Height / 2 - this.pnLogin.Height / 2);
        }
        /// <summary>
        /// Selecting any other tab removes the fill tab from the tab control, so it stays only
        /// while it is selected. Opening settings refreshes the device list and the saved
        /// configurations.
        /// </summary>
        private void tcMainDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tcMainDisplay.SelectedTab != this.tpFill)
            {
                this.tcMainDisplay.TabPages.Remove(this.tpFill);
            }
            if (this.tcMainDisplay.SelectedTab == this.tpSetting)
            {
                UpdateListDeviceConnect();
                UpdateOldConfigureTable();
            }
        }

        private void pnPreview_SizeChanged(object sender, EventArgs e)
        {
            ReorderPicturePreview();
        }

        /// <summary>
        /// This button and Return in the password box both pass the typed credentials to the shared
        /// SessionManager; no result is handled here.
        /// </summary>
        private void loginBtn_Click(object sender, EventArgs e)
        {
            Logger.Debug("Enter login");
            string username = this.tbUserName.Text;
            string pass = this.tbPassLogin.Text;
            Singleton<SessionManager>.GetInstance().Login(username, pass);
        }

        private void tbPassLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Logger.Debug("Enter login");
                string username = this.tbUserName.Text;
                string pass = this.tbPassLogin.Text;
                Singleton<SessionManager>.GetInstance().Login(username, pass);
            }
        }

        /// <summary>
        /// The password box is enabled once the user name changes, and it is not disabled again
        /// when the name is cleared.
        /// </summary>
        private void tbUserName_TextChanged(object sender, EventArgs e)
        {
            this.tbPassLogin.Enabled = true;
        }

        /// <summary>
        /// Hides the main tabs, shows the login panel and resets DPI, status filter, selection and
        /// date filter. Unchecking checkBoxHeader also fires checkBoxHeader_CheckedChanged, which
        /// unchecks every row if the header was checked.
        /// </summary>
        private void btnLogOut_Click(object sender, EventArgs e)
        {
            this.tcMainDisplay.Visible = false;
            this.pnLogin.Visible = true;
            this.tcMainDisplay.SelectedTab = this.tpDashBoard;
            this.trackDPI.Value = 0;
            this.cbbDocStatus.SelectedIndex = 0;
            this.checkBoxHeader.Checked = false;
            this.dateTimeFilter.Checked = false;
        }

        /// <summary>
        /// All selected paths go to _importer in one list. A cancelled dialog imports nothing, and
        /// the dialog is disposed in both cases.
        /// </summary>
        private void btnImportFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Import File";
            openFileDialog1.Multiselect = true;
            List<string> filePath = new List<string>();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (string filename in openFileDialog1.FileNames)
                {
                    filePath.Add(filename);
                }
                Logger.Debug(string.Format("Import {0} files", filePath.Count));
                this._importer.Import(filePath);
            }
            openFileDialog1.Dispose();
        }
        /// <summary>
        /// Copies the chosen format, scan mode and paper supply into _configScan before starting
        /// the scan, so the scanner works from the current UI choices. _configScan must already
        /// hold a configuration.
        /// </summary>
        private void btnStartScan_Click(object sender, EventArgs e)
        {
            this._configScan.Extension = (OutputExtension)this.cbbOutputFormat.SelectedIndex;
            this._configScan.Mode = (ScanMode)this.cbbScanMode.SelectedValue;
            this._configScan.PaperSupply = (PaperSupply)this.cbbModePageScan.SelectedValue;
            Logger.Debug(string.Format("Output {0} with extension {1}", this._configScan.Mode, this._configScan.Extension));
            this._scanner.Scan();
        }
        private void btnPrintExcelReport_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fdb = new FolderBrowserDialog();
            if (fdb.ShowDialog() == DialogResult.OK)
            {
                // The report is always named Report.xlsx in the chosen folder; a cancelled dialog
                // writes nothing.
                string outputPath = fdb.SelectedPath + "\\Report.xlsx";
                Logger.Debug("Print excel report to " + outputPath);
                this._document.CreateReport(outputPath);
            }
        }

        /// <summary>
        /// Rebuilds the scan-mode list whenever the paper supply changes, sorted by underlying
        /// value like the other enum combo boxes.
        /// </summary>
        private void cbbModePageScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            PaperSupply paperSupply = (PaperSupply)this.cbbModePageScan.SelectedValue;
            this.cbbScanMode.DisplayMember = "Description";
            this.cbbScanMode.ValueMember = "Value";
            var scanModes = Enum.GetValues(typeof(ScanMode))
                                                .Cast<Enum>()
                                                .Select(value => new
                                                {
                                                    (Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute).Description,
                                                    value
                                                })
                                                .OrderBy(item => item.value)
                                                .ToList();
            if (paperSupply == PaperSupply.Single)
            {
                // For Single supply, the second mode in that sorted order is dropped, so it cannot
                // be chosen with this supply.
                scanModes.RemoveAt(1);
            }
            this.cbbScanMode.DataSource = scanModes;
        }

        /// <summary>
        /// Restarts the document table at page 1 and reloads all books into the dashboard.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            _curPageDocTable = 1;
            UpdateDashboard(this._document.GetAllBooks());
        }

        private void trackDPI_ValueChanged(object sender, EventArgs e)
        {
            this.lbDPI.Text = "Chất lượng: " + this.trackDPI.Value;
        }
        /// <summary>
        /// Upload, save and print all act on the checked rows. Save and print share SaveBooks and
        /// differ only in its last flag, which is true for the report.
        /// </summary>
        private void btnUploadDocument_Click(object sender, EventArgs e)
        {
            List<Book> listBooks = GetAllSelectedBooks();
            SubmitListBook(listBooks);
        }

        private void btnSaveDocument_Click(object sender, EventArgs e)
        {
            List<Book> listBooks = GetAllSelectedBooks();
            SaveBooks(listBooks, (OutputExtension)cbbOutputFormat.SelectedItem, false);
        }

        private void btnPrintReport_Click(object sender, EventArgs e)
        {
            List<Book> listBooks = GetAllSelectedBooks();
            SaveBooks(listBooks, (OutputExtension)cbbOutputFormat.SelectedItem, true);
        }

        /// <summary>
        /// Does nothing when no row is checked; otherwise opens the fill tab with all the checked
        /// books.
        /// </summary>
        private void btnEditListDoc_Click(object sender, EventArgs e)
        {
            List<Book> listBooks = GetAllSelectedBooks();
            if (listBooks.Count == 0) return;
            UpdateListDocumentFillTab(listBooks);
        }
        private void btnDeleteListDoc_Click(object sender, EventArgs e)
        {
            List<Book> listBooks = GetAllSelectedBooks();
            if (listBooks.Count == 0) return;

            if (MessageBox.Show("Bạn có chấc muốn xóa những văn bản này?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Logger.Debug(string.Format("Delete {0} documents", listBooks.Count));
                // After a single confirmation, books are deleted one at a time by name, and the
                // table is reloaded once at the end.
                foreach (Book book in listBooks)
                {
                    this._document.DeleteBook(book.Name);
                }
                UpdateDashboard(this._document.GetAllBooks());
            }
        }
        private void upDownPageSize_ValueChanged(object sender, EventArgs e)
        {
            // The new page size applies to all later table updates. Resetting to page 1 keeps the
            // current page from pointing past the last page at the new size.
            PAGE_SIZE_DOC_TABLE = (int)upDownPageSize.Value;
            this._curPageDocTable = 1;
            UpdateDashboard(this._document.GetAllBooks());
        }
        private void btnRefreshTableDocument_Click(object sender, EventArgs e)
        {
            // Unchecking the header clears the row checks before the table is reloaded.
            this.checkBoxHeader.Checked = false;
            UpdateDashboard(this._document.GetAllBooks());
        }

        /// <summary>
        /// Writes the header's state into every row's check cell, then EndEdit commits any edit in
        /// progress so the values stick.
        /// </summary>
        private void checkBoxHeader_CheckedChanged(object sender, EventArgs e)
        {
            bool check = this.checkBoxHeader.Checked;
            foreach (DataGridViewRow row in dataGridDoc.Rows)
            {
                row.Cells[headerCheckBox.Index].Value = check;
            }
            this.dataGridDoc.EndEdit();
        }
        /// <summary>
        /// Commits a check-box change as soon as the cell turns dirty, so code reading the cell
        /// sees the new value without waiting for focus to leave it.
        /// </summary>
        private void dataGridDoc_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridDoc.IsCurrentCellDirty)
            {
                dataGridDoc.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// Dispatches a click by column: check-box clicks are committed, while the edit, delete and
        /// save columns act on the book named in the row's headerID cell. Clicks on the header row
        /// (index -1) are ignored.
        /// </summary>
        private void dataGridDoc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            if (rowIndex == -1) return;
            string nameDocument;
            if (colIndex == headerCheckBox.Index)
            {
                dataGridDoc.EndEdit();
                Logger.Debug(string.Format("Revert check {0}", rowIndex));
                DataGridViewCheckBoxCell checkBoxCell = (dataGridDoc.Rows[rowIndex].Cells[headerCheckBox.Index] as DataGridViewCheckBoxCell);

                // The committed value is written back, with null turned into false, so each check
                // cell ends up true or false.
                if (checkBoxCell.Value != null && (bool)checkBoxCell.Value)
                {
                    dataGridDoc[headerCheckBox.Index, rowIndex].Value = true;
                }
                else
                {
                    dataGridDoc[headerCheckBox.Index, rowIndex].Value = false;
                }
            }
            else
            {
                nameDocument = dataGridDoc.Rows[rowIndex].Cells[headerID.Index].Value.ToString();
                if (colIndex == headerModify.Index)
                {
                    Logger.Debug("Editing document " + nameDocument);
                    // The clicked book becomes _book, and the fill tab opens with that book alone.
                    this._book = this._document.GetBookFromName(nameDocument);
                    UpdateListDocumentFillTab(new List<Book> { this._book });
                }
                else if (colIndex == headerDelete.Index)
                {
                    if (MessageBox.Show("Bạn có chắc muốn xóa văn bản này?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Logger.Debug("Delete document " + nameDocument);
                        this._document.DeleteBook(nameDocument);
                        UpdateDashboard(this._document.GetAllBooks());
                    }
                }
                else if (colIndex == headerSave.Index)
                {
                    // Saving one row uses the same SaveBooks path as the toolbar, with the report
                    // flag off.
                    List<Book> books = new List<Book>() { this._document.GetBookFromName(nameDocument) };
                    SaveBooks(books, (OutputExtension)cbbOutputFormat.SelectedItem, false);
                }
            }
        }

        /// <summary>
        /// Sorts the items in _listDoc by the clicked column and refills _listDoc, which redraws
        /// the grid. A click on any other column leaves tempListItem empty, so nothing changes.
        /// </summary>
        private void dataGridDoc_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            List<DocGridViewItem> listItems = _listDoc.ToList<DocGridViewItem>();
            int columnIndex = e.ColumnIndex;
            List<DocGridViewItem> tempListItem = new List<DocGridViewItem>();
            Logger.Debug(string.Format("Ordered by {0}", columnIndex));
            if (columnIndex == headerID.Index)
            {
                tempListItem = listItems.OrderBy(o => o.Name).ToList();
            }
            else if (columnIndex == headerActiveStatus.Index)
            {
                tempListItem = listItems.OrderBy(o => o.State).ToList();
            }
            else if (columnIndex == headerDPI.Index)
            {
                tempListItem = listItems.OrderBy(o => o.DPI).ToList();
            }
            else if (columnIndex == headerDayTime.Index)
            {
                tempListItem = listItems.OrderBy(o => o.Time).ToList();
            }
            // If you sort the same column then reverse
            if (tempListItem.Count > 1)
            {
                // If sorting leaves the order unchanged, the column was already ascending, so the
                // order is reversed. For example, names B, A, C sort to A, B, C; a second click
                // sorts to A, B, C again and shows C, B, A. A list of one item is left alone.
                if (tempListItem.SequenceEqual(listItems)) tempListItem.Reverse();
                _listDoc.Clear();
                foreach (DocGridViewItem item in tempListItem)
                {
                    _listDoc.Add(item);
                }
            }

        }
        /// <summary>
        /// For cells with a non-transparent background, draws the background and content as usual,
        /// then paints the padding strips in the window color so the colored area looks inset by
        /// the padding.
        /// </summary>
        private void dataGridDoc_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.CellStyle.BackColor != Color.Transparent)
            {
                int paddingX = e.CellStyle.Padding.Left;               // Assume they are symmetric
                int paddingY = e.CellStyle.Padding.Bottom;
                int cellWidth = e.CellBounds.Width;
                int cellHeight = e.CellBounds.Height;
                int cellX = e.CellBounds.X;
                int cellY = e.CellBounds.Y;
                e.PaintBackground(e.ClipBounds, true);
                e.PaintContent(e.CellBounds);
                Brush brush = SystemBrushes.Window;
                // Four strips cover the left, right, top and bottom edges. A 100x30 cell at (0,0)
                // with padding 5 gets x 0–5 and 95–100 over the full height, and y 0–5 and 25–30
                // over the full width.
                e.Graphics.FillRectangle(brush, cellX, cellY, paddingX, cellHeight);
                e.Graphics.FillRectangle(brush, cellX + cellWidth - paddingX, cellY, paddingX, cellHeight);
                e.Graphics.FillRectangle(brush, cellX, cellY, cellWidth, paddingY);
                e.Graphics.FillRectangle(brush, cellX, cellY + cellHeight - paddingY, cellWidth, paddingY);
                // Setting Handled stops the grid from painting the cell again over this drawing.
                e.Handled = true;
            }
        }



        // ================ Setting Panel =================


        private void tcConnectAndSign_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each inner tab refreshes only its own table when it is selected.
            if (this.tcConnectAndSign.SelectedTab == this.tpConnectSetting)
            {
                UpdateListDeviceConnect();
            }
            else if (this.tcConnectAndSign.SelectedTab == this.tpSignature)
            {
                UpdateSignatureTable();
            }
        }
        private void tcConnectAndSign_Enter(object sender, EventArgs e)
        {
            // Entering the tab control refreshes the device list whichever inner tab is showing.
            UpdateListDeviceConnect();
        }
        private void btnConnect_Click(object sender, EventArgs e)
        {
            Logger.Debug("Connect button clicked");
            // Replaces _configScan with a new configuration that holds only the device name typed
            // or chosen in the combo box.
            _configScan = new Configuration() { Name = this.cbbConnectAvail.Text };
            this._scanner.Connect(_configScan);
        }
        private void upDownPagesConfiguration_ValueChanged(object sender, EventArgs e)
        {
            // Sets a new page size for the saved-configuration table and returns to page 1, so the
            // page index stays in range.
            PAGE_SIZE_CONFIG = (int)this.upDownPagesConfiguration.Value;
            this._curPageConfigs = 1;
            UpdateOldConfigureTable();
        }

        private void dataGridOldConnect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            if (e.RowIndex == -1) return;
            if (colIndex == headerActive.Index)
            {

                Logger.Debug(string.Format("Select config {0}", e.RowIndex));
                // For example, page 3 with 10 rows per page and row 4 clicked gives index 2 * 10 +
                // 4 = 24.
                int rowIndex = (this._curPageConfigs - 1) * this.PAGE_SIZE_CONFIG + e.RowIndex;
                Logger.Debug(string.Format("Switch current configScan to {0}", this._configScan));
                // The row on the shown page plus the page's offset is the position in _listConfig,
                // so the grid rows and that list must stay in the same order.
                this._configScan = _listConfig[rowIndex];
                // The chosen saved configuration becomes _configScan, and the scanner connects
                // with it.
                this._scanner.Connect(_configScan);
            }
            else if (colIndex == headerDeleteConnection.Index)
            {
                Logger.Debug(string.Format("Delete config {0}", e.RowIndex));
                int rowIndex = (this._curPageConfigs - 1) * this.PAGE_SIZE_CONFIG + e.RowIndex;
                List<Configuration> configs = _configManager.GetAllConfigurations();
                // Deletion goes by the row's position in the manager's full configuration list
                // (row on the shown page plus the page's offset), and the active configuration is
                // refused.
                if (configs[rowIndex].IsActive)
                {
                    // Tells the user through Message.Error that the active configuration cannot be
                    // deleted; nothing is removed.
                    Model.Logging.Message.Error("Cấu hình đang hoạt động không thể xóa!", null);
                }
                else
                {
                    if (MessageBox.Show("Bạn có chấc muốn xóa cấu hình này?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The logged number is 1-based, while DeleteConfig receives the 0-based
                        // index. The table is rebuilt afterwards.
                        Logger.Debug(string.Format("Delete configure {0}", rowIndex + 1));
                        this._configManager.DeleteConfig(rowIndex);
                        UpdateOldConfigureTable();
                    }
                }
            }
        }
    }
}
