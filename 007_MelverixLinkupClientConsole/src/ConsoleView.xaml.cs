/*
 * A WPF debugging window that shows the client's socket traffic and API requests. Prism events are
 * subscribed when the window loads and released when it closes, and their handlers run on the UI
 * thread. While the ignore box is unchecked, each socket message raises the in or out counter and
 * is appended as a numbered paragraph to the rich text log. Unless its type is in ConsoleConfig's
 * ignore set, the message is also tallied per type and added to the websocket tree. API requests
 * become nodes in the HTTP tree, a timer refreshes the socket detail panel every three seconds,
 * and buttons clear views, close the socket or publish a test socket error.
 */
using Prism.Ioc;
using Prism.Events;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xaml;
using TreeViews.Http;
using TreeViews.Websocket;

namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// ConsoleView.xaml 的交互逻辑
    /// </summary>
    public partial class ConsoleView : Window
    {
        /// <summary>
        /// These services are read from ServiceUnity when the window object is built, before the
        /// constructor body runs.
        /// </summary>
        IEventAggregator eventAggregator = ServiceUnity.EventAggregator;
        SocketService socketService = ServiceUnity.SocketService;
        ConsoleService consoleService = ConsoleService.Instance;

        WebsocketTreeController websocketTreeView;
        HttpTreeController httpTreeView;

        /// <summary>
        /// These are dependency properties so that XAML bindings, with this window as DataContext,
        /// update when the counters change; both start at 0.
        /// </summary>
        public static readonly DependencyProperty SocketInCountProperty =
            DependencyProperty.Register("SocketInCount", typeof(int), typeof(ConsoleView), new PropertyMetadata(0));

        public static readonly DependencyProperty SocketOutCountProperty =
            DependencyProperty.Register("SocketOutCount", typeof(int), typeof(ConsoleView), new PropertyMetadata(0));

        public int SocketInCount
        {
            get { return (int)GetValue(SocketInCountProperty); }
            set { SetValue(SocketInCountProperty, value); }
        }

        public int SocketOutCount
        {
            get { return (int)GetValue(SocketOutCountProperty); }
            set { SetValue(SocketOutCountProperty, value); }
        }

        /// <summary>
        /// Holds per-type tallies for sent and received messages, bound to the two statistics list
        /// boxes. ClearTreeView leaves them alone; only ClearWebsocketStatistics empties them.
        /// </summary>
        ObservableCollection<StatisticItem> sentTypeList = new ObservableCollection<StatisticItem>();
        ObservableCollection<StatisticItem> receivedTypeList = new ObservableCollection<StatisticItem>();
        SubscriptionToken loginedSubscriptionToken;
        SubscriptionToken socketSentSubscriptionToken;
        SubscriptionToken socketReceivedSubscriptionToken;
        SubscriptionToken socketDisconnectSubscriptionToken;
        SubscriptionToken ApiRequestSubscriptionToken;
        /// <summary>
        /// This is a System.Threading.Timer, so its callback runs on a pool thread rather than on
        /// the UI thread.
        /// </summary>
        Timer timer;

        /// <summary>
        /// Once the combined in and out count is above this, the next message of a non-ignored type
        /// clears the log and the tree.
        /// </summary>
        int _maxMessage = 200;

        public ConsoleView()
        {
            InitializeComponent();

            // Registers the shared ConsoleService as IConsoleService only when it is not yet
            // registered, so opening another console window does not register it again.
            if (!ServiceUnity.Container.IsRegistered(typeof(IConsoleService)))
            {
                ServiceUnity.Container.RegisterInstance(typeof(IConsoleService), ConsoleService.Instance);
            }

            DataContext = this;
            websocketTreeView = new WebsocketTreeController(treeViewSocket);
            httpTreeView = new HttpTreeController(treeViewHttp);

            listBoxSentStatistics.ItemsSource = sentTypeList;
            listBoxReceivedStatistics.ItemsSource = receivedTypeList;
        }

        private void ConsoleView_Loaded(object sender, RoutedEventArgs e)
        {
            SubscribeEvents();
            InitializeTemplate();

            // The first tick comes at once, because the due time is 0, and later ticks follow
            // every 3000 ms.
            timer = new Timer(timerCallback, null, 0, 3000);
        }

        private void ConsoleView_Closed(object sender, EventArgs e)
        {
            UnSubscribeEvent();
        }


        private void InitializeTemplate()
        {
            // Adds an anonymous heartbeat request as the message template, with its Timestamp
            // fixed at load time. Setting SelectedIndex to 0 raises SelectionChanged, which writes
            // the template's JSON into the send box.
            comboBoxMessage.Items.Add(new
            {
                MessageType = SocketContract.SocketMessageTypeDefine.HEART_BEAT_REQ,
                Domain = ServiceUnity.LocalContextService.SiteCode,
                UserCode = ServiceUnity.LocalContextService.StaffId,
                Timestamp = DateTime.Now,
                MessageId = "0",
                Body = new { }
            });
            comboBoxMessage.SelectedIndex = 0;

        }

        /// <summary>
        /// ThreadOption.UIThread makes Prism call each handler on the UI thread, so the handlers
        /// can touch controls directly; the login handler does nothing.
        /// </summary>
        private void SubscribeEvents()
        {
            loginedSubscriptionToken = eventAggregator.GetEvent<StaffLoginedEvent>().Subscribe(() =>
            {
            }, ThreadOption.UIThread);
            socketReceivedSubscriptionToken = eventAggregator.GetEvent<SocketMessageReceivedEvent>().Subscribe(SocketMsgRecv, ThreadOption.UIThread);
            socketSentSubscriptionToken = eventAggregator.GetEvent<SocketMessageSentEvent>().Subscribe(SocketMsgSent, ThreadOption.UIThread);
            socketDisconnectSubscriptionToken = eventAggregator.GetEvent<SocketDisconnected>().Subscribe(SocketDisconnect, ThreadOption.UIThread);
            ApiRequestSubscriptionToken = eventAggregator.GetEvent<APIRequestEvent>().Subscribe(APIRequestCallback, ThreadOption.UIThread);
        }

        /// <summary>
        /// Relies on the tokens stored by SubscribeEvents, so Loaded must have run before Closed.
        /// </summary>
        private void UnSubscribeEvent()
        {
            eventAggregator.GetEvent<StaffLoginedEvent>().Unsubscribe(loginedSubscriptionToken);
            eventAggregator.GetEvent<SocketMessageReceivedEvent>().Unsubscribe(socketReceivedSubscriptionToken);
            eventAggregator.GetEvent<SocketMessageSentEvent>().Unsubscribe(socketSentSubscriptionToken);
            eventAggregator.GetEvent<SocketConnected>().Unsubscribe(socketDisconnectSubscriptionToken);
            eventAggregator.GetEvent<SocketDisconnected>().Unsubscribe(socketDisconnectSubscriptionToken);
            eventAggregator.GetEvent<APIRequestEvent>().Unsubscribe(ApiRequestSubscriptionToken);

        }


        private void SocketMsgRecv(SocketMessageReceivedEventArgs e)
        {
            // While the ignore box is checked, received messages are dropped completely: they are
            // not counted, logged or tallied.
            if (checkBoxIgnore.IsChecked.Value) { return; }
            // The counter goes up before logging, so the paragraph number includes this message;
            // the first message after a reset is numbered 1.
            SocketInCount++;
            ExecSocketMessageToTreeView(e.SocketPackage, MessageDirection.Received);
            ExecSocketMessageToTreeViewByType(e.SocketPackage, MessageDirection.Received);
        }

        private void SocketMsgSent(SocketMessageSentEventArgs e)
        {
            if (checkBoxIgnore.IsChecked.Value) { return; }
            SocketOutCount++;
            ExecSocketMessageToTreeView(e.SocketPackage, MessageDirection.Sent);
            ExecSocketMessageToTreeViewByType(e.SocketPackage, MessageDirection.Sent);
        }

        private void SocketDisconnect()
        {
            lblWebsocketStatus.Content = "断开";
        }

        private void APIRequestCallback(APIRequestEventArgs e)
        {
            if (checkBoxIgnore.IsChecked.Value) { return; }
            ExecHttpRequestToTreeView(e.Args, e.Uri, e.Sign);
        }

        /// <summary>
        /// Dispatcher.Invoke holds the pool thread until the UI thread has set the panel's
        /// DataContext. When there is no current Application, the tick does nothing.
        /// </summary>
        void timerCallback(object state)
        {
            if (System.Windows.Application.Current == null) { return; }
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
             {
                 stackPanelSocketDetail.DataContext = ServiceUnity.SocketService.GetSocketDetail();
             });
        }

        #region websocket
        private void ExecSocketMessageToTreeViewByType(SocketPackage socketPackage, MessageDirection messageDirection)
        {
            // The ignore set only keeps messages out of the statistics and the tree. The counters
            // and the text log already include them, and an ignored type never triggers the size
            // clear.
            var type = socketPackage.MessageType.ToString();
            if (ConsoleConfig.Instance.IsIgnoreSocketMessage(type)) { return; }

            // Example: with 120 in and 81 out the sum is 201, which is above 200. Both counters
            // reset to 0 and the log is emptied, including the paragraph just written for this
            // message, before the tree node is added. Per-type tallies are kept.
            if (SocketInCount + SocketOutCount > _maxMessage)
            {
                ClearTreeView(null, null);
            }
            var list = messageDirection == MessageDirection.Sent ? sentTypeList : receivedTypeList;

            StatisticItem node = null;
            // Finds the tally by a linear search on the name; a type seen for the first time gets
            // a new item, which the increment below sets to 1.
            foreach (var item in list)
            {
                if (item.Name == type)
                {
                    node = item;
                    break;
                }
            }
            if (node == null)
            {
                node = new StatisticItem() { Name = type };
                list.Add(node);
            }
            node.Count++;

            var detail = new WebsocketTreeDetailNode();
            detail.SocketPackage = socketPackage;
            // Here the package is serialized outside any try block, unlike in the text log path.
            detail.Detail = Newtonsoft.Json.JsonConvert.SerializeObject(socketPackage);

            var treeNode = new WebsocketTreeNode(type, messageDirection);
            detail.Parent = treeNode;
            treeNode.Detail.Add(detail);

            websocketTreeView.AddNode(treeNode);

            // ContainerFromItem gives null while the item's container has not been generated, and
            // then no scrolling happens.
            if (checkBoxAutoScrollToEnd.IsChecked.Value)
            {
                var container = this.treeViewSocket.ItemContainerGenerator.ContainerFromItem(treeNode) as FrameworkElement;
                if (container != null)
                {
                    container.BringIntoView();
                }
            }
        }
        private void ExecSocketMessageToTreeView(SocketPackage socketPackage, MessageDirection messageDirection)
        {
            txtSocketLast.Content = DateTime.Now.ToString();
            Paragraph paragraph = new Paragraph();

            Run run = new Run("第" + ((SocketInCount + SocketOutCount).ToString()) + "条数据:");
            paragraph.Inlines.Add(run);
            paragraph.Inlines.Add(Environment.NewLine);

            Run echoRun = new Run(messageDirection.ToString() + " " + DateTime.Now.ToString());

            // Sent entries are drawn in blue and received entries in red.
            if (messageDirection == MessageDirection.Sent)
            {
                echoRun.Foreground = Brushes.Blue;
            }
            else
            {
                echoRun.Foreground = Brushes.Red;
            }

            paragraph.Inlines.Add(echoRun);
            paragraph.Inlines.Add(Environment.NewLine);

            // If serialization throws, the exception message takes the place of the JSON, so the
            // paragraph is still added.
            try
            {
                paragraph.Inlines.Add(Newtonsoft.Json.JsonConvert.SerializeObject(socketPackage));
            }
            catch (Exception ex)
            {
                paragraph.Inlines.Add(ex.Message);
            }

            txtSocket.Document.Blocks.Add(paragraph);
            if (checkBoxAutoScrollToEnd.IsChecked.Value)
            {
                txtSocket.ScrollToEnd();
            }
        }
        /// <summary>
        /// Also serves as a button handler; it does not use sender or e, so calling it from code
        /// with nulls works.
        /// </summary>
        private void ClearTreeView(object sender, RoutedEventArgs e)
        {
            SocketInCount = 0;
            SocketOutCount = 0;
            txtSocket.Document.Blocks.Clear();
            // 清空
            websocketTreeView.Clear();
        }

        private void ClearWebsocketStatistics(object sender, RoutedEventArgs e)
        {
            sentTypeList.Clear();
            receivedTypeList.Clear();
        }

        private void SendWebsocketMessage(object sender, RoutedEventArgs e)
        {
        }

        private void ReceiverWebsocketMessage(object sender, RoutedEventArgs e)
        {

        }

        private void comboBoxMessage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var kk = comboBoxMessage.SelectedItem;
            if (kk == null) { return; }
            // Shows the selected template as JSON in the send box.
            txtSendWebsocketMessage.Text = Newtonsoft.Json.JsonConvert.SerializeObject(kk);
        }

        private void WebsocketIsExpanded(object sender, RoutedEventArgs e)
        {
            websocketTreeView.IsExpanded = !websocketTreeView.IsExpanded;
        }

        #region WebsocketTreeViewMouseHandle
        /// <summary>
        /// 右键事件
        /// </summary>
        private void WebsocketTreeViewItem_PVMouseRBUTTONDOWN(object sender, MouseButtonEventArgs e)
        {
            // Walks up from the clicked element to its TreeViewItem, so a right-click focuses the
            // item under the pointer before that node's context menu opens. Setting Handled stops
            // the event from routing further.
            var tvi = GetParent<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (tvi != null)
            {
                tvi.Focus();
                var tvn = tvi.DataContext as WebsocketTreeNode;
                if (tvn != null && tvn.ContextMenu != null)
                {
                    tvn.ContextMenu.IsOpen = true;
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Matches the exact type only, not subclasses. It follows the visual tree for Visual
        /// objects and the logical tree otherwise, and returns null when it runs out of parents.
        /// </summary>
        private static DependencyObject GetParent<T>(DependencyObject obj)
        {
            while (obj != null && obj.GetType() != typeof(T))
            {
                if (obj is Visual)
                    obj = VisualTreeHelper.GetParent(obj);
                else
                    obj = LogicalTreeHelper.GetParent(obj);
            }
            return obj;
        }
        #endregion

        void IgnoreWebsocketList(object sender, RoutedEventArgs e)
        {
            ConsoleIgnoreWebsocketMessageListView listView = new ConsoleIgnoreWebsocketMessageListView();
            // The dialog is modal, so this handler waits until the ignore list window closes.
            listView.ShowDialog();
        }

        #endregion

        #region http

        private void HttpIsExpanded(object sender, RoutedEventArgs e)
        {
            httpTreeView.IsExpanded = !httpTreeView.IsExpanded;
        }

        private void checkBoxHttpWebException_Click(object sender, RoutedEventArgs e)
        {
            // Copies the check state into the shared ConsoleService flag.
            consoleService.HandleHttpRequestThrowException = checkBoxHttpWebException.IsChecked.Value;
        }

        /// <summary>
        /// objString carries the request's sign value and is passed to every node. A request node
        /// is attached only when parameters exist, while a response node is always attached.
        /// </summary>
        private void ExecHttpRequestToTreeView(ApiRequestArgs e, string uri, int objString)
        {
            HttpTreeNode node = new HttpTreeNode(uri, objString);
            if (e.Parameter != null)
            {
                var requestNode = new HttpTreeRequestNode(objString);
                requestNode.Parameter = e.Parameter;
                node.RequestNode = requestNode;
            }
            var responseNode = new HttpTreeResponseNode(objString);
            node.ResponseNode = responseNode;

            httpTreeView.AddNode(node);

            if (checkBoxAutoScrollToEnd.IsChecked.Value)
            {
                var container = this.treeViewHttp.ItemContainerGenerator.ContainerFromItem(node) as FrameworkElement;
                if (container != null)
                {
                    container.BringIntoView();
                }
            }
        }

        private void HttpClear(object sender, RoutedEventArgs e)
        {
            httpTreeView.Clear();
        }
        #endregion

        private void txtSendWebsocketMessage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TextEditView editView = new TextEditView();
            editView.EditText = txtSendWebsocketMessage.Text;
            // ShowDialog returns a nullable bool, and the text is replaced only when the dialog
            // returns true.
            if (editView.ShowDialog().Value)
            {
                txtSendWebsocketMessage.Text = editView.EditText;
            }
        }

        private void ButtonCloseSocket(object sender, RoutedEventArgs e)
        {
            // Closes the connection held by the shared socket service.
            ServiceUnity.SocketService.Close();
        }

        private void ButtonErrorSocket(object sender, RoutedEventArgs e)
        {
            // Publishes a socket error wrapping a plain Exception, so error subscribers can be
            // exercised without a real failure.
            eventAggregator.GetEvent<SocketErrorEvent>().Publish(new SocketErrorEventArgs(new Exception()));
        }

    }
}
