/*
 * Input that carries a site's domain id, code, name and login authorization mode.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SiteInDto : BaseInModelDto
    {
        public Guid DomainId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public Infrastructure.EnumSiteLoginAuthorization SiteLoginAuthorization { get; set; }
    }
}
