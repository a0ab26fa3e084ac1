/*
 * Holds one customer's client-side state (identity, live connection details, visited pages and
 * recent history sessions) for the UI to bind to and for other client code to update. Visited
 * pages and history sessions are loaded on demand: a public async void method runs a private
 * loader on a background task, and the loader checks and sets its flags under a lock so the server
 * is asked once. Pages pushed while the page load is running go into a buffer, and the loader
 * moves them into the main list after the loaded pages. Completed loads and direct pushes are
 * announced through the event aggregator, while some property setters raise PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 顾客上下文，保存当前顾客的连接、会话的相关信息
    /// 顾客上下文中的数据可能会因为多线程操作变得不一致，因此消费这些数据的时候确定一下当前线程是UI线程
    /// </summary>
    public class CustomerContext : INotifyPropertyChanged
    {
        /// <summary>
        /// Services are read once from the static holders when the context is created, so every
        /// context shares the same aggregator, APIs and mapper.
        /// </summary>
        private IEventAggregator EventAggregator = ServiceUnity.EventAggregator;
        private SessionApi SessionApi= ApiUnity.Instance.Session;
        private SessionContextApi SessionContextApi = ApiUnity.Instance.SessionContext;

        private IMapper Mapper = ServiceUnity.Mapper;
        /// <summary>
        /// Serializes history loading so the flag check in LoadHistorySession_Private and the API
        /// call behind it run one at a time.
        /// </summary>
        private object HistorySessionLoadLock = new object();
        /// <summary>
        /// Held for the whole page load, so a second loader waits and then sees the flags already
        /// set.
        /// </summary>
        private object WebpageVisitationTrackLoadLock = new object();
        /// <summary>
        /// Guards the page list, the buffer and the Loading flag together, so a push sees either
        /// "still loading, buffer it" or "done, add to the list", never a half-merged state.
        /// </summary>
        private object WebpageVisitationTrackListLock = new object();

        #region 属性字段

        #region 顾客基础数据
        /// <summary>
        /// 顾客Id
        public Guid CustomerId => Customer.Id;

        /// <summary>
        /// 顾客数据模型
        public Customer Customer { get; set; }

        /// <summary>
        /// 外部数据项列表 展示针对CustomerName/CustomerPhone/CustomerNote 未包含的自定义数据
        private string _ExternalData;
        /// <summary>
        /// The same instance is kept and refilled rather than replaced, so anything bound to it
        /// sees Clear and Add as collection changes.
        /// </summary>
        private ObservableCollection<CustomerExternalDataItem> _ExternalDataItemList = new ObservableCollection<CustomerExternalDataItem>();
        public ObservableCollection<CustomerExternalDataItem> ExternalDataItemList
        {
            // Reads Customer, which must be set first. With no ExternalData ever set, both values
            // are null, nothing is rebuilt and the list stays empty.
            get
            {
                // 发现 ExternalData 有变化就重新生成集合 而不是每次访问属性都生成集合
                if (_ExternalData != Customer.ExternalData)
                {
                    // The parsed text is cached before parsing, so the next read with the same
                    // string returns the current list without splitting again.
                    _ExternalData = Customer.ExternalData;
                    _ExternalDataItemList.Clear();
                    if (!string.IsNullOrEmpty(_ExternalData))
                    {
                        // Example: "Age|30,City|Paris,note" gives two items, Age=30 and
                        // City=Paris. "note" splits into one part and is dropped, and "a|b|c"
                        // would give three parts and also be dropped.
                        foreach (var pair in _ExternalData.Split(','))
                        {
                            var keyAndValue = pair.Split('|');
                            if (keyAndValue.Length == 2)
                            {
                                var dataItem = new CustomerExternalDataItem()
                                {
                                    Key = keyAndValue[0],
                                    Value = keyAndValue[1],
                                };
                                _ExternalDataItemList.Add(dataItem);
                            }
                        }
                    }
                }
                // Callers get the shared collection, so a later read with changed ExternalData
                // clears and refills what they hold.
                return _ExternalDataItemList;
            }
        }
        #endregion

        #region 会话记录
        /// <summary>
        /// 会话
        public SessionContext SessionContext { get; set; }

        /// <summary>
        /// 历史会话列表正在加载中
        private bool _HistorySessionListLoading;
        /// <summary>
        /// Set and cleared only inside LoadHistorySession_Private under HistorySessionLoadLock, and
        /// read without a lock by LoadHistorySession as a quick early exit.
        /// </summary>
        public bool HistorySessionListLoading
        {
            get
            {
                return _HistorySessionListLoading;
            }
            set
            {
                _HistorySessionListLoading = value;
            }
        }

        /// <summary>
        /// 历史会话列表加载成功
        private bool _HistorySessionListLoadSuccessful;
        /// <summary>
        /// Once true, neither history loader calls the server again. A failed call leaves it false,
        /// so the next LoadHistorySession retries.
        /// </summary>
        public bool HistorySessionListLoadSuccessful
        {
            get
            {
                return _HistorySessionListLoadSuccessful;
            }
            set
            {
                _HistorySessionListLoadSuccessful = value;
            }
        }


        /// <summary>
        /// 是否有更多的历史会话
        private bool _MoreHistorySessionList;
        /// <summary>
        /// True when the server reports more than one page at the loader's page size of 5.
        /// </summary>
        public bool MoreHistorySessionList
        {
            get
            {
                return _MoreHistorySessionList;
            }
            set
            {
                _MoreHistorySessionList = value;
            }
        }

        /// <summary>
        /// 历史会话列表
        private List<SessionAndDialogMessageOutDto> _HistorySessionList = new List<SessionAndDialogMessageOutDto>();
        /// <summary>
        /// After a successful load it holds at most one page of sessions, oldest first. It is
        /// refilled in place, not replaced.
        /// </summary>
        public List<SessionAndDialogMessageOutDto> HistorySessionList
        {
            get
            {
                return _HistorySessionList;
            }
            set
            {
                _HistorySessionList = value;
            }
        }
        #endregion

        #region 顾客浏览网页记录

        /// <summary>
        /// 网页浏览记录已经加载
        private bool _WebpageVisitationTrackLoaded;
        /// <summary>
        /// Set only after server pages and buffered pushes are merged. Nothing in this class resets
        /// it, so pages load at most once per context, even when the call failed.
        /// </summary>
        public bool WebpageVisitationTrackLoaded
        {
            get
            {
                return _WebpageVisitationTrackLoaded;
            }
            set
            {
                _WebpageVisitationTrackLoaded = value;
            }
        }

        /// <summary>
        /// 网页浏览记录正在加载
        private bool _WebpageVisitationTrackLoading;
        /// <summary>
        /// Raised under the load lock before the API call and cleared under the list lock after the
        /// merge. PushWebpageVisitationTrack reads it to choose between buffering and adding
        /// directly.
        /// </summary>
        public bool WebpageVisitationTrackLoading
        {
            get
            {
                return _WebpageVisitationTrackLoading;
            }
            set
            {
                _WebpageVisitationTrackLoading = value;
            }
        }

        /// <summary>
        /// 推送过来的网页浏览记录列表：由于网页浏览记录是后续才加载的，当加载后的网页浏览记录才能并入属性：CustomerWebpageVisitationTrackList
        /// 当正在加载的时候（WebpageVisitationTrackLoading == true）推送过来的网页浏览记录需要暂时放到这个属性中，直到加载完成
        /// </summary>
        private CustomerWebpageVisitationTrackCollection _CustomerWebpageVisitationTrackLoadingBuffer = new CustomerWebpageVisitationTrackCollection();
        /// <summary>
        /// Only filled while a load is running and emptied by the loader after its merge.
        /// </summary>
        public CustomerWebpageVisitationTrackCollection CustomerWebpageVisitationTrackLoadingBuffer
        {
            get
            {
                return _CustomerWebpageVisitationTrackLoadingBuffer;
            }
            private set
            {
                _CustomerWebpageVisitationTrackLoadingBuffer = value;
            }
        }

        /// <summary>
        /// 顾客浏览网页记录
        private CustomerWebpageVisitationTrackCollection _CustomerWebpageVisitationTrackList = new CustomerWebpageVisitationTrackCollection();
        /// <summary>
        /// Holds server-loaded pages followed by pushed ones. Pushes that arrive before any load
        /// has started land here first, and later server pages are added after them.
        /// </summary>
        public CustomerWebpageVisitationTrackCollection CustomerWebpageVisitationTrackList
        {
            get
            {
                return _CustomerWebpageVisitationTrackList;
            }
            private set
            {
                _CustomerWebpageVisitationTrackList = value;
            }
        }
        #endregion

        #region 动态数据

        /// <summary>
        /// 是否在线
        private bool _Online;
        /// <summary>
        /// OnPropertyChanged(nameof(Online))
        /// </summary>
        public bool Online
        {
            get
            {
                return _Online;
            }
            set
            {
                // Notification fires on every assignment, even with an unchanged value, and
                // handlers run on the setter's thread.
                _Online = value;
                OnPropertyChanged(nameof(Online));
            }
        }

        /// <summary>
        /// 是否是新顾客
        private bool _NewCustomer;
        /// <summary>
        /// OnPropertyChanged(nameof(NewCustomer))
        /// </summary>
        public bool NewCustomer
        {
            get
            {
                return _NewCustomer;
            }
            set
            {
                _NewCustomer = value;
                OnPropertyChanged(nameof(NewCustomer));
            }
        }

        /// <summary>
        /// 顾客状态
        private EnumCustomerOnlineStatus _Status;
        /// <summary>
        /// OnPropertyChanged(nameof(Status))
        /// </summary>
        public EnumCustomerOnlineStatus Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// 状态变更时间
        private DateTime? _StatusChangedTime;
        /// <summary>
        /// This and the following properties up to Device raise no notification, so bound views
        /// show a change only when something else refreshes them.
        /// </summary>
        public DateTime? StatusChangedTime
        {
            get
            {
                return _StatusChangedTime;
            }
            set
            {
                _StatusChangedTime = value;
            }
        }

        /// <summary>
        /// 最近心跳时间
        private DateTime? _LastHeartbeatTime;
        public DateTime? LastHeartbeatTime
        {
            get
            {
                return _LastHeartbeatTime;
            }
            set
            {
                _LastHeartbeatTime = value;
            }
        }

        /// <summary>
        /// 顾客登录时间
        private DateTime _LoginTime;
        public DateTime LoginTime
        {
            get
            {
                return _LoginTime;
            }
            set
            {
                _LoginTime = value;
            }
        }

        /// <summary>
        /// 顾客设备类型
        private EnumCustomerDeviceType _Device;
        /// <summary>
        /// OnPropertyChanged(nameof(Device))
        /// </summary>
        public EnumCustomerDeviceType Device
        {
            get
            {
                return _Device;
            }
            set
            {
                _Device = value;
                OnPropertyChanged(nameof(Device));
            }
        }

        /// <summary>
        /// 顾客操作系统类型
        private EnumOSType _OS;
        /// <summary>
        /// OnPropertyChanged(nameof(OS))
        /// </summary>
        public EnumOSType OS
        {
            get
            {
                return _OS;
            }
            set
            {
                _OS = value;
                OnPropertyChanged(nameof(OS));
            }
        }

        /// <summary>
        /// 引用页
        private string _UrlReferrer;
        /// <summary>
        /// OnPropertyChanged(nameof(UrlReferrer))
        /// </summary>
        public string UrlReferrer
        {
            get
            {
                return _UrlReferrer;
            }
            set
            {
                _UrlReferrer = value;
                OnPropertyChanged(nameof(UrlReferrer));
            }
        }

        /// <summary>
        /// 当前访问页Url
        private string _CurrentPageUrl;
        /// <summary>
        /// OnPropertyChanged(nameof(CurrentPageUrl))
        /// </summary>
        public string CurrentPageUrl
        {
            get
            {
                return _CurrentPageUrl;
            }
            set
            {
                _CurrentPageUrl = value;
                OnPropertyChanged(nameof(CurrentPageUrl));
            }
        }

        /// <summary>
        /// 当前访问页标题
        private string _CurrentPageTitle;
        /// <summary>
        /// OnPropertyChanged(nameof(CurrentPageTitle))
        /// </summary>
        public string CurrentPageTitle
        {
            get
            {
                return _CurrentPageTitle;
            }
            set
            {
                _CurrentPageTitle = value;
                OnPropertyChanged(nameof(CurrentPageTitle));
            }
        }


        /// <summary>
        /// 顾客的IP
        private string _IP;
        public string IP
        {
            get
            {
                return _IP;
            }
            set
            {
                _IP = value;
            }
        }

        /// <summary>
        /// 顾客的IP对应的城市
        private string _IPDistrict;
        public string IPDistrict
        {
            get
            {
                return _IPDistrict;
            }
            set
            {
                _IPDistrict = value;
            }
        }

        /// <summary>
        /// 顾客首次访问网站的时间
        private string _FirstVisitTime;
        public string FirstVisitTime
        {
            get
            {
                return _FirstVisitTime;
            }
            set
            {
                _FirstVisitTime = value;
            }
        }

        /// <summary>
        /// 顾客最近访问时间
        private string _LastVisitTime;
        public string LastVisitTime
        {
            get
            {
                return _LastVisitTime;
            }
            set
            {
                _LastVisitTime = value;
            }
        }

        /// <summary>
        /// 顾客上次接待的员工，记录名字，如果这个员工被删除了，仍然记录名字，如果该员工再次建立连接为在线状态，那么“上次接待的员工”会被设置为空
        private string _LastReceptionStaff;
        public string LastReceptionStaff
        {
            get
            {
                return _LastReceptionStaff;
            }
            set
            {
                _LastReceptionStaff = value;
            }
        }

        /// <summary>
        /// 顾客与哪些员工有过对话
        private List<Guid> _HasDialogWithStaff;
        /// <summary>
        /// Starts out null, not empty, until something assigns a list.
        /// </summary>
        public List<Guid> HasDialogWithStaff
        {
            get
            {
                return _HasDialogWithStaff;
            }
            set
            {
                _HasDialogWithStaff = value;
            }
        }

        /// <summary>
        /// 顾客上下文最近更新时间 精确到TimeStamp
        private long _LastUpdatedTime;
        public long LastUpdatedTime
        {
            get
            {
                return _LastUpdatedTime;
            }
            set
            {
                _LastUpdatedTime = value;
            }
        }
        #endregion

        #endregion
        #region 方法

        /// <summary>
        /// 加载已经包含的网页访问记录
        /// </summary>
        private void LoadWebpageVisitationTrack_Private()
        {
            // Check and flag-set share this lock, so two background calls cannot both reach the
            // API.
            lock (WebpageVisitationTrackLoadLock)
            {
                // 已经加载或正在加载网页浏览记录，无需重复加载
                if (WebpageVisitationTrackLoaded || WebpageVisitationTrackLoading)
                {
                    return;
                }
                WebpageVisitationTrackLoading = true;
                // The blocking API call runs without the list lock, so pushes during it are
                // buffered instead of waiting for the server.
                var apiResult = SessionContextApi.GetCustomerWebpageVisitationTrackListList(new GetCustomerWebpageVisitationTrackListListArgs() { CustomerId= CustomerId });
                lock (WebpageVisitationTrackListLock)
                {
                    // On failure no server pages are added, but the buffer is still flushed and
                    // Loaded still becomes true, so pushed pages are kept.
                    if (apiResult.Successful)
                    {
                        // 数据集转换
                        var tracks = Mapper.Map<List<CustomerWebpageVisitationTrack>>(apiResult.NormalResult.Data);
                        foreach (var loadedTrack in tracks)
                        {
                            CustomerWebpageVisitationTrackList.Add(loadedTrack);
                        }
                    }
                    // 加载的网页浏览记录已经放入CustomerWebpageVisitationTrackList，这段时间推送过来的网页浏览记录缓存在CustomerWebpageVisitationTrackLoadingBuffer
                    foreach (var bufferedTrack in CustomerWebpageVisitationTrackLoadingBuffer.Values)
                    {
                        CustomerWebpageVisitationTrackList.Add(bufferedTrack);
                    }
                    CustomerWebpageVisitationTrackLoadingBuffer.Clear();
                    // Cleared inside the list lock, so a push right after this block adds directly
                    // to the list instead of to a buffer that will not be read again.
                    WebpageVisitationTrackLoading = false;
                    WebpageVisitationTrackLoaded = true;
                }
                // Raised on the background thread after the list lock is released, covering both
                // loaded and buffered pages. Buffered pushes raise no event of their own.
                EventAggregator.GetEvent<CustomerWebpageVisitationTrackLoadedEvent>().Publish(new CustomerWebpageVisitationTrackLoadedEventArgs(this));
            }

        }

        /// <summary>
        /// 推送最近加载的网页浏览记录
        /// </summary>
        /// <param name="track"></param>
        public void PushWebpageVisitationTrack(CustomerWebpageVisitationTrack track)
        {
            // A null track is ignored and no event is raised.
            if (track == null)
            {
                return;
            }
            lock (WebpageVisitationTrackListLock)
            {
                if (WebpageVisitationTrackLoading)
                {
                    // Returns before the pushed event, because the loaded event will announce this
                    // page with the rest.
                    CustomerWebpageVisitationTrackLoadingBuffer.Add(track);
                    return;
                }
                else
                {
                    // Also taken before any load has started, when both flags are false.
                    CustomerWebpageVisitationTrackList.Add(track);
                }
            }
            // 网页访问记录推送事件
            EventAggregator.GetEvent<CustomerWebpageVisitationTrackPushedEvent>().Publish(new CustomerWebpageVisitationTrackPushedEventArgs(this, track));
        }

        /// <summary>
        /// 加载已经包含的网页访问记录
        /// </summary>
        public async void LoadWebpageVisitationTrack()
        {
            // Unlocked pre-check to skip starting a task. The private loader checks again under
            // its lock.
            if (WebpageVisitationTrackLoaded || WebpageVisitationTrackLoading)
            {
                return;
            }
            // As async void, callers cannot await completion. They learn of it through the loaded
            // event.
            await Task.Run(new Action(LoadWebpageVisitationTrack_Private));
        }

        /// <summary>
        /// 加载顾客的历史会话
        /// </summary>
        private void LoadHistorySession_Private()
        {
            // Concurrent calls queue here, and those that follow a successful load return at the
            // flag check.
            lock (HistorySessionLoadLock)
            {
                // 已经加载或正在加载历史会话，无需重复加载
                if (HistorySessionListLoading || HistorySessionListLoadSuccessful)
                {
                    return;
                }
                HistorySessionListLoading = true;
                // Asks for the customer's newest 5 sessions, ordered by creation time descending.
                var args = new GetListDataArgs();
                args.PagingInfo.PageSize = 5;
                args.Parameters.Add(nameof(CustomerId), CustomerId);
                args.OrderBy = "CreateTime desc";
                var apiResult = SessionApi.GetSessionAndDialogMessageList(args);
                if (apiResult.Successful)
                {
                    HistorySessionListLoadSuccessful = true;
                    // 仅仅加载部分历史会话，尽可能的最近的，所以这个列表应该是倒序的。但是希望加载后的历史会话是正序的，所以取反一下
                    apiResult.NormalResult.Data.Data.Reverse();
                    // Replaces the contents rather than appending, so a retry after failure does
                    // not duplicate sessions.
                    HistorySessionList.Clear();
                    HistorySessionList.AddRange(apiResult.NormalResult.Data.Data);
                    // Example: a result with TotalPage 3 sets this to true, and TotalPage 1 sets
                    // it to false.
                    MoreHistorySessionList = apiResult.NormalResult.Data.PagingInfo.TotalPage > 1;
                }
                // Cleared whether or not the call succeeded, so a failed load can be started
                // again.
                HistorySessionListLoading = false;
            }
        }

        /// <summary>
        /// 加载顾客的历史会话
        /// </summary>
        public async void LoadHistorySession()
        {
            if (HistorySessionListLoading || HistorySessionListLoadSuccessful)
            {
                return;
            }
            await Task.Run(new Action(LoadHistorySession_Private));
        }

        /// <summary>
        /// 获取顾客历史会话中的会话记录（不用于推送）
        public DialogMessageOutDto GetDialogMessageInHistory(Guid dialogMessageId)
        {
            // Returns null before anything is loaded or when the list is empty.
            if (this.HistorySessionList == null || this.HistorySessionList.Count == 0)
            {
                return null;
            }
            // Linear scan over every message of every session, returning the first with a matching
            // Id.
            foreach (var row1 in this.HistorySessionList)
            {
                foreach (var row2 in row1.DialogMessage)
                {
                    if (row2.Id == dialogMessageId)
                    {
                        return row2;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 将顾客会话列表中的某一条会话记录状态设置为Removed
        /// </summary>
        /// <param name="dialogMessageId"></param>
        public void RemoveDialogMessageInHistory(Guid dialogMessageId)
        {
            if (this.HistorySessionList == null || this.HistorySessionList.Count == 0)
            {
                return;
            }
            foreach (var row1 in this.HistorySessionList)
            {
                foreach (var row2 in row1.DialogMessage)
                {
                    if (row2.Id == dialogMessageId)
                    {
                        // Only flags the message, and it stays in the list so views can show it as
                        // removed.
                        row2.Removed = true;
                        // Leaves the inner loop only, so the scan goes on through later sessions
                        // and would flag a match there too.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 从顾客历史会话列表中移除某一条会话
        /// </summary>
        /// <param name="id"></param>
        public void RemoveSessionInHistory(Guid id)
        {
            if (this.HistorySessionList == null || this.HistorySessionList.Count == 0)
            {
                return;
            }
            // Removes only the first session with this Id, and leaves MoreHistorySessionList as it
            // was.
            var row1 = HistorySessionList.FirstOrDefault(m => m.Id == id);
            if (row1 != null)
            {
                HistorySessionList.Remove(row1);
            }
        }
        #endregion
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(String propertyName)
        {
            // Public so outside code can raise notifications for properties whose setters do not.
            // With no subscribers the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

}
