/*
 * Request data that names a customer by a nullable Guid, an external id, or both.
 */
using System;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class GetCustomerStatusArgs
    {
        public Guid? CustomerId { get; set; }

        public string ExternalId { get; set; }
    }
}
