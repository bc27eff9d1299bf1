/*
 * Contract for a string-keyed cache that reads values, stores them, expires a batch of keys, and
 * exposes its expiration period.
 */
using System;
using System.Collections.Generic;

namespace WeldeMex.PriteRel.CachedDataManager
{
    public interface ICacheController
    {
        TimeSpan ExpirationPeriod { get; }

        object GetCachedValue(string key);
        void CacheValue(string key, object value);
        void ExpireCachedValue(IEnumerable<string> keys);
    }
}
