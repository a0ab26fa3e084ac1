/*
 * Argument object whose only data is a customer identifier, held as a Guid.
 */
using System;

namespace Melverix.Linkup.ApiContract {
    public class DirectDialogArgs {

        public Guid CustomerId { get; set; }

    }
}
