/*
 * Request arguments carrying only the identifier of one session.
 */
namespace Melverix.Linkup.ApiContract
{
    using System;

    public class AcceptWaitingSessionArgs
    {
        public Guid SessionId { get; set; }
    }
}
