/*
 * Extends a string-keyed object dictionary with typed readers that turn stored values into
 * strings, Guids, dates, ints, bools or Guid arrays. Every method first rejects a null or empty
 * key with ArgumentNullException. Every reader then throws ArgumentOutOfRangeException for an
 * absent key, whereas IsNullOrEmpty reports an absent key as empty. Most readers return a default
 * for a null value and otherwise parse the value's ToString().
 */
using System;
using System.Collections.Generic;

namespace Melverix.Linkup.ApiContract
{
    public class ParametersContainer : Dictionary<string, object>
    {
        public bool IsNullOrEmpty(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            // An absent key, a null value and a value whose text is empty all count as empty; a
            // stored "" gives true, a stored 0 gives false since its text is "0".
            if (!this.ContainsKey(key))
                return true;

            var value = this[key];

            return (value == null || value.ToString() == string.Empty);
        }

        public T GetValue<T>(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            if (!this.ContainsKey(key))
            {
                throw new ArgumentOutOfRangeException("指定的键不存在。");
            }

            var value = this[key];

            // Null becomes default(T); otherwise the object is cast, not converted, so a boxed
            // long read as int throws InvalidCastException.
            if (value == null)
                return default(T);

            return (T)value;
        }

        public string GetValue(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            if (!this.ContainsKey(key))
            {
                throw new ArgumentOutOfRangeException("指定的键不存在。");
            }

            var value = this[key];

            // Returns null for a null value, otherwise the value's text, so numbers come back as
            // strings.
            if (value == null)
                return null;

            return value.ToString();
        }

        public Guid GetGuidValue(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            if (!this.ContainsKey(key))
            {
                throw new ArgumentOutOfRangeException("指定的键不存在。");
            }

            var value = this[key];

            // Null or empty text yields Guid.Empty; any other text must parse as a Guid or
            // Guid.Parse throws FormatException.
            if (value == null || value.ToString() == "")
                return Guid.Empty;

            return Guid.Parse(value.ToString());
        }

        public DateTime GetDateTimeValue(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            if (!this.ContainsKey(key))
            {
                throw new ArgumentOutOfRangeException("指定的键不存在。");
            }

            var value = this[key];

            // Unlike the other readers there is no default; the text goes straight to
            // DateTime.Parse, which uses the current culture, so its format must match that
            // culture.
            return DateTime.Parse(value.ToString());
        }

        public int GetIntValue(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            if (!this.ContainsKey(key))
            {
                throw new ArgumentOutOfRangeException("指定的键不存在。");
            }

            var value = this[key];

            // Null or empty text gives 0; "42" gives 42, while "4.2" or a number outside int range
            // makes int.Parse throw.
            if (value == null || value.ToString() == "")
                return 0;

            return int.Parse(value.ToString());
        }

        public bool GetBoolValue(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            if (!this.ContainsKey(key))
            {
                throw new ArgumentOutOfRangeException("指定的键不存在。");
            }

            var value = this[key];

            // Null or empty text gives false; bool.Parse accepts only "True" or "False", in any
            // letter case and with surrounding whitespace, so "1" throws.
            if (value == null || value.ToString() == "")
                return false;

            return bool.Parse(value.ToString());
        }

        public Guid[] GetGuidArray(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            if (!this.ContainsKey(key))
            {
                throw new ArgumentOutOfRangeException("指定的键不存在。");
            }

            var value = this[key];

            // A null value yields an empty array rather than null.
            if (value == null)
                return new Guid[] { };

            // Only a Json.NET JArray is read; each element's text is parsed with Guid.Parse into
            // the same position, so a two-element JArray yields two Guids in order, and one
            // unparsable element throws FormatException.
            var arr = value as Newtonsoft.Json.Linq.JArray;

            var list = new Guid[arr.Count];

            for (var i = 0; i < arr.Count; i++)
            {
                var tmp = Guid.Parse(arr[i].ToString());
                list[i] = tmp;
            }

            return list;
        }
    }
}
