/*
 * Defines how to produce a value of type TValue from a given key.
 */
namespace Melverix.Linkup.Common;

public interface IFastReflectionFactory<TKey, TValue>
{
    TValue Create(TKey key);
}
