/*
 * Main window of a document scanning application: the constructor builds the UI, creates the
 * dynamic field lists, then subscribes to each shared manager (Docker, connectivity,
 * configuration, signature, scanner device, session, documents, validators) before calling its
 * Load, so events raised while loading reach the handlers. Book and OCR events are static and
 * cover every book, and handlers that touch controls marshal onto the UI thread through
 * Handler.InvokeUI. Upload, import and export notifications disable their buttons and show a wait
 * cursor until completion. OCR runs automatically once Docker is ready or a book's first page
 * arrives, and its state drives the fill tab's status button. Two static exception handlers report
 * errors, disconnect the scanner and exit.
 */
using AxFiScnLib;
using Model.Data;
using Model.Device;
using Model.Extension;
using Model.Logging;
using Model.Network;
using Model.Pattern;
using Model.Session;
using Model.Settings;
using Model.Upload;
using Model.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Message = Model.Logging.Message;
using System.Net.Http;

namespace View
{
    public partial class Form1 : Form
    {
        private Configuration _configScan;
        private ConfigurationManager _configManager;
        private DeviceManager _scanner;
        /// <summary>
        /// Paging state for the document, configuration and signature tables: current pages start
        /// at 1 and each table shows 10 rows per page; the sizes are mutable instance fields rather
        /// than constants.
        /// </summary>
        private int _curPageDocTable = 1;
        private int PAGE_SIZE_DOC_TABLE = 10;
        private int _curPageConfigs = 1;
        private int PAGE_SIZE_CONFIG = 10;
        private int _curPageSignature = 1;
        private int PAGE_SIZE_SIGNATURE = 10;

        /// <summary>
        /// Lists of dynamically created field controls; all are created empty in the constructor
        /// before the data-source setup and before any event is subscribed.
        /// </summary>
        private List<ControlFieldText> _listFieldTextControl;
        private List<FieldDateTime> _listFieldDateTime;
        private List<FieldsLookUp> _listFieldLookUp;
        private List<FieldComboboxMultichoice> _listFieldMultichoice;
        /// <summary>
        /// Controls that SetControlStateWhileOcrRunning enables or disables as a group while OCR is
        /// running.
        /// </summary>
        private List<Control> _listOCRControl;
        private List<Configuration> _listConfig;
        private List<Signature> _listSignature;
        /// <summary>
        /// BindingList raises change notifications, so grids bound to these lists refresh when
        /// items are added or removed.
        /// </summary>
        private BindingList<ConfigurationTableItem> _listDisplayConfig;
        private BindingList<DocGridViewItem> _listDoc;
        private BindingList<SignatureTableItem> _listDisplaySignature;

        private DocumentManager _document;
        /// <summary>
        /// Book currently shown on the fill tab; OCR status updates are applied only when the
        /// event's book is this same reference.
        /// </summary>
        private Book _book;
        private Page _curPage;
        /// <summary>
        /// While this stays null, each validator capabilities change rebuilds the document type
        /// combobox.
        /// </summary>
        private PropertyValidator _validator;
        private CheckBox checkBoxHeader;
        private ValidatorManager _validatorManager;
        private Uploader _uploader;
        private DockerManager _dockerManager;
        private SignatureManager _signManager;
        private Importer _importer;
        private Exporter _exporter;

        /// <summary>
        /// Only validators whose DocumentId equals this value appear in the document type list.
        /// </summary>
        private const string DOCUMENT_ID = "DE";

        private ListViewItem prevPageItem;
        private bool isDrag = false;
        private int originX;
        private int originY;

        private IContainer components = null;
        private TabControl tcMainDisplay;
        private TabPage tpDashBoard;
        private TabPage tpSetting;
        private TableLayoutPanel tableCommonStatus;
        private Panel pnLogin;
        private Label lbPassLogin;
        private Label lbUserLogin;
        private TextBox tbPassLogin;
        private TextBox tbUserName;
        private DataGridView dataGridDoc;
        private TableLayoutPanel tableAction;
        private DataGridView dataGridOldConnect;
        private TabPage tpFill;
        private Panel pnFilter;
        private Label lbScanMode;
        private ComboBox cbbScanMode;
        private ComboBox cbbDocStatus;
        private Label lbDateTimeFilter;
        private Panel pnConnect;
        private Label lbIP;
        private FlowLayoutPanel fpFillFields;
        private Label lbPreview;
        private Label lbFillInfor;
        private Label lbErrorLogin;
        private ComboBox cbbOutputFormat;
        private Label lbOutputFormat;
        private Panel pnPreview;
        private PictureBox ptbPreviewPage;
        private Panel pnActionPreview;
        private Label lbPage;
        private PictureBox btnZoomIn;
        private PictureBox btnZoomOut;
        private Panel pnContainPreviewImage;
        private System.Windows.Forms.Timer holdTimer;
        private PictureBox btnFullScreen;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private ComboBox cbbExportFormat;
        private PictureBox btnStartScan;
        private PictureBox btnPrintExcelReport;
        private PictureBox btnPrevPage;
        private PictureBox btnNextPage;
        private Label lbStopScan;
        private Label lbStartScan;
        private Panel pnActionScan;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel7;
        private Panel panel6;
        private Panel panel5;
        private Panel panel4;
        private Label lbImportFile;
        private PictureBox btnImportFile;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel8;
        private PictureBox btnUploadDocument;
        private Label lbUploadDocument;
        private Panel panel9;
        private PictureBox btnSaveDocument;
        private Label lbSaveDocument;
        private Panel panel10;
        private Label lbPrintReport;
        private PictureBox btnPrintReport;
        private Panel panel12;
        private Panel panel11;
        private PictureBox ptbLogo;
        private Button btnRefreshTableDocument;
        private FlowLayoutPanel fpPagesDocumentTable;
        private DateTimePicker dateTimeFilter;
        private TrackBar trackDPI;
        private Label lbDPI;
        private Label label1;
        private ListView listViewDocument;
        private Label lbCurrentPage;
        private ColumnHeader columnHeader1;
        private Panel panel13;
        private PictureBox btnDeleteListDoc;
        private Label lbDeleteListDoc;
        private Panel panel14;
        private PictureBox btnEditListDoc;
        private Label lbEditListDoc;
        private Panel pnPageSizeSetting;
        private Label lbPageSizeSetting;
        private NumericUpDown upDownPageSize;
        private FlowLayoutPanel fpPagesConfigurations;
        private Panel panel15;
        private NumericUpDown upDownPagesConfiguration;
        private Label lbPagesConfiguraion;
        private ImageList listImageOCRStatus;
        private ListView listPageView;
        private ColumnHeader columnHeader2;
        private RoundButton btnFilter;
        private RoundButton btnExport;
        private RoundButton btnSubmit;
        private RoundButton btnSaveProperty;
        private TabControl tcConnectAndSign;
        private TabPage tpConnectSetting;
        private TabPage tpSignature;
        private Panel pnSetUpSignature;
        private DataGridView datagridSignatureOption;
        private RoundButton btnSelectPathImage;
        private RoundButton btnAddSignature;
        private TextBox tbImagePath;
        private TextBox tbToken;
        private Label lbImagePath;
        private Label lbToken;
        private ComboBox cbbConnectAvail;
        private Panel panel16;
        private RoundButton btnSignDocument;
        private RoundButton btnConnect;
        private TableLayoutPanel tbButtonsActionFields;
        private Button lbNWStatus;
        private ImageList listImageStatusConmection;
        private Button lbDeviceStatus;
        private TableLayoutPanel tableLayoutPanel5;
        private Button lbNWStatus2;
        private Button lbDeviceStatus2;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lbNameDoc;
        private Label lbTimeDoc;
        private Label lbDPIDoc;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel7;
        private Label lbFullName;
        private Label lbRoleName;
        private Label lbDeptName;
        private Label lbOrgName;
        private TableLayoutPanel tableLayoutPanel4;
        private ComboBox cbbTypeDocument;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label6;
        private TableLayoutPanel tableLayoutPanel8;
        private Label lbFullName2;
        private Label lbRoleName2;
        private Label lbDeptName2;
        private Label lbOrgName2;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private RoundButton btnLogin;
        private PictureBox ptbSignature;
        private DataGridViewTextBoxColumn headerOldConnect;
        private DataGridViewTextBoxColumn headerNameConfig;
        private DataGridViewTextBoxColumn headerStatus;
        private DataGridViewButtonColumn headerActive;
        private DataGridViewButtonColumn headerDeleteConnection;
        private DataGridViewTextBoxColumn headerIDSignature;
        private DataGridViewTextBoxColumn headerToken;
        private DataGridViewImageColumn headerSignatureImage;
        private DataGridViewTextBoxColumn headerIsActiveSignature;
        private DataGridViewButtonColumn headerSelectSignature;
        private DataGridViewButtonColumn headerDeleteSignature;
        private RoundButton btnStatusOCR;
        private TableLayoutPanel tableLayoutPanel9;
        private RoundButton btnWarningWrongTypeDocument;
        private FlowLayoutPanel fpPageSignature;
        private Panel panel17;
        private NumericUpDown upDownPageSignature;
        private Label label7;
        private Button btnLogOut;
        private CustomToggle cbDefaultSignBook;
        private Label label8;
        private AxFiScn axFiScn1;
        private DataGridViewCheckBoxColumn headerCheckBox;
        private DataGridViewTextBoxColumn headerID;
        private DataGridViewImageColumn headerPreview;
        private DataGridViewTextBoxColumn headerActiveStatus;
        private DataGridViewTextBoxColumn headerDPI;
        private DataGridViewTextBoxColumn headerDayTime;
        private DataGridViewButtonColumn headerSave;
        private DataGridViewButtonColumn headerModify;
        private DataGridViewButtonColumn headerDelete;
        private PictureBox btnDeletePage;
        private PictureBox btnReversePages;
        private Label lbNumberDoc;
        private ComboBox cbbModePageScan;
        private Label lbModePageScan;

        public Form1()
        {
            // Must run first, because every following line reads or changes designer-created
            // controls.
            InitializeComponent();
            //Kich hoat "DoubleBuffered" cho cac controls chay anh mượt hơn khi scroll
            listPageView.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(listPageView, true, null);
            // DoubleBuffered is protected on Control, so it is set through reflection with
            // NonPublic flags from outside the control.
            tcMainDisplay.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tcMainDisplay, true, null);
            //init logger
            Logger.Init();
            Logger.Info("Application started");

            // These lists must exist before the setup calls below and before any handler that
            // iterates them can fire.
            _listFieldTextControl = new List<ControlFieldText>();
            _listFieldDateTime = new List<FieldDateTime>();
            _listFieldLookUp = new List<FieldsLookUp>();
            _listOCRControl = new List<Control>();
            _listFieldMultichoice = new List<FieldComboboxMultichoice>();

            InitDataSource();
            ReorderPicturePreview();
            InitCheckBoxHeader();

            //init application params
            SetEnableState(btnStartScan, false);

            //load docker manager
            _dockerManager = Singleton<DockerManager>.GetInstance();
            // Subscribed before Load so a ready signal raised during loading is not missed; the
            // handler starts OCR for books still waiting.
            _dockerManager.DockerReady += DockerManager_DockerReady;
            _dockerManager.Load();

            //client config management
            _configScan = new Configuration();
            // Network state changes drive the connection status icons through
            // OnConnectivityStateChanged.
            Singleton<ConnectivityManager>.GetInstance().StateChanged += OnConnectivityStateChanged;

            _configManager = Singleton<ConfigurationManager>.GetInstance();
            // Both handlers are attached before Load, so the initial configuration and
            // capabilities are delivered to the form.
            _configManager.ConfigurationChanged += OnScannerConfigurationChanged;
            _configManager.CapabilitiesChanged += OnScannerCapabilitiesChanged;
            _configManager.Load();

            _signManager = Singleton<SignatureManager>.GetInstance();
            _signManager.CapabilitiesChanged += OnSignatureCapabilitiesChanged;
            _signManager.SignatureChanged += OnSignatureChanged;
            _signManager.Load();
            // Read after Load so the toggle reflects the stored auto-sign setting rather than a
            // default.
            cbDefaultSignBook.Checked = _signManager.AutoSign;

            //document management
            _scanner = Singleton<DeviceManager>.GetInstance();
            // The scanner wraps the ActiveX control and receives this window's handle as a 32-bit
            // integer; reading Handle creates the window handle if it does not exist yet.
            _scanner.Init(axFiScn1, this.Handle.ToInt32());
            _scanner.ConnectionStateChanged += OnScannerStateChanged;

            // Login results switch between the login panel and the main tabs in Form1_LoginEvent.
            Singleton<SessionManager>.GetInstance().LoginEvent += Form1_LoginEvent;

            // These Book events are static, so one subscription covers every book, and the
            // handlers identify the book by casting the sender.
            Book.PropertyChanged += Book_PropertyChanged;
            Book.DocumentStateChanged += Book_DocumentStateChanged;
            Book.NewPageAdded += Book_NewPageAdded;
            OcrExtension.OcrStateChanged += OcrExtension_OcrStateChanged;
            _document = Singleton<DocumentManager>.GetInstance();
            _document.NewBookLoaded += OnNewBookLoaded;
            // Loading happens after NewBookLoaded is attached, so each book loaded here refreshes
            // the dashboard.
            _document.Load();

            _validatorManager = Singleton<ValidatorManager>.GetInstance();
            _validatorManager.ValidatorCapabititiesChanged += OnPropertyValidatorCapabititiesChanged;
            _validatorManager.Load();

            _uploader = Singleton<Uploader>.GetInstance();
            // On completion the summary message is shown from the raising thread, while all
            // control changes are marshalled to the UI thread. The network icon is restored to 3
            // when connected or 0 when disconnected; any other state keeps icon 2 set by Started.
            _uploader.Notification.Completed += (s, e) =>
            {
                var notification = (Notification)s;
                Message.Info(String.Format("Đã tải lên {0} văn bản. Thành công: {1}. Thất bại: {2}", notification.Total, notification.Success, notification.Fail));
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                    btnUploadDocument.Enabled = true;
                    btnSubmit.Enabled = true;
                    NetworkState state = Singleton<ConnectivityManager>.GetInstance().State;
                    if (state == NetworkState.Connected)
                    {
                        lbNWStatus.ImageIndex = 3;
                        lbNWStatus2.ImageIndex = 3;
                    }
                    else if (state == NetworkState.Disconnected)
                    {
                        lbNWStatus.ImageIndex = 0;
                        lbNWStatus2.ImageIndex = 0;
                    }
                    SetCursorState(false);
                });
            };
            // Disabling both upload buttons while an upload runs prevents starting a second one;
            // icon 2 marks the network as busy until Completed resets it.
            _uploader.Notification.Started += (s, e) =>
            {
                Logger.Debug("Start Upload");
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                    btnUploadDocument.Enabled = false;
                    btnSubmit.Enabled = false;
                    lbNWStatus.ImageIndex = 2;
                    lbNWStatus2.ImageIndex = 2;
                    SetCursorState(true);
                });
            };

            // Importer and exporter are per-form instances rather than singletons, so only this
            // form receives their notifications.
            _importer = new Importer();
            _importer.Notification.Completed += (s, e) =>
            {
                var notification = (Notification)s;
                Message.Info(String.Format("Đã nhập {0} văn bản. Thành công: {1}. Thất bại: {2}", notification.Total, notification.Success, notification.Fail));
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                    btnImportFile.Enabled = true;
                    SetCursorState(false);
                });
            };
            _importer.Notification.Started += (s, e) =>
            {
                Logger.Debug("Start import documents");
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                    btnImportFile.Enabled = false;
                    SetCursorState(true);
                });
            };
            // Each progress report reapplies the disabled button and wait cursor, keeping the busy
            // state in place until Completed clears it.
            _importer.Notification.ProgressChanged += (s, e) =>
            {
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                    btnImportFile.Enabled = false;
                    SetCursorState(true);
                });
            };

            // Export follows the same pattern: Started disables btnExport and shows the wait
            // cursor, Completed reports counts and restores both.
            _exporter = new Exporter();
            _exporter.Notification.Completed += (s, e) =>
            {
                var notification = (Notification)s;
                Message.Info(String.Format("Đã in {0} văn bản. Thành công: {1}. Thất bại: {2}", notification.Total, notification.Success, notification.Fail));
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                    btnExport.Enabled = true;
                    SetCursorState(false);
                });
            };
            _exporter.Notification.Started += (s, e) =>
            {
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                    btnExport.Enabled = false;
                    SetCursorState(true);
                });
            };
            // The fill tab is removed at startup; OCR status updates only apply while it is the
            // selected tab, so none show until it is added back.
            tcMainDisplay.TabPages.Remove(tpFill);
        }
        #region Event handlers
        /// <summary>
        /// Starts OCR for every loaded book whose OCR state is Free; books already in progress,
        /// succeeded or failed are skipped. Together with Book_NewPageAdded this covers books that
        /// arrived before Docker was ready.
        /// </summary>
        private void DockerManager_DockerReady(object sender, EventArgs e)
        {
            Logger.Info("DockerManager_DockerReady");
            foreach (Book book in Singleton<DocumentManager>.GetInstance().GetAllBooks())
            {
                if (book.Property.OcrState == PropertyState.Free)
                {
                    OcrExtension.GetOcrFields(book);
                }
            }
        }
        /// <summary>
        /// Does not marshal to the UI thread itself, so callers wrap it in InvokeUI.
        /// Application.DoEvents lets the wait cursor paint at once but also processes pending
        /// messages, so other UI handlers can run during this call.
        /// </summary>
        private void SetCursorState(bool isWaiting)
        {
            if (isWaiting)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
                Application.DoEvents();
            }
            else
            {
                this.UseWaitCursor = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// OCR changes for books other than the current _book, or while another tab is selected,
        /// are only logged; the status button reflects just the book being filled.
        /// </summary>
        private void OcrExtension_OcrStateChanged(object sender, PropertyEventArgs<PropertyState> e)
        {
            Book book = (Book)sender;
            Logger.Debug(String.Format("OCRStateChanged for {0} with {1}", book.Name, e.NewValue));
            Model.Pattern.Handler.InvokeUI(this, () =>
            {
                if (_book == book && tcMainDisplay.SelectedTab == tpFill)
                {
                    PropertyState state = e.NewValue;
                    SetOCRStatus(state);
                }
            });
        }

        /// <summary>
        /// Maps OCR state to the status button: InProgress disables OCR controls with image 1;
        /// Success refreshes fields, re-enables controls, shows image 0 and checks the warning;
        /// Fail or Free re-enables controls with image 2. Any other state changes nothing.
        /// </summary>
        private void SetOCRStatus(PropertyState state)
        {
            Model.Pattern.Handler.InvokeUI(this, () =>
            {
                Logger.Debug("Set OCR status");
                if (state == PropertyState.InProgress)
                {
                    SetControlStateWhileOcrRunning(false);
                    btnStatusOCR.ImageIndex = 1;
                    btnStatusOCR.BorderColor = Color.Black;
                    btnStatusOCR.Text = "  Đang chạy OCR";
                }
                else if (state == PropertyState.Success)
                {
                    // Fields are refreshed from _book before the controls are enabled again, so
                    // the user sees the OCR values when editing resumes.
                    UpdateFieldsInformation(_book);
                    SetControlStateWhileOcrRunning(true);
                    btnStatusOCR.ImageIndex = 0;
                    btnStatusOCR.BorderColor = Color.Green;
                    btnStatusOCR.Text = "  OCR thành công";
                    SetWarningOCR();
                }
                else if (state == PropertyState.Fail || state == PropertyState.Free)
                {
                    SetControlStateWhileOcrRunning(true);
                    btnStatusOCR.ImageIndex = 2;
                    btnStatusOCR.BorderColor = Color.Orange;
                    btnStatusOCR.Text = "  OCR không thành công, vui lòng xếp lại trang đầu";
                }
            });
        }
        /// <summary>
        /// Sets Enabled on each registered OCR control; with an empty list nothing changes.
        /// </summary>
        private void SetControlStateWhileOcrRunning(bool isEnable)
        {
            Logger.Debug(String.Format("SetControlStateWhileOcrRunning: {0}", isEnable));
            Model.Pattern.Handler.InvokeUI(this, () =>
            {
                foreach (Control control in _listOCRControl)
                {
                    control.Enabled = isEnable;
                }
            });

        }
        /// <summary>
        /// Handler for exceptions on the UI thread. Only an Abort answer to the fatal dialog ends
        /// the application; any other answer keeps it running. A failed Shutdown is logged, and
        /// Application.Exit still runs from the finally block.
        /// </summary>
        internal static void Form1_UIThreadException(object sender, ThreadExceptionEventArgs e)
        {
            DialogResult result = Message.Fatal("UIException: " + e.Exception.Message, e.Exception);
            if (result == DialogResult.Abort)
            {
                try
                {
                    Shutdown();
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to shutdown the application.", ex);
                }
                finally
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Handler for unhandled exceptions in the application domain. Two specific HResult values
        /// get a message saying the runtime is not installed, all others a generic one. Unlike the
        /// UI thread handler, this one always disconnects and exits.
        /// </summary>
        internal static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            if (ex.HResult == -2147221164||ex.HResult == -2147024770)
            {
                Message.Error("Chưa cài Runtime.\nException: " + ex.Message, ex);
            }
            else
            {
                Message.Error("Exception: " + ex.Message, ex);
            }
            try
            {
                Shutdown();
            }
            catch (Exception ex2)
            {
                Logger.Error("Failed to shutdown the application.", ex2);
            }
            finally
            {
                Application.Exit();
            }
        }

        #region FillInformation
        /// <summary>
        /// ForeColor is set explicitly, so a disabled control shows light gray and an enabled one
        /// blue instead of the default colors.
        /// </summary>
        private void SetEnableState(Control obj, Boolean isEnabled)
        {
            obj.Enabled = isEnabled;
            if (isEnabled)
            {
                obj.ForeColor = Color.Blue;
            }
            else
            {
                obj.ForeColor = Color.LightGray;
            }
        }

        /// <summary>
        /// The document type list is filled only once, while _validator is null. Only validators
        /// whose DocumentId equals DOCUMENT_ID are listed. When no validator matches, the list is
        /// empty and nothing is selected.
        /// </summary>
        private void OnPropertyValidatorCapabititiesChanged(object sender, PropertyEventArgs<Dictionary<string, PropertyValidator>> e)
        {
            // Logs how many validators arrived, counting all of them before the DOCUMENT_ID
            // filter.
            Logger.Debug(String.Format("OnPropertyValidatorCapabititiesChanged: {0}", e.NewValue.Count));
            Model.Pattern.Handler.InvokeUI(this, () =>
            {
                if (_validator == null)
                {
                    List<TypeDocument> lstTypeDocument = new List<TypeDocument>();
                    foreach (KeyValuePair<string, PropertyValidator> kvp in e.NewValue)
                    {
                        if (kvp.Value.DocumentId.Equals(DOCUMENT_ID))
                        {
                            TypeDocument typeDocument = new TypeDocument
                            {
                                NameDocument = kvp.Value.Name,
                                Key = kvp.Key
                            };
                            lstTypeDocument.Add(typeDocument);
                        }
                    }
                    // DisplayMember and ValueMember are set before DataSource so the first binding
                    // already shows names and uses keys as values.
                    cbbTypeDocument.DisplayMember = "NameDocument";
                    cbbTypeDocument.ValueMember = "Key";
                    cbbTypeDocument.DataSource = lstTypeDocument;
                    // Setting SelectedIndex to 0 on an empty combobox would throw, so a selection
                    // is made only when at least one type matched.
                    if (cbbTypeDocument.Items.Count > 0)
                        cbbTypeDocument.SelectedIndex = 0;
                }
                // Runs on every capabilities change, even when the combobox is not rebuilt,
                // passing each loaded book to SyncOcrToManual.
                foreach (Book book in _document.GetAllBooks())
                {
                    OcrExtension.SyncOcrToManual(book, "");
                }
            });
        }

        /// <summary>
        /// Static so both static exception handlers can call it; it disconnects the shared scanner
        /// device.
        /// </summary>
        private static void Shutdown()
        {
            Singleton<DeviceManager>.GetInstance().Disconnect();
        }

        /// <summary>
        /// Starts OCR only when the added page has Index 1, the book's OCR state is Free and Docker
        /// is ready. If Docker is not ready yet, DockerManager_DockerReady picks the book up later.
        /// </summary>
        private void Book_NewPageAdded(object sender, PropertyEventArgs<Page> e)
        {
            Book book = (Book)sender;
            if (e.NewValue.Index == 1)
            {
                if (book.Property.OcrState == PropertyState.Free && _dockerManager.IsReady)
                {
                    OcrExtension.GetOcrFields(book);
                }
            }
        }

        /// <summary>
        /// Logs each property state change of any book, with the property name and new state.
        /// </summary>
        private void Book_PropertyChanged(object sender, PropertyEventArgs<PropertyState> e)
        {
            Logger.Debug(String.Format("Book_PropertyChanged {0} {1}", e.Name, e.NewValue));
            if (e.NewValue == PropertyState.Success)
            {
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                });

            }
        }

        /// <summary>
        /// Null books are ignored; for each loaded book the whole dashboard is rebuilt from all
        /// books, not just the new one.
        /// </summary>
        private void OnNewBookLoaded(object sender, PropertyEventArgs<Book> e)
        {
            if (e.NewValue != null)
            {
                Logger.Info("Loaded new book " + e.NewValue.Name);
                Model.Pattern.Handler.InvokeUI(this, () =>
                {

                    UpdateDashboard(_document.GetAllBooks());
                });
            }
        }

        /// <summary>
        /// Passes the book and its new modification state straight to UpdateDashboardInformation on
        /// the raising thread, without wrapping the call in InvokeUI here.
        /// </summary>
        private void Book_DocumentStateChanged(object sender, PropertyEventArgs<Modification> e)
        {
            Book book = (Book)sender;
            Modification state = e.NewValue;
            UpdateDashboardInformation(book, state);
        }

        /// <summary>
        /// Authorized hides the login panel, shows the main tabs, clears both credential boxes and
        /// copies the user's name, role, department and organisation to both label sets. Any other
        /// state shows the error label and clears only the password, keeping the user name.
        /// </summary>
        private void Form1_LoginEvent(object sender, PropertyEventArgs<SessionState> e)
        {
            Logger.Debug(String.Format("Form1_LoginEvent {0}", e.NewValue));
            SessionState state = e.NewValue;
            if (state == SessionState.Authorized)
            {
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                    pnLogin.Visible = false;
                    tcMainDisplay.Visible = true;
                    tbUserName.Text = "";
                    tbPassLogin.Text = "";

                    lbFullName.Text = Singleton<SessionManager>.GetInstance().CurrentUser.Fullname;
                    lbFullName2.Text = Singleton<SessionManager>.GetInstance().CurrentUser.Fullname;
                    lbRoleName.Text = Singleton<SessionManager>.GetInstance().CurrentUser.RoleName;
                    lbRoleName2.Text = Singleton<SessionManager>.GetInstance().CurrentUser.RoleName;
                    lbDeptName.Text = Singleton<SessionManager>.GetInstance().CurrentUser.DepartmentName;
                    lbDeptName2.Text = Singleton<SessionManager>.GetInstance().CurrentUser.DepartmentName;
                    lbOrgName.Text = Singleton<SessionManager>.GetInstance().CurrentUser.OrgName;
                    lbOrgName2.Text = Singleton<SessionManager>.GetInstance().CurrentUser.OrgName;
                });
            }
            else
            {
                Logger.Debug("Login failed");
                Model.Pattern.Handler.InvokeUI(this, () =>
                {
                    lbErrorLogin.Visible = true;
                    tbPassLogin.Text = "";
                });
            }
        }
        #endregion
        #endregion
    }
}
