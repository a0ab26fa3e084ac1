/*
 * Request data naming a session by a nullable Guid plus a dialog serial number.
 */
using System;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class GetCustomerVisitingStatusArgs
    {
        public Guid? SessionId { get; set; }
        public int DialogSerialNumber { get; set; }
    }
}
