using System;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    /// <summary>
    /// The site the visitor's page belongs to.
    /// </summary>
    public class SiteInfo
    {
        public Guid Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }
    }
}
