/*
 * Bundles a customer Guid with a device-type value as one request argument object.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
	public class GetHistoryDialogMessageListArgs
	{
		public Guid CustomerId { get; set; }
		public EnumCustomerDeviceType Device { get; set; }
	}
}
