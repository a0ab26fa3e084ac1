using AutoMapper;
using Newtonsoft.Json;
using Prism.Events;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Melverix.Linkup.Client.Core
{
    public class SessionContext : INotifyPropertyChanged
    {
        private IEventAggregator _eventAggregator = ServiceUnity.EventAggregator;
        private LocalContextService _localContext = ServiceUnity.LocalContextService;
        private StaffContextService _staffContext = ServiceUnity.StaffContext;
        private CustomerContextService _customerContext = ServiceUnity.CustomerContext;
        private SessionContextService _sessionService = ServiceUnity.SessionService;
        private SkillGroupService _skillGroupService = ServiceUnity.SkillGroup;
        private SessionContextApi _sessionContextApi = ApiUnity.Instance.SessionContext;
        private IMapper _mapper = ServiceUnity.Mapper;

        public SessionContext()
        {
        }

        /// <summary>
        /// 会话id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 技能组Id
        /// </summary>
        public Guid? SkillGroupId { get; set; }

        /// <summary>
        /// 发起会话所填写的自定义信息1
        /// </summary>
        public string CustomerFillInFieldBeforeStart1
        {
            get => _customerFillInFieldBeforeStart1;
            set
            {
                _customerFillInFieldBeforeStart1 = value;
                OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart1));
            }
        }

        string _customerFillInFieldBeforeStart1;

        /// <summary>
        /// 发起会话所填写的自定义信息2
        /// </summary>
        public string CustomerFillInFieldBeforeStart2
        {
            get => _customerFillInFieldBeforeStart2;
            set
            {
                _customerFillInFieldBeforeStart2 = value;
                OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart2));
            }
        }

        string _customerFillInFieldBeforeStart2;

        /// <summary>
        /// 发起会话所填写的自定义信息3
        /// </summary>
        public string CustomerFillInFieldBeforeStart3
        {
            get => _customerFillInFieldBeforeStart3;
            set
            {
                _customerFillInFieldBeforeStart3 = value;
                OnPropertyChanged(nameof(CustomerFillInFieldBeforeStart3));
            }
        }

        string _customerFillInFieldBeforeStart3;

        /// <summary>
        /// 会话开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 会话的结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        EnumSessionStartType _startType = default(EnumSessionStartType);

        /// <summary>
        /// 会话的开始方式
        /// </summary>
        public EnumSessionStartType StartType
        {
            get => _startType;
            set => _startType = value;
        }

        /// <summary>
        /// 当前会话的状态
        /// </summary>
        public EnumSessionStatus Status
        {
            get => _status;
            set
            {
                if (_status == value) return;
                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        EnumSessionStatus _status = EnumSessionStatus.Waiting;

        /// <summary>
        /// 最近一次修改会话状态的时间
        /// </summary>
        public DateTime? StatusChangedTime { get; set; }

        /// <summary>
        /// 当前会话的坐席上下文
        /// </summary>
        public StaffContext StaffContext { get; set; }

        /// <summary>
        /// 当前会话的客户上下文
        /// </summary>
        public CustomerContext CustomerContext { get; set; }

        /// <summary>
        /// 转接的目标坐席上下文
        /// </summary>
        public StaffContext TransferTargetStaffContext
        {
            get { return _transferTargetStaffContext; }
            set
            {
                _transferTargetStaffContext = value;
                OnPropertyChanged(nameof(TransferTargetStaffContext));
            }
        }

        StaffContext _transferTargetStaffContext;

        /// <summary>
        /// 获取会话中的坐席上下文列表
        /// </summary>
        public StaffContextCollection StaffContextList { get; private set; } = new StaffContextCollection();

        /// <summary>
        /// 聊天记录是否已经加载完成
        /// </summary>
        public bool DialogMessageLoadedSuccessful { get; set; }

        /// <summary>
        /// 聊天记录正在加载中
        /// </summary>
        public bool DialogMessageLoading { get; set; }

        /// <summary>
        /// 在开始加载聊天记录之后新的消息会被记录在这里
        /// 在开始加载聊天记录之前的消息会通过加载方法返回，
        /// 故而在开始加载记录之前的消息不会被记录在这里
        /// 两个之间不会有消息重复
        /// </summary>
        public DialogMessageCollection DialogMessageLoadingBuffer { get; private set; } = new DialogMessageCollection();

        /// <summary>
        /// 会话历史消息记录
        /// </summary>
        public DialogMessageCollection DialogMessageList { get; private set; } = new DialogMessageCollection();

        /// <summary>
        /// 客户状态，客户此时正在输入的状态就记录在这里
        /// </summary>
        public string CustomerTyping
        {
            get
            {
                return _customerTyping;
            }
            set
            {
                _customerTyping = value;
                OnPropertyChanged(nameof(CustomerTyping));
            }
        }

        string _customerTyping;

        /// <summary>
        /// 未读消息数量
        /// </summary>
        public int UnreadMessagesCount
        {
            get => _unreadMessagesCount;
            set
            {
                _unreadMessagesCount = value;
                OnPropertyChanged(nameof(UnreadMessagesCount));
            }
        }

        int _unreadMessagesCount;

        /// <summary>
        /// 会话分配中的等候名单
        /// </summary>
        public List<Guid> AssignToList { get; set; } = new List<Guid>();

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public long LastUpdatedTime { get; set; }

        /// <summary>
        /// 是否处于虚拟客户等待队列中
        /// </summary>
        public bool InFakeCustomerWaitingQueue { get; set; }

        /// <summary>
        /// 会话文件上传临时Id
        /// </summary>
        public Guid? UploadViewId { get; set; } 

        /// <summary>
        /// 检查当前坐席是否有分配到该会话的权限
        /// </summary>
        /// <param name="staffContext"></param>
        /// <returns></returns>
        public bool IsAssignTo(StaffContext staffContext)
        {
            if (_skillGroupService.Settings != null
                && _skillGroupService.Settings.Enabled)
            {
                if (SkillGroupId != null
                    && SkillGroupId.Value != Guid.Empty)
                {
                    if (_skillGroupService.IsStaffInSkillGroup(
                        SkillGroupId.Value,
                        staffContext.Staff.Id))
                    {
                        return true;
                    }

                    _skillGroupService.AnyStaffOnline(SkillGroupId.Value);
                    return true;
                }

            }

            return true;
        }

        /// <summary>
        /// 指定坐席是否在会话中
        /// </summary>
        /// <param name="staff"></param>
        /// <returns></returns>
        public bool ContainsStaff(StaffContext staff)
        {
            if (staff == null) return false;
            return StaffContextList.Contains(staff.Staff.Id);
        }

        /// <summary>
        /// 坐席加入会话
        /// </summary>
        /// <param name="staffContext"></param>
        /// <returns></returns>
        public void StaffJoin(StaffContext staffContext)
        {
            if (StaffContextList.Add(staffContext) == false) return;

            if (StaffContext == null)
            {
                StaffContext = staffContext;
            }

            if (staffContext == _localContext.StaffContext)
            {
                CustomerContext.LoadHistorySession();

                LoadDialogMessage();
            }

            _eventAggregator.GetEvent<StaffJoinInSessionEvent>().Publish(
                new StaffJoinInSessionEventArgs(staffContext, this));
        }

        /// <summary>
        /// 坐席退出会话
        /// </summary>
        /// <param name="staffContext"></param>
        /// <returns></returns>
        public void StaffExit(StaffContext staffContext)
        {
            if (StaffContextList.TryRemove(staffContext.Staff.Id) == false) return;

            if (StaffContext == staffContext)
            {
                if (StaffContextList.Count > 0)
                {
                    StaffContext = StaffContextList.Values.FirstOrDefault();
                }
                else
                {
                    StaffContext = null;
                }
            }

            _eventAggregator.GetEvent<StaffExitSessionEvent>().Publish(
                new StaffExitSessionEventArgs(staffContext, this));
        }

        /// <summary>
        /// 推送消息
        /// </summary>
        /// <param name="message"></param>
        public void PushMessage(DialogMessage message)
        {
            if (message == null) return;

            if (Status == EnumSessionStatus.Destroyed) return;

            if (DialogMessageList.Contains(message.Id)) return;

            message.SessionId = this.Id;
            message.SerialNumber = DialogMessageList.Count;

            if (DialogMessageList.Add(message) == false) return;

            if (_sessionService.ActivatedSession != this)
            {
                if (UnreadMessagesCount < 0)
                {
                    UnreadMessagesCount = 0;
                }

                UnreadMessagesCount++;
            }

            _eventAggregator.GetEvent<DialogMessagePushedEvent>().Publish(
                new DialogMessagePushedEventArgs(this, message));
        }

        /// <summary>
        /// 删除消息
        /// </summary>
        /// <param name="dialogMessageId"></param>
        public void RemoveMessage(Guid dialogMessageId)
        {
            var msg = DialogMessageList.Get(dialogMessageId);
            if (msg == null) return;
            msg.Removed = true;
        }

        object _locker = new object();

        /// <summary>
        /// 加载会话中刚刚发送的消息
        /// 加载发生在打开客服窗口、切换会话时
        /// </summary>
        public async void LoadDialogMessage()
        {
            if (DialogMessageLoading || DialogMessageLoadedSuccessful) return;

            var load = new Action(() =>
            {
                lock (_locker)
                {
                    if (this.DialogMessageLoading || this.DialogMessageLoadedSuccessful) return;

                    this.DialogMessageLoading = true;
                    var result = _sessionContextApi.GetDialogMessageList(
                        new GetDialogMessageListArgs() { SessionId = this.Id });

                    if (result.Successful == true)
                    {
                        this.DialogMessageLoadedSuccessful = true;

                        var data = _mapper.Map<List<DialogMessage>>(result.NormalResult.Data);

                        //将消息中的坐席上下文、客户上下文附加上去
                        foreach (var item in data)
                        {
                            if (item.StaffId != null)
                            {
                                item.StaffContext = _staffContext.GetStaffContext(item.StaffId.Value);
                            }

                            if (item.CustomerId != null)
                            {
                                item.CustomerContext = _customerContext.GetCustomerContext(item.CustomerId.Value);
                            }
                        }

                        foreach (var item in data)
                        {
                            this.DialogMessageList.Add(item);
                        }
                    }

                    foreach (var item in this.DialogMessageLoadingBuffer.Values)
                    {

                        if (item.StaffId != null)
                        {
                            item.StaffContext = _staffContext.GetStaffContext(item.StaffId.Value);
                        }

                        if (item.CustomerId != null)
                        {
                            item.CustomerContext = _customerContext.GetCustomerContext(item.CustomerId.Value);
                        }

                        this.DialogMessageList.Add(item);
                    }

                    DialogMessageLoading = false;
                    DialogMessageLoadingBuffer.Clear();
                }
            });

            await Task.Run(load);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            var invoke = this.PropertyChanged;

            if (invoke != null)
            {
                invoke.Invoke(
                    this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
