/*
 * A message a customer left on a site. It holds the name, contact information and content the
 * customer gave, three extension fields, and the processing state. ProcessedStaffId and
 * ProcessedTime are nullable, and the names of the customer and of the staff member who processed
 * it come along for display.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class LeaveMessageOutDto : BaseOutModelDto
    {
        public Guid SiteId { get; set; }

        public Guid CustomerId { get; set; }

        public string ExtensionField1 { get; set; }

        public string ExtensionField2 { get; set; }

        public string ExtensionField3 { get; set; }

        public string Name { get; set; }

        public string ContactInformation { get; set; }

        public string Content { get; set; }

        public bool Processed { get; set; }

        public string ProcessedRemark { get; set; }

        public Guid? ProcessedStaffId { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime? ProcessedTime { get; set; }

        public string CustomerName { get; set; }

        public string ProcessedStaffName { get; set; }
    }
}
