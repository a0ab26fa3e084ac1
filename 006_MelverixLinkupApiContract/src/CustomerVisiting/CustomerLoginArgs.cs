/*
 * Groups the inputs of a customer login as plain settable properties: a customer Guid, external
 * id, name and data strings, IP address and referrer, device type, OS name and UI language.
 * Nothing here validates or defaults them.
 */
using System;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class CustomerLoginArgs
    {
        public Guid CustomerId { get; set; }

        public string ExternalId { get; set; }

        public string ExternalName { get; set; }

        public string ExternalData { get; set; }

        public string IPAddress { get; set; }

        public string ReferrerUrl { get; set; }

        public Infrastructure.EnumCustomerDeviceType DeviceType { get; set; }

        public string OsName { get; set; }

        public string CustomerUILanguage { get; set; }
    }
}
