/*
 * Updates SerTool from a window. On load it clears the old SerTool entry beside the install
 * folder, offers to close running SerTool processes and downloads one queued file. Downloader
 * events are marshalled to the dispatcher and switch the busy cover between messages and the
 * progress bar. Completion extracts the archive on a worker task. Only a successful extraction
 * launches SerTool.exe and shuts this application down; errors leave their message on the cover.
 */
using Downloads;
using SevenZipExtractor;
using Melverix.Linkup.Client.Controls;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ApplicationPaths;
using ApplicationInfo;
using VersionChecking;
using DispatcherHelpers;
using App.Completion;
using App.Failures;
using App.Progress;
using App.Ranges;
using App.Starting;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melverix.Linkup.Client.AutoUpdate {
    public partial class MainWindow : Window {
		private FileDownloader downloader;

        private String downloadDirectory;

		private String installDirectory;

		private String targetDirectory;

        private String packageFilePath;

		private BusyCoverAdapter busyCover;

        private AppInfo appInfo = AppInfo.Instance();

        private VersionChecker versionChecker = VersionChecker.Instance();

        Button retryButton = new Button();

        public MainWindow()
        {
            this.InitializeComponent();

            this.Title = appInfo.Title;
            this.txtTitle.Text = appInfo.Title;

            this.installDirectory = AppPaths.ParentDirectory();
            this.downloadDirectory = Path.Combine(AppPaths.AppDirectory(), "SerTool");
            this.packageFilePath = Path.Combine(this.installDirectory, "SerTool");
            this.targetDirectory = Path.Combine(this.installDirectory, "SerTool");
            this.txtVersion.Text = AppPaths.GetProductVersion();

            this.busyCover = new BusyCoverAdapter(this.progressGrid);
            this.busyCover.MaskerBackgroundBrush = Brushes.White;
            this.busyCover.ShadowEffect = false;
            this.busyCover.ContainerBorderThickness = new Thickness(0);
			
			this.downloader = new FileDownloader();
            // Existing files are overwritten. Each lifecycle event goes to a handler below that
            // updates the cover or moves on to extraction.
            this.downloader.SetOverwriteExisting(true);
            this.downloader.DownloadPath = this.downloadDirectory;
            this.downloader.AddStartedHandler(this.OnDownloadStarted);
            this.downloader.AddPreparedHandler(this.OnDownloadPrepared);
            this.downloader.AddTotalProgressHandler(this.OnTotalProgressChanged);
            this.downloader.AddCompletedHandler(this.OnDownloadCompleted);
            this.downloader.AddErrorHandler(this.OnDownloadError);
			
			this.retryButton.Width = 75;
			this.retryButton.Height = 23;
			this.retryButton.Margin = new Thickness(0, 15, 0, 0);
			this.retryButton.Content = "再次更新";
			this.retryButton.Click += this.RetryButton_Click;
		}

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.BeginUpdate();
        }

        /// <summary>
        /// Shows the failure text with the animation stopped and keeps the cover up with that
        /// message.
        /// </summary>
        private void OnDownloadError(object sender, FailureEventArgs e)
        {
            this.Dispatcher.Invoke(() =>
            {
                this.busyCover.Animation = false;
                this.busyCover.Text = e.GetMessage();
                this.busyCover.IsBusy = true;
            });
        }
		
		private void OnDownloadStarted(object sender, StartedEventArgs e)
        {
            // Clears leftovers of an earlier run from the download folder when the downloader
            // reports its start, before the downloading message is shown.
            if (Directory.Exists(this.downloadDirectory))
            {
                Directory.Delete(this.downloadDirectory, true);
            }

            this.Dispatcher.Invoke(this.ShowDownloading);
        }

        private void OnDownloadPrepared(object sender, ProgressEventArgs e)
        {
            this.Dispatcher.Invoke(this.ShowProgress);
        }

        private void OnTotalProgressChanged(object sender, RangeEventArgs e)
        {
            this.Dispatcher.Invoke(() =>
            {
                // Dividing as doubles keeps the fraction: a start of 250 and an end of 1000 give
                // 0.25 on the 0..1 bar. An end of zero gives NaN or infinity rather than an
                // exception.
                double progress = (double)e.GetStart() / (double)e.GetEnd();
                this.progressBar.Value = progress;
            });
        }

        private void OnDownloadCompleted(object sender, CompletedEventArgs e)
        {
            this.Dispatcher.Invoke(this.ShowExtracting);
        }

        private void BeginUpdate()
        {
            // Drops any child content the cover held and shows the animated fetching message.
            this.busyCover.ChildContent = null;
            this.busyCover.Animation = true;
            this.busyCover.Text = "正在获取更新信息...";
            this.busyCover.IsBusy = true;

            // packageFilePath and targetDirectory name the same path, so whichever kind of entry
            // an earlier install left there is removed.
            if (File.Exists(this.packageFilePath)) {
                File.Delete(packageFilePath);
            }

            if (Directory.Exists(this.targetDirectory))
            {
                Directory.Delete(this.targetDirectory, true);
            }

            this.StartDownload();
        }

        private void StartDownload()
        {
            // Any failure while listing or killing processes is swallowed, and the download still
            // starts.
            try
            {
                // Matches by process name without the .exe extension. The default answer is No,
                // which closes this window without downloading.
                var processes = Process.GetProcessesByName("SerTool");
                if (processes.Count()>0) {
                    if (MessageBox.Show("检测到主程序正在运行，是否强行关闭该程序？", "Melverix.Linkup.Client.AutoUpdate", MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) == MessageBoxResult.Yes) {
                        foreach (var p in processes) {
                            p.Kill();
                        }
                    } else {
                        this.Close();
                        return;
                    }
                }
            }
            catch { }

            // Clears earlier entries so a retry queues the single package only once.
            this.downloader.ClearQueue();
            this.downloader.QueueFile("SerTool", "YOUR_DOWNLOAD_KEY");
            this.downloader.Start();
        }

        private void ExtractPackage()
        {
            // Lets the extracting text set by ShowExtracting render before the work begins.
            DispatcherUtil.PumpMessages();
            // Only the worker sets this, after extraction and cleanup succeed. The continuation
            // reads it once the task has finished, so it sees the final value.
            var extracted = false;

            Task.Run(() =>
            {                
                // The archive is expected as a file named SerTool in the download folder. If it is
                // absent, the cover reports no update and nothing is launched.
                var archivePath = Path.Combine(this.downloadDirectory, "SerTool");
                if (!File.Exists(archivePath))
                {
                    this.Dispatcher.Invoke(() =>
                    {
                        this.busyCover.Animation = false;
                        this.busyCover.Text = "未更新";
                        this.busyCover.IsBusy = true;
                    });
                    return;
                }


                try
                {
                    ArchiveFile archiveFile = new ArchiveFile(archivePath);
                    // Unpacks into the install folder, then deletes the download folder. A failure
                    // at any step lands in the catch and leaves the flag false.
                    archiveFile.Extract(this.installDirectory);
                    archiveFile.Dispose();

                    Directory.Delete(this.downloadDirectory, true);

                    System.Threading.Thread.Sleep(1000);                    

                    extracted = true;
                }
                catch (Exception ex)
                {
                    this.Dispatcher.Invoke(() =>
                    {
                        this.busyCover.Animation = false;
                        this.busyCover.Text = "解压" + Environment.NewLine + ex.Message;
                        this.busyCover.IsBusy = true;
                    });
                }
            }).ContinueWith(task => {
                // ContinueWith runs on a pool thread, so the launch is marshalled back to the
                // dispatcher.
                if (extracted) {
                    this.Dispatcher.Invoke(() => {
                        this.LaunchProgram();
                    });
                }
            });
		}
		
		private void LaunchProgram() {
            this.busyCover.Animation = true;
            this.busyCover.Text = "正在启动程序...";
            this.busyCover.IsBusy = true;

            var programPath = Path.Combine(this.installDirectory, "SerTool.exe");
            // A missing executable stops the launch with the cover still up showing the failure
            // text, and this application keeps running.
            if (!File.Exists(programPath))
            {
                this.busyCover.Animation = false;
                this.busyCover.Text = "启动失败";
                return;
            }

            Process.Start(programPath); //启动进程

            // Runs only after Process.Start returns, so this updater exits once SerTool has been
            // started.
            Application.Current.Shutdown();
        }

        private void RetryButton_Click(object sender, RoutedEventArgs e)
        {
            this.BeginUpdate();
        }

        private void ShowDownloading() {
            this.busyCover.Animation = true;
            this.busyCover.Text = "正在下载更新包...";
            this.busyCover.IsBusy = true;
        }

        /// <summary>
        /// Sets the bar to a 0..1 range to match the fraction computed in OnTotalProgressChanged.
        /// </summary>
        private void ShowProgress() {
            this.busyCover.IsBusy = false;
            this.progressBar.Maximum = 1;
            this.progressBar.Value = 0;
        }

        private void ShowExtracting() {
            this.busyCover.Animation = false;
            this.busyCover.Text = "正在解压...";
            this.busyCover.IsBusy = true;
            this.ExtractPackage();
        }
    }
}
