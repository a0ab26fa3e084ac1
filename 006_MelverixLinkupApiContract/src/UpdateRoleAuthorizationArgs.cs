/*
 * Request payload that pairs one role ID with a list of RoleAuthorizationDto entries. An unset
 * list stays null.
 */
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Collections.Generic;

namespace Melverix.Linkup.ApiContract
{
    public class UpdateRoleAuthorizationArgs
    {
        public Guid RoleId { get; set; }

        public List<RoleAuthorizationDto> RoleAuthorization { get; set; }
    }
}
