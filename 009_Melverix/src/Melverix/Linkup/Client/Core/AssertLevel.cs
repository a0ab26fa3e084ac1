/*
 * Two levels with explicit values, so default(AssertLevel) is 0, which matches neither member.
 */
namespace Melverix.Linkup.Client.Core
{
    public enum AssertLevel
    {
        Normal = 5,
        High = 6,
    }
}
