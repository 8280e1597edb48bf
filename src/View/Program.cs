using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace View
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            LoadNativeLibraries();
            Application.ThreadException += new ThreadExceptionEventHandler(Form1.Form1_UIThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Form1.CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string file, int mode);

        /// <summary>
        /// On Linux, Magick's native library carries its own copies of GLib and Fontconfig, which
        /// clash with the system's copies that System.Drawing loads. Magick is loaded first with
        /// its symbols bound to itself and kept private (RTLD_NOW, not global), then System.Drawing,
        /// so each keeps its own. Elsewhere the file is not there and nothing is done.
        /// </summary>
        internal static void LoadNativeLibraries()
        {
            string magick = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "libMagick.Native-Q8-" + RuntimeInformation.ProcessArchitecture.ToString().ToLower() + ".dll.so");
            if (File.Exists(magick))
            {
                dlopen(magick, 2);
                new Bitmap(1, 1).Dispose();
            }
        }
    }
}
