/*
 * Specialises the background-reloading base for a dictionary: each load replaces the whole
 * reference with what LoadDictionary returns.
 */
using System.Collections.Generic;

namespace WeldeMex.PriteRel.Types
{
    public abstract class AsyncDBDictionary<TKey, TValue> : AsyncDBCollectionBase
    {
        protected IDictionary<TKey, TValue> dictionary;
        protected abstract IDictionary<TKey, TValue> LoadDictionary();
        /// <summary>
        /// The parameterless constructor reloads every 600 seconds, which is ten minutes.
        /// </summary>
        protected AsyncDBDictionary():this(System.TimeSpan.FromSeconds(600)) { }
        protected AsyncDBDictionary(int seconds): this(System.TimeSpan.FromSeconds(seconds)) { }
        protected AsyncDBDictionary(System.TimeSpan reloadInterval):base(reloadInterval)
        {
        }
        protected override void AssignNewCollection()
        {
            dictionary = LoadDictionary();
        }
        public IDictionary<TKey, TValue> Dictionary
        {
            get
            {
                // Blocks until the first load ends, then hands back the live dictionary, not a
                // copy.
                WaitInitialization();
                return dictionary;
            }
        }
    }
}
