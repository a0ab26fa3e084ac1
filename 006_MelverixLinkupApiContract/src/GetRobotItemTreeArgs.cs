/*
 * Request arguments for a robot item tree within one domain and site.
 */
namespace Melverix.Linkup.ApiContract
{
    using System;

    public class GetRobotItemTreeArgs
    {
        public Guid DomainId { get; set; }
        public Guid SiteId { get; set; }
        public Guid? RobotItemId { get; set; }
        public string Language { get; set; }
    }
}
