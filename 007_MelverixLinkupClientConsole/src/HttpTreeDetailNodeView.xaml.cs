/*
 * Detail window for one HttpTreeNode. The constructor binds three InlinesBindingRichTextBox
 * controls one-way, by path, to the node's URI inlines, the request parameter inlines and the
 * response inlines. The node becomes DataContext only once the window has loaded, and that is when
 * the paths are first resolved.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// HttpTreeDetailNodeView.xaml 的交互逻辑
    /// </summary>
    public partial class HttpTreeDetailNodeView : Window
    {
        HttpTreeNode node;
        public HttpTreeDetailNodeView(HttpTreeNode node)
        {
            InitializeComponent();

            Binding binding;
            binding = new Binding("UriInlines");
            binding.Mode = BindingMode.OneWay;
            txtUri.SetBinding(Controls.InlinesBindingRichTextBox.InlineCollectionProperty, binding);

            binding = new Binding("RequestNode.ParameterInlines");
            binding.Mode = BindingMode.OneWay;
            txtRequest.SetBinding(Controls.InlinesBindingRichTextBox.InlineCollectionProperty, binding);

            // Once a ResponseNode is in place, its PropertyChanged for ResponseInlines refreshes
            // txtResponse; the URI and request paths are read only when DataContext is set.
            binding = new Binding("ResponseNode.ResponseInlines");
            binding.Mode = BindingMode.OneWay;
            txtResponse.SetBinding(Controls.InlinesBindingRichTextBox.InlineCollectionProperty, binding);

            this.node = node;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            DataContext = node;
        }
    }
}
