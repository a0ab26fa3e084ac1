/*
 * Inbound customer data. The category and CustomerImportentLevel references are nullable Guids, so
 * either can be left unset.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerInDto : BaseInModelDto
    {
        public string Name { get; set; }

        public EnumGender Gender { get; set; }

        public Guid? CustomerCategoryId { get; set; }

        public Guid? CustomerImportentLevelId { get; set; }

        public string Remark { get; set; }
    }
}
