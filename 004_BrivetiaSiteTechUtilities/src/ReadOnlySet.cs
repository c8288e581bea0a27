/*
 * Wraps an existing ISet<T> so callers can query it but not change it through this object. Every
 * read member forwards to the wrapped set, and every mutating member throws NotSupportedException.
 * The wrapper keeps a reference rather than a copy, so changes made through the original set
 * remain visible here.
 */
using System;
using System.Collections.Generic;
using Brivetia.SiteTech.Utilities.Properties;

namespace Brivetia.SiteTech.Utilities
{
  public sealed class ReadOnlySet<T> : ISet<T>
  {
    private ISet<T> _underlyingSet;

    public ReadOnlySet(ISet<T> set) : base()
    {
      // The null check works on a null receiver because VerifyParamNotNull is an extension method.
      set.VerifyParamNotNull("set");
      _underlyingSet = set;
    }

    public int Count
    {
      get
      {
        return _underlyingSet.Count;
      }
    }

    public bool IsReadOnly
    {
      get
      {
        return true;
      }
    }

    public IEqualityComparer<T> Comparer
    {
      get
      {
        IEqualityComparer<T> comparer = null;

        // A HashSet exposes its comparer directly, and other sets are probed by reflection for a
        // property named Comparer. If there is none, or its type is not IEqualityComparer<T> (a
        // SortedSet's Comparer is an IComparer<T>), GetPropertyValue swallows the cast failure and
        // this returns null.
        var set = _underlyingSet as HashSet<T>;
        if (set != null)
        {
          comparer = set.Comparer;
        }
        else
        {
          _underlyingSet.GetPropertyValue<IEqualityComparer<T>>("Comparer", ref comparer);
        }

        return comparer;
      }
    }

    public bool IsProperSubsetOf(IEnumerable<T> other)
    {
      return _underlyingSet.IsProperSubsetOf(other);
    }

    public bool IsProperSupersetOf(IEnumerable<T> other)
    {
      return _underlyingSet.IsProperSupersetOf(other);
    }

    public bool IsSubsetOf(IEnumerable<T> other)
    {
      return _underlyingSet.IsSubsetOf(other);
    }

    public bool IsSupersetOf(IEnumerable<T> other)
    {
      return _underlyingSet.IsSupersetOf(other);
    }

    public bool Overlaps(IEnumerable<T> other)
    {
      return _underlyingSet.Overlaps(other);
    }

    public bool SetEquals(IEnumerable<T> other)
    {
      return _underlyingSet.SetEquals(other);
    }

    public bool Contains(T item)
    {
      return _underlyingSet.Contains(item);
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
      _underlyingSet.CopyTo(array, arrayIndex);
    }

    public void CopyTo(T[] array)
    {
      CopyTo(array, 0);
    }

    public IEnumerator<T> GetEnumerator()
    {
      // Returns the wrapped set's own enumerator, so changing the original set during enumeration
      // affects it exactly as it would the underlying set.
      return _underlyingSet.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return _underlyingSet.GetEnumerator();
    }

    public bool Add(T item)
    {
      throw new NotSupportedException(string.Format(Resources.ErrorCantModifyReadOnlyObject, GetType().FullName));
    }

    public void ExceptWith(IEnumerable<T> other)
    {
      throw new NotSupportedException(string.Format(Resources.ErrorCantModifyReadOnlyObject, GetType().FullName));
    }

    public void IntersectWith(IEnumerable<T> other)
    {
      throw new NotSupportedException(string.Format(Resources.ErrorCantModifyReadOnlyObject, GetType().FullName));
    }

    public void SymmetricExceptWith(IEnumerable<T> other)
    {
      throw new NotSupportedException(string.Format(Resources.ErrorCantModifyReadOnlyObject, GetType().FullName));
    }

    public void UnionWith(IEnumerable<T> other)
    {
      throw new NotSupportedException(string.Format(Resources.ErrorCantModifyReadOnlyObject, GetType().FullName));
    }

    /// <summary>
    /// Implemented explicitly because ISet&lt;T&gt;.Add returns bool while ICollection&lt;T&gt;.Add
    /// returns void; both throw.
    /// </summary>
    void ICollection<T>.Add(T item)
    {
      throw new NotSupportedException(string.Format(Resources.ErrorCantModifyReadOnlyObject, GetType().FullName));
    }

    public void Clear()
    {
      throw new NotSupportedException(string.Format(Resources.ErrorCantModifyReadOnlyObject, GetType().FullName));
    }

    public bool Remove(T item)
    {
      throw new NotSupportedException(string.Format(Resources.ErrorCantModifyReadOnlyObject, GetType().FullName));
    }
  }
}
