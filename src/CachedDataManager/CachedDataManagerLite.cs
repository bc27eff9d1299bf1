/*
 * Puts a generic read-through cache in front of a batched object loader. GetObjects looks up each
 * distinct key in an ICacheController, collects the misses, and hands them to DBSelectTask
 * instances built with this manager. Concurrent callers that miss the same key share one in-flight
 * task through the selectTasks map, which a SpinLock guards; a caller whose shared task fails
 * reloads those keys itself. The internal LoadObjects runs the subclass's abstract LoadObjects in
 * size-limited batches and retries a timed-out batch once. Timing and count figures accumulate in
 * a CachedDataManagerStats instance, and GetStats copies them into a serializable CachedDataStats
 * snapshot.
 */
namespace WeldeMex.PriteRel.CachedDataManager {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using WeldeMex.PriteRel.ErrorManager;
    using WeldeMex.PriteRel.Lib;

    /// <summary>
    /// Subclasses supply the actual fetch, through the abstract LoadObjects, and the batch size
    /// limit. The constructor rejects a TValue that does not implement IKeyHolder.
    /// </summary>
    public abstract class CachedDataManagerLite<TKey, TValue> : IDisposable {
        /// <summary>
        /// Read once from the webserverid app setting and only copied into GetStats snapshots.
        /// Because the class is generic and the field is static, each closed TKey/TValue
        /// combination reads it separately.
        /// </summary>
        private static readonly string webServerId = ConfigurationManager.AppSettings["webserverid"];
        public delegate void CachedDataManagerFailsafeStart(object sender, CachedDataManagerFailsafeStartArgs<TKey> e);

        /// <summary>
        /// Timeout in seconds for any load that runs as a second attempt, used in place of the
        /// configured selectTimeout.
        /// </summary>
        public const int DefaultSelectTimeoutSec = 30;

        /// <summary>
        /// Maps each key that is currently being loaded to the DBSelectTask loading it, so callers
        /// missing the same key can subscribe instead of querying again. It is read and written
        /// only while selectTasksLock is held.
        /// </summary>
        private IDictionary<TKey, DBSelectTask<TKey, TValue>> selectTasks = new Dictionary<TKey, DBSelectTask<TKey, TValue>>();
        /// <summary>
        /// SpinLock is a mutable struct, so this field must stay non-readonly and be used in place.
        /// A copy would lock a different instance.
        /// </summary>
        private SpinLock selectTasksLock = new SpinLock();

        /// <summary>
        /// Stored with a trailing underscore. Every cache key is this prefix followed by either
        /// ICacheKey.CacheKey or ToString() of the key.
        /// </summary>
        private string cacheKeyPrefix;
        /// <summary>
        /// True when TKey implements ICacheKey. It is computed once so that building a cache key
        /// needs no per-call type check.
        /// </summary>
        private bool isCacheKey;

        private bool disposed = false;
        /// <summary>
        /// A cached value equal to this instance is treated as known: it is neither returned nor
        /// reloaded.
        /// </summary>
        private TValue emptyInstance;
        private bool debug;
        private int selectTimeout;
        private bool objectSupportsIKeyHolder;
        /// <summary>
        /// Optional. When set, it is the equality comparer of the result dictionary and also the
        /// ordering for the sorted miss list, so both uses must agree.
        /// </summary>
        private IKeyComparer<TKey> keyComparer;
        private TKey emptyInstanceKey;
        /// <summary>
        /// Shared by every call on this instance. Its setters take their own locks, so concurrent
        /// GetObjects calls can record into it.
        /// </summary>
        private CachedDataManagerStats accumulatedStats;
        /// <summary>
        /// Stores values under prefixed string keys. GetObjects reads through it before loading and
        /// writes newly loaded values back to it.
        /// </summary>
        private ICacheController cacheController;

        public CachedDataManagerLite(ICacheController cacheController, string cacheKeyPrefix, TValue emptyInstance,
            int selectTimeoutSec)
            : this(cacheController, cacheKeyPrefix, emptyInstance, selectTimeoutSec, null) {
        }

        /// <summary>
        /// emptyInstance must be non-null and must implement IKeyHolder&lt;TKey&gt;, because its
        /// Key is read at the end. A TValue type with no IKeyHolder interface is rejected earlier
        /// with ArgumentException.
        /// </summary>
        public CachedDataManagerLite(ICacheController cacheController, string cacheKeyPrefix, TValue emptyInstance,
            int selectTimeoutSec, IKeyComparer<TKey> keyComparer) {
            this.cacheController = cacheController;

            // For example, prefix "Orders" becomes "Orders_", so key 42 is cached under
            // "Orders_42".
            this.cacheKeyPrefix = cacheKeyPrefix + "_";
            this.isCacheKey = typeof (ICacheKey).IsAssignableFrom(typeof (TKey));
            this.selectTimeout = selectTimeoutSec;
            this.keyComparer = keyComparer;
            this.debug = SafeCast.GetDBValue(ConfigurationManager.AppSettings["Debug"], false);
            accumulatedStats = new CachedDataManagerStats();
            this.emptyInstance = emptyInstance;
            objectSupportsIKeyHolder = typeof (TValue).GetInterface(typeof (IKeyHolder<TKey>).Name) != null;
            if (!objectSupportsIKeyHolder) {
                throw new ArgumentException(typeof (TValue).Name + " must implement IKeyHolder<" + typeof (TKey).Name + ">");
            }
            this.emptyInstanceKey = ((IKeyHolder<TKey>) emptyInstance).Key;
        }

        /// <summary>
        /// Implemented by subclasses to fetch the values for one batch of keys within timeoutSec.
        /// nonKeyParams arrive unchanged from GetObjects. A SqlException whose message begins with
        /// "Timeout expired" triggers the retry in the batching overload.
        /// </summary>
        protected abstract IDictionary<TKey, TValue> LoadObjects(IEnumerable<TKey> keys, int timeoutSec,
            object[] nonKeyParams);

        /// <summary>
        /// Largest number of keys per subclass call. It must be at least 1: with 0, the batching
        /// loop copies empty segments and never advances keyIndex.
        /// </summary>
        protected abstract int GetLoadObjectsMaxKeyCount();

        /// <summary>
        /// Splits keys into batches of at most GetLoadObjectsMaxKeyCount, calls the abstract
        /// LoadObjects for each batch, and merges the results into one dictionary. For example, 250
        /// keys with a limit of 100 give batches of 100, 100 and 50, taken by position. When the
        /// count exceeds the limit, keys must be a List&lt;TKey&gt;, because the segments are
        /// copied with List.CopyTo. A smaller key set is passed through as it is.
        /// </summary>
        internal IDictionary<TKey, TValue> LoadObjects(IEnumerable<TKey> keys, bool secondAttempt, object[] nonKeyParams) {
            int objectCount = keys.Count();
            int selectLimit = GetLoadObjectsMaxKeyCount();
            IEnumerable<TKey> objectKeys;
            IDictionary<TKey, TValue> result = null;

            int keyIndex = 0;
            // A first try uses the configured selectTimeout. A call made as a second attempt uses
            // DefaultSelectTimeoutSec (30) from the start.
            int currentTimeout = secondAttempt ? DefaultSelectTimeoutSec : selectTimeout;
            do {
                // Everything fits in one call, so setting keyIndex to the count ends the outer
                // loop after this pass.
                if (objectCount <= selectLimit) {
                    objectKeys = keys;
                    keyIndex = objectCount;
                } else {
                    // Takes the next limit-sized slice, or the remainder. With 250 keys and a
                    // limit of 100, the third pass sees keyIndex 200 and copies 50 keys.
                    int length = objectCount - keyIndex > selectLimit ? selectLimit : objectCount - keyIndex;
                    TKey[] segmentKeys = new TKey[length];
                    ((List<TKey>)keys).CopyTo(keyIndex, segmentKeys, 0, length);
                    objectKeys = segmentKeys;
                    keyIndex += length;
                }
                Stopwatch swLoadObjectsCall = new Stopwatch();
                int attemptsLeft;
                // Retries the current batch after a timeout. Once a timeout has set secondAttempt,
                // it stays true for the remaining batches. Those batches then also run with the
                // 30-second timeout, get no retry of their own, and count as failsafe occurrences
                // in the stats.
                do {
                    // 2 attempts on a first try, 1 on a retry, so
                    // at most one timeout retry happens per batch.
                    attemptsLeft = secondAttempt ? 1 : 2;
                    try {
                        // The first batch's dictionary becomes the result object itself. Later
                        // batches are added into it with Add, which relies on the batches
                        // returning disjoint keys.
                        if (result == null) {
                            swLoadObjectsCall.Start();
                            result = LoadObjects(objectKeys, currentTimeout, nonKeyParams);
                            swLoadObjectsCall.Stop();
                            // Records the stopwatch ticks together with the total key count of
                            // this call, not the size of the batch.
                            accumulatedStats.SetLoadObjectsCall(swLoadObjectsCall.ElapsedTicks, secondAttempt, objectCount);
                        } else {
                            swLoadObjectsCall.Start();
                            IDictionary<TKey, TValue> partialResult = LoadObjects(objectKeys, currentTimeout, nonKeyParams);
                            swLoadObjectsCall.Stop();
                            accumulatedStats.SetLoadObjectsCall(swLoadObjectsCall.ElapsedTicks, secondAttempt, objectCount);
                            foreach (var partialResultKeyValuePair in partialResult) {
                                result.Add(partialResultKeyValuePair);
                            }
                        }
                        attemptsLeft = 0;
                    } catch (System.Data.SqlClient.SqlException ex) {
                        // Only a timeout with an attempt still left is retried: the attempt
                        // counter drops, the call is marked as a second attempt, and the timeout
                        // switches to DefaultSelectTimeoutSec. Any other SqlException, or a second
                        // timeout, is rethrown to the caller. Exception types other than
                        // SqlException are not caught here at all.
                        if (ex.GetType() == typeof (System.Data.SqlClient.SqlException) && ex.Message.StartsWith("Timeout expired") && attemptsLeft > 1) {
                            attemptsLeft--;
                            secondAttempt = true;
                            currentTimeout = DefaultSelectTimeoutSec;
                        } else {
                            throw ex;
                        }
                    }
                } while (attemptsLeft > 0);
            } while (keyIndex < objectCount);
            return result;
        }

        public string CacheKeyPrefix {
            get { return cacheKeyPrefix; }
        }

        protected ICacheController CacheController {
            get { return cacheController; }
        }

        public IDictionary<TKey, TValue> GetObjects(DataView dataView, string keyColumnName, object[] nonKeyParams) {
            return GetObjects(dataView, keyColumnName, false, nonKeyParams);
        }
        /// <summary>
        /// Reads keys from keyColumnName in view order, skips DBNull cells, and forwards the keys
        /// to GetObjects. Returns null, not an empty dictionary, when the view has no rows or every
        /// key cell is DBNull. Each cell is unboxed straight to TKey, so the column's data type
        /// must match TKey exactly, for example an Int32 column for an int key.
        /// </summary>
        public IDictionary<TKey, TValue> GetObjects(DataView dataView, string keyColumnName, bool enableTimeoutFailsafe, object[] nonKeyParams) {
            if (dataView == null) {
                throw new ArgumentNullException("keys");
            }
            if (keyColumnName == null) {
                throw new ArgumentNullException("keyColumnName");
            }
            if (keyColumnName == string.Empty) {
                throw new ArgumentException("keyColumnName cannot be an empty string");
            }

            int rowCount = dataView.Count;
            if (rowCount < 1) {
                return null;
            }

            List<TKey> keys = new List<TKey>(rowCount);
            // The ordinal is resolved once, so each row is read by index rather than by name.
            int columnOrdinal = dataView.Table.Columns[keyColumnName].Ordinal;

            for (int i = 0; i < rowCount; i ++) {
                object key = dataView[i][columnOrdinal];
                if (key != DBNull.Value) {
                    keys.Add((TKey)key);
                }
            }

            if (keys.Count <= 0) {
                return null;
            }

            return GetObjects(keys, enableTimeoutFailsafe, nonKeyParams);
        }

        public IDictionary<TKey, TValue> GetObjects(IEnumerable<TKey> keys, object[] nonKeyParams) {
            return GetObjects(keys, false, nonKeyParams);
        }
        /// <summary>
        /// The public entry points always start as a first attempt.
        /// </summary>
        public IDictionary<TKey, TValue> GetObjects(IEnumerable<TKey> keys, bool enableTimeoutFailsafe, object[] nonKeyParams) {
            return GetObjects(keys, enableTimeoutFailsafe, false, nonKeyParams);
        }

        /// <summary>
        /// Serves keys from the cache first, then loads the misses, sharing in-flight loads with
        /// concurrent callers. The returned dictionary holds cache hits and loaded values only; a
        /// key that was neither cached nor returned by a load is simply absent. Throws
        /// ArgumentNullException for null keys and ObjectDisposedException after Dispose. Load
        /// failures surface from Parallel.ForEach, which wraps thrown exceptions in an
        /// AggregateException.
        /// </summary>
        protected IDictionary<TKey, TValue> GetObjects(IEnumerable<TKey> keys, bool enableTimeoutFailsafe, bool secondAttempt, object[] nonKeyParams) {
            if (keys == null) {
                throw new ArgumentNullException("keys");
            }

            if (disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            // A ConcurrentDictionary, because the tasks this call creates or joins are handed this
            // same dictionary and may write to it from other threads.
            ConcurrentDictionary<TKey, TValue> result = (keyComparer != null) ? new ConcurrentDictionary<TKey, TValue>(keyComparer) : new ConcurrentDictionary<TKey, TValue>();
            var missedKeys = new List<TKey>();

            int bSearchResult;
            int returnedObjectsCacheHitCount = 0;
            bool lockTaken;
            // DateTime ticks (100 ns units) feed the GetObjects duration stats. The load-call
            // stats use Stopwatch ticks instead.
            long getObjectsStart = DateTime.Now.Ticks;
            try {
                // Distinct uses default equality, so keys that are equal only under keyComparer
                // can still appear twice. The ContainsKey check and the binary search below absorb
                // such duplicates.
                foreach (TKey key in keys.Distinct()) {
                    TValue value = (TValue)cacheController.GetCachedValue(cacheKeyPrefix +
                        (isCacheKey ? ((ICacheKey)key).CacheKey : key.ToString()));
                    if (value != null) {
                        // A cached value equal to emptyInstance is neither returned nor reloaded,
                        // and it does not count as a cache hit.
                        if (!value.Equals(emptyInstance) && !result.ContainsKey(key)) {
                            result.TryAdd(key, value);
                            returnedObjectsCacheHitCount++;
                        }
                    } else {
                        // missedKeys is kept sorted and free of duplicates, because a negative
                        // BinarySearch result is the bitwise complement of the insertion point.
                        // For example, with [3, 7] and key 5 the search returns -2, and ~(-2) = 1
                        // inserts 5 between them.
                        bSearchResult = (keyComparer != null) ? missedKeys.BinarySearch(key, keyComparer) : missedKeys.BinarySearch(key);
                        if (bSearchResult < 0) {
                            missedKeys.Insert(~bSearchResult, key);
                        }
                    }
                }

                // With no misses, no task is created or joined, and the result holds cache hits
                // only.
                if (missedKeys.Count > 0) {
                    IList<TKey> newTaskKeys = new List<TKey>();
                    // Identifies this call to every task it waits on, both the tasks it joins and
                    // the one it creates.
                    Guid subscriberId = Guid.NewGuid();
                    IList<DBSelectTask<TKey, TValue>> subscribedSelectTasks = new List<DBSelectTask<TKey, TValue>>();
                    DBSelectTask<TKey, TValue> newSelectTask = null;
                    try {
                        lockTaken = false;
                        selectTasksLock.Enter(ref lockTaken);
                        if (lockTaken) {
                            try {
                                DBSelectTask<TKey, TValue> currentSelectTask;
                                foreach (TKey missedKey in missedKeys) {
                                    // Joins an existing task for the key only if Subscribe
                                    // accepts. When Subscribe refuses, or no task exists, the key
                                    // goes to this call's own new task.
                                    if (selectTasks.TryGetValue(missedKey, out currentSelectTask) && currentSelectTask.Subscribe(subscriberId, missedKey, result)) {
                                        subscribedSelectTasks.Add(currentSelectTask);
                                    } else {
                                        newTaskKeys.Add(missedKey);
                                    }
                                }
                                if (newTaskKeys.Count > 0) {
                                    // One new task covers every key that could not be joined.
                                    // Registering it under each key, replacing any entry whose
                                    // Subscribe refused, lets later callers subscribe to it.
                                    newSelectTask = new DBSelectTask<TKey, TValue>(this, newTaskKeys, secondAttempt, nonKeyParams, subscriberId, result, true);
                                    subscribedSelectTasks.Add(newSelectTask);
                                    foreach (TKey newTaskKey in newTaskKeys) {
                                        if (selectTasks.ContainsKey(newTaskKey)) {
                                            selectTasks[newTaskKey] = newSelectTask;
                                        } else {
                                            selectTasks.Add(newTaskKey, newSelectTask);
                                        }
                                    }
                                }
                            } finally {
                                selectTasksLock.Exit();
                            }
                        }
                        // Waits on each task in parallel. A task joined for several keys appears
                        // only once after Distinct.
                        Parallel.ForEach(subscribedSelectTasks.Distinct(), subscribedSelectTask => {
                            if (!subscribedSelectTask.WaitCompleted(subscriberId)) {
                                // A failure of this call's own task is rethrown with its
                                // RuntimeException as the inner exception, and no reload is
                                // attempted for it.
                                if (subscribedSelectTask == newSelectTask) {
                                    throw new Exception("DBSelectTask Error occured:", subscribedSelectTask.RuntimeException);
                                }
                                // A peer task failed - executing another load task in this thread
                                using (var failsafeSelectTask = new DBSelectTask<TKey, TValue>(this, subscribedSelectTask.Keys, true, nonKeyParams, subscriberId, result, false)) {
                                    // The replacement reloads every key of the failed peer task
                                    // into the same result. If it also fails, the error is logged
                                    // through ErrorManager and rethrown.
                                    if (!failsafeSelectTask.WaitCompleted(subscriberId)) {
                                        ErrorManager.LogError(failsafeSelectTask.RuntimeException);
                                        throw new Exception("DBSelectTask Error occured:", failsafeSelectTask.RuntimeException);
                                    }
                                }
                            } else if (subscribedSelectTask == newSelectTask) {
                                // Only the call that created a task writes that task's values to
                                // the cache. Keys the load did not return stay uncached and will
                                // miss again next time. Values obtained from joined peer tasks or
                                // from a failsafe reload are returned but not cached by this call.
                                foreach (TKey key in subscribedSelectTask.Keys) {
                                    TValue value;
                                    if (result.TryGetValue(key, out value)) {
                                        cacheController.CacheValue(cacheKeyPrefix + (isCacheKey ? ((ICacheKey)key).CacheKey : key.ToString()), value);
                                    }
                                }
                            }
                        });
                    } finally {
                        // Runs even when loading failed, so this call's keys are unregistered
                        // either way. Later callers then find the values in the cache or start a
                        // fresh load.
                        if (newSelectTask != null) {
                            lockTaken = false;
                            selectTasksLock.Enter(ref lockTaken);
                            if (lockTaken) {
                                try {
                                    foreach (TKey newTaskKey in newSelectTask.Keys) {
                                        if (selectTasks.ContainsKey(newTaskKey)) {
                                            selectTasks.Remove(newTaskKey);
                                        }
                                    }
                                } finally {
                                    selectTasksLock.Exit();
                                }
                            }
                        }
                    }
                }
                // Subclass hook that sees the complete result before it is returned. An exception
                // thrown there reaches the caller.
                OnGetObjects(result);
                return result;
            } finally {
                // Also runs on failure. It records the elapsed time, the number of values in
                // result at that moment, and the cache-hit count.
                accumulatedStats.SetGetObjectsCall(DateTime.Now.Ticks - getObjectsStart, result.Count, returnedObjectsCacheHitCount);
            }
        }

        /// <summary>
        /// Empty by default. Override it to inspect or adjust the result dictionary just before
        /// GetObjects returns it.
        /// </summary>
        protected virtual void OnGetObjects(IDictionary<TKey, TValue> result) {
        }

        public void ExpireCachedObject(TKey key) {
            ExpireCachedObject(new TKey[] { key });
        }
        /// <summary>
        /// Builds cache keys in the same prefixed format as GetObjects, so a removed entry is
        /// loaded again on its next request.
        /// </summary>
        public void ExpireCachedObject(IEnumerable<TKey> keys) {
            if (this.disposed) {
                throw new ObjectDisposedException(GetType().Name + " instance is disposed.");
            }

            cacheController.ExpireCachedValue(keys.Select(key => { return cacheKeyPrefix + (isCacheKey ? ((ICacheKey)key).CacheKey : key.ToString()); }));
        }

        public event EventHandler Disposing;

        /// <summary>
        /// Raises Disposing on the first call only. Afterwards GetObjects and ExpireCachedObject
        /// throw ObjectDisposedException. The cache controller is not disposed here.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            if (!disposed) {
                if (disposing) {
                    if (Disposing != null) {
                        Disposing(this, EventArgs.Empty);
                    }
                }
                disposed = true;
            }
        }

        public event CachedDataManagerFailsafeStart FailsafeStart;
        /// <summary>
        /// Raises FailsafeStart with this manager as sender, and does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnFailsafeStart(CachedDataManagerFailsafeStartArgs<TKey> e) {
            if (this.FailsafeStart != null) {
                this.FailsafeStart(this, e);
            }
        }
        /// <summary>
        /// Copies the running figures into a new snapshot, truncating the double averages to long.
        /// Available is always true, and Name is left unset.
        /// </summary>
        public CachedDataStats GetStats() {
            CachedDataStats stats = new CachedDataStats();
            stats.WebServerId = webServerId;
            stats.Available = true;
            stats.GetObjectsCallCount = accumulatedStats.GetObjectsCallCount;
            stats.AvgGetObjectsCallDuration = (long)accumulatedStats.AvgGetObjectsCallDuration;
            stats.MaxGetObjectsCallDuration = accumulatedStats.MaxGetObjectsCallDuration;
            stats.LoadObjectsCallCount = accumulatedStats.LoadObjectsCallCount;
            stats.AvgLoadObjectsCallDuration = (long)accumulatedStats.AvgLoadObjectsCallDuration;
            stats.MaxLoadObjectsCallDuration = accumulatedStats.MaxLoadObjectsCallDuration;
            stats.AvgLoadObjectsCallCount = accumulatedStats.AvgLoadObjectsCallCount;
            stats.FailsafeOccuranceCount = accumulatedStats.FailsafeOccuranceCount;
            stats.ReturnedObjectsCount = accumulatedStats.ReturnedObjectsCount;
            stats.ReturnedObjectsCacheHitCount = accumulatedStats.ReturnedObjectsCacheHitCount;
            stats.LockCount = accumulatedStats.LockCount;
            stats.AvgLockWait = (long)accumulatedStats.AvgLockWait;
            stats.MaxLockWait = accumulatedStats.MaxLockWait;
            stats.PeerTaskLoadObjectsWaitCount = accumulatedStats.PeerTaskLoadObjectsWaitCount;
            stats.AvgPeerTaskLoadObjectsWait = (long)accumulatedStats.AvgPeerTaskLoadObjectsWait;
            stats.MaxPeerTaskLoadObjectsWait = accumulatedStats.MaxPeerTaskLoadObjectsWait;
            stats.CurrentFailsafeManagedObjectCount = accumulatedStats.CurrentFailsafeManagedObjectCount;
            stats.CurrentFailsafeManagedObjectDataFileSize = accumulatedStats.CurrentFailsafeManagedObjectDataFileSize;
            stats.FailsafeDataMaintananceCallCount = accumulatedStats.FailsafeDataMaintananceCallCount;
            stats.AvgFailsafeDataMaintananceDuration = (long)accumulatedStats.AvgFailsafeDataMaintananceDuration;
            stats.MaxFailsafeDataMaintananceDuration = accumulatedStats.MaxFailsafeDataMaintananceDuration;
            stats.FailsafeDataMaintananceLockCount = accumulatedStats.FailsafeDataMaintananceLockCount;
            stats.AvgFailsafeDataMaintananceLockWait = (long)accumulatedStats.AvgFailsafeDataMaintananceLockWait;
            stats.MaxFailsafeDataMaintananceLockWait = accumulatedStats.MaxFailsafeDataMaintananceLockWait;
            return stats;
        }
    }

    /// <summary>
    /// Accumulates counts, maxima and running averages for the manager's calls. Each kind of figure
    /// has its own SpinLock, so recording one kind never waits on another. The fields are public,
    /// and the properties only read them.
    /// </summary>
    public sealed class CachedDataManagerStats {
        public int getObjectsCallCount;
        public double avgGetObjectsCallDuration;
        public long maxGetObjectsCallDuration;
        public int loadObjectsCallCount;
        public double avgLoadObjectsCallDuration;
        public long maxLoadObjectsCallDuration;
        public double avgLoadObjectsCallCount;
        public int failsafeOccuranceCount;
        public int returnedObjectsCount;
        public int returnedObjectsCacheHitCount;
        public int lockCount;
        public double avgLockWait;
        public long maxLockWait;
        public int peerTaskLoadObjectsWaitCount;
        public double avgPeerTaskLoadObjectsWait;
        public long maxPeerTaskLoadObjectsWait;
        public int currentFailsafeManagedObjectCount;
        public int currentFailsafeManagedObjectDataFileSize;
        public int failsafeDataMaintananceCallCount;
        public double avgFailsafeDataMaintananceDuration;
        public long maxFailsafeDataMaintananceDuration;
        public int failsafeDataMaintananceLockCount;
        public double avgFailsafeDataMaintananceLockWait;
        public long maxFailsafeDataMaintananceLockWait;

        private SpinLock setObjectsCallStatLock = new SpinLock();
        private SpinLock setLoadObjectsCallStatLock = new SpinLock();
        private SpinLock setLockStatLock = new SpinLock();
        private SpinLock setPeerTaskLoadObjectsWaitStatLock = new SpinLock();
        private SpinLock setFailsafeManagedObjectStatLock = new SpinLock();
        private SpinLock setFailsafeManagedObjectLockStatLock = new SpinLock();

        public int GetObjectsCallCount { get { return getObjectsCallCount; } }
        public double AvgGetObjectsCallDuration { get { return avgGetObjectsCallDuration; } }
        public long MaxGetObjectsCallDuration { get { return maxGetObjectsCallDuration; } }
        public int LoadObjectsCallCount { get { return loadObjectsCallCount; } }
        public double AvgLoadObjectsCallDuration { get { return avgLoadObjectsCallDuration; } }
        public long MaxLoadObjectsCallDuration { get { return maxLoadObjectsCallDuration; } }
        public double AvgLoadObjectsCallCount { get { return avgLoadObjectsCallCount; } }
        public int FailsafeOccuranceCount { get { return failsafeOccuranceCount; } }
        public int ReturnedObjectsCount { get { return returnedObjectsCount; } }
        public int ReturnedObjectsCacheHitCount { get { return returnedObjectsCacheHitCount; } }
        public int LockCount { get { return lockCount; } }
        public double AvgLockWait { get { return avgLockWait; } }
        public long MaxLockWait { get { return maxLockWait; } }
        public int PeerTaskLoadObjectsWaitCount { get { return peerTaskLoadObjectsWaitCount; } }
        public double AvgPeerTaskLoadObjectsWait { get { return avgPeerTaskLoadObjectsWait; } }
        public long MaxPeerTaskLoadObjectsWait { get { return maxPeerTaskLoadObjectsWait; } }
        public int CurrentFailsafeManagedObjectCount { get { return currentFailsafeManagedObjectCount; } }
        public int CurrentFailsafeManagedObjectDataFileSize { get { return currentFailsafeManagedObjectDataFileSize; } }
        public int FailsafeDataMaintananceCallCount { get { return failsafeDataMaintananceCallCount; } }
        public double AvgFailsafeDataMaintananceDuration { get { return avgFailsafeDataMaintananceDuration; } }
        public long MaxFailsafeDataMaintananceDuration { get { return maxFailsafeDataMaintananceDuration; } }
        public int FailsafeDataMaintananceLockCount { get { return failsafeDataMaintananceLockCount; } }
        public double AvgFailsafeDataMaintananceLockWait { get { return avgFailsafeDataMaintananceLockWait; } }
        public long MaxFailsafeDataMaintananceLockWait { get { return maxFailsafeDataMaintananceLockWait; } }

        /// <summary>
        /// Reset is called so that a new instance starts with every figure at zero.
        /// </summary>
        public CachedDataManagerStats() {
            Reset();
        }

        public void Reset() {
            getObjectsCallCount = 0;
            avgGetObjectsCallDuration = 0;
            maxGetObjectsCallDuration = 0;
            loadObjectsCallCount = 0;
            avgLoadObjectsCallDuration = 0;
            maxLoadObjectsCallDuration = 0;
            failsafeOccuranceCount = 0;
            returnedObjectsCount = 0;
            returnedObjectsCacheHitCount = 0;
            lockCount = 0;
            avgLockWait = 0;
            maxLockWait = 0;
            peerTaskLoadObjectsWaitCount = 0;
            avgPeerTaskLoadObjectsWait = 0;
            maxPeerTaskLoadObjectsWait = 0;
            currentFailsafeManagedObjectCount = 0;
            currentFailsafeManagedObjectDataFileSize = 0;
            failsafeDataMaintananceCallCount = 0;
            avgFailsafeDataMaintananceDuration = 0;
            maxFailsafeDataMaintananceDuration = 0;
            failsafeDataMaintananceLockCount = 0;
            avgFailsafeDataMaintananceLockWait = 0;
            maxFailsafeDataMaintananceLockWait = 0;
        }

        /// <summary>
        /// Durations are in whatever unit the caller measured; GetObjects passes DateTime ticks.
        /// The counts of returned objects and cache hits add up across calls.
        /// </summary>
        public void SetGetObjectsCall(long duration, int returnedObjectsCount, int returnedObjectsCacheHitCount) {
            bool lockTaken = false;
            setObjectsCallStatLock.Enter(ref lockTaken);
            if (lockTaken) {
                try {
                    if (maxGetObjectsCallDuration < duration) {
                        maxGetObjectsCallDuration = duration;
                    }
                    // Keeps a running mean without storing samples: new average = (old average ×
                    // count + duration) / (count + 1). For example, an average of 10 over 2 calls
                    // plus a new duration of 16 gives (20 + 16) / 3 = 12.
                    avgGetObjectsCallDuration = ((avgGetObjectsCallDuration * getObjectsCallCount) + duration) / (getObjectsCallCount + 1);
                    getObjectsCallCount++;
                } finally {
                    setObjectsCallStatLock.Exit();
                }
            }
            this.returnedObjectsCount += returnedObjectsCount;
            this.returnedObjectsCacheHitCount += returnedObjectsCacheHitCount;
        }

        /// <summary>
        /// LoadObjects passes Stopwatch ticks and the total key count of its call. A call flagged
        /// as a second attempt also counts as one failsafe occurrence.
        /// </summary>
        public void SetLoadObjectsCall(long duration, bool secondAttempt, int objectCount) {
            bool lockTaken = false;
            setLoadObjectsCallStatLock.Enter(ref lockTaken);
            if (lockTaken) {
                try {
                    if (maxLoadObjectsCallDuration < duration) {
                        maxLoadObjectsCallDuration = duration;
                    }
                    avgLoadObjectsCallDuration = ((avgLoadObjectsCallDuration * loadObjectsCallCount) + duration) / (loadObjectsCallCount + 1);
                    // Mean key count per load call, updated with the same running-mean formula as
                    // the duration.
                    avgLoadObjectsCallCount = ((avgLoadObjectsCallCount * loadObjectsCallCount) + objectCount) / (loadObjectsCallCount + 1);
                    loadObjectsCallCount++;
                } finally {
                    setLoadObjectsCallStatLock.Exit();
                }
            }
            if (secondAttempt) {
                failsafeOccuranceCount++;
            }
        }

        /// <summary>
        /// Keeps the maximum and running mean of lock wait durations passed in by the caller.
        /// </summary>
        public void SetLock(long duration) {
            bool lockTaken = false;
            setLockStatLock.Enter(ref lockTaken);
            if (lockTaken) {
                try {
                    if (maxLockWait < duration) {
                        maxLockWait = duration;
                    }
                    avgLockWait = ((avgLockWait * lockCount) + duration) / (lockCount + 1);
                    lockCount++;
                } finally {
                    setLockStatLock.Exit();
                }
            }
        }

        /// <summary>
        /// Same maximum and running mean, here for waits on peer tasks' loads.
        /// </summary>
        public void SetPeerTaskLoadObjects(long duration) {
            bool lockTaken = false;
            setPeerTaskLoadObjectsWaitStatLock.Enter(ref lockTaken);
            if (lockTaken) {
                try {
                    if (maxPeerTaskLoadObjectsWait < duration) {
                        maxPeerTaskLoadObjectsWait = duration;
                    }
                    avgPeerTaskLoadObjectsWait = ((avgPeerTaskLoadObjectsWait * peerTaskLoadObjectsWaitCount) + duration) / (peerTaskLoadObjectsWaitCount + 1);
                    peerTaskLoadObjectsWaitCount++;
                } finally {
                    setPeerTaskLoadObjectsWaitStatLock.Exit();
                }
            }
        }

        /// <summary>
        /// Averages the maintenance duration like the other setters. The object count and data file
        /// size are replaced with the latest values rather than accumulated.
        /// </summary>
        public void SetFailsafeDataMaintanance(long duration, int currentFailsafeManagedObjectCount, int currentFailsafeManagedObjectDataFileSize) {
            bool lockTaken = false;
            setFailsafeManagedObjectStatLock.Enter(ref lockTaken);
            if (lockTaken) {
                try {
                    if (maxFailsafeDataMaintananceDuration < duration) {
                        maxFailsafeDataMaintananceDuration = duration;
                    }
                    avgFailsafeDataMaintananceDuration = ((avgFailsafeDataMaintananceDuration * failsafeDataMaintananceCallCount) + duration) / (failsafeDataMaintananceCallCount + 1);
                    failsafeDataMaintananceCallCount++;
                } finally {
                    setFailsafeManagedObjectStatLock.Exit();
                }
            }
            this.currentFailsafeManagedObjectCount = currentFailsafeManagedObjectCount;
            this.currentFailsafeManagedObjectDataFileSize = currentFailsafeManagedObjectDataFileSize;
        }

        public void SetFailsafeDataMaintananceLock(long duration) {
            bool lockTaken = false;
            setFailsafeManagedObjectLockStatLock.Enter(ref lockTaken);
            if (lockTaken) {
                try {
                    if (maxFailsafeDataMaintananceLockWait < duration) {
                        maxFailsafeDataMaintananceLockWait = duration;
                    }
                    avgFailsafeDataMaintananceLockWait = ((avgFailsafeDataMaintananceLockWait * failsafeDataMaintananceLockCount) + duration) / (failsafeDataMaintananceLockCount + 1);
                    failsafeDataMaintananceLockCount++;
                } finally {
                    setFailsafeManagedObjectLockStatLock.Exit();
                }
            }
        }
    }
}
