/*
 * Detail window for one WebSocket tree message. The constructor only stores the node and its JSON
 * text. On load, the window copies the node's direction inlines, name and time into its controls,
 * then writes the JSON, re-indented, into a rich text document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// WebsocketTreeDetailView.xaml 的交互逻辑
    /// </summary>
    public partial class WebsocketTreeDetailView : Window
    {
        string json;
        WebsocketTreeNode node;
        public WebsocketTreeDetailView(WebsocketTreeNode node, string json)
        {
            InitializeComponent();
            this.node = node;
            this.json = json;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtDirection.Inlines.AddRange(node.DirectionInlines.ToList());
            txtName.Text = node.Name;
            txtTime.Text = node.Time;
            var paragraph = new Paragraph();

       

            try
            {
                // JObject.Parse accepts only a JSON object; an array, plain text or malformed JSON
                // falls to the catch, which shows the error message above the raw text.
                Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(json);
                paragraph.Inlines.Add( $"{jo}"  );
            }
            catch (Exception ex)
            {
                paragraph.Inlines.Add(ex.Message);
                paragraph.Inlines.Add(Environment.NewLine);
                paragraph.Inlines.Add(json);
            }
            // The paragraph is added to the document's existing blocks, after whatever it already
            // holds.
            txtJson.Document.Blocks.Add(paragraph);
        }
    }
}
