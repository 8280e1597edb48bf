// Stand-in for the scanner's ActiveX control (AxFiScnLib.AxFiScn) and the scanner device behind it.
// Each device is a subfolder of the feeder folder: the environment variable SCANNER_FEEDER, or by
// default the folder "Feeder" beside the program. A scan of the open device hands on that
// subfolder's image files in name order, one page event each, then the end-of-batch event.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AxFiScnLib
{
    public class PageScannedEventArgs : EventArgs
    {
        public PageScannedEventArgs(string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// The image file of the scanned page.
        /// </summary>
        public string FileName { get; private set; }
    }

    public class AxFiScn : Control
    {
        private static readonly string[] IMAGE_EXTENSIONS = { ".jpg", ".jpeg", ".png", ".tif", ".tiff" };

        private string _device;
        private volatile bool _cancel;

        public event EventHandler<PageScannedEventArgs> PageScanned;
        public event EventHandler ScanCompleted;

        /// <summary>
        /// Two-sided feeding. The feeder's files already hold every side, so they are delivered
        /// as they lie either way.
        /// </summary>
        public bool Duplex { get; set; }

        private static string FeederPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("SCANNER_FEEDER");
                return string.IsNullOrEmpty(path) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Feeder") : path;
            }
        }

        /// <summary>
        /// The names of the attached devices, sorted; none when the feeder folder is missing.
        /// </summary>
        public string[] GetDeviceNames()
        {
            if (!Directory.Exists(FeederPath))
            {
                return new string[0];
            }
            return Directory.GetDirectories(FeederPath).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// Opens the named device for the window hWnd, closing any device open before. Returns 0,
        /// or -1 when no such device is attached.
        /// </summary>
        public int OpenScanner(int hWnd, string deviceName)
        {
            CloseScanner();
            if (string.IsNullOrEmpty(deviceName) || !GetDeviceNames().Contains(deviceName))
            {
                return -1;
            }
            _device = deviceName;
            return 0;
        }

        /// <summary>
        /// Ends a running scan and closes the device. Returns 0, or -1 when none was open.
        /// </summary>
        public int CloseScanner()
        {
            _cancel = true;
            if (_device == null)
            {
                return -1;
            }
            _device = null;
            return 0;
        }

        /// <summary>
        /// Starts feeding the open device's pages on a worker thread; the events are raised on this
        /// control's thread. Returns 0, or -1 when no device is open.
        /// </summary>
        public int StartScan()
        {
            if (_device == null)
            {
                return -1;
            }
            string[] files = Directory.GetFiles(Path.Combine(FeederPath, _device))
                .Where(f => IMAGE_EXTENSIONS.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal)
                .ToArray();
            _cancel = false;
            // The events are marshalled through this control's window, which a hidden control
            // does not create by itself.
            if (!IsHandleCreated)
            {
                CreateHandle();
            }
            Thread feeder = new Thread(() =>
            {
                try
                {
                    foreach (string file in files)
                    {
                        if (_cancel)
                        {
                            break;
                        }
                        Invoke(new Action(() => PageScanned?.Invoke(this, new PageScannedEventArgs(file))));
                    }
                    Invoke(new Action(() => ScanCompleted?.Invoke(this, EventArgs.Empty)));
                }
                catch (InvalidOperationException)
                {
                    // The window closed during the scan.
                }
            });
            feeder.IsBackground = true;
            feeder.Start();
            return 0;
        }

        /// <summary>
        /// Stops feeding after the current page; the end-of-batch event still follows.
        /// </summary>
        public void CancelScan()
        {
            _cancel = true;
        }
    }
}
