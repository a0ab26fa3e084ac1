/*
 * Wraps a grid editor with a button that opens the same data in a larger modal dialog.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// MultiLanguagesGridEditorCombination.xaml 的交互逻辑
    /// </summary>
    public partial class MultiLanguagesGridEditorCombination : UserControl
    {
        public MultiLanguagesGridEditorCombination()
        {
            InitializeComponent();
        }

        public void SetData(string jsonData)
        {
            editor.SetData(jsonData);
        }

        public string GetData()
        {
            return editor.GetData();
        }

        private void btnOpenDialogView_Click(object sender, RoutedEventArgs e)
        {
            var _newWindow = new MultiLanguagesGridEditView();
            _newWindow.SetData(editor.GetData());
            _newWindow.ShowDialog();
            // ShowDialog blocks until the dialog closes, however it is closed, and the dialog's
            // edits then replace the inline editor's values; the JSON array from GetData is parsed
            // on the array path.
            editor.SetData(_newWindow.GetData());
        }
    }
}
