using System;
using System.Collections.Generic;

using AxFiScnLib;
using Model.Barcode;
using Model.Data;
using Model.Extension;
using Model.Logging;
using Model.Pattern;
using Model.Settings;

namespace Model.Device
{
    /// <summary>
    /// Drives the scanner control: opens the device of a configuration, scans with it and groups
    /// the scanned pages into new books by the configuration's ScanMode. The control raises its
    /// events on the UI thread, so the pages are handled there one at a time.
    /// </summary>
    public class DeviceManager : Singleton<DeviceManager>, IControllable
    {
        public event EventHandler<PropertyEventArgs<DeviceConnectionState>> ConnectionStateChanged;

        public Configuration CurrentConfig { get; private set; }

        private DeviceManager()
        {
            _barcodeChecker = new BarcodeChecker();
            _state = DeviceConnectionState.Disconnected;
        }

        public void Init(AxFiScn scanner, int hwnd)
        {
            Logger.Debug("Init scanner control");
            _scanner = scanner;
            _hwnd = hwnd;
            _scanner.PageScanned += Scanner_PageScanned;
            _scanner.ScanCompleted += Scanner_ScanCompleted;
        }

        public List<string> GetAvailableDevices()
        {
            List<string> devices = new List<string>(_scanner.GetDeviceNames());
            Logger.Debug($"Available devices: {string.Join(", ", devices)}");
            return devices;
        }

        /// <summary>
        /// Reports Connecting, then Connected, or Disconnected with a message when the device
        /// cannot be opened. CurrentConfig is the given configuration either way.
        /// </summary>
        public void Connect(Configuration config)
        {
            Logger.Debug("Connect to " + config.Name);
            CurrentConfig = config;
            SetState(DeviceConnectionState.Connecting);
            if (_scanner.OpenScanner(_hwnd, config.Name) == 0)
            {
                Logger.Info("Connected to " + config.Name);
                SetState(DeviceConnectionState.Connected);
            }
            else
            {
                SetState(DeviceConnectionState.Disconnected);
                Message.Error("Không thể kết nối thiết bị " + config.Name);
            }
        }

        /// <summary>
        /// Scans one- or two-sided as CurrentConfig's PaperSupply says. The pages arrive later
        /// through the control's events.
        /// </summary>
        public void Scan()
        {
            Logger.Debug($"Scan {CurrentConfig.Name}: {CurrentConfig.PaperSupply}, {CurrentConfig.Mode}, {CurrentConfig.Extension}");
            _scanner.Duplex = CurrentConfig.PaperSupply == PaperSupply.Double;
            _book = null;
            _sheetPages = 0;
            if (_scanner.StartScan() != 0)
            {
                Message.Error("Không thể quét từ thiết bị " + CurrentConfig.Name);
            }
        }

        public void Stop()
        {
            Logger.Debug("Stop scanning");
            _scanner.CancelScan();
        }

        /// <summary>
        /// Closes the device and reports Disconnected. Returns whether a device was open.
        /// </summary>
        public bool Disconnect()
        {
            Logger.Debug("Disconnect scanner");
            bool wasOpen = _scanner.CloseScanner() == 0;
            SetState(DeviceConnectionState.Disconnected);
            return wasOpen;
        }

        private void SetState(DeviceConnectionState state)
        {
            Logger.Debug($"Scanner state {_state} -> {state}");
            DeviceConnectionState old = _state;
            _state = state;
            ConnectionStateChanged?.Invoke(this, new PropertyEventArgs<DeviceConnectionState>(old, state));
        }

        /// <summary>
        /// Single: one page a document. Double: two pages (a sheet's front and back) a document.
        /// Multiple: a page with a barcode ends the document and starts the next; it is not kept.
        /// </summary>
        private void Scanner_PageScanned(object sender, PageScannedEventArgs e)
        {
            Logger.Debug("Scanned page " + e.FileName);
            try
            {
                if (CurrentConfig.Mode == ScanMode.Multiple && _barcodeChecker.IsBarcode(e.FileName))
                {
                    Logger.Debug("Separator page " + e.FileName);
                    FinishBook();
                    return;
                }
                if (_book == null)
                {
                    _book = DocumentManager.GetInstance().ActiveNewBook();
                    Logger.Debug("Scan into new book " + _book.Name);
                }
                _book.AddPage(e.FileName);
                _sheetPages++;
                if (CurrentConfig.Mode == ScanMode.Single || (CurrentConfig.Mode == ScanMode.Double && _sheetPages == 2))
                {
                    FinishBook();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to add scanned page " + e.FileName, ex);
            }
        }

        private void Scanner_ScanCompleted(object sender, EventArgs e)
        {
            Logger.Debug("Scan completed");
            FinishBook();
        }

        /// <summary>
        /// Saves the current book to its OutputPath and shows it. A book whose pages were all
        /// dropped is deleted instead.
        /// </summary>
        private void FinishBook()
        {
            Book book = _book;
            _book = null;
            _sheetPages = 0;
            if (book == null)
            {
                return;
            }
            if (book.Empty)
            {
                Logger.Error("Delete empty scanned book " + book.Name);
                DocumentManager.GetInstance().DeleteBook(book.Name);
                return;
            }
            Logger.Debug($"Save scanned book {book.Name} as {CurrentConfig.Extension}");
            book.Export("", CurrentConfig.Extension);
            DocumentManager.GetInstance().RaiseBookLoaded();
        }

        private AxFiScn _scanner;
        private int _hwnd;
        private DeviceConnectionState _state;
        private BarcodeChecker _barcodeChecker;
        private Book _book;
        private int _sheetPages;
    }
}
