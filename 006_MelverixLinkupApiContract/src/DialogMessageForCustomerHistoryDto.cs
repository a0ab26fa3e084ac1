/*
 * Flat view of one dialog message for a customer's history, with content, translation, sender ids,
 * send time and the staff nickname.
 */
namespace Melverix.Linkup.ApiContract
{
    using Melverix.Linkup.Infrastructure;
    using System;

    public class DialogMessageForCustomerHistoryDto
    {
        public Guid Id { get; set; }
        public EnumDialogType Type { get; set; }
        public string Content { get; set; }
        public bool Translated { get; set; }
        public string TranslatedContent { get; set; }
        public string ContentLanguage { get; set; }
        public string TranslatedContentLanguage { get; set; }
        /// <summary>
        /// Both sender ids are nullable, so a message may carry neither, alongside the SentBySystem
        /// flag.
        /// </summary>
        public Guid? StaffId { get; set; }
        public Guid? CustomerId { get; set; }
        public bool SentBySystem { get; set; }
        public DateTime SentTime { get; set; }
        public string StaffNickName { get; set; }
    }
}
