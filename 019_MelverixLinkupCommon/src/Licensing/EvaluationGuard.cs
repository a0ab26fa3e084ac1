/*
 * Throws an exception when the local date lies 14 or more whole days before or after a fixed date.
 */
namespace Melverix.Linkup.Common.Licensing;

using fXK9TH6fXfi31PHAAa;
using System;

internal class EvaluationGuard
{
    private static bool isChecked;

    internal static void EnsureNotExpired()
    {
        if (!isChecked)
        {
            // The flag is set before the date test, so only the first call ever checks.
            isChecked = true;
            if (Math.Abs((DateTime.Now - new DateTime(0x7d8, 11, 10)).Days) >= 14)
            {
                throw new Exception(WRGaJKCABTYlloO0DT.pnqfXnJn4P(0x5ac));
            }
        }
    }
}
