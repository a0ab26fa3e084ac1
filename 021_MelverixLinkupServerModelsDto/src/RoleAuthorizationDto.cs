/*
 * Carries one authorization key string, whose documented example is Admin.SiteManage; it has no
 * base class.
 */
using Melverix.Linkup.Server.Models;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RoleAuthorizationDto
    {
        /// <example>Admin.SiteManage</example>
        public string AuthorizationKey { get; set; }
    }
}
