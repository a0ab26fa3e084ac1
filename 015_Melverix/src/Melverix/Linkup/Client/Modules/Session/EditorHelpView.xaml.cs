using System.Windows;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 编辑器帮助视图。
    /// </summary>
    public partial class EditorHelpView : Window
    {
        /// <summary>
        /// Gets or sets a value indicating whether [start session].
        /// </summary>
        /// <value>
        /// <c>true</c> if [start session]; otherwise, <c>false</c>.
        /// </value>
        public bool StartSession
        {
            // The property has no separate field; the hint's visibility is the stored state.
            get { return txtStartSession.Visibility == Visibility.Visible; }
            set
            {
                if (value)
                {
                    this.txtStartSession.Visibility = Visibility.Visible;
                }
                else
                {
                    this.txtStartSession.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EditorHelpView"/> class.
        /// </summary>
        public EditorHelpView()
        {
            InitializeComponent();
            this.Title = ShellLanguage.Current.Session_EditorHelpView_Title;
            btnClose.Content = ShellLanguage.Current.Session_EditorHelpView_Close;
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing the window does no other work, so callers should read StartSession before
            // showing it if they need it.
            this.Close();
        }
    }
}
