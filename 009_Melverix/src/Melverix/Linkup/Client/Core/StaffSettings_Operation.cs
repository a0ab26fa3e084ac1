/*
 * Holds one staff member's auto-remove and auto-leaving switches. Each switch is paired with a
 * minute count that nothing here range-checks.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    public class StaffSettings_Operation : BaseModel
    {
        public Guid StaffId { get; set; }

        public bool AutoRemoveOfflineCustomer { get; set; }

        public int AutoRemoveOfflineCustomerMinute { get; set; }

        public bool AutoTurnStatusIntoLeaving { get; set; }

        public int AutoTurnStatusIntoLeavingMinute { get; set; }
    }
}
