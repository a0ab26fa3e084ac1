/*
 * A thread-safe map from customer Guid to CustomerContext, built on ConcurrentDictionary. Its
 * helpers turn the Try* calls into lookups and removals that return null, and filter contexts by
 * their Online flag and status. Add keys each context by its own CustomerId. The filters copy the
 * matches into a new List, so callers can iterate the result while other threads change the
 * collection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Melverix.Linkup.Infrastructure;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户端上下文集合
    /// </summary>
    public class CustomerContextCollection : ConcurrentDictionary<Guid, CustomerContext>
    {
        /// <summary>
        /// 获取该客户ID对应的客户上下文对象
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns>如果获取不到则返回Null。</returns>
        public CustomerContext GetCustomerContext(Guid customerId)
        {
            CustomerContext customerContext;
            // On a miss, TryGetValue leaves the out value at its default, so the method returns
            // null instead of throwing.
            TryGetValue(customerId, out customerContext);
            return customerContext;
        }

        /// <summary>
        /// 集合中是否已经包含了指定客户的上下文
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public bool Contains(Guid customerId)
        {
            return ContainsKey(customerId);
        }

        /// <summary>
        /// 向集合中添加客户上下文对象
        /// </summary>
        /// <param name="customerContext"></param>
        public void Add(CustomerContext customerContext)
        {
            // TryAdd ignores a duplicate key: if the CustomerId is already present, the existing
            // context stays and the new one is dropped without an error.
            TryAdd(customerContext.CustomerId, customerContext);
        }

        /// <summary>
        /// 移除集合中指定客户上下文对象
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public CustomerContext Remove(Guid customerId)
        {
            CustomerContext customerContext;
            // Returns the removed context, or null when the id was not present.
            TryRemove(customerId, out customerContext);
            return customerContext;
        }

        /// <summary>
        /// 获取在线的客户上下文列表
        /// </summary>
        /// <returns>注意：如果返回的是空列表（而不是Null），则表示本函数运行是成功的，只是没有获取到任何内容（没有符合条件的数据）。</returns>
        public List<CustomerContext> GetOnlineCustomerContextList()
        {
            // Enumerating a ConcurrentDictionary takes no lock, so entries changed at the same
            // moment may or may not appear; an empty list only means that nothing matched.
            return this.Where(c => c.Value.Online).Select(c => c.Value).ToList();
        }

        /// <summary>
        /// 获取在线的客户上下文列表
        /// </summary>
        /// <returns>注意：如果返回的是空列表（而不是Null），则表示本函数运行是成功的，只是没有获取到任何内容（没有符合条件的数据）。</returns>
        public List<CustomerContext> GetOnlineCustomerContextList(EnumCustomerOnlineStatus status)
        {
            return this.Where(c => c.Value.Online && c.Value.Status == status).Select(c => c.Value).ToList();
        }

        /// <summary>
        /// 获取离线的客户上下文列表
        /// </summary>
        /// <returns>注意：如果返回的是空列表（而不是Null），则表示本函数运行是成功的，只是没有获取到任何内容（没有符合条件的数据）。</returns>
        public List<CustomerContext> GetOfflineCustomerContextList()
        {
            return this.Where(c => !c.Value.Online).Select(c => c.Value).ToList();
        }
    }
}
