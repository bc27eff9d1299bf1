/*
 * Drives a CachedDataManagerLite subclass over a MemoryCacheController and checks what its callers
 * rely on. Keys missing from the cache go to LoadObjects in batches capped at two, and loaded
 * values are then served from the cache even after the source changes. Expiring one key reloads
 * only that key, and the call counters match those reads. A loader failure reaches the caller and
 * caches nothing, and a disposed manager or a null key list throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WeldeMex.PriteRel.CachedDataManager;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    public class CacheTests
    {
        // A caller's key: a product in a country, named in the cache by CacheKey.
        public class OfferKey : ICacheKey
        {
            public string Sku;
            public int Country;
            public OfferKey(string sku, int country) { Sku = sku; Country = country; }
            /// <summary>
            /// Key ("A", 1) yields "1:A", which is both the Prices lookup key and the cache entry
            /// name after the "offers_" prefix that the error test reads.
            /// </summary>
            public string CacheKey { get { return Country + ":" + Sku; } }
        }

        public class OfferKeyComparer : IKeyComparer<OfferKey>
        {
            public int Compare(OfferKey x, OfferKey y)
            {
                int c = x.Country.CompareTo(y.Country);
                // Orders by country, then by SKU with ordinal comparison; Equals and GetHashCode
                // both follow from the same country and SKU, so keys built separately find the
                // same dictionary entry.
                return c != 0 ? c : string.CompareOrdinal(x.Sku, y.Sku);
            }
            public bool Equals(OfferKey x, OfferKey y) { return Compare(x, y) == 0; }
            public int GetHashCode(OfferKey key) { return key.CacheKey.GetHashCode(); }
        }

        public class Offer : IKeyHolder<OfferKey>
        {
            public OfferKey Key { get; set; }
            public decimal Price;
        }

        // The caller's loader: reads the "database" in batches of at most two keys.
        public class OfferManager : CachedDataManagerLite<OfferKey, Offer>
        {
            public readonly Dictionary<string, decimal> Prices = new Dictionary<string, decimal>();
            public readonly List<int> BatchSizes = new List<int>();

            public OfferManager(ICacheController cache)
                : base(cache, "offers", new Offer(), DefaultSelectTimeoutSec, new OfferKeyComparer()) { }

            /// <summary>
            /// Caps each LoadObjects call at two keys, which lets the tests see how keys are split
            /// into batches.
            /// </summary>
            protected override int GetLoadObjectsMaxKeyCount() { return 2; }

            protected override IDictionary<OfferKey, Offer> LoadObjects(IEnumerable<OfferKey> keys, int timeoutSec, object[] nonKeyParams)
            {
                // Logs each batch size, with the list locked while it is updated.
                lock (BatchSizes) BatchSizes.Add(keys.Count());
                var offers = new Dictionary<OfferKey, Offer>(new OfferKeyComparer());
                foreach (OfferKey key in keys)
                {
                    decimal price;
                    // A key with no price is left out of the result instead of being mapped to
                    // null, so the caller simply lacks it. The stored price is multiplied by
                    // nonKeyParams[0], which throws when nonKeyParams is null.
                    if (Prices.TryGetValue(key.CacheKey, out price))
                        offers.Add(key, new Offer { Key = key, Price = price * (decimal)nonKeyParams[0] });
                }
                return offers;
            }
        }

        [Fact]
        public void ReadsThroughTheCacheInBatchesAndExpiresByCacheKey()
        {
            using (var cache = new MemoryCacheController("offers-test", TimeSpan.FromMinutes(5), true))
            using (var manager = new OfferManager(cache))
            {
                manager.Prices["1:A"] = 10m;
                manager.Prices["1:B"] = 20m;
                manager.Prices["2:A"] = 30m;
                // The five keys hold one duplicate (A,1) and one unknown (C,1), so four distinct
                // keys load in batches of 2 and 2. A,1 gives 10×2=20 and A,2 gives 30×2=60, while
                // C,1 is missing.
                var keys = new[] { new OfferKey("A", 1), new OfferKey("B", 1), new OfferKey("A", 2), new OfferKey("A", 1), new OfferKey("C", 1) };
                object[] factor = { 2m };

                IDictionary<OfferKey, Offer> offers = manager.GetObjects(keys, factor);
                Assert.Equal(3, offers.Count);
                Assert.Equal(20m, offers[new OfferKey("A", 1)].Price);
                Assert.Equal(60m, offers[new OfferKey("A", 2)].Price);
                Assert.False(offers.ContainsKey(new OfferKey("C", 1)));
                Assert.Equal(new[] { 2, 2 }, manager.BatchSizes);

                // Loaded values now come from the cache; only the missing key is asked for again.
                manager.Prices["1:A"] = 11m;
                // A,1 comes from the cache at 20 despite the new price of 11; C,1 was never
                // cached, so it alone is loaded in a batch of 1.
                offers = manager.GetObjects(new[] { new OfferKey("A", 1), new OfferKey("C", 1) }, factor);
                Assert.Equal(20m, offers[new OfferKey("A", 1)].Price);
                Assert.Equal(new[] { 2, 2, 1 }, manager.BatchSizes);

                // Expiring a key drops exactly that entry, so the next read reloads it.
                manager.ExpireCachedObject(new OfferKey("A", 1));
                // Only A,1 reloads, giving 11×2=22; B,1 is still cached at 20×2=40.
                offers = manager.GetObjects(new[] { new OfferKey("A", 1), new OfferKey("B", 1) }, factor);
                Assert.Equal(22m, offers[new OfferKey("A", 1)].Price);
                Assert.Equal(40m, offers[new OfferKey("B", 1)].Price);
                Assert.Equal(new[] { 2, 2, 1, 1 }, manager.BatchSizes);

                // Loads are 2+2+1+1=4. Objects returned are 3+1+2=6, and two of those were cache
                // hits: A,1 in the second read and B,1 in the third.
                var stats = manager.GetStats();
                Assert.Equal(3, stats.GetObjectsCallCount);
                Assert.Equal(4, stats.LoadObjectsCallCount);
                Assert.Equal(0, stats.FailsafeOccuranceCount);
                Assert.Equal(6, stats.ReturnedObjectsCount);
                Assert.Equal(2, stats.ReturnedObjectsCacheHitCount);
            }
        }

        [Fact]
        public void LoaderErrorsAndDisposalReachTheCaller()
        {
            using (var cache = new MemoryCacheController("offers-error-test", TimeSpan.FromMinutes(5), false))
            {
                var manager = new OfferManager(cache);
                manager.Prices["1:A"] = 5m;
                // The loader fails (no factor given): the caller gets the error, and nothing is cached.
                Exception error = Record.Exception(() => manager.GetObjects(new[] { new OfferKey("A", 1) }, null));
                Assert.NotNull(error);
                Assert.Null(cache.GetCachedValue("offers_1:A"));
                // With factor 1 the price stays 5, and this successful load is what creates the
                // "offers_1:A" entry.
                Assert.Equal(5m, manager.GetObjects(new[] { new OfferKey("A", 1) }, new object[] { 1m })[new OfferKey("A", 1)].Price);
                Assert.NotNull(cache.GetCachedValue("offers_1:A"));

                manager.Dispose();
                Assert.Throws<ObjectDisposedException>(() => manager.GetObjects(new[] { new OfferKey("A", 1) }, null));
                Assert.Throws<ArgumentNullException>(() => new OfferManager(cache).GetObjects((IEnumerable<OfferKey>)null, null));
            }
        }
    }
}
