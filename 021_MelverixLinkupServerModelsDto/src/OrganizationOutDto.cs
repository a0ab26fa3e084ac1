using System;
using System.Collections.Generic;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// An organization node with its child nodes, so the root carries the whole tree.
    /// </summary>
    public class OrganizationOutDto : BaseOutModelDto
    {
        public Guid? ParentId { get; set; }

        public string IdPath { get; set; }

        public string Name { get; set; }

        public int NumericalOrder { get; set; }

        public bool Removed { get; set; }

        public List<OrganizationOutDto> Children { get; set; }
    }
}
