/*
 * Starts the WPF application, attaches handlers for unhandled exceptions on the UI dispatcher and
 * the app domain, and stores a single command-line argument in AppInfo. That stored value is the
 * one ApiRequest later uses as its URL prefix.
 */
using System;
using System.Windows;
using ApplicationInfo;

namespace Melverix.Linkup.Client.AutoUpdate
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            Application.Current.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(Current_DispatcherUnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Only exactly one argument is used; with none or several, the status message is left
            // as it was.
            if (e.Args.Length == 1)
            {
                AppInfo.Instance().SetStatusMessage(e.Args[0]);
            }
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            var errorMsg = string.Empty;
            // A thrown object that is not an Exception is ignored without showing any message.
            if (exception == null) return;
            // Access-denied errors show a titled error box and shut the application down. Any
            // other error shows only its message, type name and stack trace.
            if (exception is UnauthorizedAccessException)
            {
                errorMsg = "安装程序没有取得系统授权,安装程序将被退出";
                MessageBox.Show(errorMsg, "安装程序出现错误", MessageBoxButton.OK, MessageBoxImage.Error);
                Current.Shutdown();
                return;
            }

            errorMsg = exception.Message;
            errorMsg += " Error Type:" + exception.GetType().Name;
            errorMsg += " StackTrace:" + exception.StackTrace;
            MessageBox.Show("安装出现错误 ：" + errorMsg);
        }

        void Current_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Shows the message and stack trace of an exception raised on the UI thread.
            MessageBox.Show(e.Exception.Message + " StackTrace:" + e.Exception.StackTrace);
        }
    }
}
