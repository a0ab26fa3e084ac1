/*
 * Holds the strings sent to register a customer: an IP address plus external id, name and data,
 * all unchecked.
 */
namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class CustomerRegisterArgs
    {
        public string IPAddress { get; set; }

        public string ExternalId { get; set; }

        public string ExternalName { get; set; }

        public string ExternalData { get; set; }
    }
}
