/*
 * Argument object carrying just the Guid of the session to exit.
 */
using System;

namespace Melverix.Linkup.ApiContract {
    public class ExitSessionArgs {
        public Guid SessionId { get; set; }
    }
}
