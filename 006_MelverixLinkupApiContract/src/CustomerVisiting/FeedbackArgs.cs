/*
 * Carries feedback input: session and customer Guids, an integer Star and a content string,
 * unchecked.
 */
using System;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class FeedbackArgs
    {
        public Guid SessionId { get; set; }

        public Guid CustomerId { get; set; }

        public int Star { get; set; }

        public string Content { get; set; }
    }
}
