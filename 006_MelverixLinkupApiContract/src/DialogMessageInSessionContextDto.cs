/*
 * Flat view of one dialog message tied to its session, with content, translation, sender ids, send
 * time, an ordering number and a removal flag.
 */
namespace Melverix.Linkup.ApiContract
{
    using Melverix.Linkup.Infrastructure;
    using System;

    public class DialogMessageInSessionContextDto
    {
        public Guid Id { get; set; }
        public Guid SessionId { get; set; }
        public EnumDialogType Type { get; set; }
        public string Content { get; set; }
        public bool Translated { get; set; }
        public string TranslatedContent { get; set; }
        public string ContentLanguage { get; set; }
        public string TranslatedContentLanguage { get; set; }
        public Guid? StaffId { get; set; }
        public Guid? CustomerId { get; set; }
        public bool SentBySystem { get; set; }
        public DateTime SentTime { get; set; }
        /// <summary>
        /// Plain int with no ordering rule enforced in this class.
        /// </summary>
        public int SerialNumber { get; set; }
        /// <summary>
        /// Removed messages remain representable, so consumers must check this flag.
        /// </summary>
        public bool Removed { get; set; }
    }
}
