/*
 * Text edit dialog: EditText reads and writes the text box directly, and OK or Cancel sets
 * DialogResult to true or false. Setting DialogResult works only when the window was opened with
 * ShowDialog, which then returns that value.
 */
using System.Windows;

namespace Melverix.Linkup.Client.Console
{
    public partial class TextEditView : Window
    {
        public string EditText
        {
            get => txtText.Text;
            set => txtText.Text = value;
        }

        public TextEditView()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
