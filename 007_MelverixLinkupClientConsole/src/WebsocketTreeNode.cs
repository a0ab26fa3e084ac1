/*
 * Represents one websocket message as a tree item with a name, a direction, a creation time and a
 * list of detail nodes. The constructor builds a context menu whose items depend on the direction.
 * The resend and copy handlers act on the first detail entry. The ignore handler passes Name to
 * ConsoleConfig. DirectionInlines renders the direction as a padded, colored run.
 */
using Prism.Ioc;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Melverix.Linkup.Client.Console
{
    public class WebsocketTreeNode : DependencyObject
    {
        private ContextMenu contextMenu;
        /// <summary>
        /// Read from ServiceUnity.SocketService when the node is created, and the resend handler
        /// sends through this instance.
        /// </summary>
        private SocketService socketService = ServiceUnity.SocketService;
        public ContextMenu ContextMenu { get => contextMenu; protected set => contextMenu = value; }

        public MessageDirection Direction { get => _direction; }

        /// <summary>
        /// Registered with a default of false, so bindings and styles can set and observe
        /// IsExpanded like any dependency property.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(WebsocketTreeNode), new PropertyMetadata(false));

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        private string _name;

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Captured once at construction, in the current culture's long time format.
        /// </summary>
        private string _time = DateTime.Now.ToLongTimeString();

        public InlineCollection DirectionInlines
        {
            get
            {
                // A new Paragraph is built on every read, so each read returns a separate
                // collection.
                var directionParagraph = new Paragraph();
                string directionStr = _direction.ToString();
                // Send gets 12 trailing spaces and any other direction gets 5; "Sent" becomes 16
                // characters.
                if (_direction == MessageDirection.Sent)
                {
                    directionStr += new string(' ', 12);
                }
                else
                {
                    directionStr += new string(' ', 5);
                }
                var directionRun = new Run(directionStr);
                if (_direction == MessageDirection.Sent)
                {
                    directionRun.Foreground = Brushes.Blue;
                }
                else
                {
                    directionRun.Foreground = Brushes.Red;
                }
                directionParagraph.Inlines.Add(directionRun);
                return directionParagraph.Inlines;
            }
        }
        public string Time { get => _time; }

        private MessageDirection _direction;

        private List<WebsocketTreeDetailNode> detail = new List<WebsocketTreeDetailNode>();
        public List<WebsocketTreeDetailNode> Detail { get => detail; }

        public WebsocketTreeNode(string name, MessageDirection direction)
        {
            this.Name = name;
            _direction = direction;
            // LoadContextMenu reads Name and _direction, so both must be set before this call.
            LoadContextMenu();
        }

        private void LoadContextMenu()
        {
            this.contextMenu = new ContextMenu();
            // The header is a fixed prefix plus Name as it stood when the menu was built, so later
            // changes to Name do not update it.
            MenuItem ignoreMenuItem = new MenuItem
            {
                Header = "忽略" + this.Name
            };
            ignoreMenuItem.Click += IgnoreMenuItem_Click;
            this.contextMenu.Items.Add(ignoreMenuItem);

            // The menu order is ignore, then resend for sent messages only, then copy.
            if (this._direction == MessageDirection.Sent)
            {
                MenuItem resendMenuItem = new MenuItem
                {
                    Header = "重发"
                };
                resendMenuItem.Click += ResendMenuItem_Click;
                this.contextMenu.Items.Add(resendMenuItem);
            }

            MenuItem copyMenuItem = new MenuItem
            {
                Header = "复制"
            };
            copyMenuItem.Click += CopyMenuItem_Click;
            this.contextMenu.Items.Add(copyMenuItem);
        }

        private void IgnoreMenuItem_Click(object sender, RoutedEventArgs e)
        {
            ConsoleConfig.Instance.AddIgnoreSocketMessage(this.Name);
        }

        private void ResendMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // With no detail entries, the resend click does nothing.
            if (detail.Count > 0)
            {
                WebsocketTreeDetailNode treeDetailNode = detail[0];
                this.socketService.PrioritySend(treeDetailNode.SocketPackage);
            }
        }

        private void CopyMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Copies the first entry's raw Detail text, not the JSON-formatted form, and the true
            // argument keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(detail[0].Detail, true);
        }
    }
}
