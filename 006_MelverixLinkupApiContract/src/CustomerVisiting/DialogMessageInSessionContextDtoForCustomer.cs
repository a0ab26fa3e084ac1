/*
 * Describes one dialog message as seen by the customer side. It holds an id, a type, content with
 * an optional translation and both languages, the sender ids, the sent time, a serial number and a
 * staff nickname. StaffId and CustomerId are nullable Guids, so either may be absent.
 */
using System;
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class DialogMessageInSessionContextDtoForCustomer
    {
        public Guid Id { get; set; }

        public EnumDialogType Type { get; set; }

        public string Content { get; set; }

        public bool Translated { get; set; }

        public string TranslatedContent { get; set; }

        public string ContentLanguage { get; set; }

        public string TranslatedContentLanguage { get; set; }

        public Guid? StaffId { get; set; }

        public Guid? CustomerId { get; set; }

        public DateTime SentTime { get; set; }

        public int SerialNumber { get; set; }

        public string StaffNickName { get; set; }
    }
}
