/*
 * Keeps the client's staff contexts in a collection and tracks which one is activated. Prism
 * events are published through the injected aggregator whenever activation moves from one staff to
 * another. The read methods forward to the collection or copy its values into new lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 座席管理服务对象
    /// </summary>
    public class StaffContextService
    {
        /// <summary>
        /// Supplied by the constructor and used in this class only to publish the invalid and
        /// activated events.
        /// </summary>
        readonly Prism.Events.IEventAggregator _EventAggregator;

        /// <summary>
        /// 当前激活的座席，某一客服同时有多个会话窗口
        /// </summary>
        private StaffContext _ActivatedStaffContext;
        public StaffContext ActivatedStaffContext
        {
            get { return _ActivatedStaffContext; }
            // The private setter means activation can change only through ActivateStaffContext.
            private set { _ActivatedStaffContext = value; }
        }

        /// <summary>
        /// 座席对象集合
        /// </summary>
        StaffContextCollection staffContextCollection = new StaffContextCollection();

        #region 构造方法

        public StaffContextService(Prism.Events.IEventAggregator eventAggregator)
        {
            this._EventAggregator = eventAggregator;
        }

        #endregion

        #region 封装方法

        #region 活动座席

        /// <summary>
        /// 激活座席
        /// </summary>
        /// <param name="staffContext"></param>
        public void ActivateStaffContext(StaffContext staffContext)
        {
            // Reference comparison: re-activating the current staff publishes nothing. Otherwise
            // the old staff gets StaffInvalidEvent before the field changes and the new one gets
            // StaffActivatedEvent afterwards. If staff A is active and null is passed, one invalid
            // event for A goes out and no activated event follows.
            if (this.ActivatedStaffContext == staffContext) return;
            if (ActivatedStaffContext != null)
            {
                //原激活的座席失效
                _EventAggregator.GetEvent<StaffInvalidEvent>().Publish(
                    new StaffInvalidEventArgs(ActivatedStaffContext));
            }
            ActivatedStaffContext = staffContext;
            if (ActivatedStaffContext != null)
            {
                _EventAggregator.GetEvent<StaffActivatedEvent>().Publish(
                    new StaffActivatedEventArgs(ActivatedStaffContext));
            }
        }

        #endregion

        #region 座席集合的数据操作

        /// <summary>
        /// 根据服务器发送的座席消息生成本地座席对象
        /// </summary>
        /// <param name="staffContext"></param>
        public void AddStaffContext(StaffContext staffContext)
        {
            // Duplicate handling is left to the collection's Add, and its result is not checked
            // here.
            this.staffContextCollection.Add(staffContext);
        }

        #endregion

        #region 获取座席集合中的数据

        /// <summary>
        /// 据座席编码获取座席上下文信息
        /// </summary>
        /// <param name="staffId">座席编码</param>
        /// <returns>座席上下文信息</returns>
        public StaffContext GetStaffContext(Guid staffId)
        {
            return staffContextCollection.GetStaffContext(staffId);
        }

        /// <summary>
        /// 获取座席集合列表
        /// </summary>
        /// <returns></returns>
        public List<StaffContext> GetStaffContextList()
        {
            // Builds a new list on each call, so callers can change it without affecting the
            // collection.
            return this.staffContextCollection.Values.ToList();
        }

        public List<StaffContext> GetOfflineStaffContextList()
        {
            return staffContextCollection.GetOfflineStaffContextList();
        }

        public List<StaffContext> GetOnlineStaffContextList(Melverix.Linkup.Infrastructure.EnumStaffOnlineStatus status)
        {
            return staffContextCollection.GetOnlineStaffContextList(status);
        }
        /// <summary>
        /// 判断座席编码所属座席对象是否存在
        /// </summary>
        /// <param name="staffId"></param>
        /// <returns></returns>
        public bool ContainsStaffContext(Guid staffId)
        {
            // Checks by staff id only, so it gives the same answer whatever the staff's online
            // status.
            return staffContextCollection.Contains(staffId);
        }

        #endregion

        /// <summary>
        /// 签出操作
        /// </summary>
        public void Offline()
        {

        }

        /// <summary>
        /// 签入操作
        /// </summary>
        public void Online()
        {

        }

        //离座操作按钮
        public void StaffLeaveTimeout()
        {

        }

     

        #endregion
    }
}
