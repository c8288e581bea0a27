// Stand-in for the C5 collections library (not served here): a sorted dictionary with just the
// members that 002's NetworkEngine (EnumMigrator, ParamDefDict) calls.
using System.Collections;
using System.Collections.Generic;

namespace C5
{
    public struct KeyValuePair<K, V>
    {
        public K Key;
        public V Value;

        public KeyValuePair(K key, V value)
        {
            Key = key;
            Value = value;
        }
    }

    public class TreeDictionary<K, V> : IEnumerable<KeyValuePair<K, V>>
    {
        private readonly SortedList<K, V> _items;

        public TreeDictionary() : this(Comparer<K>.Default)
        {
        }

        public TreeDictionary(IComparer<K> comparer)
        {
            _items = new SortedList<K, V>(comparer);
        }

        public V this[K key]
        {
            get { return _items[key]; }
            set { _items[key] = value; }
        }

        public bool Contains(K key)
        {
            return _items.ContainsKey(key);
        }

        /// <summary>
        /// Finds the entry with the least key greater than or equal to key.
        /// </summary>
        public bool TryWeakSuccessor(K key, out KeyValuePair<K, V> res)
        {
            IList<K> keys = _items.Keys;
            int low = 0, high = keys.Count;
            while (low < high)
            {
                int mid = (low + high) / 2;
                if (_items.Comparer.Compare(keys[mid], key) < 0)
                    low = mid + 1;
                else
                    high = mid;
            }
            res = low < keys.Count ? new KeyValuePair<K, V>(keys[low], _items.Values[low]) : default(KeyValuePair<K, V>);
            return low < keys.Count;
        }

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            foreach (var pair in _items)
                yield return new KeyValuePair<K, V>(pair.Key, pair.Value);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
