/*
 * Runs one background load of a fixed key set through the owner's LoadObjects and lets several
 * callers share it. The constructor registers the first subscriber and starts the load at once.
 * Until the load returns, other callers may Subscribe for a subset of the same keys. When it
 * returns, subscriptions are closed under the spin lock and each subscriber's dictionary receives
 * the values for its keys. Each subscriber then calls WaitCompleted with its id, which waits,
 * unsubscribes it and reports whether the load threw.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Concurrent;
using Newtonsoft.Json;


namespace WeldeMex.PriteRel.CachedDataManager
{
    /// <summary>
    /// Both CompareTo overloads compare the random per-task Guid, so the order between tasks is
    /// stable but arbitrary.
    /// </summary>
    public class DBSelectTask<TKey, TValue> : IComparable, IComparable<DBSelectTask<TKey, TValue>>, IDisposable
    {
        private Guid id;
        private CachedDataManagerLite<TKey, TValue> owner;
        #region Parameters

        private IEnumerable<TKey> keys;
        public IEnumerable<TKey> Keys { get { return this.keys; } }

        /// <summary>
        /// Passed unchanged to LoadObjects.
        /// </summary>
        private bool secondAttempt;

        /// <summary>
        /// Passed unchanged to LoadObjects; it is not checked, so it may be null.
        /// </summary>
        private object[] nonKeyParams;
        #endregion


        #region Private Properties
        /// <summary>
        /// Starts unsignalled and is set in the finally block of the background work, on success or
        /// failure; it is nulled once disposed, and later waiters then skip waiting.
        /// </summary>
        private System.Threading.ManualResetEvent completedEvent;

        /// <summary>
        /// True until the load returns; after that Subscribe returns false, and a caller needing
        /// these keys must start another task.
        /// </summary>
        private bool acceptSubscriptions;
        /// <summary>
        /// Maps subscriber id to its requested keys and target dictionary; the key list may hold
        /// duplicates after repeated Subscribe calls, so delivery uses Distinct.
        /// </summary>
        private IDictionary<Guid, Tuple<IList<TKey>, ConcurrentDictionary<TKey, TValue>>> resultSubscribers;
        /// <summary>
        /// SpinLock is a struct, so Enter and Exit must act on this field itself and never on a
        /// copy.
        /// </summary>
        private System.Threading.SpinLock addSubscriptionLock;
        #endregion


        #region Exception related property
        /// <summary>
        /// Set when LoadObjects or delivery throws; subscribers may then hold partial results or
        /// none.
        /// </summary>
        private Exception runtimeException;

        public Exception RuntimeException
        {
            get { return runtimeException; }
        }
        #endregion

        #region constructors
        /// <summary>
        /// keys.Count() enumerates the sequence once, and the same sequence is stored and
        /// enumerated again later by Subscribe and LoadObjects.
        /// </summary>
        public DBSelectTask(CachedDataManagerLite<TKey, TValue> owner, IEnumerable<TKey> keys, bool secondAttempt, object[] nonKeyParams, Guid subscriberId, ConcurrentDictionary<TKey, TValue> result, bool acceptSubscriptions = true)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            if (keys.Count() == 0)
            {
                throw new ArgumentException("keys cannot be empty");
            }

            this.id = Guid.NewGuid();
            this.owner = owner;
            this.keys = keys;
            this.secondAttempt = secondAttempt;
            this.nonKeyParams = nonKeyParams;
            this.completedEvent = new System.Threading.ManualResetEvent(false);
            this.acceptSubscriptions = acceptSubscriptions;
            this.resultSubscribers = new Dictionary<Guid, Tuple<IList<TKey>, ConcurrentDictionary<TKey, TValue>>>();
            this.addSubscriptionLock = new System.Threading.SpinLock();
            // The creator is registered before BeginExecute starts, so it is already a subscriber
            // when delivery runs.
            this.Subscribe(subscriberId, this.keys, result);

            BeginExecute();
        }
        #endregion

        /// <summary>
        /// Returns false at once for an unknown id. Otherwise it waits at most 30 seconds. The
        /// result only reflects whether an exception was recorded, so a timeout still returns true.
        /// </summary>
        public bool WaitCompleted(Guid subscriberId)
        {
            if (!this.resultSubscribers.ContainsKey(subscriberId))
            {
                return false;
            }
            #region Wait for completion
            if (this.completedEvent != null)
            {
                this.completedEvent.WaitOne(30 * 1000);
            }

            bool lockTaken = false;
            // Removal happens under the lock so it cannot overlap a concurrent Subscribe changing
            // the dictionary.
            this.addSubscriptionLock.Enter(ref lockTaken);
            if (lockTaken)
            {
                try
                {
                    if (this.resultSubscribers.ContainsKey(subscriberId))
                        this.resultSubscribers.Remove(subscriberId);
                }
                finally
                {
                    this.addSubscriptionLock.Exit();
                }
            }
            // The last subscriber to leave after subscriptions have closed disposes the event.
            if (this.acceptSubscriptions == false && this.resultSubscribers.Count() == 0)
            {
                if (this.completedEvent != null)
                {
                    this.completedEvent.Dispose();
                    this.completedEvent = null;
                }
            }
            #endregion

            return runtimeException == null;

        }

        public bool Subscribe(Guid subscriberId, TKey key, ConcurrentDictionary<TKey, TValue> result)
        {
            return this.Subscribe(subscriberId, new TKey[] { key }, result);
        }
        /// <summary>
        /// Returns false when subscriptions are closed or the lock was not taken. It throws when
        /// any requested key is outside this task's keys. Example: task keys {1,2,3} and request
        /// {2,4} give an intersection count of 1, which is below 2, so it throws. Because Intersect
        /// yields distinct keys, a request of {2,2} is also rejected.
        /// </summary>
        public bool Subscribe(Guid subscriberId, IEnumerable<TKey> keys, ConcurrentDictionary<TKey, TValue> result)
        {
            if (subscriberId == Guid.Empty)
            {
                throw new ArgumentException("invalid subscriberId");
            }
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            if (result == null)
            {
                throw new ArgumentNullException("result");
            }

            if (this.acceptSubscriptions == false)
            {
                return false;
            }

            bool lockTaken = false;
            this.addSubscriptionLock.Enter(ref lockTaken);
            if (lockTaken == false)
            {
                return false;
            }
            try
            {
                // Checked again inside the lock, because the background task may have closed
                // subscriptions between the first check and Enter.
                if (this.acceptSubscriptions == false)
                {
                    return false;
                }
                if (keys.Intersect(this.keys).Count() < keys.Count())
                {
                    throw new ArgumentException("This select task does not load the requested keys");
                }

                if (this.resultSubscribers.ContainsKey(subscriberId) == false)
                {
                    this.resultSubscribers.Add(subscriberId, new Tuple<IList<TKey>, ConcurrentDictionary<TKey, TValue>>(new List<TKey>(keys), result));
                }
                else
                {
                    // A repeat subscriber's keys are appended to its list; its first result
                    // dictionary is kept and the new one is ignored.
                    foreach (TKey key in keys)
                        this.resultSubscribers[subscriberId].Item1.Add(key);
                }
            }
            finally
            {
                this.addSubscriptionLock.Exit();
            }

            return true;

        }

        /// <summary>
        /// Runs the load on a thread-pool task so the constructor returns at once.
        /// </summary>
        private void BeginExecute()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // All keys are loaded in a single call, whatever the number of subscribers.
                    IDictionary<TKey, TValue> results = this.owner.LoadObjects(this.keys, this.secondAttempt, this.nonKeyParams);

                    bool lockTaken = false;
                    this.addSubscriptionLock.Enter(ref lockTaken);
                    if (lockTaken)
                    {
                        try
                        {
                            // Closing under the lock means every Subscribe has either finished
                            // adding or will see false, so the subscriber set is fixed before
                            // delivery.
                            this.acceptSubscriptions = false;
                        }
                        finally
                        {
                            this.addSubscriptionLock.Exit();
                        }
                    }
                    // Subscribers are filled in parallel. Keys missing from the results stay
                    // absent, and TryAdd leaves any value already in a subscriber's dictionary.
                    Parallel.ForEach(this.resultSubscribers.Values, (resultSubscriber) =>
                    {
                        foreach (var key in resultSubscriber.Item1.Distinct())
                        {
                            TValue value;
                            if (results.TryGetValue(key, out value))
                            {
                                resultSubscriber.Item2.TryAdd(key, value);
                            }
                        }
                    });
                }
                catch (Exception ex)
                {
                    this.runtimeException = ex;
                }
                finally
                {
                    // Signalled in finally so waiters wake on failure as well as on success.
                    if (this.completedEvent != null)
                        this.completedEvent.Set();
                }
            });
        }

        #region IComparable

        public int CompareTo(object obj)
        {
            // The argument is cast to this task type, so any other type throws.
            return this.id.CompareTo(((DBSelectTask<TKey, TValue>)obj).id);
        }

        public int CompareTo(DBSelectTask<TKey, TValue> other)
        {
            return this.id.CompareTo(other.id);
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed = false;
        /// <summary>
        /// Only the managed wait handle is released; any later WaitCompleted call finds it null and
        /// does not wait.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    //free my private managed resources here
                    this.disposed = true;
                    if (this.completedEvent != null)
                    {
                        this.completedEvent.Dispose();
                        this.completedEvent = null;
                    }
                }
                // no unmanaged resources - nothing to do here
            }
        }

        #endregion
    }
}
