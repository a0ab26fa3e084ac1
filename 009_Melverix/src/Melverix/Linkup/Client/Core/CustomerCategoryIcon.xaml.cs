/*
 * A WPF user control whose code-behind only loads its XAML and adds one bool dependency property,
 * false by default, that the markup can use to show the category name.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// CustomerCategoryIcon.xaml 的交互逻辑
    /// </summary>
    public partial class CustomerCategoryIcon : UserControl
    {
        /// <summary>
        /// 是否显示分类名称
        /// </summary>
        public bool ShowCatagoryName
        {
            // Goes through GetValue and SetValue only, because WPF bindings and styles set the
            // dependency property directly and never call this wrapper.
            get { return (bool)GetValue(ShowCatagoryNameProperty); }
            set { SetValue(ShowCatagoryNameProperty, value); }
        }
        /// <summary>
        /// ShowCatagoryNameProperty
        /// </summary>
        public static readonly DependencyProperty ShowCatagoryNameProperty = DependencyProperty.Register("ShowCatagoryName", typeof(bool), typeof(CustomerCategoryIcon), new PropertyMetadata(false));

        public CustomerCategoryIcon()
        {
            InitializeComponent();
        }

    }

}
