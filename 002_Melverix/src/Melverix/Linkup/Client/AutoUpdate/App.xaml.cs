using ClientInstallation;
using ApplicationState;
using Cleaning;
using Resources;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
namespace Melverix.Linkup.Client.AutoUpdate
{
	public class App : Application
	{
		private bool _contentLoaded;
		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);
			Current.DispatcherUnhandledException += OnDispatcherUnhandledException;
			AppDomain.CurrentDomain.UnhandledException += OnDomainUnhandledException;
			if (e.Args.Length == 1)
			{
				ClientContext.GetInstance().SetLaunchArgument(e.Args[0]);
			}
		}
		private void OnDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Exception ex = e.ExceptionObject as Exception;
			string message = string.Empty;
			if (ex != null)
			{
				if (ex is UnauthorizedAccessException)
				{
					message = StringTable.Get(888);
					MessageBox.Show(message, StringTable.Get(932), MessageBoxButton.OK, MessageBoxImage.Hand);
					Current.Shutdown();
					return;
				}
				message = ex.Message;
				message = message + StringTable.Get(940) + ex.GetType().Name;
				message = message + StringTable.Get(958) + ex.StackTrace;
				MessageBox.Show(StringTable.Get(966) + message);
			}
		}

		private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
		{
			MessageBox.Show(e.Exception.Message + StringTable.Get(958) + e.Exception.StackTrace);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				// The StartupUri and app.xaml names sit in the hidden string table and this App has no
				// app.xaml, so the main window is opened from the Startup event instead.
				Startup += delegate { new MainWindow().Show(); };
			}
		}
		[STAThread]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public static void Main()
		{
			App app = new App();
			app.InitializeComponent();
			app.Run();
		}
	}
}
