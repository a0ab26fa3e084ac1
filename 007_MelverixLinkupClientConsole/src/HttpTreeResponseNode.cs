/*
 * Response half of an HTTP tree entry. It stores the response body as a string that starts empty.
 * Every assignment raises PropertyChanged for both Response and ResponseInlines, so bindings to
 * the formatted view refresh. ResponseInlines builds a new paragraph on each read and
 * pretty-prints the body as JSON.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Windows.Documents;

namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// 节点结果
    /// </summary>
    public class HttpTreeResponseNode : HttpTreeDetailNode, INotifyPropertyChanged
    {
        /// <summary>
        /// 响应内容
        /// </summary>
        private string response = "";

        /// <summary>
        /// 响应内容
        /// </summary>
        public string Response
        {
            get => response;
            set
            {
                response = value;
                // Notification fires on every assignment, even when the value is unchanged.
                OnPropertyChanged(new PropertyChangedEventArgs("Response"));
                OnPropertyChanged(new PropertyChangedEventArgs("ResponseInlines"));
            }
        }

        /// <summary>
        /// 响应内容
        /// </summary>
        public InlineCollection ResponseInlines
        {
            get
            {
                Paragraph paragraph = new Paragraph();
                // Only a body starting with '{' is shown; an empty body, or one starting with '['
                // or whitespace, yields an empty collection.
                if (!string.IsNullOrEmpty(response) && response.StartsWith("{"))
                {
                    try
                    {
                        JToken responses = JToken.Parse(response);
                        paragraph.Inlines.Add(responses.ToString());
                    }
                    catch
                    {
                        // A body that starts with '{' but does not parse is shown as it is.
                        paragraph.Inlines.Add(response);
                    }
                }
                return paragraph.Inlines;
            }
        }

        public HttpTreeResponseNode(int sign) : base(sign)
        {
        }    
        
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}
