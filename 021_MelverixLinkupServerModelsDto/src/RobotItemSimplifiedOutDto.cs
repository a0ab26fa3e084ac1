/*
 * Lighter outbound item whose Children hold only titles, so a child's own content and children are
 * not carried.
 */
using System.Collections.Generic;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RobotItemSimplifiedOutDto : BaseOutModelDto
    {
        public string Language { get; set; }//语言
        public string Title { get; set; }//标题
        public string Content { get; set; }//内容
        public List<RobotItemOnlyTitleOutDto> Children { get; set; }//子项目标题
    }
}
