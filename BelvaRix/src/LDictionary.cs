// BelvaRix's own LDictionary<K,V> and KeyValueComb<K,V>, written from their callers:
// a list of key/value pairs with dictionary access by key, XML-serialisable inside the data files.
using System.Collections.Generic;
using System.Linq;

namespace BelvaRix
{
    public class KeyValueComb<K, V>
    {
        public KeyValueComb()
        {
        }

        public KeyValueComb(K key, V value)
        {
            Key = key;
            Value = value;
        }

        public K Key { get; set; }

        public V Value { get; set; }

        public override string ToString()
        {
            return Value == null ? "" : Value.ToString();
        }

        // A pair read back from a data file equals the pair of the same key and value, e.g. the item a list shows.
        public override bool Equals(object obj)
        {
            var ander = obj as KeyValueComb<K, V>;
            return ander != null && EqualityComparer<K>.Default.Equals(Key, ander.Key) && EqualityComparer<V>.Default.Equals(Value, ander.Value);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<K>.Default.GetHashCode(Key) ^ EqualityComparer<V>.Default.GetHashCode(Value);
        }
    }

    /// <summary>
    /// Each lookup scans the pairs from the front, so access by key takes time proportional to the
    /// count, and the pairs keep their insertion order. Only Add(K, V) and the key setter refuse a
    /// duplicate key.
    /// </summary>
    public class LDictionary<K, V> : List<KeyValueComb<K, V>>
    {
        public V this[K key]
        {
            get
            {
                int index = IndexOfKey(key);
                // A missing key raises KeyNotFoundException instead of returning a default value.
                if (index < 0) throw new KeyNotFoundException(string.Format("Sleutel '{0}' niet gevonden.", key));
                return this[index].Value;
            }
            set
            {
                int index = IndexOfKey(key);
                // A new key goes through Add, so it is appended at the end. An existing key has
                // its value replaced in place, keeping its position.
                if (index < 0) Add(key, value);
                else this[index].Value = value;
            }
        }

        /// <summary>
        /// Keys and Values build a new list on every access, so changing a returned list does not
        /// change the pairs.
        /// </summary>
        public List<K> Keys { get { return this.Select(x => x.Key).ToList(); } }

        public List<V> Values { get { return this.Select(x => x.Value).ToList(); } }

        public void Add(K key, V value)
        {
            // A duplicate key raises ArgumentException, which matches the inherited Dictionary
            // behaviour.
            if (ContainsKey(key)) throw new System.ArgumentException(string.Format("Sleutel '{0}' bestaat al.", key));
            Add(new KeyValueComb<K, V>(key, value));
        }

        public bool ContainsKey(K key)
        {
            return IndexOfKey(key) >= 0;
        }

        public bool Remove(K key)
        {
            int index = IndexOfKey(key);
            if (index < 0) return false;
            RemoveAt(index);
            return true;
        }

        private int IndexOfKey(K key)
        {
            // This gives the first pair whose key equals the argument under the default comparer,
            // or -1 when there is none. ContainsKey, Remove and both accessors depend on that -1.
            return FindIndex(x => EqualityComparer<K>.Default.Equals(x.Key, key));
        }
    }
}
