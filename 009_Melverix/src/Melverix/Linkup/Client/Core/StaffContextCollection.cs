/*
 * Stores staff contexts in a thread-safe dictionary keyed by each staff member's Guid. Lookups and
 * removals return null when nothing is found, and list snapshots of online or offline contexts can
 * be built, optionally filtered by status.
 */
using Melverix.Linkup.Infrastructure;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 员工上下文集合类
    /// </summary>
    public class StaffContextCollection : ConcurrentDictionary<Guid, StaffContext>
    {
        public StaffContext GetStaffContext(Guid staffId)
        {
            StaffContext staffContext;
            this.TryGetValue(staffId, out staffContext);
            return staffContext;
        }

        public bool Contains(Guid staffId)
        {
            return this.ContainsKey(staffId);
        }

        public bool Add(StaffContext staffContext)
        {
            // The key comes from staffContext.Staff.Id. When that Id is already present, the call
            // returns false and keeps the existing entry.
            return this.TryAdd(staffContext.Staff.Id, staffContext);
        }

        public StaffContext Remove(Guid staffId)
        {
            StaffContext staffContext;
            this.TryRemove(staffId, out staffContext);
            return staffContext;
        }

        public bool TryRemove(Guid staffId)
        {
            StaffContext staffContext;
            this.TryRemove(staffId, out staffContext);
            // Reports success by whether a context came back, so a missing key gives false.
            return staffContext != null;
        }

        /// <summary>
        /// 获取不在线的员工列表
        /// </summary>
        /// <returns></returns>
        public List<StaffContext> GetOfflineStaffContextList()
        {
            // Enumerating a ConcurrentDictionary does not block writers, so each list reflects the
            // entries seen during the walk rather than one fixed moment.
            return this.Where(c => c.Value.Online == false).Select(c => c.Value).ToList();
        }

        /// <summary>
        /// 获取在线的员工列表
        /// </summary>
        /// <returns></returns>
        public List<StaffContext> GetOnlineStaffContextList()
        {
            return this.Where(c => c.Value.Online == true).Select(c => c.Value).ToList();
        }

        /// <summary>
        /// 获取指定在线状态的员工列表
        /// </summary>
        /// <returns></returns>
        public List<StaffContext> GetOnlineStaffContextList(EnumStaffOnlineStatus status)
        {
            return this.Where(c => c.Value.Online == true && c.Value.Status == status).Select(c => c.Value).ToList();
        }
    }
}
