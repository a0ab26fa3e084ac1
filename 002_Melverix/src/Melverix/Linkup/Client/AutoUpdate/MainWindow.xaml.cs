/*
 * Checks for a newer client and shows progress in the main window. CheckForUpdate fetches the
 * latest published version on a worker thread and compares it with the installed client's product
 * version. If they match, the client starts; otherwise the package is downloaded. Downloader
 * events marshal their UI updates through Dispatcher.Invoke onto a busy cover and a progress bar.
 * A finished package is extracted into the parent of the executable's folder, the download folder
 * is deleted, and the client is launched before the app shuts down. If the version fetch or the
 * download fails, a retry button appears and restarts the check.
 */
using ApiResults;
using LocalVersioning;
using ClientInstallation;
using ApplicationState;
using StartedEvents;
using Downloads;
using Cleaning;
using UpdateService;
using CompletedEvents;
using TransferEvents;
using Resources;
using Melverix.Linkup.Client.Controls;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RangeEvents;
using FailureEvents;
namespace Melverix.Linkup.Client.AutoUpdate
{
	public partial class MainWindow : Window
	{
		private ClientContext clientContext = ClientContext.GetInstance();
		private ClientVersionService versionService = ClientVersionService.Instance();
		private LocalVersionReader localVersionReader = LocalVersionReader.GetInstance();
		private FileDownloader downloader;
		/// <summary>
		/// Subfolder of the executable's folder that receives packages, deleted before each
		/// download and after a successful extraction.
		/// </summary>
		private string downloadPath;
		/// <summary>
		/// Packages are extracted here, and the client executable is looked up here.
		/// </summary>
		private string installDirectory;
		private PublishedClientVersionDto latestVersion;
		private BusyCoverAdapter busyCover;
		/// <summary>
		/// A single button, reused as cover content whenever a fetch or download fails.
		/// </summary>
		private Button retryButton = new Button();
		public MainWindow()
		{
			InitializeComponent();
			base.Title = clientContext.Title;
			txtTitle.Text = clientContext.Title;
			installDirectory = InstallPaths.GetParentDirectory();
			downloadPath = Path.Combine(InstallPaths.GetExecutablePath(), StringTable.Get(1272));
			txtVersion.Text = InstallPaths.GetAppVersion();
			busyCover = new BusyCoverAdapter(progressGrid);
			busyCover.MaskerBackgroundBrush = Brushes.White;
			busyCover.ShadowEffect = false;
			busyCover.ContainerBorderThickness = new Thickness(0.0);
			downloader = new FileDownloader();
			downloader.SetOverwriteExisting(true);
			downloader.DownloadPath = downloadPath;
			// Each handler routes its UI work through Dispatcher.Invoke, so it runs on the
			// window's thread whichever thread raises it.
			downloader.AddStartedHandler(Downloader_Started);
			downloader.AddPreparedHandler(Downloader_TransferStarted);
			downloader.AddTotalProgressHandler(Downloader_ProgressChanged);
			downloader.AddCompletedHandler(Downloader_Completed);
			downloader.AddErrorHandler(Downloader_Failed);
			retryButton.Width = 75.0;
			retryButton.Height = 23.0;
			retryButton.Margin = new Thickness(0.0, 15.0, 0.0, 0.0);
			retryButton.Content = StringTable.Get(1284);
			retryButton.Click += RetryButton_Click;
		}
		private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		{
			CheckForUpdate();
		}
		private void Downloader_Failed(object sender, FailureEventArgs e)
		{
			Dispatcher.Invoke(delegate
			{
				busyCover.Animation = false;
				busyCover.Text = e.GetMessage();
				busyCover.ChildContent = retryButton;
				busyCover.IsBusy = true;
			});
		}

		private void Downloader_Started(object sender, StartedEventArgs e)
		{
			// Removes earlier package files on the raising thread before the cover switches to the
			// preparing text.
			if (Directory.Exists(downloadPath))
			{
				Directory.Delete(downloadPath, recursive: true);
			}
			Dispatcher.Invoke(ShowPreparing);
		}
		private void Downloader_TransferStarted(object sender, TransferProgressEventArgs e)
		{
			Dispatcher.Invoke(ResetProgress);
		}
		private void Downloader_ProgressChanged(object sender, RangeEventArgs e)
		{
			Dispatcher.Invoke(delegate
			{
				// Converts start over end into the 0..1 range set in ResetProgress; for example,
				// 250 of 1000 gives 0.25.
				double value = (double)e.GetStart() / (double)e.GetEnd();
				progressBar.Value = value;
			});
		}
		private void Downloader_Completed(object sender, CompletedEventArgs e)
		{
			Dispatcher.Invoke(OnDownloadCompleted);
		}
		private void CheckForUpdate()
		{
			busyCover.ChildContent = null;
			busyCover.Animation = true;
			busyCover.Text = StringTable.Get(1292);
			busyCover.IsBusy = true;
			// Captured by both lambdas, and read only in the continuation, which runs after the
			// Task.Run body has finished.
			DataUpdateOutcome<PublishedClientVersionDto> versionResult = null;
			_ = Task.Run(delegate
			{
				versionResult = versionService.GetLatestVersion();
			}).ContinueWith(delegate
			{
				// The continuation can run on a pool thread, so the result is handed to the UI
				// thread before the cover is touched.
				Application.Current.Dispatcher.Invoke((Action)delegate
				{
					HandleVersionResult(versionResult);
				});
			});
		}
		private void HandleVersionResult(DataUpdateOutcome<PublishedClientVersionDto> outcome)
		{
			// The cover is already busy from CheckForUpdate, so it now shows the service message
			// together with the retry button.
			if (!outcome.IsSuccessful())
			{
				busyCover.Animation = false;
				busyCover.Text = outcome.GetMessage();
				busyCover.ChildContent = retryButton;
				return;
			}
			latestVersion = outcome.GetResult().Data;
			// Uses exact string equality, not ordering, so any difference, including a rollback,
			// triggers a download.
			if (localVersionReader.ReadInstalledVersion() == latestVersion.Version)
			{
				LaunchClient();
			}
			else
			{
				StartDownload(latestVersion);
			}
		}

		private void StartDownload(PublishedClientVersionDto version)
		{
			try
			{
				// Running processes with the name from entry 1314 are killed only if the user
				// answers Yes. No, which is the default button, closes the window without
				// downloading.
				Process[] processesByName = Process.GetProcessesByName(StringTable.Get(1314));
				if (processesByName.Count() > 0)
				{
					if (System.Windows.MessageBox.Show(StringTable.Get(1368), StringTable.Get(1436), MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) == MessageBoxResult.Yes)
					{
						Process[] array = processesByName;
						foreach (Process process in array)
						{
							process.Kill();
						}
					}
					else
					{
						Close();
						return;
					}
				}
			}
			catch
			{
			}
			// An exception from the process lookup or kill is ignored, and the download goes ahead
			// anyway.
			downloader.ClearQueue();
			// The version string is the first argument, and InstallUpdate expects the package at
			// downloadPath combined with that version.
			downloader.QueueFile(version.Version, version.Url);
			downloader.Start();
		}
		private void InstallUpdate()
		{
			UpdateCleaner.CleanUp();
			string packagePath = Path.Combine(downloadPath, latestVersion.Version);
			// A missing package leaves a message naming the expected version, with no retry
			// button.
			if (!File.Exists(packagePath))
			{
				busyCover.Animation = false;
				busyCover.Text = StringTable.Get(1444) + latestVersion.Version;
				busyCover.IsBusy = true;
				return;
			}
			try
			{
				PackageInstaller.Extract(packagePath, installDirectory);
				// The download folder is deleted only after extraction succeeds; if extraction
				// fails, the folder is kept and the error is shown.
				Directory.Delete(downloadPath, recursive: true);
			}
			catch (Exception ex)
			{
				busyCover.Animation = false;
				busyCover.Text = StringTable.Get(1464) + Environment.NewLine + ex.Message;
				busyCover.IsBusy = true;
				return;
			}
			LaunchClient();
		}

		private void LaunchClient()
		{
			busyCover.Animation = true;
			busyCover.Text = StringTable.Get(246);
			busyCover.IsBusy = true;
			string clientExePath = Path.Combine(installDirectory, StringTable.Get(1176));
			if (!File.Exists(clientExePath))
			{
				busyCover.Animation = false;
				busyCover.Text = StringTable.Get(1478);
			}
			else
			{
				Process.Start(clientExePath);
				// Shutdown follows a successful Process.Start, so the updater exits once the
				// client is running.
				Application.Current.Shutdown();
			}
		}

		private void RetryButton_Click(object sender, RoutedEventArgs e)
		{
			CheckForUpdate();
		}
		private void ShowPreparing()
		{
			busyCover.Animation = true;
			busyCover.Text = StringTable.Get(1674);
			busyCover.IsBusy = true;
		}
		private void ResetProgress()
		{
			// Uncovers progressGrid and sets the bar to the 0..1 range that
			// Downloader_ProgressChanged fills.
			busyCover.IsBusy = false;
			progressBar.Maximum = 1.0;
			progressBar.Value = 0.0;
		}
		private void OnDownloadCompleted()
		{
			busyCover.Animation = false;
			busyCover.Text = StringTable.Get(1696);
			busyCover.IsBusy = true;
			// This runs on the UI thread through Downloader_Completed, so extraction blocks the
			// window until it returns.
			InstallUpdate();
		}
	}
}
