/*
 * Holds one detail entry of a websocket tree node: the raw detail text, the owning node and a
 * SocketPackage, and turns the text into WPF inlines. DetailInlines builds a new Paragraph on each
 * read and uses ShowDetail to fill it with the text as indented JSON. If parsing fails, it shows
 * the parse error message, a newline and the raw text instead.
 */
using Newtonsoft.Json.Linq;
using Melverix.Linkup.SocketContract;
using System;
using System.Windows.Documents;

namespace Melverix.Linkup.Client.Console
{
    public class WebsocketTreeDetailNode
    {



        private WebsocketTreeNode parent;
        public WebsocketTreeNode Parent { get => parent; set => parent = value; }

        private string detail;
        public string Detail { get => detail; set => detail = value; }

        private SocketPackage socketPackage;
        public InlineCollection DetailInlines
        {
            get
            {
                // Null or empty Detail yields the inlines of an empty paragraph.
                var detailParagraph = new Paragraph();
                if (!string.IsNullOrEmpty(Detail))
                {
                    ShowDetail(detailParagraph, Detail);
                }
                return detailParagraph.Inlines;
            }
        }

        private void ShowDetail(Paragraph detailParagraph, string detail)
        {
            try
            {
                // JObject.Parse accepts only a JSON object, so an array or plain text throws and
                // takes the fallback path.
                JObject jObject = JObject.Parse(detail);
                detailParagraph.Inlines.Add(jObject.ToString());
            }
            catch (Exception exception)
            {
                detailParagraph.Inlines.Add(exception.Message);
                detailParagraph.Inlines.Add(Environment.NewLine);
                detailParagraph.Inlines.Add(detail);
            }
        }

        public SocketPackage SocketPackage { get => socketPackage; set => socketPackage = value; }
    }
}
