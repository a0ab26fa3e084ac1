/*
 * Extension helpers on SessionContext: a display name that falls back to a constant, and a check
 * for whether the local staff member has joined the session.
 */
using System;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 会话扩展方法。
    /// </summary>
    public static class SessionExtensionMethods
    {
        #region GetName
        /// <summary>
        /// 获取会话的名称。
        /// </summary>
        /// <param name="session">需要获取名称的会话。</param>
        /// <returns>该会话的名称。</returns>
        public static string GetName(this SessionContext session)
        {
            // StringConstants.Unknown is returned when the session or its CustomerContext is null;
            // otherwise the customer's Name is returned as stored.
            var name = StringConstants.Unknown;

            if (session == null || session.CustomerContext == null)
                return name;

            if (session.CustomerContext != null)
            {
                return session.CustomerContext.Customer.Name;
            }

            return name;
        }
        #endregion GetName

        #region IsParticipant
        /// <summary>
        /// 本地服务的客服是否已参与会话，如果存在即表示已参与会话。
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        public static bool IsParticipant(this SessionContext session)
        {
            // Compares against the Staff.Id held by ServiceUnity.LocalContextService; a session
            // whose StaffContextList is null counts as not joined.
            if (session.StaffContextList != null && session.StaffContextList.Contains(ServiceUnity.LocalContextService.Staff.Id))
            {
                return true;
            }
            return false;
        }
        #endregion IsParticipant
    }
}
