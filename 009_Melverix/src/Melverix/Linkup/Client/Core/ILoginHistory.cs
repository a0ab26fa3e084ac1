namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Stored login entries on this machine.
    /// </summary>
    public interface ILoginHistory
    {
        /// <summary>
        /// The parameter is called name although the method removes by site ID.
        /// </summary>
        void RemoveBySiteID(string name);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="staff"></param>
        void RemoveByName(Staff staff);

        /// <summary>
        /// 清空密码
        /// </summary>
        /// <param name="staff"></param>
        void ClearPassword(Staff staff);

        /// <summary>
        /// 清空自动登录
        /// </summary>
        /// <param name="staff"></param>
        void ClearAutoLogin(Staff staff);
    }
}
