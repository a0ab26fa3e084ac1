/*
 * Pairs a role name with its RoleAuthorizationDto keys on BaseOutModelDto; the list is not
 * initialized and may be null.
 */
using Melverix.Linkup.Server.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RoleOutDto : BaseOutModelDto
    {
        public string Name { get; set; }
        /// <summary>
        /// 角色授权列表
        /// </summary>
        public List<RoleAuthorizationDto> RoleAuthorization { get; set; }
    }
}
