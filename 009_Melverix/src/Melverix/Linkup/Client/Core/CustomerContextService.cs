/*
 * Keeps the client's customer contexts, tracks which one is active, and drops offline ones on a
 * timer. The constructor subscribes to RegisterTypesDoneEvent, and only that event assigns
 * SessionContextService. Activation, removal and the timer's pruning all call into the session
 * service, so they depend on that event having fired first. Activating a context publishes
 * CustomerInvalidEvent for the previous context and clears its session, then publishes
 * CustomerActivatedEvent and activates the new context's session. Every 10 seconds, offline
 * contexts whose Customer.LastSessionMissing is false are removed if their status never changed or
 * changed more than 600 seconds ago.
 */
using Prism.Events;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    public class CustomerContextService
    {
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Stays null until OnRegisterTypesDone copies ServiceUnity.SessionService into it.
        /// </summary>
        private SessionContextService SessionContextService;

        /// <summary>
        /// 会话期间最后被激活的客户Context
        /// </summary>
        public CustomerContext LastActivatedCustomerContext { get; private set; }
        /// <summary>
        /// 会话期间完成激活的客户Context
        /// </summary>
        public CustomerContext ActivatedCustomerContext { get { return _activatedCustomerContext; } private set { LastActivatedCustomerContext = _activatedCustomerContext; _activatedCustomerContext = value; } }
        /// <summary>
        /// Backing field of ActivatedCustomerContext. Writing through the property first copies the
        /// old value into LastActivatedCustomerContext, but assigning this field directly skips
        /// that copy.
        /// </summary>
        public CustomerContext _activatedCustomerContext;
        /// <summary>
        /// 客户上下文集合
        /// </summary>
        private CustomerContextCollection CustomerContextCollection = new CustomerContextCollection();

        /// <summary>
        /// 客户分类字典
        /// </summary>
        private Dictionary<Guid, CustomerCategory> CustomerCategoryDictionary = new Dictionary<Guid, CustomerCategory>();
        /// <summary>
        /// 客户重要程度字典
        /// </summary>
        private Dictionary<Guid, CustomerImportentLevel> CustomerImportentLevelDictionary = new Dictionary<Guid, CustomerImportentLevel>();

        /// <summary>
        /// Held in a field so the timer object stays referenced for the life of the service.
        /// </summary>
        private System.Threading.Timer timer;

        public CustomerContextService(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
            RegisterEvents();
            // First callback after 10000 ms, then every 10000 ms, on a thread-pool thread.
            timer = new System.Threading.Timer(OnTimer, null, 10000, 10000);
        }

        private void RegisterEvents()
        {
            eventAggregator.GetEvent<RegisterTypesDoneEvent>().Subscribe(OnRegisterTypesDone);
        }

        /// <summary>
        /// Walks the collection's offline list and applies the pruning rules to each context in
        /// turn.
        /// </summary>
        private void OnTimer(object state)
        {
            var now = DateTime.Now;
            foreach (var customerContext in CustomerContextCollection.GetOfflineCustomerContextList())
            {
                // A context in the offline list can have come online since, so it is skipped here.
                if (customerContext.Online)
                {
                    continue;
                }

                if (customerContext.Customer.LastSessionMissing)
                {
                    continue;
                }

                // A context with no recorded status change is removed on the first tick.
                if (customerContext.StatusChangedTime == null)
                {
                    RemoveCustomerContext(customerContext);
                    continue;
                }
                var span = now - customerContext.StatusChangedTime.Value;
                // Example: a status change 660 seconds ago gives 660 > 600, so the context is
                // removed. One exactly 600 seconds old is kept until a later tick.
                if (span.TotalSeconds > 600 * 1.0) //10分钟没有激活，移除客户上下文
                {
                    RemoveCustomerContext(customerContext);
                    continue;
                }
            }
        }

        /// <summary>
        /// 激活一个客户上下文
        /// </summary>
        /// <param name="customerContext"></param>
        public void ActivateCustomerContext(CustomerContext customerContext)
        {
            // Re-activating the current context publishes nothing. Passing null deactivates the
            // current context without activating another.
            if (this.ActivatedCustomerContext == customerContext) return;
            if (ActivatedCustomerContext != null)
            {
                eventAggregator.GetEvent<CustomerInvalidEvent>().Publish(new CustomerInvalidEventArgs(ActivatedCustomerContext));

                //注销当前会话
                SessionContextService.ActivateSession(null);
            }
            // Goes through the property setter, so the context that was active becomes
            // LastActivatedCustomerContext.
            this.ActivatedCustomerContext = customerContext;
            if (ActivatedCustomerContext != null)
            {
                eventAggregator.GetEvent<CustomerActivatedEvent>().Publish(new CustomerActivatedEventArgs(ActivatedCustomerContext));

                //激活session
                SessionContextService.ActivateSession(ActivatedCustomerContext.SessionContext);
                // Runs only after the activation event and the session switch.
                ActivatedCustomerContext.LoadWebpageVisitationTrack();
            }
        }

        /// <summary>
        /// 添加一个客户
        /// </summary>
        /// <param name="customerContext"></param>
        public void AddCustomerContext(CustomerContext customerContext)
        {
            this.CustomerContextCollection.Add(customerContext);
        }

        /// <summary>
        /// 移除一个客户
        /// </summary>
        /// <param name="customerContext"></param>
        public void RemoveCustomerContext(CustomerContext customerContext)
        {
            // Null and online contexts are ignored silently, with no session cleanup and no
            // CustomerRemovedEvent.
            if (customerContext == null) return;
            if (customerContext.Online) return;

            // Removes the context by CustomerId, then removes its sessions, then announces the
            // removal.
            CustomerContextCollection.Remove(customerContext.CustomerId);
            SessionContextService.RemoveCustomerSessions(customerContext);
            eventAggregator.GetEvent<CustomerRemovedEvent>().Publish(new CustomerRemovedEventArgs(customerContext));
        }

        /// <summary>
        /// 获取客户上下文
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public CustomerContext GetCustomerContext(Guid customerId)
        {
            return CustomerContextCollection.GetCustomerContext(customerId);
        }

        /// <summary>
        /// 获取所有客户上下文
        /// </summary>
        /// <returns></returns>
        public List<CustomerContext> GetCustomerContextList()
        {
            // Returns a new list, so the caller's copy does not follow later adds or removes.
            return CustomerContextCollection.Values.ToList();
        }
        /// <summary>
        /// 获取离线客户上下文
        /// </summary>
        /// <returns></returns>
        public List<CustomerContext> GetOfflineCustomerContextList()
        {
            return CustomerContextCollection.GetOfflineCustomerContextList();
        }
        /// <summary>
        /// 获取在线客户上下文
        /// </summary>
        /// <returns></returns>
        public List<CustomerContext> GetOnlineCustomerContextList(EnumCustomerOnlineStatus status)
        {
            return CustomerContextCollection.GetOnlineCustomerContextList(status);
        }

        /// <summary>
        /// 添加客户分类
        /// </summary>
        /// <param name="customerCategory"></param>
        public void AddCustomerCategory(CustomerCategory customerCategory)
        {
            // Dictionary.Add throws ArgumentException if a category with the same Id was already
            // added.
            CustomerCategoryDictionary.Add(customerCategory.Id, customerCategory);
        }

        /// <summary>
        /// 添加客户重要程度
        /// </summary>
        /// <param name="customerImportentLevel"></param>
        public void AddCustomerImportentLevel(CustomerImportentLevel customerImportentLevel)
        {
            // Throws ArgumentException on a duplicate Id, just like AddCustomerCategory.
            CustomerImportentLevelDictionary.Add(customerImportentLevel.Id, customerImportentLevel);
        }

        /// <summary>
        /// Handler for RegisterTypesDoneEvent.
        /// </summary>
        private void OnRegisterTypesDone()
        {
            SessionContextService = ServiceUnity.SessionService;
        }
    }
}
