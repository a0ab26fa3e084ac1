/*
 * Holds one site's mobile mini web chat titles, for staff online and for no staff online, as plain
 * auto-properties.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_MobileMiniWebChat : BaseModel
    {

        public Guid SiteId { get; set; }

        public string TitleWhenStaffOnline { get; set; }

        public string TitleWhenNoStaffOnline { get; set; }

    }
}
