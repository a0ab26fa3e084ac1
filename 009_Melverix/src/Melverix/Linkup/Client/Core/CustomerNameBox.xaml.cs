/*
 * Shows a chosen customer's name in a text box and keeps its Guid next to it. When cleared, the
 * box shows the Notice text instead and CustomerId becomes null, so a null CustomerId is how
 * callers tell that no customer is chosen. Loading the control and pressing the clear button both
 * reset it this way.
 */
using Prism.Ioc;
using Melverix.Linkup.Client;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// CustomerNameBox.xaml 的交互逻辑
    /// </summary>
    public partial class CustomerNameBox : UserControl
    {
        public static readonly DependencyProperty NoticeProperty = DependencyProperty.Register("Notice", typeof(string), typeof(CustomerNameBox));

        public string Notice
        {
            get { return (string)GetValue(NoticeProperty); }
            set { SetValue(NoticeProperty, value); }
        }

        private Guid? _CustomerId;
        public Guid? CustomerId
        {
            get { return _CustomerId; }
            set
            {
                _CustomerId = value;
            }
        }

        public CustomerNameBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clear runs on each Loaded event, so a Set made before the control loads is replaced by
        /// the Notice text.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Clear();
        }

        public void Set(Guid customerId, string customerName)
        {
            txtCustomerName.Text = customerName;
            CustomerId = customerId;
        }

        public void Clear()
        {
            txtCustomerName.Text = Notice;
            CustomerId = null;
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            Clear();
        }
    }
}
