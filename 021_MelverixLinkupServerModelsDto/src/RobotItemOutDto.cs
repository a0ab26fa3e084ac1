/*
 * Outbound robot item with an optional parent, language, title, content and a long order value.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RobotItemOutDto : BaseOutModelDto
    {
        public Guid? ParentId { get; set; }

        /// <summary>
        /// IdPath is a plain string here, and this class sets no format for it.
        /// </summary>
        public string IdPath { get; set; }

        public string Language { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public long NumericalOrder { get; set; }
    }
}
