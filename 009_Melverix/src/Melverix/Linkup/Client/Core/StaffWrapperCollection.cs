/*
 * An observable list of StaffWrapper items filled from a Staff list, with an optional placeholder
 * entry at the top.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 包装后的员工集合
    /// </summary>
    public class StaffWrapperCollection : ObservableCollection<StaffWrapper>
    {
        public StaffWrapperCollection()
            : base()
        {
        }

        /// <summary>
        /// The placeholder has Id Guid.Empty and the given title as its Name. It goes to index 0,
        /// so it stays first even after AddRange appends.
        /// </summary>
        public void AddEmpty(string title)
        {
            var staff = new Staff();
            staff.Id = Guid.Empty;
            staff.Name = title;
            Insert(0, new StaffWrapper(staff));
        }

        public void AddRange(List<Staff> staffList)
        {
            if (staffList == null)
            {
                return;
            }
            foreach (var staff in staffList)
            {
                this.Add(new StaffWrapper(staff));
            }
        }
    }
}
