/*
 * Dialog shown on exit during a call, offering to end the session, keep it or cancel, with
 * localized title and button texts. The chosen option is left in Result for the caller.
 */
using System.Windows;
using System.Windows.Controls;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>通话中窗体</summary>
    public partial class TalkingWarningWhenExitView : Window
    {
        /// <summary>
        /// Defaults to Cancel, so closing the window without pressing a button also reads as
        /// Cancel.
        /// </summary>
        public EnumTalkingWarningResultWhenExit Result { get; set; } = EnumTalkingWarningResultWhenExit.Cancel;
        public TalkingWarningWhenExitView()
        {
            InitializeComponent();
            this.Title = ShellLanguage.Current.Shell_TalkingWarningWhenExitView_Title;
            btnEndSession.Content = ShellLanguage.Current.Shell_TalkingWarningWhenExitView_EndSession;
            btnKeepSession.Content = ShellLanguage.Current.Shell_TalkingWarningWhenExitView_KeepSession;
            btnCancel.Content = ShellLanguage.Current.Shell_TalkingWarningWhenExitView_Cancel;
        }

        

        #region "Events"
        private void btnEndSession_Click(object sender, RoutedEventArgs e)
        {
            Result = EnumTalkingWarningResultWhenExit.EndSession;
            // Each button sets DialogResult to true, so the return value of ShowDialog cannot tell
            // the choices apart and callers must read Result. Setting DialogResult requires the
            // window to have been shown with ShowDialog.
            this.DialogResult = true;
            this.Close();
        }

        private void btnKeepSession_Click(object sender, RoutedEventArgs e)
        {
            Result = EnumTalkingWarningResultWhenExit.KeepSession;
            this.DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Result = EnumTalkingWarningResultWhenExit.Cancel;
            this.DialogResult = true;
            this.Close();
        }
        #endregion
    }
}
