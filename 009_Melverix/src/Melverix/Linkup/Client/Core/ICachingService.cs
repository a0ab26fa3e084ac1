/*
 * Contract for a string-keyed cache; GetData returns object, so callers cast the stored value.
 */
namespace Melverix.Linkup.Client.Core
{
    public interface ICachingService
    {
        void Add(string key, object value);

        void Remove(string key);

        object GetData(string key);

        bool Contains(string key);

        void Flush();

        void Dispose();
    }
}
