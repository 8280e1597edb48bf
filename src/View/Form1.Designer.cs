namespace View
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listImageStatusConmection = new System.Windows.Forms.ImageList(this.components);
            this.listImageOCRStatus = new System.Windows.Forms.ImageList(this.components);
            this.holdTimer = new System.Windows.Forms.Timer(this.components);
            this.pnLogin = new System.Windows.Forms.Panel();
            this.ptbLogo = new System.Windows.Forms.PictureBox();
            this.lbUserLogin = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lbPassLogin = new System.Windows.Forms.Label();
            this.tbPassLogin = new System.Windows.Forms.TextBox();
            this.lbErrorLogin = new System.Windows.Forms.Label();
            this.btnLogin = new View.RoundButton();
            this.tcMainDisplay = new System.Windows.Forms.TabControl();
            this.tpDashBoard = new System.Windows.Forms.TabPage();
            this.tpFill = new System.Windows.Forms.TabPage();
            this.tpSetting = new System.Windows.Forms.TabPage();
            this.tableCommonStatus = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.lbFullName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbRoleName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbDeptName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbOrgName = new System.Windows.Forms.Label();
            this.lbNWStatus = new System.Windows.Forms.Button();
            this.lbDeviceStatus = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnLogOut = new System.Windows.Forms.Button();
            this.tableAction = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pnActionScan = new System.Windows.Forms.Panel();
            this.btnStartScan = new System.Windows.Forms.PictureBox();
            this.lbStartScan = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnImportFile = new System.Windows.Forms.PictureBox();
            this.lbImportFile = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbModePageScan = new System.Windows.Forms.Label();
            this.cbbModePageScan = new System.Windows.Forms.ComboBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbScanMode = new System.Windows.Forms.Label();
            this.cbbScanMode = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lbOutputFormat = new System.Windows.Forms.Label();
            this.cbbOutputFormat = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnUploadDocument = new System.Windows.Forms.PictureBox();
            this.lbUploadDocument = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnSaveDocument = new System.Windows.Forms.PictureBox();
            this.lbSaveDocument = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnPrintReport = new System.Windows.Forms.PictureBox();
            this.lbPrintReport = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnPrintExcelReport = new System.Windows.Forms.PictureBox();
            this.lbStopScan = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnEditListDoc = new System.Windows.Forms.PictureBox();
            this.lbEditListDoc = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnDeleteListDoc = new System.Windows.Forms.PictureBox();
            this.lbDeleteListDoc = new System.Windows.Forms.Label();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.lbDPI = new System.Windows.Forms.Label();
            this.trackDPI = new System.Windows.Forms.TrackBar();
            this.lbDateTimeFilter = new System.Windows.Forms.Label();
            this.dateTimeFilter = new System.Windows.Forms.DateTimePicker();
            this.cbbDocStatus = new System.Windows.Forms.ComboBox();
            this.btnFilter = new View.RoundButton();
            this.btnRefreshTableDocument = new System.Windows.Forms.Button();
            this.lbNumberDoc = new System.Windows.Forms.Label();
            this.dataGridDoc = new System.Windows.Forms.DataGridView();
            this.headerCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.headerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerPreview = new System.Windows.Forms.DataGridViewImageColumn();
            this.headerActiveStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerDPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerDayTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerSave = new System.Windows.Forms.DataGridViewButtonColumn();
            this.headerModify = new System.Windows.Forms.DataGridViewButtonColumn();
            this.headerDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pnPageSizeSetting = new System.Windows.Forms.Panel();
            this.fpPagesDocumentTable = new System.Windows.Forms.FlowLayoutPanel();
            this.lbPageSizeSetting = new System.Windows.Forms.Label();
            this.upDownPageSize = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.listViewDocument = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lbPage = new System.Windows.Forms.Label();
            this.listPageView = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbPreview = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lbNameDoc = new System.Windows.Forms.Label();
            this.lbTimeDoc = new System.Windows.Forms.Label();
            this.lbDPIDoc = new System.Windows.Forms.Label();
            this.pnActionPreview = new System.Windows.Forms.Panel();
            this.btnPrevPage = new System.Windows.Forms.PictureBox();
            this.lbCurrentPage = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.PictureBox();
            this.btnZoomIn = new System.Windows.Forms.PictureBox();
            this.btnZoomOut = new System.Windows.Forms.PictureBox();
            this.btnFullScreen = new System.Windows.Forms.PictureBox();
            this.btnReversePages = new System.Windows.Forms.PictureBox();
            this.btnDeletePage = new System.Windows.Forms.PictureBox();
            this.pnPreview = new System.Windows.Forms.Panel();
            this.pnContainPreviewImage = new System.Windows.Forms.Panel();
            this.ptbPreviewPage = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbFillInfor = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbbTypeDocument = new System.Windows.Forms.ComboBox();
            this.btnStatusOCR = new View.RoundButton();
            this.btnWarningWrongTypeDocument = new View.RoundButton();
            this.fpFillFields = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.cbbExportFormat = new System.Windows.Forms.ComboBox();
            this.btnExport = new View.RoundButton();
            this.tbButtonsActionFields = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveProperty = new View.RoundButton();
            this.btnSignDocument = new View.RoundButton();
            this.btnSubmit = new View.RoundButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.lbFullName2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbRoleName2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbDeptName2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbOrgName2 = new System.Windows.Forms.Label();
            this.lbNWStatus2 = new System.Windows.Forms.Button();
            this.lbDeviceStatus2 = new System.Windows.Forms.Button();
            this.tcConnectAndSign = new System.Windows.Forms.TabControl();
            this.tpConnectSetting = new System.Windows.Forms.TabPage();
            this.pnConnect = new System.Windows.Forms.Panel();
            this.lbIP = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.cbbConnectAvail = new System.Windows.Forms.ComboBox();
            this.btnConnect = new View.RoundButton();
            this.dataGridOldConnect = new System.Windows.Forms.DataGridView();
            this.headerOldConnect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerNameConfig = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerActive = new System.Windows.Forms.DataGridViewButtonColumn();
            this.headerDeleteConnection = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel15 = new System.Windows.Forms.Panel();
            this.fpPagesConfigurations = new System.Windows.Forms.FlowLayoutPanel();
            this.lbPagesConfiguraion = new System.Windows.Forms.Label();
            this.upDownPagesConfiguration = new System.Windows.Forms.NumericUpDown();
            this.tpSignature = new System.Windows.Forms.TabPage();
            this.pnSetUpSignature = new System.Windows.Forms.Panel();
            this.lbToken = new System.Windows.Forms.Label();
            this.tbToken = new System.Windows.Forms.TextBox();
            this.lbImagePath = new System.Windows.Forms.Label();
            this.tbImagePath = new System.Windows.Forms.TextBox();
            this.btnSelectPathImage = new View.RoundButton();
            this.ptbSignature = new System.Windows.Forms.PictureBox();
            this.btnAddSignature = new View.RoundButton();
            this.label8 = new System.Windows.Forms.Label();
            this.cbDefaultSignBook = new View.CustomToggle();
            this.datagridSignatureOption = new System.Windows.Forms.DataGridView();
            this.headerIDSignature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerToken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerSignatureImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.headerIsActiveSignature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerSelectSignature = new System.Windows.Forms.DataGridViewButtonColumn();
            this.headerDeleteSignature = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel17 = new System.Windows.Forms.Panel();
            this.fpPageSignature = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.upDownPageSignature = new System.Windows.Forms.NumericUpDown();
            this.axFiScn1 = new AxFiScnLib.AxFiScn();
            this.pnLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLogo)).BeginInit();
            this.tcMainDisplay.SuspendLayout();
            this.tpDashBoard.SuspendLayout();
            this.tpFill.SuspendLayout();
            this.tpSetting.SuspendLayout();
            this.tableCommonStatus.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tableAction.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnActionScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartScan)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportFile)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnUploadDocument)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveDocument)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintReport)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintExcelReport)).BeginInit();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditListDoc)).BeginInit();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteListDoc)).BeginInit();
            this.pnFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDoc)).BeginInit();
            this.pnPageSizeSetting.SuspendLayout();
            this.fpPagesDocumentTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPageSize)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.pnActionPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrevPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFullScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReversePages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeletePage)).BeginInit();
            this.pnPreview.SuspendLayout();
            this.pnContainPreviewImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPreviewPage)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.fpFillFields.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tbButtonsActionFields.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tcConnectAndSign.SuspendLayout();
            this.tpConnectSetting.SuspendLayout();
            this.pnConnect.SuspendLayout();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOldConnect)).BeginInit();
            this.panel15.SuspendLayout();
            this.fpPagesConfigurations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPagesConfiguration)).BeginInit();
            this.tpSignature.SuspendLayout();
            this.pnSetUpSignature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSignature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridSignatureOption)).BeginInit();
            this.panel17.SuspendLayout();
            this.fpPageSignature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPageSignature)).BeginInit();
            this.SuspendLayout();
            // 
            // listImageStatusConmection
            // 
            this.listImageStatusConmection.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.listImageStatusConmection.ImageSize = new System.Drawing.Size(24, 24);
            this.listImageStatusConmection.TransparentColor = System.Drawing.Color.Transparent;
            this.listImageStatusConmection.Images.Add("network_off", global::View.Properties.Resources.outline_pause_circle_black_48dp);
            this.listImageStatusConmection.Images.Add("device_off", global::View.Properties.Resources.outline_pause_circle_black_48dp);
            this.listImageStatusConmection.Images.Add("uploading", global::View.Properties.Resources.baseline_cloud_upload_black_48dp);
            this.listImageStatusConmection.Images.Add("connected", global::View.Properties.Resources.outline_play_circle_black_48dp);
            // 
            // listImageOCRStatus
            // 
            this.listImageOCRStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.listImageOCRStatus.ImageSize = new System.Drawing.Size(24, 24);
            this.listImageOCRStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.listImageOCRStatus.Images.Add("ocr_success", global::View.Properties.Resources.outline_play_circle_black_48dp);
            this.listImageOCRStatus.Images.Add("ocr_running", global::View.Properties.Resources.outline_autorenew_black_48dp);
            this.listImageOCRStatus.Images.Add("ocr_fail", global::View.Properties.Resources.outline_refresh_black_48dp);
            // 
            // holdTimer
            // 
            this.holdTimer.Interval = 300;
            this.holdTimer.Tick += new System.EventHandler(this.holdTimerPage_Tick);
            // 
            // pnLogin
            // 
            this.pnLogin.Controls.Add(this.lbErrorLogin);
            this.pnLogin.Controls.Add(this.btnLogin);
            this.pnLogin.Controls.Add(this.tbPassLogin);
            this.pnLogin.Controls.Add(this.lbPassLogin);
            this.pnLogin.Controls.Add(this.tbUserName);
            this.pnLogin.Controls.Add(this.lbUserLogin);
            this.pnLogin.Controls.Add(this.ptbLogo);
            this.pnLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnLogin.BackColor = System.Drawing.Color.White;
            this.pnLogin.Location = new System.Drawing.Point(465, 170);
            this.pnLogin.Name = "pnLogin";
            this.pnLogin.Size = new System.Drawing.Size(420, 360);
            this.pnLogin.Paint += new System.Windows.Forms.PaintEventHandler(this.pnLogin_Paint);
            // 
            // ptbLogo
            // 
            this.ptbLogo.Image = global::View.Properties.Resources.CMC_logo;
            this.ptbLogo.Location = new System.Drawing.Point(130, 20);
            this.ptbLogo.Name = "ptbLogo";
            this.ptbLogo.Size = new System.Drawing.Size(160, 60);
            this.ptbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbLogo.TabStop = false;
            // 
            // lbUserLogin
            // 
            this.lbUserLogin.AutoSize = true;
            this.lbUserLogin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUserLogin.Location = new System.Drawing.Point(40, 100);
            this.lbUserLogin.Name = "lbUserLogin";
            this.lbUserLogin.Text = "Tên đăng nhập";
            // 
            // tbUserName
            // 
            this.tbUserName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUserName.Location = new System.Drawing.Point(40, 124);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(340, 24);
            this.tbUserName.TabIndex = 2;
            this.tbUserName.TextChanged += new System.EventHandler(this.tbUserName_TextChanged);
            // 
            // lbPassLogin
            // 
            this.lbPassLogin.AutoSize = true;
            this.lbPassLogin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassLogin.Location = new System.Drawing.Point(40, 162);
            this.lbPassLogin.Name = "lbPassLogin";
            this.lbPassLogin.Text = "Mật khẩu";
            // 
            // tbPassLogin
            // 
            this.tbPassLogin.Enabled = false;
            this.tbPassLogin.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassLogin.Location = new System.Drawing.Point(40, 186);
            this.tbPassLogin.Name = "tbPassLogin";
            this.tbPassLogin.PasswordChar = '*';
            this.tbPassLogin.Size = new System.Drawing.Size(340, 24);
            this.tbPassLogin.TabIndex = 4;
            this.tbPassLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPassLogin_KeyDown);
            // 
            // lbErrorLogin
            // 
            this.lbErrorLogin.AutoSize = false;
            this.lbErrorLogin.ForeColor = System.Drawing.Color.Red;
            this.lbErrorLogin.Location = new System.Drawing.Point(40, 222);
            this.lbErrorLogin.Name = "lbErrorLogin";
            this.lbErrorLogin.Size = new System.Drawing.Size(340, 22);
            this.lbErrorLogin.Text = "Tên đăng nhập hoặc mật khẩu không đúng";
            this.lbErrorLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbErrorLogin.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnLogin.BorderColor = System.Drawing.Color.RoyalBlue;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(40, 262);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(340, 44);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "Đăng nhập";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.loginBtn_Click);
            // 
            // tcMainDisplay
            // 
            this.tcMainDisplay.Controls.Add(this.tpDashBoard);
            this.tcMainDisplay.Controls.Add(this.tpFill);
            this.tcMainDisplay.Controls.Add(this.tpSetting);
            this.tcMainDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMainDisplay.Name = "tcMainDisplay";
            this.tcMainDisplay.SelectedIndex = 0;
            this.tcMainDisplay.Visible = false;
            this.tcMainDisplay.SelectedIndexChanged += new System.EventHandler(this.tcMainDisplay_SelectedIndexChanged);
            // 
            // tpDashBoard
            // 
            this.tpDashBoard.Controls.Add(this.dataGridDoc);
            this.tpDashBoard.Controls.Add(this.pnPageSizeSetting);
            this.tpDashBoard.Controls.Add(this.pnFilter);
            this.tpDashBoard.Controls.Add(this.tableAction);
            this.tpDashBoard.Controls.Add(this.tableCommonStatus);
            this.tpDashBoard.Name = "tpDashBoard";
            this.tpDashBoard.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tpDashBoard.Text = "Tổng quan";
            this.tpDashBoard.UseVisualStyleBackColor = true;
            // 
            // tpFill
            // 
            this.tpFill.Controls.Add(this.tableLayoutPanel1);
            this.tpFill.Name = "tpFill";
            this.tpFill.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tpFill.Text = "Nhập thông tin";
            this.tpFill.UseVisualStyleBackColor = true;
            // 
            // tpSetting
            // 
            this.tpSetting.Controls.Add(this.tcConnectAndSign);
            this.tpSetting.Controls.Add(this.tableLayoutPanel5);
            this.tpSetting.Name = "tpSetting";
            this.tpSetting.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tpSetting.Text = "Cài đặt";
            this.tpSetting.UseVisualStyleBackColor = true;
            // 
            // tableCommonStatus
            // 
            this.tableCommonStatus.ColumnCount = 3;
            this.tableCommonStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableCommonStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableCommonStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableCommonStatus.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableCommonStatus.SetRowSpan(this.tableLayoutPanel7, 2);
            this.tableCommonStatus.Controls.Add(this.lbNWStatus, 1, 0);
            this.tableCommonStatus.Controls.Add(this.lbDeviceStatus, 1, 1);
            this.tableCommonStatus.Controls.Add(this.panel12, 2, 0);
            this.tableCommonStatus.SetRowSpan(this.panel12, 2);
            this.tableCommonStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableCommonStatus.Name = "tableCommonStatus";
            this.tableCommonStatus.Size = new System.Drawing.Size(1000, 96);
            this.tableCommonStatus.RowCount = 2;
            this.tableCommonStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableCommonStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.lbFullName, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.lbRoleName, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.lbDeptName, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.lbOrgName, 1, 3);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 22);
            this.label2.Text = "Họ và tên:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFullName
            // 
            this.lbFullName.AutoSize = false;
            this.lbFullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFullName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFullName.Name = "lbFullName";
            this.lbFullName.Size = new System.Drawing.Size(300, 22);
            this.lbFullName.Text = "";
            this.lbFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = false;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 22);
            this.label3.Text = "Vai trò:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRoleName
            // 
            this.lbRoleName.AutoSize = false;
            this.lbRoleName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRoleName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRoleName.Name = "lbRoleName";
            this.lbRoleName.Size = new System.Drawing.Size(300, 22);
            this.lbRoleName.Text = "";
            this.lbRoleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = false;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 22);
            this.label4.Text = "Phòng ban:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeptName
            // 
            this.lbDeptName.AutoSize = false;
            this.lbDeptName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDeptName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDeptName.Name = "lbDeptName";
            this.lbDeptName.Size = new System.Drawing.Size(300, 22);
            this.lbDeptName.Text = "";
            this.lbDeptName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = false;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 22);
            this.label6.Text = "Đơn vị:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOrgName
            // 
            this.lbOrgName.AutoSize = false;
            this.lbOrgName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbOrgName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOrgName.Name = "lbOrgName";
            this.lbOrgName.Size = new System.Drawing.Size(300, 22);
            this.lbOrgName.Text = "";
            this.lbOrgName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNWStatus
            // 
            this.lbNWStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNWStatus.FlatAppearance.BorderSize = 0;
            this.lbNWStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbNWStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNWStatus.ImageIndex = 0;
            this.lbNWStatus.ImageList = this.listImageStatusConmection;
            this.lbNWStatus.Name = "lbNWStatus";
            this.lbNWStatus.TabIndex = 1;
            this.lbNWStatus.TabStop = false;
            this.lbNWStatus.Text = "Trạng thái mạng: Mất kết nối ";
            this.lbNWStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNWStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lbNWStatus.UseVisualStyleBackColor = true;
            // 
            // lbDeviceStatus
            // 
            this.lbDeviceStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDeviceStatus.FlatAppearance.BorderSize = 0;
            this.lbDeviceStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbDeviceStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDeviceStatus.ImageIndex = 1;
            this.lbDeviceStatus.ImageList = this.listImageStatusConmection;
            this.lbDeviceStatus.Name = "lbDeviceStatus";
            this.lbDeviceStatus.TabIndex = 2;
            this.lbDeviceStatus.TabStop = false;
            this.lbDeviceStatus.Text = "Thiết bị: Không khả dụng";
            this.lbDeviceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDeviceStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lbDeviceStatus.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.btnLogOut);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Name = "panel12";
            // 
            // btnLogOut
            // 
            this.btnLogOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogOut.Location = new System.Drawing.Point(70, 28);
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.Size = new System.Drawing.Size(120, 36);
            this.btnLogOut.TabIndex = 0;
            this.btnLogOut.Text = "Đăng xuất";
            this.btnLogOut.UseVisualStyleBackColor = true;
            this.btnLogOut.Click += new System.EventHandler(this.btnLogOut_Click);
            // 
            // tableAction
            // 
            this.tableAction.ColumnCount = 2;
            this.tableAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableAction.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableAction.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableAction.Name = "tableAction";
            this.tableAction.Size = new System.Drawing.Size(1000, 90);
            this.tableAction.RowCount = 1;
            this.tableAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.pnActionScan, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel6, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel7, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // pnActionScan
            // 
            this.pnActionScan.Controls.Add(this.btnStartScan);
            this.pnActionScan.Controls.Add(this.lbStartScan);
            this.pnActionScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnActionScan.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnActionScan.Name = "pnActionScan";
            // 
            // btnStartScan
            // 
            this.btnStartScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStartScan.Image = global::View.Properties.Resources.outline_play_circle_black_48dp;
            this.btnStartScan.Name = "btnStartScan";
            this.btnStartScan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnStartScan.TabStop = false;
            this.btnStartScan.Click += new System.EventHandler(this.btnStartScan_Click);
            // 
            // lbStartScan
            // 
            this.lbStartScan.AutoSize = false;
            this.lbStartScan.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbStartScan.Name = "lbStartScan";
            this.lbStartScan.Size = new System.Drawing.Size(90, 24);
            this.lbStartScan.Text = "Bắt đầu quét";
            this.lbStartScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnImportFile);
            this.panel4.Controls.Add(this.lbImportFile);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel4.Name = "panel4";
            // 
            // btnImportFile
            // 
            this.btnImportFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImportFile.Image = global::View.Properties.Resources.baseline_file_upload_black_48dp;
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnImportFile.TabStop = false;
            this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
            // 
            // lbImportFile
            // 
            this.lbImportFile.AutoSize = false;
            this.lbImportFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbImportFile.Name = "lbImportFile";
            this.lbImportFile.Size = new System.Drawing.Size(90, 24);
            this.lbImportFile.Text = "Nhập file";
            this.lbImportFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cbbModePageScan);
            this.panel5.Controls.Add(this.lbModePageScan);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(4, 10, 4, 0);
            // 
            // lbModePageScan
            // 
            this.lbModePageScan.AutoSize = false;
            this.lbModePageScan.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbModePageScan.Name = "lbModePageScan";
            this.lbModePageScan.Size = new System.Drawing.Size(150, 24);
            this.lbModePageScan.Text = "Chế độ quét";
            this.lbModePageScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbbModePageScan
            // 
            this.cbbModePageScan.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbbModePageScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbModePageScan.FormattingEnabled = true;
            this.cbbModePageScan.Name = "cbbModePageScan";
            this.cbbModePageScan.Size = new System.Drawing.Size(150, 24);
            this.cbbModePageScan.TabIndex = 1;
            this.cbbModePageScan.SelectedIndexChanged += new System.EventHandler(this.cbbModePageScan_SelectedIndexChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.cbbScanMode);
            this.panel6.Controls.Add(this.lbScanMode);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(4, 10, 4, 0);
            // 
            // lbScanMode
            // 
            this.lbScanMode.AutoSize = false;
            this.lbScanMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbScanMode.Name = "lbScanMode";
            this.lbScanMode.Size = new System.Drawing.Size(150, 24);
            this.lbScanMode.Text = "Tách văn bản";
            this.lbScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbbScanMode
            // 
            this.cbbScanMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbbScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbScanMode.FormattingEnabled = true;
            this.cbbScanMode.Name = "cbbScanMode";
            this.cbbScanMode.Size = new System.Drawing.Size(150, 24);
            this.cbbScanMode.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cbbOutputFormat);
            this.panel7.Controls.Add(this.lbOutputFormat);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(4, 10, 4, 0);
            // 
            // lbOutputFormat
            // 
            this.lbOutputFormat.AutoSize = false;
            this.lbOutputFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbOutputFormat.Name = "lbOutputFormat";
            this.lbOutputFormat.Size = new System.Drawing.Size(150, 24);
            this.lbOutputFormat.Text = "Định dạng lưu";
            this.lbOutputFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbbOutputFormat
            // 
            this.cbbOutputFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbbOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOutputFormat.FormattingEnabled = true;
            this.cbbOutputFormat.Name = "cbbOutputFormat";
            this.cbbOutputFormat.Size = new System.Drawing.Size(150, 24);
            this.cbbOutputFormat.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel9, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel10, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel11, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel14, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel13, 5, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnUploadDocument);
            this.panel8.Controls.Add(this.lbUploadDocument);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel8.Name = "panel8";
            // 
            // btnUploadDocument
            // 
            this.btnUploadDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUploadDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUploadDocument.Image = global::View.Properties.Resources.baseline_cloud_upload_black_48dp;
            this.btnUploadDocument.Name = "btnUploadDocument";
            this.btnUploadDocument.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnUploadDocument.TabStop = false;
            this.btnUploadDocument.Click += new System.EventHandler(this.btnUploadDocument_Click);
            // 
            // lbUploadDocument
            // 
            this.lbUploadDocument.AutoSize = false;
            this.lbUploadDocument.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbUploadDocument.Name = "lbUploadDocument";
            this.lbUploadDocument.Size = new System.Drawing.Size(90, 24);
            this.lbUploadDocument.Text = "Gửi văn bản";
            this.lbUploadDocument.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btnSaveDocument);
            this.panel9.Controls.Add(this.lbSaveDocument);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel9.Name = "panel9";
            // 
            // btnSaveDocument
            // 
            this.btnSaveDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveDocument.Image = global::View.Properties.Resources.baseline_save_black_48dp;
            this.btnSaveDocument.Name = "btnSaveDocument";
            this.btnSaveDocument.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnSaveDocument.TabStop = false;
            this.btnSaveDocument.Click += new System.EventHandler(this.btnSaveDocument_Click);
            // 
            // lbSaveDocument
            // 
            this.lbSaveDocument.AutoSize = false;
            this.lbSaveDocument.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbSaveDocument.Name = "lbSaveDocument";
            this.lbSaveDocument.Size = new System.Drawing.Size(90, 24);
            this.lbSaveDocument.Text = "Lưu văn bản";
            this.lbSaveDocument.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.btnPrintReport);
            this.panel10.Controls.Add(this.lbPrintReport);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel10.Name = "panel10";
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintReport.Image = global::View.Properties.Resources.baseline_print_black_48dp;
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnPrintReport.TabStop = false;
            this.btnPrintReport.Click += new System.EventHandler(this.btnPrintReport_Click);
            // 
            // lbPrintReport
            // 
            this.lbPrintReport.AutoSize = false;
            this.lbPrintReport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbPrintReport.Name = "lbPrintReport";
            this.lbPrintReport.Size = new System.Drawing.Size(90, 24);
            this.lbPrintReport.Text = "In báo cáo";
            this.lbPrintReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnPrintExcelReport);
            this.panel11.Controls.Add(this.lbStopScan);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel11.Name = "panel11";
            // 
            // btnPrintExcelReport
            // 
            this.btnPrintExcelReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintExcelReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintExcelReport.Image = global::View.Properties.Resources.outline_table_chart_black_48dp;
            this.btnPrintExcelReport.Name = "btnPrintExcelReport";
            this.btnPrintExcelReport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnPrintExcelReport.TabStop = false;
            this.btnPrintExcelReport.Click += new System.EventHandler(this.btnPrintExcelReport_Click);
            // 
            // lbStopScan
            // 
            this.lbStopScan.AutoSize = false;
            this.lbStopScan.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbStopScan.Name = "lbStopScan";
            this.lbStopScan.Size = new System.Drawing.Size(90, 24);
            this.lbStopScan.Text = "Báo cáo Excel";
            this.lbStopScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.btnEditListDoc);
            this.panel14.Controls.Add(this.lbEditListDoc);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel14.Name = "panel14";
            // 
            // btnEditListDoc
            // 
            this.btnEditListDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditListDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditListDoc.Image = global::View.Properties.Resources.outline_edit_black_48dp;
            this.btnEditListDoc.Name = "btnEditListDoc";
            this.btnEditListDoc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnEditListDoc.TabStop = false;
            this.btnEditListDoc.Click += new System.EventHandler(this.btnEditListDoc_Click);
            // 
            // lbEditListDoc
            // 
            this.lbEditListDoc.AutoSize = false;
            this.lbEditListDoc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbEditListDoc.Name = "lbEditListDoc";
            this.lbEditListDoc.Size = new System.Drawing.Size(90, 24);
            this.lbEditListDoc.Text = "Sửa văn bản";
            this.lbEditListDoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.btnDeleteListDoc);
            this.panel13.Controls.Add(this.lbDeleteListDoc);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel13.Name = "panel13";
            // 
            // btnDeleteListDoc
            // 
            this.btnDeleteListDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteListDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteListDoc.Image = global::View.Properties.Resources.outline_delete_black_48dp;
            this.btnDeleteListDoc.Name = "btnDeleteListDoc";
            this.btnDeleteListDoc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnDeleteListDoc.TabStop = false;
            this.btnDeleteListDoc.Click += new System.EventHandler(this.btnDeleteListDoc_Click);
            // 
            // lbDeleteListDoc
            // 
            this.lbDeleteListDoc.AutoSize = false;
            this.lbDeleteListDoc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbDeleteListDoc.Name = "lbDeleteListDoc";
            this.lbDeleteListDoc.Size = new System.Drawing.Size(90, 24);
            this.lbDeleteListDoc.Text = "Xóa văn bản";
            this.lbDeleteListDoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnFilter
            // 
            this.pnFilter.Controls.Add(this.lbNumberDoc);
            this.pnFilter.Controls.Add(this.btnRefreshTableDocument);
            this.pnFilter.Controls.Add(this.btnFilter);
            this.pnFilter.Controls.Add(this.cbbDocStatus);
            this.pnFilter.Controls.Add(this.dateTimeFilter);
            this.pnFilter.Controls.Add(this.lbDateTimeFilter);
            this.pnFilter.Controls.Add(this.trackDPI);
            this.pnFilter.Controls.Add(this.lbDPI);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(1000, 56);
            // 
            // lbDPI
            // 
            this.lbDPI.AutoSize = false;
            this.lbDPI.Location = new System.Drawing.Point(6, 16);
            this.lbDPI.Name = "lbDPI";
            this.lbDPI.Size = new System.Drawing.Size(120, 24);
            this.lbDPI.Text = "Chất lượng: 0";
            this.lbDPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackDPI
            // 
            this.trackDPI.AutoSize = false;
            this.trackDPI.LargeChange = 50;
            this.trackDPI.Location = new System.Drawing.Point(126, 12);
            this.trackDPI.Maximum = 600;
            this.trackDPI.Name = "trackDPI";
            this.trackDPI.Size = new System.Drawing.Size(180, 32);
            this.trackDPI.SmallChange = 10;
            this.trackDPI.TabIndex = 1;
            this.trackDPI.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackDPI.ValueChanged += new System.EventHandler(this.trackDPI_ValueChanged);
            // 
            // lbDateTimeFilter
            // 
            this.lbDateTimeFilter.AutoSize = true;
            this.lbDateTimeFilter.Location = new System.Drawing.Point(320, 18);
            this.lbDateTimeFilter.Name = "lbDateTimeFilter";
            this.lbDateTimeFilter.Text = "Ngày tạo:";
            // 
            // dateTimeFilter
            // 
            this.dateTimeFilter.CustomFormat = "dd/MM/yyyy";
            this.dateTimeFilter.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeFilter.Location = new System.Drawing.Point(395, 14);
            this.dateTimeFilter.Name = "dateTimeFilter";
            this.dateTimeFilter.ShowCheckBox = true;
            this.dateTimeFilter.Size = new System.Drawing.Size(150, 24);
            this.dateTimeFilter.TabIndex = 3;
            // 
            // cbbDocStatus
            // 
            this.cbbDocStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDocStatus.FormattingEnabled = true;
            this.cbbDocStatus.Location = new System.Drawing.Point(560, 14);
            this.cbbDocStatus.Name = "cbbDocStatus";
            this.cbbDocStatus.Size = new System.Drawing.Size(180, 24);
            this.cbbDocStatus.TabIndex = 4;
            // 
            // btnFilter
            // 
            this.btnFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFilter.Location = new System.Drawing.Point(755, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(90, 34);
            this.btnFilter.TabIndex = 5;
            this.btnFilter.Text = "Lọc";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnRefreshTableDocument
            // 
            this.btnRefreshTableDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefreshTableDocument.FlatAppearance.BorderSize = 0;
            this.btnRefreshTableDocument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshTableDocument.Image = global::View.Properties.Resources.outline_refresh_black_48dp;
            this.btnRefreshTableDocument.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefreshTableDocument.Location = new System.Drawing.Point(855, 4);
            this.btnRefreshTableDocument.Name = "btnRefreshTableDocument";
            this.btnRefreshTableDocument.Size = new System.Drawing.Size(130, 48);
            this.btnRefreshTableDocument.TabIndex = 6;
            this.btnRefreshTableDocument.Text = "Làm mới";
            this.btnRefreshTableDocument.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefreshTableDocument.UseVisualStyleBackColor = true;
            this.btnRefreshTableDocument.Click += new System.EventHandler(this.btnRefreshTableDocument_Click);
            // 
            // lbNumberDoc
            // 
            this.lbNumberDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberDoc.AutoSize = false;
            this.lbNumberDoc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNumberDoc.Location = new System.Drawing.Point(790, 16);
            this.lbNumberDoc.Name = "lbNumberDoc";
            this.lbNumberDoc.Size = new System.Drawing.Size(200, 24);
            this.lbNumberDoc.Text = "Tổng tài liệu: 0";
            this.lbNumberDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridDoc
            // 
            this.dataGridDoc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.headerCheckBox,
            this.headerID,
            this.headerPreview,
            this.headerActiveStatus,
            this.headerDPI,
            this.headerDayTime,
            this.headerSave,
            this.headerModify,
            this.headerDelete});
            this.dataGridDoc.AllowUserToAddRows = false;
            this.dataGridDoc.AllowUserToDeleteRows = false;
            this.dataGridDoc.AllowUserToResizeRows = false;
            this.dataGridDoc.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridDoc.BackgroundColor = System.Drawing.Color.White;
            this.dataGridDoc.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            this.dataGridDoc.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridDoc.ColumnHeadersHeight = 36;
            this.dataGridDoc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridDoc.MultiSelect = false;
            this.dataGridDoc.Name = "dataGridDoc";
            this.dataGridDoc.RowHeadersVisible = false;
            this.dataGridDoc.RowTemplate.Height = 48;
            this.dataGridDoc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridDoc.TabIndex = 4;
            this.dataGridDoc.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridDoc_CellContentClick);
            this.dataGridDoc.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridDoc_CellPainting);
            this.dataGridDoc.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridDoc_ColumnHeaderMouseClick);
            this.dataGridDoc.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridDoc_CurrentCellDirtyStateChanged);
            // 
            // headerCheckBox
            // 
            this.headerCheckBox.FillWeight = 30F;
            this.headerCheckBox.HeaderText = "";
            this.headerCheckBox.Name = "headerCheckBox";
            // 
            // headerID
            // 
            this.headerID.DataPropertyName = "Name";
            this.headerID.FillWeight = 160F;
            this.headerID.HeaderText = "Tên tài liệu";
            this.headerID.Name = "headerID";
            this.headerID.ReadOnly = true;
            this.headerID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerPreview
            // 
            this.headerPreview.DataPropertyName = "Thumb";
            this.headerPreview.FillWeight = 80F;
            this.headerPreview.HeaderText = "Xem trước";
            this.headerPreview.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.headerPreview.Name = "headerPreview";
            this.headerPreview.ReadOnly = true;
            // 
            // headerActiveStatus
            // 
            this.headerActiveStatus.DataPropertyName = "State";
            this.headerActiveStatus.FillWeight = 110F;
            this.headerActiveStatus.HeaderText = "Trạng thái";
            this.headerActiveStatus.Name = "headerActiveStatus";
            this.headerActiveStatus.ReadOnly = true;
            this.headerActiveStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerDPI
            // 
            this.headerDPI.DataPropertyName = "DPI";
            this.headerDPI.FillWeight = 70F;
            this.headerDPI.HeaderText = "Chất lượng";
            this.headerDPI.Name = "headerDPI";
            this.headerDPI.ReadOnly = true;
            this.headerDPI.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerDayTime
            // 
            this.headerDayTime.DataPropertyName = "Time";
            this.headerDayTime.FillWeight = 120F;
            this.headerDayTime.HeaderText = "Thời gian";
            this.headerDayTime.Name = "headerDayTime";
            this.headerDayTime.ReadOnly = true;
            this.headerDayTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerSave
            // 
            this.headerSave.FillWeight = 50F;
            this.headerSave.HeaderText = "";
            this.headerSave.Name = "headerSave";
            this.headerSave.Text = "Lưu";
            this.headerSave.UseColumnTextForButtonValue = true;
            // 
            // headerModify
            // 
            this.headerModify.FillWeight = 50F;
            this.headerModify.HeaderText = "";
            this.headerModify.Name = "headerModify";
            this.headerModify.Text = "Sửa";
            this.headerModify.UseColumnTextForButtonValue = true;
            // 
            // headerDelete
            // 
            this.headerDelete.FillWeight = 50F;
            this.headerDelete.HeaderText = "";
            this.headerDelete.Name = "headerDelete";
            this.headerDelete.Text = "Xóa";
            this.headerDelete.UseColumnTextForButtonValue = true;
            // 
            // pnPageSizeSetting
            // 
            this.pnPageSizeSetting.Controls.Add(this.fpPagesDocumentTable);
            this.pnPageSizeSetting.Controls.Add(this.lbPageSizeSetting);
            this.pnPageSizeSetting.Controls.Add(this.upDownPageSize);
            this.pnPageSizeSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnPageSizeSetting.Name = "pnPageSizeSetting";
            this.pnPageSizeSetting.Padding = new System.Windows.Forms.Padding(0, 0, 230, 0);
            this.pnPageSizeSetting.Size = new System.Drawing.Size(1000, 40);
            // 
            // fpPagesDocumentTable
            // 
            this.fpPagesDocumentTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpPagesDocumentTable.Name = "fpPagesDocumentTable";
            // 
            // lbPageSizeSetting
            // 
            this.lbPageSizeSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPageSizeSetting.AutoSize = false;
            this.lbPageSizeSetting.Location = new System.Drawing.Point(780, 10);
            this.lbPageSizeSetting.Name = "lbPageSizeSetting";
            this.lbPageSizeSetting.Size = new System.Drawing.Size(150, 22);
            this.lbPageSizeSetting.Text = "Số dòng mỗi trang:";
            this.lbPageSizeSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // upDownPageSize
            // 
            this.upDownPageSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.upDownPageSize.Location = new System.Drawing.Point(935, 9);
            this.upDownPageSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownPageSize.Name = "upDownPageSize";
            this.upDownPageSize.Size = new System.Drawing.Size(55, 22);
            this.upDownPageSize.TabIndex = 0;
            this.upDownPageSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownPageSize.ValueChanged += new System.EventHandler(this.upDownPageSize_ValueChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listPageView);
            this.panel1.Controls.Add(this.lbPage);
            this.panel1.Controls.Add(this.listViewDocument);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // label5
            // 
            this.label5.AutoSize = false;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 28);
            this.label5.Text = "Danh sách văn bản";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewDocument
            // 
            this.listViewDocument.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewDocument.FullRowSelect = true;
            this.listViewDocument.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewDocument.HideSelection = false;
            this.listViewDocument.MultiSelect = false;
            this.listViewDocument.Name = "listViewDocument";
            this.listViewDocument.Size = new System.Drawing.Size(200, 220);
            this.listViewDocument.TabIndex = 1;
            this.listViewDocument.UseCompatibleStateImageBehavior = false;
            this.listViewDocument.View = System.Windows.Forms.View.Details;
            this.listViewDocument.SelectedIndexChanged += new System.EventHandler(this.listViewDocument_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 240;
            // 
            // lbPage
            // 
            this.lbPage.AutoSize = false;
            this.lbPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPage.Name = "lbPage";
            this.lbPage.Size = new System.Drawing.Size(200, 28);
            this.lbPage.Text = "Danh sách trang";
            this.lbPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listPageView
            // 
            this.listPageView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listPageView.AllowDrop = true;
            this.listPageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPageView.FullRowSelect = true;
            this.listPageView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listPageView.HideSelection = false;
            this.listPageView.MultiSelect = false;
            this.listPageView.Name = "listPageView";
            this.listPageView.TabIndex = 3;
            this.listPageView.UseCompatibleStateImageBehavior = false;
            this.listPageView.View = System.Windows.Forms.View.Details;
            this.listPageView.SelectedIndexChanged += new System.EventHandler(this.listPageView_SelectedIndexChanged);
            this.listPageView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listPageView_DragDrop);
            this.listPageView.DragOver += new System.Windows.Forms.DragEventHandler(this.listPageView_DragOver);
            this.listPageView.DragLeave += new System.EventHandler(this.listPageView_DragLeave);
            this.listPageView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listPageView_MouseDown);
            this.listPageView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listPageView_MouseUp);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 200;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnPreview);
            this.panel2.Controls.Add(this.pnActionPreview);
            this.panel2.Controls.Add(this.tableLayoutPanel6);
            this.panel2.Controls.Add(this.lbPreview);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // lbPreview
            // 
            this.lbPreview.AutoSize = false;
            this.lbPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPreview.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPreview.Name = "lbPreview";
            this.lbPreview.Size = new System.Drawing.Size(400, 28);
            this.lbPreview.Text = "Xem trước";
            this.lbPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.Controls.Add(this.lbNameDoc, 0, 0);
            this.tableLayoutPanel6.SetColumnSpan(this.lbNameDoc, 2);
            this.tableLayoutPanel6.Controls.Add(this.lbTimeDoc, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.lbDPIDoc, 1, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.Size = new System.Drawing.Size(400, 48);
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // lbNameDoc
            // 
            this.lbNameDoc.AutoEllipsis = true;
            this.lbNameDoc.AutoSize = false;
            this.lbNameDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNameDoc.Name = "lbNameDoc";
            this.lbNameDoc.Size = new System.Drawing.Size(400, 24);
            this.lbNameDoc.Text = "Tên tài liệu: ";
            this.lbNameDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTimeDoc
            // 
            this.lbTimeDoc.AutoEllipsis = true;
            this.lbTimeDoc.AutoSize = false;
            this.lbTimeDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTimeDoc.Name = "lbTimeDoc";
            this.lbTimeDoc.Size = new System.Drawing.Size(240, 24);
            this.lbTimeDoc.Text = "Thời gian: ";
            this.lbTimeDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDPIDoc
            // 
            this.lbDPIDoc.AutoEllipsis = true;
            this.lbDPIDoc.AutoSize = false;
            this.lbDPIDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDPIDoc.Name = "lbDPIDoc";
            this.lbDPIDoc.Size = new System.Drawing.Size(160, 24);
            this.lbDPIDoc.Text = "Chất lượng: ";
            this.lbDPIDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnActionPreview
            // 
            this.pnActionPreview.Controls.Add(this.btnDeletePage);
            this.pnActionPreview.Controls.Add(this.btnReversePages);
            this.pnActionPreview.Controls.Add(this.btnFullScreen);
            this.pnActionPreview.Controls.Add(this.btnZoomOut);
            this.pnActionPreview.Controls.Add(this.btnZoomIn);
            this.pnActionPreview.Controls.Add(this.btnNextPage);
            this.pnActionPreview.Controls.Add(this.lbCurrentPage);
            this.pnActionPreview.Controls.Add(this.btnPrevPage);
            this.pnActionPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnActionPreview.Name = "pnActionPreview";
            this.pnActionPreview.Size = new System.Drawing.Size(400, 44);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevPage.Image = global::View.Properties.Resources.baseline_arrow_back_black_48dp;
            this.btnPrevPage.Location = new System.Drawing.Point(4, 4);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(36, 36);
            this.btnPrevPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnPrevPage.TabStop = false;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // lbCurrentPage
            // 
            this.lbCurrentPage.AutoSize = false;
            this.lbCurrentPage.Location = new System.Drawing.Point(44, 4);
            this.lbCurrentPage.Name = "lbCurrentPage";
            this.lbCurrentPage.Size = new System.Drawing.Size(70, 36);
            this.lbCurrentPage.Text = "Trang 1";
            this.lbCurrentPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextPage.Image = global::View.Properties.Resources.baseline_arrow_forward_black_48dp;
            this.btnNextPage.Location = new System.Drawing.Point(118, 4);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(36, 36);
            this.btnNextPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnNextPage.TabStop = false;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomIn.Image = global::View.Properties.Resources.baseline_zoom_in_black_48dp;
            this.btnZoomIn.Location = new System.Drawing.Point(178, 4);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(36, 36);
            this.btnZoomIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnZoomIn.TabStop = false;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomOut.Image = global::View.Properties.Resources.baseline_zoom_out_black_48dp;
            this.btnZoomOut.Location = new System.Drawing.Point(218, 4);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(36, 36);
            this.btnZoomOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnZoomOut.TabStop = false;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullScreen.Image = global::View.Properties.Resources.baseline_crop_free_black_48dp;
            this.btnFullScreen.Location = new System.Drawing.Point(258, 4);
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Size = new System.Drawing.Size(36, 36);
            this.btnFullScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnFullScreen.TabStop = false;
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btnReversePages
            // 
            this.btnReversePages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReversePages.Image = global::View.Properties.Resources.outline_autorenew_black_48dp;
            this.btnReversePages.Location = new System.Drawing.Point(318, 4);
            this.btnReversePages.Name = "btnReversePages";
            this.btnReversePages.Size = new System.Drawing.Size(36, 36);
            this.btnReversePages.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnReversePages.TabStop = false;
            this.btnReversePages.Click += new System.EventHandler(this.btnReversePages_Click);
            // 
            // btnDeletePage
            // 
            this.btnDeletePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeletePage.Image = global::View.Properties.Resources.outline_delete_black_48dp;
            this.btnDeletePage.Location = new System.Drawing.Point(358, 4);
            this.btnDeletePage.Name = "btnDeletePage";
            this.btnDeletePage.Size = new System.Drawing.Size(36, 36);
            this.btnDeletePage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnDeletePage.TabStop = false;
            this.btnDeletePage.Click += new System.EventHandler(this.btnDeletePage_Click);
            // 
            // pnPreview
            // 
            this.pnPreview.Controls.Add(this.pnContainPreviewImage);
            this.pnPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreview.Name = "pnPreview";
            this.pnPreview.SizeChanged += new System.EventHandler(this.pnPreview_SizeChanged);
            // 
            // pnContainPreviewImage
            // 
            this.pnContainPreviewImage.Controls.Add(this.ptbPreviewPage);
            this.pnContainPreviewImage.BackColor = System.Drawing.Color.DarkGray;
            this.pnContainPreviewImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainPreviewImage.Name = "pnContainPreviewImage";
            // 
            // ptbPreviewPage
            // 
            this.ptbPreviewPage.Location = new System.Drawing.Point(0, 0);
            this.ptbPreviewPage.Name = "ptbPreviewPage";
            this.ptbPreviewPage.Size = new System.Drawing.Size(400, 400);
            this.ptbPreviewPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbPreviewPage.TabStop = false;
            this.ptbPreviewPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ptbPreviewPage_MouseDown);
            this.ptbPreviewPage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ptbPreviewPage_MouseMove);
            this.ptbPreviewPage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ptbPreviewPage_MouseUp);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.fpFillFields);
            this.panel3.Controls.Add(this.tableLayoutPanel9);
            this.panel3.Controls.Add(this.tbButtonsActionFields);
            this.panel3.Controls.Add(this.btnWarningWrongTypeDocument);
            this.panel3.Controls.Add(this.btnStatusOCR);
            this.panel3.Controls.Add(this.tableLayoutPanel4);
            this.panel3.Controls.Add(this.lbFillInfor);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // lbFillInfor
            // 
            this.lbFillInfor.AutoSize = false;
            this.lbFillInfor.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFillInfor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFillInfor.Name = "lbFillInfor";
            this.lbFillInfor.Size = new System.Drawing.Size(400, 28);
            this.lbFillInfor.Text = "Thông tin văn bản";
            this.lbFillInfor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbbTypeDocument, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Size = new System.Drawing.Size(400, 36);
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 30);
            this.label1.Text = "Loại văn bản:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbbTypeDocument
            // 
            this.cbbTypeDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbTypeDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTypeDocument.FormattingEnabled = true;
            this.cbbTypeDocument.Name = "cbbTypeDocument";
            this.cbbTypeDocument.Size = new System.Drawing.Size(280, 24);
            this.cbbTypeDocument.TabIndex = 1;
            this.cbbTypeDocument.SelectedValueChanged += new System.EventHandler(this.cbbTypeDocument_SelectedValueChanged);
            // 
            // btnStatusOCR
            // 
            this.btnStatusOCR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStatusOCR.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnStatusOCR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStatusOCR.ImageIndex = 2;
            this.btnStatusOCR.ImageList = this.listImageOCRStatus;
            this.btnStatusOCR.Name = "btnStatusOCR";
            this.btnStatusOCR.Size = new System.Drawing.Size(400, 36);
            this.btnStatusOCR.TabIndex = 2;
            this.btnStatusOCR.Text = "  Trạng thái OCR";
            this.btnStatusOCR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStatusOCR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStatusOCR.UseVisualStyleBackColor = true;
            this.btnStatusOCR.Click += new System.EventHandler(this.btnStatusOCR_Click);
            // 
            // btnWarningWrongTypeDocument
            // 
            this.btnWarningWrongTypeDocument.BorderColor = System.Drawing.Color.Orange;
            this.btnWarningWrongTypeDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnWarningWrongTypeDocument.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnWarningWrongTypeDocument.Name = "btnWarningWrongTypeDocument";
            this.btnWarningWrongTypeDocument.Size = new System.Drawing.Size(400, 36);
            this.btnWarningWrongTypeDocument.TabIndex = 3;
            this.btnWarningWrongTypeDocument.Text = "Văn bản có thể không thuộc loại đã chọn";
            this.btnWarningWrongTypeDocument.UseVisualStyleBackColor = true;
            this.btnWarningWrongTypeDocument.Visible = false;
            // 
            // fpFillFields
            // 
            this.fpFillFields.AutoScroll = true;
            this.fpFillFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpFillFields.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpFillFields.Name = "fpFillFields";
            this.fpFillFields.WrapContents = false;
            this.fpFillFields.SizeChanged += new System.EventHandler(this.fpFillFields_SizeChanged);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.cbbExportFormat, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.btnExport, 1, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.Size = new System.Drawing.Size(400, 44);
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // cbbExportFormat
            // 
            this.cbbExportFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbExportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbExportFormat.FormattingEnabled = true;
            this.cbbExportFormat.Name = "cbbExportFormat";
            this.cbbExportFormat.Size = new System.Drawing.Size(190, 24);
            this.cbbExportFormat.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExport.Name = "btnExport";
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Xuất file";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // tbButtonsActionFields
            // 
            this.tbButtonsActionFields.ColumnCount = 3;
            this.tbButtonsActionFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbButtonsActionFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbButtonsActionFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbButtonsActionFields.Controls.Add(this.btnSaveProperty, 0, 0);
            this.tbButtonsActionFields.Controls.Add(this.btnSignDocument, 1, 0);
            this.tbButtonsActionFields.Controls.Add(this.btnSubmit, 2, 0);
            this.tbButtonsActionFields.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbButtonsActionFields.Name = "tbButtonsActionFields";
            this.tbButtonsActionFields.Size = new System.Drawing.Size(400, 48);
            this.tbButtonsActionFields.RowCount = 1;
            this.tbButtonsActionFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // btnSaveProperty
            // 
            this.btnSaveProperty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveProperty.Name = "btnSaveProperty";
            this.btnSaveProperty.TabIndex = 0;
            this.btnSaveProperty.Text = "Lưu thông tin";
            this.btnSaveProperty.UseVisualStyleBackColor = true;
            this.btnSaveProperty.Click += new System.EventHandler(this.btnSavePageProperty_Click);
            // 
            // btnSignDocument
            // 
            this.btnSignDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSignDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSignDocument.Name = "btnSignDocument";
            this.btnSignDocument.TabIndex = 1;
            this.btnSignDocument.Text = "Ký số";
            this.btnSignDocument.UseVisualStyleBackColor = true;
            this.btnSignDocument.Click += new System.EventHandler(this.btnSignDocument_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "Gửi văn bản";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel5.SetRowSpan(this.tableLayoutPanel8, 2);
            this.tableLayoutPanel5.Controls.Add(this.lbNWStatus2, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbDeviceStatus2, 1, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1000, 96);
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.lbFullName2, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbRoleName2, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.lbDeptName2, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.lbOrgName2, 1, 3);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // 
            // label11
            // 
            this.label11.AutoSize = false;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 22);
            this.label11.Text = "Họ và tên:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFullName2
            // 
            this.lbFullName2.AutoSize = false;
            this.lbFullName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFullName2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFullName2.Name = "lbFullName2";
            this.lbFullName2.Size = new System.Drawing.Size(300, 22);
            this.lbFullName2.Text = "";
            this.lbFullName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = false;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 22);
            this.label12.Text = "Vai trò:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRoleName2
            // 
            this.lbRoleName2.AutoSize = false;
            this.lbRoleName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRoleName2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRoleName2.Name = "lbRoleName2";
            this.lbRoleName2.Size = new System.Drawing.Size(300, 22);
            this.lbRoleName2.Text = "";
            this.lbRoleName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = false;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 22);
            this.label13.Text = "Phòng ban:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeptName2
            // 
            this.lbDeptName2.AutoSize = false;
            this.lbDeptName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDeptName2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDeptName2.Name = "lbDeptName2";
            this.lbDeptName2.Size = new System.Drawing.Size(300, 22);
            this.lbDeptName2.Text = "";
            this.lbDeptName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = false;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 22);
            this.label14.Text = "Đơn vị:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOrgName2
            // 
            this.lbOrgName2.AutoSize = false;
            this.lbOrgName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbOrgName2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOrgName2.Name = "lbOrgName2";
            this.lbOrgName2.Size = new System.Drawing.Size(300, 22);
            this.lbOrgName2.Text = "";
            this.lbOrgName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNWStatus2
            // 
            this.lbNWStatus2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNWStatus2.FlatAppearance.BorderSize = 0;
            this.lbNWStatus2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbNWStatus2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNWStatus2.ImageIndex = 0;
            this.lbNWStatus2.ImageList = this.listImageStatusConmection;
            this.lbNWStatus2.Name = "lbNWStatus2";
            this.lbNWStatus2.TabIndex = 1;
            this.lbNWStatus2.TabStop = false;
            this.lbNWStatus2.Text = "Trạng thái mạng: Mất kết nối ";
            this.lbNWStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNWStatus2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lbNWStatus2.UseVisualStyleBackColor = true;
            // 
            // lbDeviceStatus2
            // 
            this.lbDeviceStatus2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDeviceStatus2.FlatAppearance.BorderSize = 0;
            this.lbDeviceStatus2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbDeviceStatus2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDeviceStatus2.ImageIndex = 1;
            this.lbDeviceStatus2.ImageList = this.listImageStatusConmection;
            this.lbDeviceStatus2.Name = "lbDeviceStatus2";
            this.lbDeviceStatus2.TabIndex = 2;
            this.lbDeviceStatus2.TabStop = false;
            this.lbDeviceStatus2.Text = "Thiết bị: Không khả dụng";
            this.lbDeviceStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDeviceStatus2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lbDeviceStatus2.UseVisualStyleBackColor = true;
            // 
            // tcConnectAndSign
            // 
            this.tcConnectAndSign.Controls.Add(this.tpConnectSetting);
            this.tcConnectAndSign.Controls.Add(this.tpSignature);
            this.tcConnectAndSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcConnectAndSign.Name = "tcConnectAndSign";
            this.tcConnectAndSign.SelectedIndex = 0;
            this.tcConnectAndSign.TabIndex = 1;
            this.tcConnectAndSign.SelectedIndexChanged += new System.EventHandler(this.tcConnectAndSign_SelectedIndexChanged);
            this.tcConnectAndSign.Enter += new System.EventHandler(this.tcConnectAndSign_Enter);
            // 
            // tpConnectSetting
            // 
            this.tpConnectSetting.Controls.Add(this.dataGridOldConnect);
            this.tpConnectSetting.Controls.Add(this.panel15);
            this.tpConnectSetting.Controls.Add(this.pnConnect);
            this.tpConnectSetting.Name = "tpConnectSetting";
            this.tpConnectSetting.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tpConnectSetting.Text = "Kết nối máy quét";
            this.tpConnectSetting.UseVisualStyleBackColor = true;
            // 
            // pnConnect
            // 
            this.pnConnect.Controls.Add(this.panel16);
            this.pnConnect.Controls.Add(this.lbIP);
            this.pnConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnConnect.Name = "pnConnect";
            this.pnConnect.Size = new System.Drawing.Size(1000, 60);
            this.pnConnect.Paint += new System.Windows.Forms.PaintEventHandler(this.pnConnect_Paint);
            // 
            // lbIP
            // 
            this.lbIP.AutoSize = true;
            this.lbIP.Location = new System.Drawing.Point(10, 20);
            this.lbIP.Name = "lbIP";
            this.lbIP.Text = "Thiết bị khả dụng:";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.btnConnect);
            this.panel16.Controls.Add(this.cbbConnectAvail);
            this.panel16.Location = new System.Drawing.Point(150, 8);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(520, 44);
            this.panel16.Paint += new System.Windows.Forms.PaintEventHandler(this.panel16_Paint);
            // 
            // cbbConnectAvail
            // 
            this.cbbConnectAvail.FormattingEnabled = true;
            this.cbbConnectAvail.Location = new System.Drawing.Point(0, 10);
            this.cbbConnectAvail.Name = "cbbConnectAvail";
            this.cbbConnectAvail.Size = new System.Drawing.Size(320, 24);
            this.cbbConnectAvail.TabIndex = 0;
            // 
            // btnConnect
            // 
            this.btnConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect.Location = new System.Drawing.Point(335, 3);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(150, 38);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "Kết nối";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // dataGridOldConnect
            // 
            this.dataGridOldConnect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.headerOldConnect,
            this.headerNameConfig,
            this.headerStatus,
            this.headerActive,
            this.headerDeleteConnection});
            this.dataGridOldConnect.AllowUserToAddRows = false;
            this.dataGridOldConnect.AllowUserToDeleteRows = false;
            this.dataGridOldConnect.AllowUserToResizeRows = false;
            this.dataGridOldConnect.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridOldConnect.BackgroundColor = System.Drawing.Color.White;
            this.dataGridOldConnect.ColumnHeadersHeight = 36;
            this.dataGridOldConnect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridOldConnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridOldConnect.MultiSelect = false;
            this.dataGridOldConnect.Name = "dataGridOldConnect";
            this.dataGridOldConnect.ReadOnly = true;
            this.dataGridOldConnect.RowHeadersVisible = false;
            this.dataGridOldConnect.RowTemplate.Height = 36;
            this.dataGridOldConnect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridOldConnect.TabIndex = 2;
            this.dataGridOldConnect.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridOldConnect_CellContentClick);
            this.dataGridOldConnect.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridOldConnect_CellPainting);
            // 
            // headerOldConnect
            // 
            this.headerOldConnect.DataPropertyName = "ID";
            this.headerOldConnect.FillWeight = 30F;
            this.headerOldConnect.HeaderText = "STT";
            this.headerOldConnect.Name = "headerOldConnect";
            this.headerOldConnect.ReadOnly = true;
            this.headerOldConnect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerNameConfig
            // 
            this.headerNameConfig.DataPropertyName = "Name";
            this.headerNameConfig.FillWeight = 150F;
            this.headerNameConfig.HeaderText = "Tên thiết bị";
            this.headerNameConfig.Name = "headerNameConfig";
            this.headerNameConfig.ReadOnly = true;
            this.headerNameConfig.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerStatus
            // 
            this.headerStatus.DataPropertyName = "IsActive";
            this.headerStatus.FillWeight = 80F;
            this.headerStatus.HeaderText = "Trạng thái";
            this.headerStatus.Name = "headerStatus";
            this.headerStatus.ReadOnly = true;
            this.headerStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerActive
            // 
            this.headerActive.FillWeight = 60F;
            this.headerActive.HeaderText = "Kết nối";
            this.headerActive.Name = "headerActive";
            this.headerActive.Text = "Kết nối";
            this.headerActive.UseColumnTextForButtonValue = true;
            // 
            // headerDeleteConnection
            // 
            this.headerDeleteConnection.FillWeight = 60F;
            this.headerDeleteConnection.HeaderText = "Xóa";
            this.headerDeleteConnection.Name = "headerDeleteConnection";
            this.headerDeleteConnection.Text = "Xóa";
            this.headerDeleteConnection.UseColumnTextForButtonValue = true;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.fpPagesConfigurations);
            this.panel15.Controls.Add(this.lbPagesConfiguraion);
            this.panel15.Controls.Add(this.upDownPagesConfiguration);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Name = "panel15";
            this.panel15.Padding = new System.Windows.Forms.Padding(0, 0, 230, 0);
            this.panel15.Size = new System.Drawing.Size(1000, 40);
            // 
            // fpPagesConfigurations
            // 
            this.fpPagesConfigurations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpPagesConfigurations.Name = "fpPagesConfigurations";
            // 
            // lbPagesConfiguraion
            // 
            this.lbPagesConfiguraion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPagesConfiguraion.AutoSize = false;
            this.lbPagesConfiguraion.Location = new System.Drawing.Point(780, 10);
            this.lbPagesConfiguraion.Name = "lbPagesConfiguraion";
            this.lbPagesConfiguraion.Size = new System.Drawing.Size(150, 22);
            this.lbPagesConfiguraion.Text = "Số dòng mỗi trang:";
            this.lbPagesConfiguraion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // upDownPagesConfiguration
            // 
            this.upDownPagesConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.upDownPagesConfiguration.Location = new System.Drawing.Point(935, 9);
            this.upDownPagesConfiguration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownPagesConfiguration.Name = "upDownPagesConfiguration";
            this.upDownPagesConfiguration.Size = new System.Drawing.Size(55, 22);
            this.upDownPagesConfiguration.TabIndex = 0;
            this.upDownPagesConfiguration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownPagesConfiguration.ValueChanged += new System.EventHandler(this.upDownPagesConfiguration_ValueChanged);
            // 
            // tpSignature
            // 
            this.tpSignature.Controls.Add(this.datagridSignatureOption);
            this.tpSignature.Controls.Add(this.panel17);
            this.tpSignature.Controls.Add(this.pnSetUpSignature);
            this.tpSignature.Name = "tpSignature";
            this.tpSignature.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tpSignature.Text = "Chữ ký số";
            this.tpSignature.UseVisualStyleBackColor = true;
            // 
            // pnSetUpSignature
            // 
            this.pnSetUpSignature.Controls.Add(this.cbDefaultSignBook);
            this.pnSetUpSignature.Controls.Add(this.label8);
            this.pnSetUpSignature.Controls.Add(this.btnAddSignature);
            this.pnSetUpSignature.Controls.Add(this.ptbSignature);
            this.pnSetUpSignature.Controls.Add(this.btnSelectPathImage);
            this.pnSetUpSignature.Controls.Add(this.tbImagePath);
            this.pnSetUpSignature.Controls.Add(this.lbImagePath);
            this.pnSetUpSignature.Controls.Add(this.tbToken);
            this.pnSetUpSignature.Controls.Add(this.lbToken);
            this.pnSetUpSignature.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSetUpSignature.Name = "pnSetUpSignature";
            this.pnSetUpSignature.Size = new System.Drawing.Size(1000, 140);
            this.pnSetUpSignature.Paint += new System.Windows.Forms.PaintEventHandler(this.pnSetUpSignature_Paint);
            // 
            // lbToken
            // 
            this.lbToken.AutoSize = true;
            this.lbToken.Location = new System.Drawing.Point(10, 16);
            this.lbToken.Name = "lbToken";
            this.lbToken.Text = "Mã token:";
            // 
            // tbToken
            // 
            this.tbToken.Location = new System.Drawing.Point(120, 13);
            this.tbToken.Name = "tbToken";
            this.tbToken.Size = new System.Drawing.Size(300, 24);
            this.tbToken.TabIndex = 1;
            // 
            // lbImagePath
            // 
            this.lbImagePath.AutoSize = true;
            this.lbImagePath.Location = new System.Drawing.Point(10, 56);
            this.lbImagePath.Name = "lbImagePath";
            this.lbImagePath.Text = "Ảnh chữ ký:";
            // 
            // tbImagePath
            // 
            this.tbImagePath.Location = new System.Drawing.Point(120, 53);
            this.tbImagePath.Name = "tbImagePath";
            this.tbImagePath.Size = new System.Drawing.Size(300, 24);
            this.tbImagePath.TabIndex = 3;
            // 
            // btnSelectPathImage
            // 
            this.btnSelectPathImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectPathImage.Location = new System.Drawing.Point(430, 48);
            this.btnSelectPathImage.Name = "btnSelectPathImage";
            this.btnSelectPathImage.Size = new System.Drawing.Size(110, 34);
            this.btnSelectPathImage.TabIndex = 4;
            this.btnSelectPathImage.Text = "Chọn ảnh";
            this.btnSelectPathImage.UseVisualStyleBackColor = true;
            this.btnSelectPathImage.Click += new System.EventHandler(this.btnSelectPathImage_Click);
            // 
            // ptbSignature
            // 
            this.ptbSignature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbSignature.Location = new System.Drawing.Point(560, 10);
            this.ptbSignature.Name = "ptbSignature";
            this.ptbSignature.Size = new System.Drawing.Size(150, 80);
            this.ptbSignature.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbSignature.TabStop = false;
            // 
            // btnAddSignature
            // 
            this.btnAddSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddSignature.Location = new System.Drawing.Point(120, 92);
            this.btnAddSignature.Name = "btnAddSignature";
            this.btnAddSignature.Size = new System.Drawing.Size(160, 38);
            this.btnAddSignature.TabIndex = 6;
            this.btnAddSignature.Text = "Thêm chữ ký";
            this.btnAddSignature.UseVisualStyleBackColor = true;
            this.btnAddSignature.Click += new System.EventHandler(this.btnAddSignature_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(740, 20);
            this.label8.Name = "label8";
            this.label8.Text = "Tự động ký số";
            // 
            // cbDefaultSignBook
            // 
            this.cbDefaultSignBook.Location = new System.Drawing.Point(860, 17);
            this.cbDefaultSignBook.Name = "cbDefaultSignBook";
            this.cbDefaultSignBook.Size = new System.Drawing.Size(48, 24);
            this.cbDefaultSignBook.TabIndex = 8;
            this.cbDefaultSignBook.UseVisualStyleBackColor = true;
            this.cbDefaultSignBook.CheckedChanged += new System.EventHandler(this.cbDefaultSignBook_CheckedChanged);
            // 
            // datagridSignatureOption
            // 
            this.datagridSignatureOption.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.headerIDSignature,
            this.headerToken,
            this.headerSignatureImage,
            this.headerIsActiveSignature,
            this.headerSelectSignature,
            this.headerDeleteSignature});
            this.datagridSignatureOption.AllowUserToAddRows = false;
            this.datagridSignatureOption.AllowUserToDeleteRows = false;
            this.datagridSignatureOption.AllowUserToResizeRows = false;
            this.datagridSignatureOption.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.datagridSignatureOption.BackgroundColor = System.Drawing.Color.White;
            this.datagridSignatureOption.ColumnHeadersHeight = 36;
            this.datagridSignatureOption.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.datagridSignatureOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridSignatureOption.MultiSelect = false;
            this.datagridSignatureOption.Name = "datagridSignatureOption";
            this.datagridSignatureOption.ReadOnly = true;
            this.datagridSignatureOption.RowHeadersVisible = false;
            this.datagridSignatureOption.RowTemplate.Height = 48;
            this.datagridSignatureOption.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridSignatureOption.TabIndex = 2;
            this.datagridSignatureOption.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridSignatureOption_CellContentClick);
            this.datagridSignatureOption.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.datagridSignatureOption_CellPainting);
            // 
            // headerIDSignature
            // 
            this.headerIDSignature.DataPropertyName = "Id";
            this.headerIDSignature.FillWeight = 30F;
            this.headerIDSignature.HeaderText = "STT";
            this.headerIDSignature.Name = "headerIDSignature";
            this.headerIDSignature.ReadOnly = true;
            this.headerIDSignature.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerToken
            // 
            this.headerToken.DataPropertyName = "Token";
            this.headerToken.FillWeight = 150F;
            this.headerToken.HeaderText = "Token";
            this.headerToken.Name = "headerToken";
            this.headerToken.ReadOnly = true;
            this.headerToken.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerSignatureImage
            // 
            this.headerSignatureImage.DataPropertyName = "SignatureImage";
            this.headerSignatureImage.FillWeight = 80F;
            this.headerSignatureImage.HeaderText = "Chữ ký";
            this.headerSignatureImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.headerSignatureImage.Name = "headerSignatureImage";
            this.headerSignatureImage.ReadOnly = true;
            // 
            // headerIsActiveSignature
            // 
            this.headerIsActiveSignature.DataPropertyName = "IsActive";
            this.headerIsActiveSignature.FillWeight = 80F;
            this.headerIsActiveSignature.HeaderText = "Trạng thái";
            this.headerIsActiveSignature.Name = "headerIsActiveSignature";
            this.headerIsActiveSignature.ReadOnly = true;
            this.headerIsActiveSignature.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // headerSelectSignature
            // 
            this.headerSelectSignature.FillWeight = 60F;
            this.headerSelectSignature.HeaderText = "Chọn";
            this.headerSelectSignature.Name = "headerSelectSignature";
            this.headerSelectSignature.Text = "Chọn";
            this.headerSelectSignature.UseColumnTextForButtonValue = true;
            // 
            // headerDeleteSignature
            // 
            this.headerDeleteSignature.FillWeight = 60F;
            this.headerDeleteSignature.HeaderText = "Xóa";
            this.headerDeleteSignature.Name = "headerDeleteSignature";
            this.headerDeleteSignature.Text = "Xóa";
            this.headerDeleteSignature.UseColumnTextForButtonValue = true;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.fpPageSignature);
            this.panel17.Controls.Add(this.label7);
            this.panel17.Controls.Add(this.upDownPageSignature);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel17.Name = "panel17";
            this.panel17.Padding = new System.Windows.Forms.Padding(0, 0, 230, 0);
            this.panel17.Size = new System.Drawing.Size(1000, 40);
            // 
            // fpPageSignature
            // 
            this.fpPageSignature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpPageSignature.Name = "fpPageSignature";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = false;
            this.label7.Location = new System.Drawing.Point(780, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 22);
            this.label7.Text = "Số dòng mỗi trang:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // upDownPageSignature
            // 
            this.upDownPageSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.upDownPageSignature.Location = new System.Drawing.Point(935, 9);
            this.upDownPageSignature.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownPageSignature.Name = "upDownPageSignature";
            this.upDownPageSignature.Size = new System.Drawing.Size(55, 22);
            this.upDownPageSignature.TabIndex = 0;
            this.upDownPageSignature.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownPageSignature.ValueChanged += new System.EventHandler(this.upDownPageSignature_ValueChanged);
            // 
            // axFiScn1
            // 
            this.axFiScn1.Location = new System.Drawing.Point(0, 0);
            this.axFiScn1.Name = "axFiScn1";
            this.axFiScn1.Size = new System.Drawing.Size(1, 1);
            this.axFiScn1.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.axFiScn1);
            this.Controls.Add(this.pnLogin);
            this.Controls.Add(this.tcMainDisplay);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::View.Properties.Resources.application;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Quản lý văn bản";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.upDownPageSignature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridSignatureOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSignature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPagesConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOldConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPreviewPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeletePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReversePages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFullScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrevPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteListDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditListDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintExcelReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUploadDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLogo)).EndInit();
            this.fpPageSignature.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.pnSetUpSignature.ResumeLayout(false);
            this.pnSetUpSignature.PerformLayout();
            this.tpSignature.ResumeLayout(false);
            this.fpPagesConfigurations.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.pnConnect.ResumeLayout(false);
            this.pnConnect.PerformLayout();
            this.tpConnectSetting.ResumeLayout(false);
            this.tcConnectAndSign.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tbButtonsActionFields.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.fpFillFields.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnContainPreviewImage.ResumeLayout(false);
            this.pnPreview.ResumeLayout(false);
            this.pnActionPreview.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.fpPagesDocumentTable.ResumeLayout(false);
            this.pnPageSizeSetting.ResumeLayout(false);
            this.pnFilter.ResumeLayout(false);
            this.pnFilter.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnActionScan.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableAction.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableCommonStatus.ResumeLayout(false);
            this.tpSetting.ResumeLayout(false);
            this.tpFill.ResumeLayout(false);
            this.tpDashBoard.ResumeLayout(false);
            this.tcMainDisplay.ResumeLayout(false);
            this.pnLogin.ResumeLayout(false);
            this.pnLogin.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
