/*
 * Request arguments for an organization tree within one domain.
 */
namespace Melverix.Linkup.ApiContract
{
    using System;

    public class GetOrganizationTreeArgs
    {
        public Guid DomainId { get; set; }
        /// <summary>
        /// 组织ID（此处传入得组织ID仅用于判断员工是否为该组织下得员工）
        /// </summary>
        public Guid? OrganizationId { get; set; }
        /// <summary>
        /// Nullable, so callers can leave removal filtering unspecified.
        /// </summary>
        public bool? IncludeRemoved { get; set; }
    }
}
