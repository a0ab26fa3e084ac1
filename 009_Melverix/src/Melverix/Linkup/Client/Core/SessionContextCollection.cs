/*
 * Keeps the client's session contexts in a ConcurrentDictionary keyed by session Guid, so several
 * threads can add, find and remove sessions. The wrapper methods turn the Try* calls into plain
 * results. A lookup or removal of an unknown id returns null instead of throwing, and adding an id
 * already present returns false and keeps the existing entry. The query methods enumerate the live
 * dictionary without locking, so a scan may miss or include changes made during it. Each query
 * returns a new list that callers may change freely.
 */
using Melverix.Linkup.Infrastructure;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 会话上下文集合。
    /// </summary>
	public class SessionContextCollection : ConcurrentDictionary<Guid, SessionContext>
	{
		#region GetSessionContext
		
		/// <summary>
		/// 获取会话上下文。
		/// </summary>
		public SessionContext GetSessionContext(Guid sessionId)
		{
			SessionContext target;

			// TryGetValue leaves target null when the id is absent, so callers must check for null
			// rather than catch KeyNotFoundException.
			TryGetValue(sessionId, out target);

			return target;
		}

		#endregion GetSessionContext

		#region Contains

		/// <summary>
		/// 是否包含会话。
		/// </summary>
		public bool Contains(Guid sessionId)
		{
			// Checks the key only; it does not compare SessionContext objects.
			return ContainsKey(sessionId);
		}

		#endregion Contains

		#region Add

		/// <summary>
		/// 添加会话。
		/// </summary>
		public bool Add(SessionContext session)
		{
			// Keyed by session.Id; a null session throws NullReferenceException at this line,
			// before the dictionary is touched.
			return TryAdd(session.Id, session);
		}

		#endregion Add

		#region Remove

		/// <summary>
		/// 移除会话。
		/// </summary>
		public SessionContext Remove(Guid sessionId)
		{
			SessionContext target;

			// Returns the context that was removed, or null when no entry had that id.
			TryRemove(sessionId, out target);

			return target;
		}

		#endregion Remove

        #region GetSessionContextList
        /// <summary>
        /// 获取当前所有的会话。
        /// </summary>
        /// <returns></returns>
        public List<SessionContext> GetSessionContextList(EnumSessionStatus status)
        {
            // Result order follows dictionary enumeration, not the order sessions were added.
            return this.Where(c => c.Value.Status == status).Select(c => c.Value).ToList();
        }
        #endregion

        #region GetSessionContextListByStaff
        /// <summary>
        /// 根据客服获取当前与之相关的所有会话。
        /// </summary>
        /// <param name="status">会话状态</param>
        /// <param name="staffContext">客服上下文</param>
        /// <returns></returns>
        public List<SessionContext> GetSessionContextListByStaff(EnumSessionStatus status, StaffContext staffContext)
        {
            // A session matches when its StaffContextList contains the given staff's Id; sessions
            // with a null list are skipped, and a null staffContext throws.
            return this.Where(c =>
                                     c.Value.Status == status &&
                                     c.Value.StaffContextList != null &&
                                     c.Value.StaffContextList.Contains(staffContext.Staff.Id))
                       .Select(c => c.Value)
                       .ToList();
        }
        /// <summary>
        /// 获取客服接待的会话
        /// </summary>
        /// <param name="staffId">客服Id</param>
        /// <returns>会话。</returns>
        public List<SessionContext> GetSessionContextListByStaff(Guid staffId)
        {
            // This overload ignores status and checks only the single StaffContext, not
            // StaffContextList.
            return this.Where(c => c.Value.StaffContext != null &&
                                    c.Value.StaffContext.Staff.Id == staffId)
                       .Select(c => c.Value)
                       .ToList();
        }
        #endregion

        #region GetSessionContextListByCustomer
        /// <summary>
        /// 获取客户参与的会话
        /// </summary>
        /// <param name="customerId">客户Id</param>
        /// <returns>会话。</returns>
        public List<SessionContext> GetSessionContextListByCustomer(Guid customerId)
        {
            // Sessions without a CustomerContext are skipped rather than causing an exception.
            return this.Where(c => c.Value.CustomerContext != null &&
                                    c.Value.CustomerContext.CustomerId == customerId)
                       .Select(c => c.Value)
                       .ToList();
        }
        #endregion
    }
}
