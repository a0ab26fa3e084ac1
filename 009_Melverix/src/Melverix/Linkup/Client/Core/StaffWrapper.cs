/*
 * Holds one Staff reference set at construction and exposes it read-only.
 */
namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 员工包装类
    /// </summary>
    public class StaffWrapper
    {
        private Staff _staff;

        public Staff Staff
        {
            get { return _staff; }
        }

        public StaffWrapper(Staff staff)
        {
            _staff = staff;
        }
    }
}
