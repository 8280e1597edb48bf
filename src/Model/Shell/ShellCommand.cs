using System;
using System.Diagnostics;

using Model.Logging;
using Model.Pattern;

namespace Model.Shell
{
    /// <summary>
    /// Runs a program off the caller's thread and hands its exit code and both streams to a
    /// callback.
    /// </summary>
    public class ShellCommand
    {
        public class Response
        {
            public int ExitCode { get; set; }
            public string OutputStream { get; set; }
            public string ErrorStream { get; set; }
        }

        /// <summary>
        /// The callback may be null. A program that cannot be started answers with ExitCode -1 and
        /// the error text.
        /// </summary>
        public void ExecuteAsycn(string file, string arguments, Action<Response> callback, string workingDirectory)
        {
            Handler.Post(() =>
            {
                Response response = Execute(file, arguments, workingDirectory);
                // The callback runs on the Handler thread, not on the caller's thread.
                callback?.Invoke(response);
            });
        }

        private Response Execute(string file, string arguments, string workingDirectory)
        {
            Logger.Debug($"Execute {file} {arguments}");
            Response response = new Response();
            try
            {
                using (Process proc = new Process())
                {
                    proc.StartInfo.FileName = file;
                    proc.StartInfo.Arguments = arguments;
                    proc.StartInfo.WorkingDirectory = workingDirectory;
                    // Redirecting the streams requires UseShellExecute to be false.
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.StartInfo.RedirectStandardError = true;
                    proc.Start();
                    // Stderr is drained in the background while stdout is read. If both were read
                    // one after the other, a child that filled the stderr pipe would block, and
                    // both sides would wait forever.
                    var error = proc.StandardError.ReadToEndAsync();
                    response.OutputStream = proc.StandardOutput.ReadToEnd();
                    response.ErrorStream = error.Result;
                    // Both streams are at end here. ExitCode can be read only after the process
                    // has exited.
                    proc.WaitForExit();
                    response.ExitCode = proc.ExitCode;
                }
            }
            catch (Exception e)
            {
                // Every exception maps to -1, including a program that cannot be started and a
                // failure while reading.
                response.ExitCode = -1;
                response.OutputStream = "";
                response.ErrorStream = e.Message;
            }
            Logger.Debug($"Execute {file} {arguments} exit with code {response.ExitCode}");
            return response;
        }
    }
}
