using System.Collections.Generic;

namespace Melverix.Linkup.Common
{
    /// <summary>
    /// Builds each entry once through Create and hands out the same one for that key afterwards.
    /// </summary>
    public abstract class FastReflectionCache<TKey, TValue> : IFastReflectionCache<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> cache = new Dictionary<TKey, TValue>();

        public TValue Get(TKey key)
        {
            lock (cache)
            {
                if (!cache.TryGetValue(key, out TValue value))
                {
                    value = Create(key);
                    cache[key] = value;
                }

                return value;
            }
        }

        protected abstract TValue Create(TKey key);
    }
}
