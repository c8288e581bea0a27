/*
 * A SortedList whose values are SortedLists, with lookups that take both keys at once and return
 * the type's default value when either key is missing.
 */
using System.Collections.Generic;

namespace Brivetia.SiteTech.Network
{
    // This is the same as SortedList<TKey,TValue>, but with a convenient TryGetValue() that takes two keys (key1 and key2).
    public sealed class NestedSortedList<TKey1, TKey2, TValue> : SortedList<TKey1, SortedList<TKey2, TValue>>
        {
        #region Constructors

        public NestedSortedList()
            : base() { }

        public NestedSortedList(int capacity)
            : base(capacity) { }

        #endregion

        #region Methods

        /// <summary>
        /// Clears value first, so a miss on either level leaves it at default. The &amp;&amp;
        /// short-circuits: when key1 is missing, the sub-list is never touched.
        /// </summary>
        public bool TryGetValue(TKey1 key1, TKey2 key2, out TValue value)
            {
            value = default( TValue );

            SortedList<TKey2, TValue> subTree;
            return TryGetValue( key1, out subTree ) &&
                   subTree.TryGetValue( key2, out value );
            }

        /// <summary>
        /// Returns default(TValue) when the pair is missing, so for value types a stored 0 and a
        /// miss look the same.
        /// </summary>
        public TValue GetValueOrDefault(TKey1 key1, TKey2 key2)
            {
            TValue value;
            return TryGetValue( key1, key2, out value ) ? value : default(TValue);
            }

        #endregion
        }


}
