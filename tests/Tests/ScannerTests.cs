/*
 * Tests DeviceManager scanning and ConfigurationManager persistence. The static constructor sets
 * SCANNER_FEEDER to an absolute ./Feeder path and initialises the shared scanner once for the
 * class. Feed writes numbered JPEGs into a per-device folder, and Color.Empty writes a QR code
 * reading "SEPARATOR" in place of a page. ScanWith connects with a given configuration, scans, and
 * gathers books from NewBookLoaded until two books exist and both have their PDFs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using AxFiScnLib;
using Model.Data;
using Model.Device;
using Model.Settings;
using Xunit;
using ZXing;
using ZXing.Common;

namespace Tests
{
    public class ScannerTests
    {
        private static readonly string s_feeder = Path.GetFullPath("./Feeder");
        private static readonly DeviceManager s_scanner;

        /// <summary>
        /// A static constructor runs once, before the class is first used. The environment variable
        /// is set before Init.
        /// </summary>
        static ScannerTests()
        {
            StandIns.DocServer();
            s_scanner = DeviceManager.GetInstance();
            Environment.SetEnvironmentVariable("SCANNER_FEEDER", s_feeder);
            s_scanner.Init(new AxFiScn(), 0);
        }

        private static void Feed(string device, params Color[] pages)
        {
            for (int i = 0; i < pages.Length; i++)
            {
                // D2 pads the index to two digits (00.jpg, 01.jpg, ...), which keeps pages in
                // order up to 100 per device.
                string path = Path.Combine(s_feeder, device, $"{i:D2}.jpg");
                // Color equality compares more than the ARGB value, so only Color.Empty itself
                // takes this branch; a transparent FromArgb(0, 0, 0, 0) does not.
                if (pages[i] == Color.Empty)
                {
                    // A 600x600 QR code saved at 300 dpi.
                    var writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = new EncodingOptions { Width = 600, Height = 600 } };
                    using (Bitmap code = writer.Write("SEPARATOR"))
                    {
                        code.SetResolution(300, 300);
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        code.Save(path, ImageFormat.Jpeg);
                    }
                }
                else
                {
                    StandIns.MakePage(path, pages[i]);
                }
            }
        }

        private static List<Book> ScanWith(string device, ScanMode mode, PaperSupply supply)
        {
            List<Book> books = new List<Book>();
            // The handler is removed after the wait, so later scans do not add to this list.
            EventHandler<Model.Pattern.PropertyEventArgs<Book>> loaded = (s, e) => books.Add(e.NewValue);
            DocumentManager.GetInstance().NewBookLoaded += loaded;
            Configuration config = new Configuration { Name = device, Mode = mode, PaperSupply = supply, Extension = OutputExtension.Pdf };
            s_scanner.Connect(config);
            Assert.Same(config, s_scanner.CurrentConfig);
            s_scanner.Scan();
            // The wait ends only when exactly two books exist, which is the count both scan tests
            // expect.
            StandIns.Wait(() => books.Count == 2 && books.All(b => File.Exists(b.OutputPath + ".pdf")), "scan");
            DocumentManager.GetInstance().NewBookLoaded -= loaded;
            return books;
        }

        [Fact]
        public void TwoSidedSheetsMakeTwoPageDocumentsSavedAsPdf()
        {
            StandIns.DocServer();
            // Four sides in duplex mode are expected to form two books of two pages each, each
            // with New as its newest state.
            Feed("Duplex", Color.Red, Color.Green, Color.Blue, Color.Yellow);
            List<Book> books = ScanWith("Duplex", ScanMode.Double, PaperSupply.Double);
            Assert.All(books, b => Assert.Equal(2, b.PageCount));
            Assert.All(books, b => Assert.Equal(DocumentState.New, b.GetNewestState().State));
        }

        [Fact]
        public void ABarcodePageSeparatesDocumentsAndIsNotKept()
        {
            StandIns.DocServer();
            // Red, Green, separator, Blue is expected to give books of 2 and 1 pages, with the
            // separator page dropped.
            Feed("Batch", Color.Red, Color.Green, Color.Empty, Color.Blue);
            List<Book> books = ScanWith("Batch", ScanMode.Multiple, PaperSupply.Single);
            Assert.Equal(new[] { 2, 1 }, books.Select(b => b.PageCount));
        }

        [Fact]
        public void ADeviceThatIsNotThereIsNotConnected()
        {
            StandIns.DocServer();
            List<DeviceConnectionState> states = new List<DeviceConnectionState>();
            s_scanner.ConnectionStateChanged += (s, e) => states.Add(e.NewValue);
            Feed("Simplex", Color.White);
            Assert.Contains("Simplex", s_scanner.GetAvailableDevices());

            // A name with no feeder folder must produce exactly Connecting then Disconnected, plus
            // a message naming the device.
            s_scanner.Connect(new Configuration { Name = "Missing" });
            Assert.Equal("Connecting Disconnected", string.Join(" ", states));
            Assert.Contains(StandIns.Messages, m => m.Contains("Missing"));
        }

        [Fact]
        public void ConnectionsAreActivatedDeletedAndSurviveARestart()
        {
            StandIns.DocServer();
            ConfigurationManager configs = ConfigurationManager.GetInstance();
            int before = configs.GetAllConfigurations().Count;
            // Activating an existing name replaces that entry in place: after A, B and A again,
            // the count grows by two, only A is active, and the new A instance sits where the
            // first A was.
            configs.Active(new Configuration { Name = "A" });
            configs.Active(new Configuration { Name = "B" });
            Configuration again = new Configuration { Name = "A", Mode = ScanMode.Double };
            configs.Active(again);
            Assert.Equal(before + 2, configs.GetAllConfigurations().Count);
            Assert.Equal(new[] { "A" }, configs.GetAllConfigurations().Where(c => c.IsActive).Select(c => c.Name));
            Assert.Same(again, configs.GetAllConfigurations()[before]);

            // Removing A moves B to its index, and B's Id is renumbered to match that position.
            configs.DeleteConfig(before);
            Configuration b = configs.GetAllConfigurations()[before];
            Assert.Equal(before, b.Id);

            // The non-public constructor builds a second manager that must read the saved list,
            // with B in A's old place and one entry fewer.
            ConfigurationManager restarted = (ConfigurationManager)Activator.CreateInstance(typeof(ConfigurationManager), true);
            Assert.Equal("B", restarted.GetAllConfigurations()[before].Name);
            Assert.Equal(before + 1, restarted.GetAllConfigurations().Count);
            Assert.Equal("http://127.0.0.1:4600", restarted.ServerUrl);
        }
    }
}
