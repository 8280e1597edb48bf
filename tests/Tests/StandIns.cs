/*
 * Sets up the shared environment for every test class before the first one uses StandIns. Static
 * field initializers locate the repository root. The static constructor then loads the program's
 * native libraries, clears the data folders, copies settings.json, and sends the program's message
 * boxes into Messages. Start launches a Python server once per port and keeps it alive for the
 * rest of the process. Wait polls a condition and pumps Windows Forms events until a deadline.
 * MakePage writes images for the tests to use as pages and signatures.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ImageMagick;
using Message = Model.Logging.Message;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the stand-in servers of stubs/server once for the test run, begins from an empty
    /// data folder, and captures the messages the program would show.
    /// </summary>
    internal static class StandIns
    {
        /// <summary>
        /// Initializers run before the static constructor body, so Root can already be used when
        /// settings.json is copied.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// This folder is passed to docserver.py as --store, and SubmitTests counts the PDFs in it.
        /// </summary>
        public static readonly string SubmitStore = Path.Combine(Path.GetTempPath(), "docserver-tests");
        public static readonly List<string> Messages = new List<string>();
        private static readonly List<Process> s_servers = new List<Process>();

        static StandIns()
        {
            // LoadNativeLibraries is non-public, so it is found and invoked through reflection on
            // the View assembly.
            typeof(View.Form1).Assembly.GetType("View.Program")
                .GetMethod("LoadNativeLibraries", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, null);
            // These are relative paths, so they resolve against the test run's working directory,
            // which is also where settings.json is copied.
            foreach (string folder in new[] { "./Database", "./Output", "./Validator", "./Sign" })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            File.Copy(Path.Combine(Root, "src/View/settings.json"), "./settings.json", true);
            // Returning OK answers every dialog without blocking. The lock is there because
            // messages may be raised from worker threads.
            Message.Shown = (icon, text) =>
            {
                lock (Messages)
                {
                    Messages.Add(text);
                }
                return DialogResult.OK;
            };
        }

        public static void DocServer()
        {
            Start("docserver.py", 4600, "--store", SubmitStore);
        }

        private static void Start(string script, int port, params string[] args)
        {
            lock (s_servers)
            {
                // A server already answering on the port, from an earlier call or an earlier
                // process, is reused rather than started again.
                if (IsListening(port))
                {
                    return;
                }
                // The shell ends the server when its input closes, which is when this process ends,
                // however it ends; s_servers keeps that input open until then.
                ProcessStartInfo info = new ProcessStartInfo("sh", string.Format("-c \"python3 {0} {1} {2} 2>>{3}.log & cat >/dev/null; kill $!\"",
                    Path.Combine(Root, "stubs/server", script), port, string.Join(" ", args), script));
                info.UseShellExecute = false;
                info.RedirectStandardInput = true;
                s_servers.Add(Process.Start(info));
                // The lock is held until the port answers, so a second caller cannot start a
                // duplicate server meanwhile.
                Wait(() => IsListening(port), "server " + script);
            }
        }

        private static bool IsListening(int port)
        {
            try
            {
                // A successful connect means something is listening. The connection is closed at
                // once by the using block.
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                // A refused connection throws SocketException, which counts as not listening.
                return false;
            }
        }

        public static void Wait(Func<bool> done, string what, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // With the default of 30 seconds and a 100 ms sleep, the condition is checked about
            // 300 times before the Assert fails the test.
            while (!done())
            {
                Assert.True(DateTime.Now < end, "Timed out waiting for " + what);
                // DoEvents lets queued UI-thread work run, such as events raised through the
                // message loop, which a plain sleep would block.
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// A JPEG page of one colour at the given dpi, optionally with lines of text on it.
        /// </summary>
        public static string MakePage(string path, Color color, int dpi = 300, params string[] lines)
        {
            // At the default of 300 dpi, 1654×1100 pixels is about 5.5×3.7 inches.
            using (Bitmap bitmap = new Bitmap(1654, 1100))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("Liberation Sans", 40, GraphicsUnit.Pixel))
            {
                g.Clear(color);
                for (int i = 0; i < lines.Length; i++)
                {
                    g.DrawString(lines[i], font, Brushes.Black, 100, 100 + 90 * i);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                using (MemoryStream png = new MemoryStream())
                {
                    bitmap.Save(png, ImageFormat.Png);
                    png.Position = 0;
                    // The bitmap is passed through an in-memory PNG so that Magick.NET can set the
                    // density metadata before writing.
                    using (MagickImage image = new MagickImage(png))
                    {
                        image.Density = new Density(dpi, dpi, DensityUnit.PixelsPerInch);
                        image.Write(path);
                    }
                }
            }
            // The path is returned unchanged so calls can be used inline as property values.
            return path;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Office.slnx")))
            {
                // Trimming the trailing slash first makes GetDirectoryName step up to the parent
                // instead of only dropping the slash.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }
    }
}
