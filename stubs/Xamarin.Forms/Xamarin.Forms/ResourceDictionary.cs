// Stand-in for Xamarin.Forms.ResourceDictionary: resources by key (x:Key), looked up in the merged dictionaries too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms
{
    public class ResourceDictionary : IDictionary<string, object>
    {
        readonly Dictionary<string, object> _inner = new Dictionary<string, object>();
        readonly List<ResourceDictionary> _merged = new List<ResourceDictionary>();

        public ICollection<ResourceDictionary> MergedDictionaries => _merged;

        public object this[string index]
        {
            get
            {
                if (TryGetValue(index, out object value))
                    return value;
                throw new KeyNotFoundException($"The resource '{index}' is not present in the dictionary.");
            }
            set => _inner[index] = value;
        }

        public ICollection<string> Keys => _inner.Keys;
        public ICollection<object> Values => _inner.Values;
        public int Count => _inner.Count;
        bool ICollection<KeyValuePair<string, object>>.IsReadOnly => false;

        public void Add(string key, object value)
        {
            if (_inner.ContainsKey(key))
                throw new ArgumentException($"A resource with the key '{key}' is already present in the ResourceDictionary.");
            _inner.Add(key, value);
        }

        public bool ContainsKey(string key) => _inner.ContainsKey(key);

        public bool Remove(string key) => _inner.Remove(key);

        public void Clear() => _inner.Clear();

        // Own resources first, then the merged dictionaries, the last merged first.
        public bool TryGetValue(string key, out object value)
        {
            if (_inner.TryGetValue(key, out value))
                return true;
            foreach (ResourceDictionary merged in Enumerable.Reverse(_merged))
            {
                if (merged.TryGetValue(key, out value))
                    return true;
            }
            value = null;
            return false;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _inner.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item) => Add(item.Key, item.Value);
        bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item) => ((ICollection<KeyValuePair<string, object>>)_inner).Contains(item);
        void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) => ((ICollection<KeyValuePair<string, object>>)_inner).CopyTo(array, arrayIndex);
        bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item) => ((ICollection<KeyValuePair<string, object>>)_inner).Remove(item);
    }
}
