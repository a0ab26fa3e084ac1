/*
 * One UI language a customer can choose: its id, name, code and sort position.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerUILanguageOutDto
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public int OrderNumber { get; set; }
    }
}
