/*
 * Recursive robot item node whose Children are the same type, so nesting has no fixed depth.
 */
using System.Collections.Generic;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RobotItemAndChildrenOutDto : RobotItemOutDto
    {
        public virtual ICollection<RobotItemAndChildrenOutDto> Children { get; set; }
    }
}
