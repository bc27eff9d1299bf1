/*
 * Holds a serializable snapshot of one cache manager's statistics, filled field by field by
 * CachedDataManagerLite.GetStats from its running CachedDataManagerStats.
 */
namespace WeldeMex.PriteRel.CachedDataManager {
    using System;

    /// <summary>
    /// Averages are truncated to long when copied in, except AvgLoadObjectsCallCount, which stays a
    /// double.
    /// </summary>
    [Serializable]
    public class CachedDataStats {
        public string WebServerId;
        /// <summary>
        /// Not set by GetStats.
        /// </summary>
        public string Name;
        public bool Available;
        public int GetObjectsCallCount;
        public long AvgGetObjectsCallDuration;
        public long MaxGetObjectsCallDuration;
        public int LoadObjectsCallCount;
        public long AvgLoadObjectsCallDuration;
        public long MaxLoadObjectsCallDuration;
        public double AvgLoadObjectsCallCount;
        public int FailsafeOccuranceCount;
        public int ReturnedObjectsCount;
        public int ReturnedObjectsCacheHitCount;
        public int LockCount;
        public long AvgLockWait;
        public long MaxLockWait;
        public int PeerTaskLoadObjectsWaitCount;
        public long AvgPeerTaskLoadObjectsWait;
        public long MaxPeerTaskLoadObjectsWait;
        public int CurrentFailsafeManagedObjectCount;
        public int CurrentFailsafeManagedObjectDataFileSize;
        public int FailsafeDataMaintananceCallCount;
        public long AvgFailsafeDataMaintananceDuration;
        public long MaxFailsafeDataMaintananceDuration;
        public int FailsafeDataMaintananceLockCount;
        public long AvgFailsafeDataMaintananceLockWait;
        public long MaxFailsafeDataMaintananceLockWait;
     }
}
