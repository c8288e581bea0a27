using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;

using Brivetia.SiteTech.Utilities.Properties;

namespace Brivetia.SiteTech.Utilities {

    /// <summary>
    /// This static class provides various extension methods for working
    /// with collections
    /// </summary>
    public static class Collections {
        //=====================================================================
        // Fields

        /// <summary>
        /// A random number generator for each thread
        /// </summary>
        [ThreadStatic]
        private static Random RandomGenerator;

        #region IEnumerable<T> extensions

        /// <summary>
        /// Determines whether two sequences are equal by comparing the
        /// elements by using the given equality comparer for their type.
        /// </summary>
        /// <param name="first">
        /// The first sequence
        /// </param>
        /// <param name="second">
        /// The sequence to compare to the first sequence.
        /// </param>
        /// <param name="comparer">
        /// An optional equality comparer used to compare array elements.
        /// </param>
        /// <returns>
        /// true if both sequences are the same reference, or if the two source sequences
        /// are of equal length and their corresponding elements are equal according to
        /// the comparer; otherwise, false.
        /// </returns>
        public static bool IsEqualTo<T>(this IEnumerable<T> first, IEnumerable<T> second,
                                         IEqualityComparer<T> comparer = null) {
            var isEqual = false;

            // Two null references count as equal; exactly one null gives false rather than an
            // exception.
            if(Object.ReferenceEquals(first, second)) {
                isEqual = true;
            }
            else if((first != null) && (second != null)) {
                isEqual = first.SequenceEqual(second, comparer);
            }

            return isEqual;
        }


        /// <summary>
        /// Compares two collections and returns a list of items that are only
        /// in A and lists of items that are only in B and in both.
        /// </summary>
        /// <typeparam name="T">
        /// The type of item in the sequences
        /// </typeparam>
        /// <param name="collA">
        /// The first sequence
        /// </param>
        /// <param name="collB">
        /// The second sequence
        /// </param>
        /// <param name="itemsInAonly">
        /// The list of items that are in the first sequence but not in the
        /// second sequence.
        /// </param>
        /// <param name="itemsInBonly">
        /// The list of items that are in the second sequence but not in the
        /// first sequence.
        /// </param>
        /// <param name="itemsInCommon">
        /// The list of items that are in both sequences.
        /// </param>
        /// <param name="comparer">
        /// An optional equality comparer used to compare array elements.
        /// </param>
        /// <remarks>
        /// <para>
        /// Any sequence denoted as null is treated as an empty sequence
        /// </para>
        /// </remarks>
        public static void Compare<T>(this IEnumerable<T> collA, IEnumerable<T> collB,
          out IList<T> itemsInAonly, out IList<T> itemsInBonly, out IList<T> itemsInCommon,
          IEqualityComparer<T> comparer = null) {

            var hashA = collA != null ? new HashSet<T>(collA, comparer) : new HashSet<T>(comparer);
            var hashB = collB != null ? new HashSet<T>(collB, comparer) : new HashSet<T>(comparer);
            // The common set is built from a copy of A's set so intersecting it leaves hashA
            // intact for the next steps.
            var hashBoth = new HashSet<T>(hashA, comparer);

            hashBoth.IntersectWith(hashB);
            // Because hashBoth is a subset of each side, the symmetric difference here removes the
            // shared items, leaving items only in A (and in B below).
            hashA.SymmetricExceptWith(hashBoth);
            hashB.SymmetricExceptWith(hashBoth);

            itemsInAonly = CopyItemsFrom(collA, hashA);
            itemsInBonly = CopyItemsFrom(collB, hashB);
            // Common items are listed in the order they first appear in collA, with duplicates
            // reduced to one entry.
            itemsInCommon = CopyItemsFrom(collA, hashBoth);
        }


        /// <summary>
        /// Returns a list of items from the collection that are contained in 
        /// the hashSet
        /// </summary>
        /// <param name="collection">
        /// The collection from which items will be copied
        /// </param>
        /// <param name="hash">
        /// The HashSet object controlling which items will be copied
        /// </param>
        private static List<T> CopyItemsFrom<T>(this IEnumerable<T> collection, HashSet<T> hash) {
            var itemList = new List<T>();

            if((collection != null) && (hash != null) && (hash.Count > 0)) {
                // Work on a copy so the caller's HashSet is not modified.
                hash = new HashSet<T>(hash);

                foreach(var item in collection) {
                    if(hash.Contains(item)) {
                        itemList.Add(item);
                        // Removing each found item means duplicates in the collection are emitted
                        // once, and the scan can stop as soon as every hashed item is found.
                        hash.Remove(item);

                        if(hash.Count == 0) {
                            break;
                        }
                    }
                }
            }
            return itemList;
        }


        /// <summary>
        /// Determines whether a sequence contains an item that matches a specified predicate
        /// </summary>
        /// <typeparam name="T">
        /// The type of item in the sequence
        /// </typeparam>
        /// <param name="source">
        /// A sequence to search in
        /// </param>
        /// <param name="predicate">
        /// A function to test each item in the collection
        /// </param>
        /// <returns>
        /// true if the sequence contains an item matching the predicate method.
        /// </returns>
        public static bool Contains<T>(this IEnumerable<T> source, Func<T,bool> predicate) {
            // A null source or predicate throws through the index lookup rather than returning
            // false.
            return IndexOfFirst<T>(source, predicate) != -1;
        }


        /// <summary>
        /// Gets the zero-based index of the first item in a sequence matching a predicate
        /// </summary>
        /// <typeparam name="T">
        /// The type of item in the sequence
        /// </typeparam>
        /// <param name="source">
        /// A sequence to search in
        /// </param>
        /// <param name="predicate">
        /// A function to test each item in the collection
        /// </param>
        /// <returns>
        /// The zero-based index of the first item that matches the specified predicate
        /// or -1 if no match was found.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// <para>Raised if /source/ is null.</para>
        /// <para>- or -</para>
        /// <para>Raised if /predicate/ is null.</para>
        /// </exception>
        public static int IndexOfFirst<T>(this IEnumerable<T> source, Func<T, bool> predicate) {
            Objects.VerifyParamNotNull(source, "source");
            Objects.VerifyParamNotNull(predicate, "predicate");

            var found = false;
            var index = 0;
            foreach(var item in source) {
                if(predicate(item)) {
                    found = true;
                    break;
                }
                ++index;
            }

            return found ? index : -1;
        }

        /// <summary>
        /// Return a hashset made from the items in an enumerable
        /// </summary>
        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> source, IEqualityComparer<T> comparer = null) {
            return new HashSet<T>(source, comparer);
        }


        /// <summary>
        /// Adds, or appends, one item or params array to a collection.
        /// </summary>
        /// <typeparam name="TColl">
        /// A type that implements ICollection
        /// </typeparam>
        /// <typeparam name="TItems">
        /// The type of items in the collection
        /// </typeparam>
        /// <param name="source">
        /// A collection that items are being added to
        /// </param>
        /// <param name="items">
        /// The single item or params array of items to be added.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Raised if <paramref name="source"/> is null.
        /// </exception>
        /// <remarks>
        /// <para>
        /// Because this method returns the source collection passed in, it is
        /// possible to chain the method calls, for example:
        /// </para>
        /// 
        /// <example>
        /// <code>
        /// List&lt;string&gt; strList = new List&lt;string&gt;();
        /// strList
        ///     .Plus("Joe")
        ///     .Plus("Tim", "Mary", "fred");
        /// </code>
        /// </example>
        /// </remarks>
        public static TColl Plus<TColl, TItems>(this TColl source, params TItems[] items) where TColl : ICollection<TItems> {
            Objects.VerifyParamNotNull(source, "source");

            if(items != null) {
                foreach(var item in items) {
                    source.Add(item);
                }
            }

            return source;
        }


        /// <summary>
        /// This function replaces the first item in a sequence that matches a
        /// given predicate function with a given item.
        /// </summary>
        /// <typeparam name="T">
        /// The type of item in the sequence
        /// </typeparam>
        /// <param name="source">
        /// A sequence
        /// </param>
        /// <param name="predicate">
        /// A function to test each item in the collection
        /// </param>
        /// <param name="newItem">
        /// The item to replace the old item with.
        /// </param>
        /// <returns>
        /// If the sequence has a List&lt; T &gt;, the position of the first
        /// matching item will be be preserved and this function will return
        /// /true/.
        /// <para>
        /// If the sequence is not a List&lt; T &gt;, the first matching item
        /// will be removed from the sequence and the new item will be added
        /// to the end.  This function will return /true/ if a matching item
        /// was found.</para>
        /// </returns>
        public static bool Replace<T>(this ICollection<T> source, Func<T, bool> predicate, T newItem) {
            Objects.VerifyParamNotNull(source, "source");
            Objects.VerifyParamNotNull(predicate, "predicate");

            var result = false;
            // Only a concrete List keeps the position; other IList implementations take the
            // remove-and-append path.
            var list = source as List<T>;
            if(list != null) {
                var index = list.IndexOfFirst(predicate);
                if(index >= 0) {
                    list.RemoveAt(index);
                    // Removing then inserting at the same index keeps the item's position and the
                    // list's length unchanged.
                    list.Insert(index, newItem);
                    result = true;
                }
            }
            else if(source.RemoveFirst(predicate)) {
                source.Add(newItem);
                result = true;
            }

            return result;
        }


        /// <summary>
        /// This function replaces the first item in a sequence that matches a
        /// given predicate function with a given item or adds it if not found.
        /// </summary>
        /// <typeparam name="T">
        /// The type of item in the sequence
        /// </typeparam>
        /// <param name="source">
        /// A sequence
        /// </param>
        /// <param name="predicate">
        /// A function to test each item in the collection
        /// </param>
        /// <param name="newItem">
        /// The item to replace the old item with or add if not found.
        /// </param>
        /// <returns>
        /// If an old item was replaced and the sequence has a 
        /// List&lt; T &gt;, the position of the first
        /// matching item will be be preserved and this function will return
        /// /true/.
        /// <para>
        /// If the sequence is not a List&lt; T &gt;, the first matching item
        /// will be removed from the sequence and the new item will be added
        /// to the end.  This function will return /false/ if no matching item
        /// was found and the new item was appended to the end.
        /// </para>
        /// </returns>
        public static bool ReplaceOrAdd<T>(this ICollection<T> source, Func<T, bool> predicate, T newItem) {
            Objects.VerifyParamNotNull(source, "source");
            Objects.VerifyParamNotNull(predicate, "predicate");

            var result = false;
            // Unlike Replace, this checks for any IList, so arrays and other IList types also keep
            // the replaced item's position.
            var list = source as IList<T>;
            if(list != null) {
                var index = list.IndexOfFirst(predicate);
                if(index >= 0) {
                    list.RemoveAt(index);
                    list.Insert(index, newItem);
                    result = true;
                }
                else {
                    list.Add(newItem);
                }
            }
            else {
                if(source.RemoveFirst(predicate)) {
                    result = true;
                }
                // The new item is added whether or not a match was removed, so the collection
                // always contains it afterwards.
                source.Add(newItem);
            }

            return result;
        }


        /// <summary>
        /// This function removes the first item in a collection that matches a
        /// given predicate function.
        /// </summary>
        /// <typeparam name="T">
        /// The type of item in the sequence
        /// </typeparam>
        /// <param name="source">
        /// A sequence
        /// </param>
        /// <param name="predicate">
        /// A function to test each item in the collection
        /// </param>
        /// <returns>
        /// true if a matching item was found and removed, false if no
        /// match was found.
        /// </returns>
        public static bool RemoveFirst<T>(this ICollection<T> source, Func<T, bool> predicate) {
            var removed = false;
            var found = false;
            var match = default(T);
            // The match is found first and removed after the loop, since removing while
            // enumerating would invalidate the enumerator.
            foreach(var item in source) {
                if(predicate(item)) {
                    match = item;
                    found = true;
                    break;
                }
            }

            if(found) {
                // Remove works by equality, so if an earlier equal item exists, that one may be
                // removed instead of the matched instance.
                removed = source.Remove(match);
            }

            return removed;
        }


        /// <summary>
        /// Obtains a random item from the sequence
        /// <para>Based on this article at http://social.msdn.microsoft.com/Forums/en/csharplanguage/thread/ec357e1f-73d4-4ac3-a0a7-3de6985e7668</para>
        /// </summary>
        /// <typeparam name="T">
        /// The type of item in the sequence
        /// </typeparam>
        /// <param name="source">
        /// A sequence
        /// </param>
        /// <param name="item">
        /// A variable to receive the random item
        /// </param>
        /// <param name="excludedItems">
        /// An optional list of items to exclude from the random selection.  This is a little
        /// slower than providing no list to start with.
        /// </param>
        /// <returns>
        /// True if there is at least one item to select, false if not.
        /// </returns>
        /// <remarks>
        /// <para>
        /// This method should not be used for cryptographically secure selections.
        /// </para>
        /// </remarks>
        public static bool GetRandomItem<T>(this IEnumerable<T> source, out T item, params T[] excludedItems) {
            Objects.VerifyParamNotNull(source, "source");

            var result = false;
            if(excludedItems != null && excludedItems.Length > 0) {
                var excludedSet = new HashSet<T>(excludedItems);

                // The filtered result is materialised as an array so it is an IList, and the count
                // and the pick below read the same items.
                source = source.Where(v => !excludedSet.Contains(v)).ToArray();
            }

            item = default(T);
            // Each thread's generator is created lazily on that thread's first call, so no
            // generator is shared between threads.
            if(RandomGenerator == null) {
                RandomGenerator = new Random();
            }

            // Get an item from the source
            if(source is IList) {
                var list = (IList)source;
                var count = list.Count;
                if(count > 0) {
                    var itemIndex = RandomGenerator.Next(count);
                    item = (T)(list[itemIndex]);
                    result = true;
                }
            }
            else {
                // For a plain sequence, counting and then indexing enumerate it twice; a sequence
                // that changes between the two can give a different item.
                var count = source.Count();
                if(count > 0) {
                    var itemIndex = RandomGenerator.Next(count);
                    item = source.ElementAt(itemIndex);
                    result = true;
                }
            }

            return result;
        }


        /// <summary>
        /// Obtains a random item from the sequence
        /// <para>Based on this article at http://social.msdn.microsoft.com/Forums/en/csharplanguage/thread/ec357e1f-73d4-4ac3-a0a7-3de6985e7668</para>
        /// </summary>
        /// <typeparam name="T">
        /// The type of item in the sequence
        /// </typeparam>
        /// <param name="source">
        /// A sequence
        /// </param>
        /// <param name="excludedItems">
        /// An optional list of items to exclude from the random selection.  This is a little
        /// slower than providing no list to start with.
        /// </param>
        /// <returns>
        /// A random item from the sequence
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Raised if the sequence is empty or all items in the sequence have
        /// been excluded.
        /// </exception>
        public static T RandomItem<T>(this IEnumerable<T> source, params T[] excludedItems) {
            T item;

            // False means either an empty source or every item excluded; both report the same
            // error.
            if(!source.GetRandomItem(out item, excludedItems)) {
                // No items in the sequence
                throw new ArgumentException(Resources.ErrorEmptyFilteredSource);
            }

            return item;
        }


        /// <summary>
        /// Obtains a random item from the sequence
        /// <para>Based on this article at http://social.msdn.microsoft.com/Forums/en/csharplanguage/thread/ec357e1f-73d4-4ac3-a0a7-3de6985e7668</para>
        /// </summary>
        /// <typeparam name="T">
        /// The type of item in the sequence
        /// </typeparam>
        /// <param name="source">
        /// A sequence
        /// </param>
        /// <param name="excludedItems">
        /// An optional list of items to exclude from the random selection.  This is a little
        /// slower than providing no list to start with.
        /// </param>
        /// <returns>
        /// A random item from the sequence or the default value if the source or exclusions
        /// produce an empty filtered sequence.
        /// </returns>
        public static T RandomItemOrDefault<T>(this IEnumerable<T> source, params T[] excludedItems) {
            T item;

            source.GetRandomItem(out item, excludedItems);

            return item;
        }
        #endregion

        #region Dictionary extensions

        /// <summary>
        /// Returns the value at the given key in a dictionary, or the default
        /// if not found
        /// </summary>
        /// <param name="dictionary">
        /// The dictionary
        /// </param>
        /// <param name="key">
        /// The key whose value is to be returned or the default if not found.
        /// </param>
        /// <typeparam name="TKey">
        /// The type of key used by the dictionary
        /// </typeparam>
        /// <typeparam name="TValue">
        /// The type of value stored in the dictionary
        /// </typeparam>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) {
            var result = default(TValue);
            // A null key is rejected here because dictionary lookups would throw on it.
            if((dictionary != null) && (key != null)) {
                dictionary.TryGetValue(key, out result);
            }

            return result;
        }


        /// <summary>
        /// Returns the value at a given key in a dictionary, or a new
        /// instance of the value type (which is added at the key) if not found
        /// </summary>
        /// <param name="dictionary">
        /// The dictionary
        /// </param>
        /// <param name="key">
        /// The key whose value is to be returned or the default if not found.
        /// </param>
        /// <typeparam name="TKey">
        /// The type of key used by the dictionary
        /// </typeparam>
        /// <typeparam name="TValue">
        /// The type of value stored in the dictionary
        /// </typeparam>
        public static TValue GetValueOrNew<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
          where TValue : new() {

            TValue  result;
            if((dictionary != null) && (key != null)) {
                if(!dictionary.TryGetValue(key, out result)) {
                    result = new TValue();
                    // The new instance is stored before returning, so later calls for the same key
                    // return that same object.
                    dictionary.Add(key, result);
                }
            }else{
                // With no dictionary or a null key nothing is stored, and the result is the type's
                // default.
                result = default(TValue);
            }

            return result;
        }


        /// <summary>
        /// Adds an item to the dictionary only if/when the key is not found.
        /// </summary>
        /// <returns>
        /// true if the key/value pair was added, false if not. 
        /// </returns>
        public static bool TryAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value) {
            var result = false;
            // A null dictionary returns false instead of throwing.
            if((dictionary != null) && !dictionary.ContainsKey(key)) {
                dictionary.Add(key, value);
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Adds an delegate instance to a dictionary with the specified key
        /// </summary>
        /// <param name="dictionary">
        /// The dictionary to which the delegate is being added
        /// </param>
        /// <param name="key">
        /// The key of the item to add
        /// </param>
        /// <param name="delegateObj">The delegate to add</param>
        /// <remarks>
        /// The delegate is combined with any delegate already stored at the key.
        /// </remarks>
        public static void AddDelegate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key,
          TValue delegateObj) where TValue : class, ICloneable, ISerializable {

            if(delegateObj != null) {
                ValidateDelegate(delegateObj, "delegateObj");

                // When the key is absent the current value is null, and combining with null yields
                // the new delegate alone.
                var curDelegate = (System.Delegate)(object)dictionary.GetValueOrDefault(key);
                var newDelegate = (TValue)(object)System.Delegate.Combine(curDelegate, (System.Delegate)(object)delegateObj);

                // Just force the key to be mapped to the new value.
                dictionary[key] = newDelegate;
            }
        }


        /// <summary>
        /// Removes an instance of a delegate at the specified key from the dictionary
        /// </summary>
        /// <param name="dictionary">
        /// The dictionary from which the delegate is being removed
        /// </param>
        /// <param name="key">
        /// The key of the item to remove
        /// </param>
        /// <param name="delegateObj">The delegate to remove</param>
        /// <remarks>
        /// The delegate is removed from the delegate stored at the key.  If no
        /// delegate remains, the key is removed from the dictionary.
        /// </remarks>
        public static void RemoveDelegate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key,
          TValue delegateObj) where TValue : class, ICloneable, ISerializable {

            if(delegateObj != null) {
                ValidateDelegate(delegateObj, "delegateObj");
                TValue curDelegate;
                if(dictionary.TryGetValue(key, out curDelegate)) {
                    // Remove takes out the last matching occurrence from the invocation list; if
                    // none remains, the result is null.
                    curDelegate = (TValue)(object)System.Delegate.Remove((System.Delegate)(object)curDelegate, (System.Delegate)(object)delegateObj);
                    if(curDelegate != null) {
                        // Just force the key to be mapped to the new value.
                        dictionary[key] = curDelegate;
                    }
                    else {
                        // Remove the value from the dictionary
                        dictionary.Remove(key);
                    }
                }
            }
        }


        /// <summary>
        /// A utility method to validate that the specified object is a delegate.
        /// </summary>
        /// <param name="delegateObj">
        /// The object to test
        /// </param>
        /// <param name="parameterName">
        /// The name of the parameter being validated.
        /// </param>
        /// <exception cref="TypeMismatchException">
        /// If /delegateObj/ is not a delegate
        /// </exception>
        private static void ValidateDelegate<TValue>(this TValue delegateObj, string parameterName)
          where TValue: class, ICloneable, ISerializable {

            if(!(delegateObj is System.Delegate)) {
                string msg = String.Format(Resources.ErrorNotADelegate, parameterName);
                // The formatted message is built but the thrown exception is constructed with the
                // type pair only.
                throw new TypeMismatchException(typeof(TValue), typeof(System.Delegate), null);
            }
        }


        /// <summary>
        /// Copies the contents of the dictionary to the current dictionary, optionally overwriting
        /// duplicate keys.
        /// </summary>
        /// <param name="currentDict">
        /// The current dictionary
        /// </param>
        /// <param name="dictToAdd">
        /// The dictionary to add to the current dictionary.
        /// </param>
        /// <param name="overwriteDuplicateKeys">
        /// Pass /null/ to disallow duplicate key merging.  Pass /true/ to
        /// allow duplicate keys to be overwritten by the corresponding value in
        /// /dictToAdd/.  Pass /false/ to allow duplicate keys that will
        /// be ignored.
        /// </param>
        /// <remarks>
        /// <para>
        /// For example, if /dict1/ has keys 1,2,3,4
        /// with values "a","b","c","d", and /dict2/ has keys 1,5,6,7 with
        /// values "AA","BB","CC","DD", then /dict1/.Merge(/dict2/, true) produces
        /// keys:(value) 1:("AA"),2:("b"),3:("c"),4:("d"),5:("BB"),6:("CC"),
        /// 7:("DD").
        /// </para>
        /// </remarks>
        /// <exception cref="System.ArgumentException">
        /// Raised if /overwriteDuplicateKeys/ is null and a duplicate key is encountered.
        /// </exception>
        public static IDictionary<TKey,TValue> Merge<TKey,TValue>(this IDictionary<TKey,TValue> currentDict,
          IDictionary<TKey,TValue> dictToAdd, bool? overwriteDuplicateKeys = null) {

            if(currentDict == null && dictToAdd == null) {
                // Both inputs null give null; if only currentDict is null a new dictionary is
                // created and filled.
                return null;
            }
            if(currentDict == null) {
                currentDict = new Dictionary<TKey,TValue>();
            }
            if(dictToAdd == null) {
                return currentDict;
            }

            foreach(var kvp in dictToAdd) {
                if(currentDict.ContainsKey(kvp.Key)) {
                    // A duplicate throws partway through, so keys merged before it remain in
                    // currentDict.
                    if(!overwriteDuplicateKeys.HasValue) {
                        throw new ArgumentException(Resources.ErrorMergeDuplicateKey);
                    }

                    if(overwriteDuplicateKeys.Value) {
                        currentDict[kvp.Key] = kvp.Value;
                    }
                } 
                else { 
                    currentDict.Add(kvp);
                }
            }

            return currentDict;
        }

        #endregion
    }
}
