/*
 * Request arguments that combine domain, site, staff and customer ids with one message's content,
 * its optional translation and both language codes.
 */
namespace Melverix.Linkup.ApiContract
{
    using Melverix.Linkup.Infrastructure;
    using System;

    public class CreateStaffLeaveMessageSessionArgs
    {
        public Guid DomainId { get; set; }
        public Guid SiteId { get; set; }
        public Guid StaffId { get; set; }
        public Guid CustomerId { get; set; }
        /// <summary>
        /// Defaults to Normal when the caller does not set Type.
        /// </summary>
        public EnumDialogType Type { get; set; } = EnumDialogType.Normal;
        public string Content { get; set; }
        /// <summary>
        /// This flag is independent of TranslatedContent, and nothing here keeps the two
        /// consistent.
        /// </summary>
        public bool Translated { get; set; }
        public string TranslatedContent { get; set; }
        public string ContentLanguage { get; set; }
        public string TranslatedContentLanguage { get; set; }
    }
}
