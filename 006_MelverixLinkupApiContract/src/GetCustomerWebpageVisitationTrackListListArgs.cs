/*
 * Argument object with a single settable customer Guid and no other state.
 */
using System;

namespace Melverix.Linkup.ApiContract {
    public class GetCustomerWebpageVisitationTrackListListArgs {

        /// <summary>
        /// 客户ID
        /// </summary>
        public Guid CustomerId { get; set; }

    }
}
