/*
 * Specialises the background-reloading base for an array. LoadUniqueSortedList must return it
 * sorted, because Contains binary-searches it with GetComparer or, when that is null, with the
 * default ordering.
 */
using System;
using System.Collections.Generic;

namespace WeldeMex.PriteRel.Types
{
    public abstract class AsyncDBList<T>:AsyncDBCollectionBase
    {
        T[] items;
        protected abstract T[] LoadUniqueSortedList();
        protected AsyncDBList():this(System.TimeSpan.FromSeconds(600)) { }
        protected AsyncDBList(int seconds): this(System.TimeSpan.FromSeconds(seconds)) { }
        protected AsyncDBList(System.TimeSpan reloadInterval)
            : base(reloadInterval)
        {
        }
        protected override void AssignNewCollection()
        {
            items = LoadUniqueSortedList();
        }
        protected virtual IComparer<T> GetComparer()
        { return null; }
        public IList<T> List
        {
            get
            {
                WaitInitialization();
                // Returns a fresh copy on each call, so callers cannot alter the cached array.
                return new List<T>(items);
            }
        }
        public bool Contains(T item)
        {
            IComparer<T> comp = GetComparer();
            WaitInitialization();
            // BinarySearch returns 0 or more on a hit and a negative number on a miss, so > -1
            // means found.
            return (comp != null ? Array.BinarySearch<T>(items, item, GetComparer()) : Array.BinarySearch<T>(items, item)) > -1;
        }
    }
}
