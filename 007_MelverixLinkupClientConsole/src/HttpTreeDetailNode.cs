/*
 * Base for the request and response halves of an HTTP tree entry: it keeps an ordering number
 * (Sign), set by the constructor, and a back-reference to the owning HttpTreeNode, which that
 * node's RequestNode and ResponseNode setters assign.
 */
using System;
using System.Windows;
using System.Windows.Documents;

namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// 节点结果
    /// </summary>
    public class HttpTreeDetailNode
    {
        /// <summary>
        /// 顺序
        /// </summary>
        private int sign;
        /// <summary>
        /// 顺序
        /// </summary>
        public int Sign
        {
            get => sign;
            set => sign = value;
        }

        /// <summary>
        /// 所属节点
        /// </summary>
        private HttpTreeNode parent;
        /// <summary>
        /// 所属节点
        /// </summary>
        public HttpTreeNode Parent
        {
            get => parent;
            set => parent = value;
        }




        public HttpTreeDetailNode(int sign)
        {
            Sign = sign;
        }

        /// <summary>
        /// JObject.Parse accepts only a JSON object and prints it indented; any other input falls
        /// to the catch, which appends the parse error message, a newline and the raw text instead.
        /// </summary>
        private void GetParagraph(Paragraph paragraph, string json)
        {
            try
            {
                Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(json);
                paragraph.Inlines.Add($"{jo}");
            }
            catch (Exception ex)
            {
                paragraph.Inlines.Add(ex.Message);
                paragraph.Inlines.Add(Environment.NewLine);
                paragraph.Inlines.Add(json);
            }
        }
    }
}
