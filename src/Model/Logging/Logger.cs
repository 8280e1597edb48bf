using System;
using System.IO;

namespace Model.Logging
{
    /// <summary>
    /// Writes time, level and text of each entry to ./Log/&lt;date&gt;.log and to the console.
    /// </summary>
    public static class Logger
    {
        private const string LOG_PATH = "./Log";
        private static readonly object s_lock = new object();
        private static string s_file;

        public static void Init()
        {
            Directory.CreateDirectory(LOG_PATH);
            // The date is fixed when Init runs, so entries written after midnight still go to that
            // day's file.
            s_file = Path.Combine(LOG_PATH, DateTime.Now.ToString("yyyy-MM-dd") + ".log");
        }

        public static void Debug(string text)
        {
            Write("DEBUG", text);
        }

        public static void Info(string text)
        {
            Write("INFO", text);
        }

        public static void Error(string text)
        {
            Write("ERROR", text);
        }

        public static void Error(string text, Exception e)
        {
            Write("ERROR", text + " " + e);
        }

        private static void Write(string level, string text)
        {
            string line = string.Format("{0} [{1}] {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), level, text);
            // One lock covers both writes, so entries from different threads keep the same order
            // on the console and in the file.
            lock (s_lock)
            {
                try
                {
                    Console.WriteLine(line);
                }
                catch (NotSupportedException)
                {
                    // The console is already closed when finalizers log at exit.
                }
                // Until Init has run, entries go to the console only.
                if (s_file != null)
                {
                    File.AppendAllText(s_file, line + Environment.NewLine);
                }
            }
        }
    }
}
