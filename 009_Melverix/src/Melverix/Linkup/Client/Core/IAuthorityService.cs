/*
 * Staff list queries in callback style: each method returns nothing and hands a StaffCollection
 * plus a NormalResult to the caller's callback.
 */
using Melverix.Linkup.ApiContract;
using System;

namespace Melverix.Linkup.Client.Core
{
    public interface IAuthorityService
    {
        /// <summary>
        /// 获取座席列表
        /// </summary>
        void GetStaffList(Action<StaffCollection, NormalResult> callback);

        /// <summary>
        /// 获取座席允许的好友列表
        /// </summary>
        void GetStaffAllowedFriendList(Guid staffId, Action<StaffCollection, NormalResult> callback);
    }
}
