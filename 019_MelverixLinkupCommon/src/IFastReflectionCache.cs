/*
 * Defines lookup of a stored value of type TValue by its key.
 */
namespace Melverix.Linkup.Common;

public  interface IFastReflectionCache<TKey, TValue>
{
    TValue Get(TKey key);
}
