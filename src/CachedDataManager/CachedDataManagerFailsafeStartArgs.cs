/*
 * Carries event data for a failsafe start: a flag fixed at construction saying whether results
 * came from cache, and a Cancel flag that handlers may set.
 */
using System;

using WeldeMex.PriteRel.Log;

namespace WeldeMex.PriteRel.CachedDataManager
{
    public class CachedDataManagerFailsafeStartArgs<TKey> : EventArgs
    {
        private bool cancel;
        private bool resultsLoadedFromCache;

        public bool Cancel
        {
            get { return cancel; }
            set 
            {
                // The comparison only skips redundant writes; assigning the current value again
                // has no other effect.
                if (cancel != value)
                {
                    cancel = value;
                }
            }
        }

        public bool ResultsLoadedFromCache
        {
            get { return resultsLoadedFromCache; }
        }

        public CachedDataManagerFailsafeStartArgs(bool resultsLoadedFromCache)
        {
            this.resultsLoadedFromCache = resultsLoadedFromCache;
        }
    }
}
