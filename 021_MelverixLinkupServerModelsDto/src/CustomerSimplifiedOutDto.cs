/*
 * Outbound customer view built on BaseOutModelDto. It repeats the CustomerInDto fields and adds
 * block status, external identity fields, created and last-dialogue times, last-dialogue details
 * and three language strings. Staff are referenced both by nullable Guid and by display name.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerSimplifiedOutDto : BaseOutModelDto
    {
        public string Name { get; set; }

        public EnumGender Gender { get; set; }

        public Guid? CustomerCategoryId { get; set; }

        public Guid? CustomerImportentLevelId { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// BlockedByStaffId and BlockedTime are nullable, so they can be null whatever Blocked
        /// holds.
        /// </summary>
        public bool Blocked { get; set; }

        public Guid? BlockedByStaffId { get; set; }

        public DateTime? BlockedTime { get; set; }

        public string ExternalId { get; set; }

        public string ExternalName { get; set; }

        public string ExternalData { get; set; }

        public DateTime? CreatedTime { get; set; }

        public DateTime? LastDialogueTime { get; set; }

        public bool AnyDialogue { get; set; }

        public Guid? LastDialogueStaffId { get; set; }

        public EnumSessionStartType? LastDialogueSessionStartType { get; set; }

        public bool LastSessionMissing { get; set; }

        public string CustomerUILanguage { get; set; }

        public string ContentLanguage { get; set; }

        public string TranslateContentToLanguage { get; set; }



        /// <summary>
        /// These names pair with BlockedByStaffId and LastDialogueStaffId, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        public string BlockedByStaffName { get; set; }

        public string LastDialogueStaffName { get; set; }
    }
}
