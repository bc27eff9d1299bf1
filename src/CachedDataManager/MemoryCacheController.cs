/*
 * Implements ICacheController over a named System.Runtime.Caching.MemoryCache. Every stored value
 * gets a fresh policy that expires it either at a fixed time or after a period without access, as
 * chosen at construction. Reading, storing and expiring throw once the controller is disposed.
 */
namespace WeldeMex.PriteRel.CachedDataManager {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Caching;

    public class MemoryCacheController : ICacheController, IDisposable {
        private MemoryCache cache;
        private TimeSpan expirationPeriod;
        private bool isAbsoluteExpiration;
        private bool disposed;

        public TimeSpan ExpirationPeriod { get { return expirationPeriod; } }

        public MemoryCacheController(string cacheName, TimeSpan expirationPeriod, bool isAbsoluteExpiration) {
            cache = new MemoryCache(cacheName);
            this.expirationPeriod = expirationPeriod;
            this.isAbsoluteExpiration = isAbsoluteExpiration;
        }

        /// <summary>
        /// Returns null on a miss, which GetObjects treats as a key to load.
        /// </summary>
        public object GetCachedValue(string key) {
            if (disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }
            return cache[key];
        }
        public void CacheValue(string key, object value) {
            if (disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }
            // The absolute expiry is computed on each call, and Set replaces any existing entry,
            // so storing a key again restarts its period: with a 10-minute period, a value stored
            // at time T expires at T plus 10 minutes.
            CacheItemPolicy policy = new CacheItemPolicy();
            if (isAbsoluteExpiration) {
                policy.AbsoluteExpiration = DateTimeOffset.Now + expirationPeriod;
            } else {
                policy.SlidingExpiration = expirationPeriod;
            }
            cache.Set(key, value, policy);
        }

        public void ExpireCachedValue(IEnumerable<string> keys) {
            if (disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }
            foreach (string key in keys) {
                cache.Remove(key);
            }
        }

        public void Flush() {
            // Trim(100) asks MemoryCache to remove 100 percent of its entries.
            cache.Trim(100);
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            if (!disposed) {
                if (disposing) {
                    cache.Dispose();
                }
                disposed = true;
            }
        }
    }
}
