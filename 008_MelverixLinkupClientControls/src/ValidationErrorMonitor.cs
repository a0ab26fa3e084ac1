using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// One validation error; ErrorContent is the text shown for it.
    /// </summary>
    public class ValidationErrorInfo
    {
        public string ErrorContent { get; set; }

        public ValidationErrorInfo(string errorContent)
        {
            this.ErrorContent = errorContent;
        }
    }

    /// <summary>
    /// Shows the validation errors it is given, one line each in red, and hides itself while there
    /// are none. Setting ErrorList to null or calling Clear removes them.
    /// </summary>
    public class ValidationErrorMonitor : ItemsControl
    {
        private List<ValidationErrorInfo> _errorList;

        public List<ValidationErrorInfo> ErrorList
        {
            get { return _errorList; }
            set
            {
                _errorList = value;
                // A copy is shown, so setting the same list again after changing it still
                // refreshes the lines.
                this.ItemsSource = value == null ? null : value.ToArray();
                this.Visibility = value == null || value.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public ValidationErrorMonitor()
        {
            this.DisplayMemberPath = nameof(ValidationErrorInfo.ErrorContent);
            this.Foreground = Brushes.Red;
            this.Visibility = Visibility.Collapsed;
        }

        public void Clear()
        {
            this.ErrorList = null;
        }
    }
}
