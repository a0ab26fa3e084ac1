/*
 * Outbound shape of one dialog message: ids, original and translated content with their languages,
 * sender references, moderation flags and send time, plus sender display names in the same object.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class DialogMessageOutDto
    {
        public Guid Id { get; set; }
        public Guid SessionId { get; set; }
        public EnumDialogType Type { get; set; }
        public string Content { get; set; }
        public bool Translated { get; set; }
        public string TranslatedContent { get; set; }
        public string ContentLanguage { get; set; }
        public string TranslatedContentLanguage { get; set; }
        /// <summary>
        /// Both sender ids are nullable and nothing here ties them together, so either, both or
        /// neither may be set.
        /// </summary>
        public Guid? StaffId { get; set; }
        public Guid? CustomerId { get; set; }
        public bool SentBySystem { get; set; }
        public DateTime SentTime { get; set; }
        public bool Taboo { get; set; }
        public string TabooWords { get; set; }
        public bool Removed { get; set; }

        public string StaffName { get; set; }
        public string StaffNickName { get; set; }
        public string CustomerName { get; set; }
    }
}
