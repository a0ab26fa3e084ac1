/*
 * Starts the WPF application. It hooks message-box handlers for unhandled exceptions on the UI
 * dispatcher and on any thread. When exactly one command-line argument is given, it stores that
 * argument as the base URL that later ApiRequest objects read.
 */
using AppSettings;
using Melverix.Linkup.Client.Controls;
using System;
using System.Security.Cryptography;
using System.Windows;

namespace Melverix.Linkup.Client.Shell.Update
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            Application.Current.DispatcherUnhandledException += App_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // With zero or several arguments the configured base URL is left unchanged.
            if (e.Args.Length == 1)
            {
                AppConfig.GetInstance().SetBaseUrl(e.Args[0]);
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; any other object produces no message at
            // all.
            var exc = e.ExceptionObject as Exception;
            string msg = string.Empty;
            if (exc != null)
            {
                // Access denial is shown as a request to rerun as administrator, and the
                // application is then shut down instead of showing the generic error.
                if (exc is UnauthorizedAccessException)
                {
                    msg = "该版本未安装，请以管理员权限运行后重试，若问题依然存在，请联系系统管理员";
                    MessageBox.Show(msg, "警告", MessageBoxButton.OK, MessageBoxImage.Hand);
                    Application.Current.Shutdown();
                    return;
                }

                msg = exc.Message;
                msg += "错误类型：" + exc.GetType().Name;
                msg += "调用堆栈：" + exc.StackTrace;
                MessageBox.Show("本程序出现了致命错误\n请联系客服人员：\n" + msg);
            }
        }

        void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            System.Windows.MessageBox.Show(e.Exception.Message + "调用堆栈：" + e.Exception.StackTrace);
        }
    }
}
