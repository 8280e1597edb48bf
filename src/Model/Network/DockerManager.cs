/*
 * Brings up a container of the image named in the Ocr settings through the docker command line,
 * and raises DockerReady once one is running. Each step is an asynchronous shell call whose
 * callback starts the next. Load checks the daemon, LoadImage makes sure the image is present, and
 * Run finds, starts or creates a container and checks again until one runs. IsReady turns true
 * only at that point, so callers either poll it or subscribe to DockerReady before calling Load.
 */
using System;

using Model.Shell;
using Model.Pattern;
using Model.Settings;
using Model.Logging;

namespace Model.Network
{
    public class DockerManager : Singleton<DockerManager>
    {
        public event EventHandler DockerReady;

        public bool IsReady
        {
            get
            {
                return _isReady;
            }
        }

        private DockerManager()
        {
            // The image name, the file path and the run arguments are read from the configuration
            // once, here.
            _configManager = ConfigurationManager.GetInstance();
            _ocr           = _configManager.Ocr;
            _shell         = new ShellCommand();
            _isReady       = false;
        }

        public void Load()
        {
            // Running Docker
            _shell.ExecuteAsycn("docker", "version",
                delegate (ShellCommand.Response res)
                {
                    // Exit code 1 is taken to mean the daemon is not running. The desktop app is
                    // then launched on a pool thread, and the check repeats through
                    // OnVersionCheck. Any other code goes straight to LoadImage.
                    if (res.ExitCode == 1) // No running
                    {
                        Handler.Post(delegate ()
                        {
                            new ShellCommand().ExecuteAsycn(@"""C:/Program Files/Docker/Docker/Docker Desktop.exe""", "", null, "./");
                        });

                        _shell.ExecuteAsycn("docker", "version",
                            OnVersionCheck,
                            "./");
                    }
                    else // Running
                    {
                        LoadImage();
                    }

                }, "./");
        }

        /// <summary>
        /// Polls every 10 seconds while docker version exits with 1. Exit 0 moves on to LoadImage,
        /// and any other code ends the chain without a retry.
        /// </summary>
        public void OnVersionCheck(ShellCommand.Response response)
        {
            if (response.ExitCode == 0)
            {
                LoadImage();
            }
            else if (response.ExitCode == 1) // No running
            {
                Handler.PostDelayed(delegate () 
                {
                    _shell.ExecuteAsycn("docker", "version",
                        OnVersionCheck,
                        "./");
                }, 10000);
            }
        }

        private void LoadImage()
        {
            _shell.ExecuteAsycn("docker", "image inspect " + _ocr.Name,
                 delegate (ShellCommand.Response res) { // Check image
                     // Text on the error stream means the image is not known locally, so it is
                     // loaded from the archive at _ocr.Path.
                     if (string.IsNullOrEmpty(res.ErrorStream)) // Existing Image
                     {
                         Run();
                     }
                     else
                     {
                         _shell.ExecuteAsycn("docker", "load --input " + _ocr.Path,
                             delegate (ShellCommand.Response res1) {
                                 if (string.IsNullOrEmpty(res1.ErrorStream))
                                 {
                                     Run();
                                 }
                                 else
                                 {
                                     Logger.Error("Load docker image " + _ocr.Path + " failed: " + res1.ErrorStream);
                                 }

                             }, "./");
                     }
                     

                 }, "./");
        }

        private void Run()
        {
            _shell.ExecuteAsycn("docker", "ps -aq --filter ancestor=" + _ocr.Name + " --filter status=running",
                 delegate (ShellCommand.Response res) { // Running docker
                     // The output holds container ids, one per line, so any output means a running
                     // container exists.
                     if (res.ExitCode == 0)
                     {
                         if (!string.IsNullOrEmpty(res.OutputStream)) // Container running
                         {
                             _isReady = true;
                             // DockerReady fires from inside the shell callback, with null event
                             // args.
                             DockerReady?.Invoke(this, null);
                         }
                         else
                         {
                             _shell.ExecuteAsycn("docker", "ps -aq --filter ancestor=" + _ocr.Name + " --filter status=exited",
                                 delegate (ShellCommand.Response resExited) {
                                     if (!string.IsNullOrEmpty(resExited.OutputStream)) // Container exited
                                     {
                                         // Only the first exited container is restarted, and Run
                                         // re-checks after 5 seconds.
                                         _shell.ExecuteAsycn("docker", "start " + resExited.OutputStream.Split('\n')[0],
                                             delegate (ShellCommand.Response resStart) { // Start Docker
                                                 Handler.PostDelayed(Run, 5000);
                                             }, "./");
                                     }
                                     else // No container
                                     {
                                         // With no container at all, a new one is created from the
                                         // configured arguments followed by the image name, then
                                         // re-checked the same way.
                                         _shell.ExecuteAsycn("docker", _ocr.Arguments + " " + _ocr.Name,
                                             delegate (ShellCommand.Response resStart) { // Start Docker
                                                 Handler.PostDelayed(Run, 5000);
                                             }, "./");
                                     }

                         }, "./");
                         }
                         
                     }

                 }, "./");
        }
        
        private ConfigurationManager _configManager;
        private OcrToken      _ocr;

        private ShellCommand  _shell;
        private bool          _isReady;
    }
}
