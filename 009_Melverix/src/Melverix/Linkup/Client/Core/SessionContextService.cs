/*
 * Manages the client's sessions by holding them in a local collection, tracking which one is
 * activated, answering queries by status, staff or customer, and turning staff actions into
 * outgoing requests. Local changes such as add, remove and activate publish Prism events. Send,
 * accept, reject, transfer and exit only issue calls through StaffSessionService or the ApiUnity
 * session API and leave the collection untouched. Dependencies come from ServiceUnity in two
 * steps: the container and aggregator in the constructor, and the other services when
 * RegisterTypesDoneEvent fires. Sending therefore has to wait until that event has been published.
 */
using ApiContract;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using Melverix.Linkup.SocketContract.Mini;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 会话管理器服务对象
    /// </summary>
    public class SessionContextService
    {
        Prism.Events.IEventAggregator _eventAggregator;
        Prism.Ioc.IContainerProvider _containerProvider;
        CustomerContextService _customerContextService;
        LocalContextService _localContextService;
        SocketService _socketService;

        /// <summary>
        /// 会话对象
        /// </summary>
        SessionContextCollection _sessionCollection = new SessionContextCollection();

        /// <summary>
        /// The accept, reject, transfer, exit and direct-dialog requests in this class all go
        /// through its SessionContext member.
        /// </summary>
        ApiUnity _apiUnity = ApiUnity.Instance;
        /// <summary>
        /// 当前激活的会话，某一客服同时有多个会话窗口
        /// </summary>
        SessionContext _activatedSession;
        /// <summary>
        /// Read-only from outside; it is null until a session is activated and changes only through
        /// ActivateSession.
        /// </summary>
        public SessionContext ActivatedSession
        {
            get
            {
                return _activatedSession;
            }
        }

        /// <summary>
        /// ServiceUnity is read during construction and the aggregator is used right away by
        /// SubscribeEvents, so ServiceUnity's container and aggregator must already be set when
        /// this runs.
        /// </summary>
        public SessionContextService()
        {
            _containerProvider = ServiceUnity.Container;
            _eventAggregator = ServiceUnity.EventAggregator;

            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            // Until this event is published, _customerContextService, _localContextService and
            // _socketService stay null, and any Send method that reads the staff id from
            // _localContextService cannot work.
            _eventAggregator.GetEvent<RegisterTypesDoneEvent>().Subscribe(() =>
            {
                this._customerContextService = ServiceUnity.CustomerContext;
                this._localContextService = ServiceUnity.LocalContextService;
                this._socketService = ServiceUnity.SocketService;
            });
            _eventAggregator.GetEvent<StaffLoginedEvent>().Subscribe(() =>
            {
            });
        }

        #region 会话集合对象操作

        /// <summary>
        /// 本地创建会话回调函数
        /// </summary>
        /// <param name="session">会话对象</param>
        internal void AddSession(SessionContext session)
        {
            // SessionCreatedEvent goes out only when the collection's Add reports success, so a
            // rejected add notifies nobody.
            if (this._sessionCollection.Add(session))
            {
                _eventAggregator.GetEvent<SessionCreatedEvent>().Publish(
                new SessionCreatedEventArgs(session));
            }
        }

        /// <summary>
        /// 根据<see cref="CustomerContext"/>获取该客户的所有会话上下文信息，并执行关闭会话操作
        /// </summary>
        /// <param name="customerContext"></param>
        internal void RemoveCustomerSessions(CustomerContext customerContext)
        {
            if (customerContext == null)
            {
                return;
            }
            // Each session is closed through SessionClose, which only removes it from the
            // collection, so unlike RemoveSession no SessionDestroyedEvent is published for these
            // sessions.
            foreach (var sessionContext in this._sessionCollection.GetSessionContextListByCustomer(customerContext.CustomerId))
                SessionClose(sessionContext);

        }

        /// <summary>
        /// 关闭会话操作
        /// </summary>
        /// <param name="sessionId"></param>
        internal void RemoveSession(Guid sessionId)
        {
            // This drops the session from the local collection, sends nothing to the server, and
            // publishes the removed session to the session tree.
            var session = this._sessionCollection.Remove(sessionId);
            // Null means nothing was removed, so an unknown or already removed id publishes no
            // event.
            if (session != null)
            {
                _eventAggregator.GetEvent<SessionDestroyedEvent>().Publish(
                    new SessionDestroyedEventArgs(session));
            }
        }

        /// <summary>
        /// 激活会话，将参数会话设置为当前会话，激活的会话将自动获取客服发送的消息
        /// </summary>
        /// <param name="activatedSession">设置为当前会话的会话上下文信息</param>
        public void ActivateSession(SessionContext activatedSession)
        {
            if (activatedSession != null)
            {
                // The unread count is cleared before the equality check, so clicking the already
                // active session still resets it to zero.
                activatedSession.UnreadMessagesCount = 0;
            }
            // Reference comparison: re-activating the current session publishes no events.
            if (this._activatedSession == activatedSession)
            {
                return;
            }
            // Order matters here: the old session's SessionInvalidEvent goes out before the field
            // changes, and SessionActivatedEvent for the new one comes after. Passing null while
            // session S is active publishes only S's invalid event and leaves no session
            // activated.
            if (_activatedSession != null)
            {
                //原激活的会话失效
                _eventAggregator.GetEvent<SessionInvalidEvent>().Publish(
                    new SessionInvalidEventArgs(_activatedSession));
            }
            _activatedSession = activatedSession;
            if (_activatedSession != null)
            {
                _eventAggregator.GetEvent<SessionActivatedEvent>().Publish(
                    new SessionActivatedEventArgs(_activatedSession));
            }
        }

        /// <summary>
        /// 获取某一客户最近的会话对象
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public SessionContext GetCustomerLatestSession(Guid customerId)
        {
            // Sessions without a customer context are skipped, and the rest are sorted newest
            // StartTime first before the first one is taken. With equal start times, the pick
            // follows the dictionary's enumeration order.
            var result = _sessionCollection.Where(
                c => c.Value.CustomerContext != null && 
                c.Value.CustomerContext.CustomerId == customerId)
                .OrderByDescending(c => c.Value.StartTime)
                .Select(c=>c.Value)
                .ToList();
            // A customer with no sessions yields null rather than an exception.
            if (result.Count == 0)
            {
                return null;
            }
            return result[0];
        }

        #endregion

        #region 获取会话集合数据

        /// <summary>
        /// 获取所有会话信息
        /// </summary>
        /// <returns></returns>
        public List<SessionContext> GetSessionList()
        {
            // Builds a new list on each call, so callers can change it without affecting the
            // collection.
            return this._sessionCollection.Values.ToList();
        }

        public List<SessionContext> GetSessionList(EnumSessionStatus status)
        {
            return this._sessionCollection.GetSessionContextList(status);
        }
        public List<SessionContext> GetSessionListByStaff(Guid staffId)
        {
            return this._sessionCollection.GetSessionContextListByStaff(staffId);
        }
        public List<SessionContext> GetSessionListByCustomer(Guid customerId)
        {
            // Uses the same filter as GetCustomerLatestSession but sorts ascending by StartTime,
            // so the oldest session is first and the latest is last.
            return this._sessionCollection.Where(
                c => c.Value.CustomerContext != null && 
                c.Value.CustomerContext.CustomerId == customerId)
                .OrderBy(c => c.Value.StartTime)
                .Select(c => c.Value)
                .ToList();
        }
        public List<SessionContext> GetSessionListByStaff(EnumSessionStatus status, StaffContext staffContext)
        {
            return this._sessionCollection.GetSessionContextListByStaff(status, staffContext);
        }
        /// <summary>
        /// 获取分配给谋个座席的会话列表
        /// </summary>
        /// <param name="targtStaffId"></param>
        /// <returns></returns>
        public List<SessionContext> GetTransferingSessionByStaff(Guid targtStaffId)
        {
            // A session is listed only while its status is Transfering and its transfer target is
            // the staff with this id; sessions in any other status are left out.
            return this._sessionCollection.Where(
                c =>c.Value.Status== EnumSessionStatus.Transfering && c.Value.TransferTargetStaffContext != null &&
                c.Value.TransferTargetStaffContext.Staff.Id == targtStaffId)
                .Select(c => c.Value)
                .ToList();
        }

        /// <summary>
        /// 获取处于待接入状态的会话列表
        /// </summary>
        /// <returns></returns>
        public List<SessionContext> GetWaitingSession()
        {
            return this._sessionCollection.GetSessionContextList(EnumSessionStatus.Waiting);
        }

        /// <summary>
        /// 获取某一会话之前所有会话的消息流中的会话消息
        /// 按时间顺序排序
        /// </summary>
        /// <param name="sessionContext"></param>
        /// <returns></returns>
        public List<DialogMessage> GetPassedSessionTotalDialogList(SessionContext sessionContext)
        {
            if (sessionContext == null)
            {
                return new List<DialogMessage>();
            }

            // Only sessions of the same customer that started strictly earlier are taken, so the
            // given session itself and any session with an equal StartTime are excluded.
            List<SessionContext> allPassedSessionList = this._sessionCollection.Where(
                c => c.Value != null &&
                c.Value.CustomerContext != null &&
                c.Value.CustomerContext.CustomerId == sessionContext.CustomerContext.CustomerId &&
                c.Value.StartTime < sessionContext.StartTime)
                .OrderBy(c => c.Value.StartTime)
                .Select(c => c.Value)
                .ToList();

            List<DialogMessage> result = new List<DialogMessage>();
            // Messages are sorted by SentTime only within each session, and the sessions are
            // appended in start order. If session A starts at minute 0 with messages at 5 and 20,
            // and session B starts at 10 with one at 15, the result is 5, 20, 15.
            foreach (var item in allPassedSessionList)
            {
                result.AddRange(item.DialogMessageList.Values.OrderBy(c => c.SentTime).ToList());
            }
            return result;
        }
        /// <summary>
        /// 根据会话唯一编码获取会话上下文信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SessionContext GetSessionContext(Guid id)
        {
            return this._sessionCollection.GetSessionContext(id);
        }
        /// <summary>
        /// 根据<see cref="SessionContext"/>删除该会话
        /// 参数为空时不执行任何删除操作
        /// </summary>
        /// <param name="c"></param>
        private void SessionClose(SessionContext c)
        {
            // Removes from the local collection only; no event is published and nothing is sent to
            // the server.
            if (c != null)
            {
                this._sessionCollection.Remove(c.Id);
            }
        }

        #region 发送消息操作，由会话视图传入会话信息，并根据当前登录信息获取客服对象信息，发送消息

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="session"></param>
        public void SendDialogMessage(SessionContext session,
            string content,
            string contentLanguage,
            bool translated,
            string translatedContent,
            string translatedContentLanguage)
        {
            // The session must be non-null because its Id is read directly. The message carries
            // both the original and the translated text with their languages, and is stamped with
            // local time.
            DialogMessageMessage message = new DialogMessageMessage();
            message.Content.DialogMessage.SessionId=session.Id;
            message.Content.DialogMessage.Type = EnumDialogType.Normal;
            // Requires _localContextService, which is set only after RegisterTypesDoneEvent has
            // fired.
            message.Content.DialogMessage.StaffId = this._localContextService.StaffContext.Staff.Id;
            message.Content.DialogMessage.SentTime = DateTime.Now;
            message.Content.DialogMessage.Content = content;
            message.Content.DialogMessage.ContentLanguage = contentLanguage;
            message.Content.DialogMessage.Translated = translated;
            message.Content.DialogMessage.TranslatedContent = translatedContent;
            message.Content.DialogMessage.TranslatedContentLanguage = translatedContentLanguage;
            ServiceUnity.StaffSessionService.Send(message);
        }

        public void SendImage(SessionContext session, string url)
        {
            // A null or Destroyed session is dropped silently and no message is sent.
            if (session == null || session.Status == EnumSessionStatus.Destroyed)
            {
                return;
            }

            DialogMessageMessage message = new DialogMessageMessage();
            message.Content.DialogMessage.SessionId = session.Id;
            message.Content.DialogMessage.Type = EnumDialogType.Image;
            // The content field holds the JSON of the image payload rather than plain text, and
            // Type marks it as Image.
            message.Content.DialogMessage.Content = Newtonsoft.Json.JsonConvert.SerializeObject(new DialogMessageContent_Image(url));
            message.Content.DialogMessage.StaffId = this._localContextService.StaffContext.Staff.Id;
            message.Content.DialogMessage.SentTime = DateTime.Now;
            ServiceUnity.StaffSessionService.Send(message);
        }

        public void SendFile(SessionContext session, string name, double size, string url)
        {
            if (session == null || session.Status == EnumSessionStatus.Destroyed)
            {
                return;
            }

            DialogMessageMessage message = new DialogMessageMessage();
            message.Content.DialogMessage.SessionId = session.Id;
            message.Content.DialogMessage.Type = EnumDialogType.File;
            // Name, size and URL are serialized into one JSON string for the content, in the same
            // way as SendImage.
            message.Content.DialogMessage.Content = Newtonsoft.Json.JsonConvert.SerializeObject(new DialogMessageContent_File(name, size,url));
            message.Content.DialogMessage.StaffId = this._localContextService.StaffContext.Staff.Id;
            message.Content.DialogMessage.SentTime = DateTime.Now;
            ServiceUnity.StaffSessionService.Send(message);
        }

        #endregion

        /// <summary>
        /// 接入等待会话
        /// </summary>
        /// <param name="sessionContext"></param>
        public void AcceptWatingSession(SessionContext sessionContext)
        {
            if (sessionContext == null)
            {
                return;
            }
            // Only the request is sent; the local session is neither changed nor moved here.
            _apiUnity.SessionContext.AcceptWaitingSession(
                new AcceptWaitingSessionArgs()
                {
                    SessionId = sessionContext.Id
                });


        }
        /// <summary>
        /// 拒绝等待会话
        /// </summary>
        /// <param name="sessionContext"></param>
        public void RejectWaitingSession(SessionContext sessionContext)
        {
            if (sessionContext == null)
            {
                return;
            }
            // As with accepting, nothing in the local collection changes here.
            _apiUnity.SessionContext.RejectWaitingSession(
                new RejectWaitingSessionArgs()
                {
                    SessionId = sessionContext.Id
                });

        }

        /// <summary>
        /// 客服发起新的聊天对话
        /// </summary>
        /// <param name="customerContext"></param>
        public void DirectDialog(CustomerContext customerContext)
        {
            if (customerContext == null)
            {
                return;
            }

            // The request carries only the customer id, and no local session is created here.
            _apiUnity.SessionContext.DirectDialog(new DirectDialogArgs()
            {
                CustomerId = customerContext.CustomerId
            });
        }
        /// <summary>
        /// 离开会话，客服发起离开会话的行为
        /// </summary>
        /// <param name="sessionContext"></param>
        public void ExitSession(SessionContext sessionContext)
        {
            if (sessionContext == null)
            {
                return;
            }
            // Only the request is sent; the session stays in the local collection until
            // RemoveSession or SessionClose removes it.
            _apiUnity.SessionContext.ExitSession(
                new ExitSessionArgs()
                {
                    SessionId = sessionContext.Id
                });
        }

        /// <summary>
        /// 转接会话
        /// </summary>
        /// <param name="sessionContext"></param>
        public void TransferSession(SessionContext sessionContext)
        {
            if (sessionContext == null)
            {
                return;
            }
            // Opens a modal staff picker, passing the staff already in this session as
            // ExceptStaffList and setting StaffOnline to true.
            StaffChooseView view = new StaffChooseView();
            view.ExceptStaffList = sessionContext.StaffContextList.Values.ToList();
            view.StaffOnline = true;
            var value = view.ShowDialog();
            // ShowDialog returns bool?, and only an explicit false cancels, so a null result goes
            // on to the selection check.
            if (value == false)
            {
                return;
            }
            var staff = view.SelectedStaff;
            // Confirming without a choice shows a prompt and sends no transfer.
            if (staff == null)
            {
                MessageBox.Show(ConstantsLanguages.TipsPleaseChooseStaff);
                return;
            }
            // The target is the selected staff's Staff.Id, and the local session is not changed
            // here.
            _apiUnity.SessionContext.Transfer(
                new TransferArgs()
                {
                    SessionId = sessionContext.Id,
                    TargetStaffId = staff.Staff.Id
                });
        }

        /// <summary>
        /// 接受转接会话
        /// </summary>
        /// <param name="sessionContext"></param>
        public void AcceptTransferringSession(SessionContext sessionContext)
        {
            if (sessionContext == null)
            {
                return;
            }
            // Like the other session actions, only the server request is made, with the session id
            // as its sole argument.
            _apiUnity.SessionContext.AcceptTransferringSession(
                new AcceptTransferringSessionArgs()
                {
                    SessionId = sessionContext.Id
                });
        }

        /// <summary>
        /// 拒绝转接会话
        /// </summary>
        /// <param name="sessionContext"></param>
        public void RejectTransferringSession(SessionContext sessionContext)
        {
            if (sessionContext == null)
            {
                return;
            }
            _apiUnity.SessionContext.RejectTransferringSession(
                new RejectTransferringSessionArgs()
                {
                    SessionId = sessionContext.Id
                });
        }

        /// <summary>
        /// 座席发起内部对话
        /// </summary>
        /// <param name="staff"></param>
        public string CreateInnerDialog(Staff staff,
            out SessionContext existSession)
        {
            if (staff == null)
            {
                existSession = null;
                return null;
            }
            // Wraps the single staff in a one-element list and delegates to the list overload; a
            // null staff returns null and sets no existing session.
            return CreateInnerDialog(new List<Staff>() { staff }, out existSession);
        }

        /// <summary>
        /// 座席发起内部对话
        /// </summary>
        /// <param name="staffList">聊天组人员集</param>
        /// <returns>聊天组编码</returns>
        public string CreateInnerDialog(List<Staff> staffList,
            out SessionContext existSession)
        {
            existSession = null;
            return string.Empty;

        }

        /// <summary>
        /// 发送URL消息
        /// </summary>
        public void PushUrl(string content, string url, SessionContext session)
        {
        }

        #endregion
    }
}
