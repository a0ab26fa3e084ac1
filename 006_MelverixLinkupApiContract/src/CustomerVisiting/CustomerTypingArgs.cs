/*
 * Pairs a session Guid with a content string for a typing call.
 */
using System;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class CustomerTypingArgs
    {
        public Guid SessionId { get; set; }

        public string Content { get; set; }
    }
}
