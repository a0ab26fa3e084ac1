/*
 * Models one HTTP call shown in the console tree: a DependencyObject with the URI, a sequence
 * number, the clock time at creation, an expand flag, and optional request and response detail
 * nodes that get this node as Parent when assigned. UriInlines rebuilds a coloured rendering of
 * the URI on every read. It splits off the configured API address prefix, then colours the path,
 * the query names and the query values. Detail gathers whichever detail nodes exist into a fresh
 * list on each read.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// 节点结果
    /// </summary>
    public class HttpTreeNode : DependencyObject
    {
        /// <summary>
        /// 节点右键菜单
        /// </summary>
        private ContextMenu contextMenu { get; set; }

        public ContextMenu ContextMenu 
        {
            get => contextMenu;
            protected set => contextMenu = value;
        }
        /// <summary>
        /// Shared by all nodes and fetched from ServiceUnity once, when the type initialises;
        /// configuration supplies ApiAddress to UriInlines.
        /// </summary>
        private readonly static LocalContextService local = ServiceUnity.LocalContextService;
        private readonly static ConfigurationService configuration = ServiceUnity.ConfigurationService;

        // is expanded property
        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }
        /// <summary>
        /// Defaults to false; as a dependency property its changes notify bindings, unlike the
        /// plain CLR properties of this class.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(HttpTreeNode), new PropertyMetadata(false));

        /// <summary>
        /// 时间
        /// </summary>
        private string time = DateTime.Now.ToLongTimeString();

        /// <summary>
        /// 接口
        /// </summary>
        private string uri;

        /// <summary>
        /// 接口
        /// </summary>
        public string Uri
        {
            get => uri;
            set => uri = value;
        }

        /// <summary>
        /// 接口
        /// </summary>
        public InlineCollection UriInlines
        {
            get
            {
                // A new Paragraph is built per read, so each caller gets a separate
                // InlineCollection; a null or empty Uri yields an empty one.
                Paragraph paragraph = new Paragraph();
                //接口
                string uri = Uri;
                if (string.IsNullOrEmpty(uri)) { return paragraph.Inlines; }

                //域名部分单独输出
                string uriHost = configuration.ApiAddress;
                // Example: with ApiAddress "api/" and Uri "api/user/get?id=5&all", "api/" becomes
                // an uncoloured Run and uri becomes "user/get?id=5&all".
                if (uriHost != null && uri.StartsWith(uriHost))
                {
                    Run apiName = new Run(uriHost);
                    paragraph.Inlines.Add(apiName);
                    uri = uri.Remove(0, uriHost.Length);
                }

                //接口路径为蓝色
                var queryIndex = uri.Split('?');
                // Split always returns at least one element, so the path part "user/get" is always
                // emitted, even when it is empty.
                if (queryIndex.Length > 0)
                {
                    Run apiName = new Run(queryIndex[0]);
                    apiName.Foreground = System.Windows.Media.Brushes.Blue;
                    paragraph.Inlines.Add(apiName);
                }
                //参数名为深灰色，参数值为橙色
                if (queryIndex.Length > 1)
                {
                    // Only the text between the first and second '?' is rendered as the query; in
                    // the example that is "id=5&all".
                    Run question = new Run("?");
                    paragraph.Inlines.Add(question);
                    var queries = queryIndex[1].Split('&');
                    for (int i = 0; i < queries.Length; i++)
                    {
                        // "id=5" yields a grey name and an orange value; "all" has no '=', so only
                        // its name appears; text after a second '=' is not shown.
                        var parameters = queries[i].Split('=');
                        if (parameters.Length > 0)
                        {
                            Run parameterName = new Run(parameters[0]);
                            parameterName.Foreground = System.Windows.Media.Brushes.DarkSlateGray;
                            paragraph.Inlines.Add(parameterName);
                        }
                        if (parameters.Length > 1)
                        {
                            Run equal = new Run("=");
                            paragraph.Inlines.Add(equal);
                            Run parameterValue = new Run(parameters[1]);
                            parameterValue.Foreground = System.Windows.Media.Brushes.DarkOrange;
                            paragraph.Inlines.Add(parameterValue);
                        }
                        //添加一个&
                        if (i != queries.Length - 1)
                        {
                            // An '&' is put back between pairs but not after the last, matching
                            // the split.
                            Run bitwireAnd = new Run("&");
                            paragraph.Inlines.Add(bitwireAnd);
                        }
                    }
                }
                return paragraph.Inlines;
            }
        }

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
        /// The clock time captured by the field initializer when the node was created, formatted
        /// with the current culture's long time pattern.
        /// </summary>
        public string Time
        {
            get
            {
                return time;
            }
        }

        /// <summary>
        /// 请求节点
        /// </summary>
        private HttpTreeRequestNode requestNode;
        /// <summary>
        /// 请求节点
        /// </summary>
        public HttpTreeRequestNode RequestNode
        {
            get => requestNode;
            // The setter also sets the detail node's Parent to this node, so assigning null throws
            // a NullReferenceException here; the same holds for ResponseNode.
            set
            { 
                requestNode = value;
                requestNode.Parent = this;
            }
        }

        /// <summary>
        /// 响应节点
        /// </summary>
        private HttpTreeResponseNode responseNode;
        /// <summary>
        /// 响应节点
        /// </summary>
        public HttpTreeResponseNode ResponseNode
        {
            get => responseNode;
            set 
            { 
                responseNode = value;
                responseNode.Parent = this;
            }
        }

        public List<HttpTreeDetailNode> Detail
        {
            get
            {
                // A fresh list is built on every read, request first and then response, skipping
                // nulls; editing the list does not change the node.
                List<HttpTreeDetailNode> items = new List<HttpTreeDetailNode>();
                if (RequestNode != null) { items.Add(RequestNode); }
                if (ResponseNode != null) { items.Add(ResponseNode); }
                return items;
            }
        }

        public HttpTreeNode(string url, int sign) 
        { 
            Uri = url;
            Sign = sign;

            InitializeContextMenu();
        }

        private void InitializeContextMenu()
        {
        }
    }
}
