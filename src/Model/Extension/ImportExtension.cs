/*
 * Adds the pages of imported files to a book, choosing a path by file extension. A PDF is
 * rasterised by an external pdftopng process into a temp folder, and its PNGs are taken as they
 * appear and by a final sweep; JPG and PNG files are added directly; any other format is read with
 * Magick.NET at 300 pixels per inch, one page per frame. Each running converter is kept in a
 * locked map by book name, so CancelImport can kill it. The public Import raises ImportState
 * notifications around a loop that logs and skips files that fail.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ImageMagick;
using Model.Data;
using Model.Logging;
using Model.Barcode;

namespace Model.Extension
{

    public static class ImportExtension
    {
        /// <summary>
        /// Keyed by book name and guarded by s_lock; a second PDF import for the same name replaces
        /// the entry.
        /// </summary>
        private static Dictionary<string, Process> s_process = new Dictionary<string, Process>();
        private static object s_lock = new object();
        private static BarcodeChecker s_barcodeChecker = new BarcodeChecker();
        private static void ImportPdf(this Book book, string path)
        {
            // Pdf to png
            String tempDir = book.PageDirectory + "/temp/";

            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }
            // The watcher is armed before the converter starts, so pages are added while the
            // conversion is still running.
            var watcher = new FileSystemWatcher(tempDir);
            // Only LastWrite changes are watched; the handler may fire more than once for a file or
            // while it is still being written: such a read fails and the page is taken by a later
            // event or by the sweep after the converter ends.
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            // Only watch *.png file.
            watcher.Filter = "*.png";
            // Begin watching.
            watcher.EnableRaisingEvents = true;
            // Add event handlers.
            watcher.Changed += (object source, FileSystemEventArgs e) =>
            {
                Logger.Debug($"OnFileSystemChanged {e.FullPath}");
                book.AddPngPage(e.FullPath);
            };
            Process proc;
            // The process is registered before Start, so CancelImport can find it for the whole
            // run.
            lock (s_lock)
            {
                proc = new Process();
                s_process[book.Name] = proc;
            }
            proc.StartInfo.FileName = "pdftopng.exe";
            // The resolution comes from Book.MINIMUM_IMPORT_RESOLUTION; both paths are quoted so
            // that spaces survive.
            proc.StartInfo.Arguments = $"-r {Book.MINIMUM_IMPORT_RESOLUTION} \"{path}\" \"{tempDir}\"";
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.Start();
            // This blocks until the converter finishes or CancelImport kills it.
            proc.WaitForExit();
            lock (s_lock)
            {
                s_process.Remove(book.Name);
            }
            // The watcher is disposed before the sweep so that its events stop.
            watcher.Dispose();
            // The sweep picks up PNGs the watcher missed, in ordinal name order, which sorts by
            // character codes: "p10" comes before "p2" unless numbers are zero-padded.
            foreach (string png in Directory.GetFiles(tempDir, "*.png").OrderBy(f => f, StringComparer.Ordinal))
            {
                book.AddPngPage(png);
            }
            // Any PNG that still failed to load is removed here along with the folder.
            Directory.Delete(tempDir, true);
            Logger.Debug($"ImportPdf for {path} exit with code {proc.ExitCode}");
        }

        private static void AddPngPage(this Book book, string path)
        {
            // Locking on the book keeps watcher events and the sweep from adding pages at the same
            // time.
            lock (book)
            {
                try
                {
                    var img = Image.FromFile(path);
                    book.AddPage(img);
                    // Image.FromFile keeps the file locked until disposed, so disposing must come
                    // before File.Delete. A file is deleted only after AddPage succeeds, so a
                    // failed read leaves it for a later event or the sweep.
                    img.Dispose();
                    File.Delete(path);
                }
                catch (Exception e)
                {
                    Logger.Debug($"Page {path} is not ready: {e.Message}");
                }
            }
        }

        /// <summary>
        /// Does nothing if no converter is registered for this book name. After a kill, ImportPdf
        /// still sweeps and adds the PNGs already written.
        /// </summary>
        public static void CancelImport(this Book book)
        {
            Logger.Debug($"Cancel import of {book.Name}");
            Process proc = null;
            lock (s_lock)
            {
                if (s_process.ContainsKey(book.Name))
                {
                    proc = s_process[book.Name];
                }
            }
            if (proc != null)
            {
                if (proc.HasExited == false)
                {
                    proc.Kill();
                    proc.WaitForExit();
                }
                Logger.Debug($"Cancel import of {book.Name}. Cancelled");
            }
        }

        private static void Import(this Book book, string path)
        {
            Logger.Debug($"Importing {path}");
            // Extension matching ignores case.
            if (path.ToLower().EndsWith(".pdf"))
            {
                book.ImportPdf(path);
            }
            else if (path.ToLower().EndsWith(".jpg") || path.ToLower().EndsWith(".jpeg") || path.ToLower().EndsWith(".png"))
            {
                s_barcodeChecker.IsBarcode(path);
                book.AddPage(path);
            }
            else
            {
                // Each frame of a multi-frame file, such as a TIFF, becomes one page.
                var settings = new MagickReadSettings();
                settings.Density = new Density(300, DensityUnit.PixelsPerInch);
                settings.Depth = 24;

                MagickImageCollection collection = new MagickImageCollection(path, settings);
                foreach (var img in collection)
                {
                    book.AddPage(img.ToBitmapWithDensity(ImageFormat.Jpeg));
                    img.Dispose();
                }
                collection.Dispose();
            }
        }

        public static void Import(this Book book, List<string> files)
        {
            // An empty list reports Fail without a Start notification first.
            if (files.Count == 0)
            {
                Logger.Error("No file to import");
                book.NotifyProperty(nameof(book.Property.ImportState), PropertyState.Free, PropertyState.Fail);
                return;
            }
            // The old value passed is always Free, and the ImportState property itself is not
            // assigned in this method.
            book.NotifyProperty(nameof(book.Property.ImportState), PropertyState.Free, PropertyState.Start);
            Logger.Info($"Importing {files.Count} files to {book.Name}.");
            foreach (var file in files)
            {
                // InProgress is raised once per file, before that file is imported.
                book.NotifyProperty(nameof(book.Property.ImportState), PropertyState.Free, PropertyState.InProgress);
                try
                {

                    book.Import(file);
                }
                catch (Exception e)
                {
                    // A failing file is logged and the loop moves on; Success is still reported at
                    // the end, even if every file failed.
                    Logger.Error($"Import {file} Error.", e);
                }
            }
            book.NotifyProperty(nameof(book.Property.ImportState), PropertyState.Free, PropertyState.Success);
        }
    }
}
