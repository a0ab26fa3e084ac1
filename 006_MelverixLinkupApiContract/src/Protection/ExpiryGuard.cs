/*
 * Throws when the local clock is 14 or more whole days from a fixed date, in either direction;
 * only the first call ever checks.
 */
using System;

namespace Melverix.Linkup.ApiContract.Protection
{
	internal class ExpiryGuard
	{
		internal static void EnsureNotExpired()
		{
			bool alreadyChecked = ExpiryGuard.alreadyChecked;
			if (!alreadyChecked)
			{
				// Set before the comparison, so later calls return at once even after this one
				// throws.
				ExpiryGuard.alreadyChecked = true;
				TimeSpan timeSpan = DateTime.Now - new DateTime(2008, 11, 10);
				bool flag = Math.Abs(timeSpan.Days) >= 14;
				if (flag)
				{
					throw new Exception(StringProtection.StringDecoder.Decode(62));
				}
			}
		}

		private static bool alreadyChecked;
	}
}
