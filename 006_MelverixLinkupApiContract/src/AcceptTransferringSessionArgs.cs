/*
 * Request arguments carrying only the identifier of one session.
 */
namespace Melverix.Linkup.ApiContract
{
    using System;

    public class AcceptTransferringSessionArgs
    {
        public Guid SessionId { get; set; }
    }
}
