/*
 * Counts, per key, the events inside a sliding time window and reports when a new interval begins.
 * IsNewInterval gets or creates one Occurrence per key in a concurrent dictionary. The first call
 * for a key returns true with a count of 1. Later calls pass the current time to AddOccurrence,
 * which prunes old timestamps, inserts the new one under a spin lock and decides whether the
 * interval has rolled over.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace WeldeMex.PriteRel.Types
{
    public class IntervalPacer<TKey>
    {
        private TimeSpan interval;
        /// <summary>
        /// Entries are never removed, so the dictionary grows with the number of distinct keys
        /// seen.
        /// </summary>
        private ConcurrentDictionary<TKey, Occurrence> occurrences;

        public TimeSpan Interval
        {
            get { return interval; }
        }

        public IntervalPacer(TimeSpan interval)
        {
            occurrences = new ConcurrentDictionary<TKey, Occurrence>();
            this.interval = interval;
        }

        /// <summary>
        /// Example with a 10-second interval: a call at t=0 returns true with count 1, and a call
        /// at t=4 returns false with count 2. A call at t=12 drops the t=0 entry, returns true with
        /// count 2 and restarts the interval at t=12.
        /// </summary>
        public bool IsNewInterval(TKey key, out int occurancesCount)
        {
            DateTime occuranceTimestamp = DateTime.Now;
            bool isNewPeriod = false;
            int _occurancesCount = 0;

            // The factory's flags mark a key seen for the first time; if the factory did not run,
            // the key already existed and the call goes through AddOccurrence instead.
            Occurrence occurrence = occurrences.GetOrAdd(key, newKey =>
            {
                isNewPeriod = true;
                _occurancesCount = 1;
                return new Occurrence(occuranceTimestamp);
            });

            if (isNewPeriod == false)
            {
                _occurancesCount = occurrence.AddOccurrence(occuranceTimestamp, interval, out isNewPeriod);
            }

            occurancesCount = _occurancesCount;

            return isNewPeriod;
        }

        private class Occurrence
        {
            List<DateTime> occurrences;

            /// <summary>
            /// Kept in a non-readonly field because SpinLock is a struct, and a copy would not
            /// share the lock state.
            /// </summary>
            SpinLock addOccuranceLock;

            public DateTime BegginingOfInterval;

            public Occurrence(DateTime occuranceTimestamp)
            {
                occurrences = new List<DateTime>(1);
                occurrences.Add(occuranceTimestamp);

                BegginingOfInterval = occuranceTimestamp;

                addOccuranceLock = new SpinLock();
            }

            public int AddOccurrence(DateTime occuranceTimestamp, TimeSpan period, out bool isNewPeriod)
            {
                occuranceTimestamp.Subtract(period);
                bool lockAcquired = false;
                addOccuranceLock.Enter(ref lockAcquired);

                if (lockAcquired)
                {
                    try
                    {
                        if (occurrences.Count > 0)
                        {
                            // remove obsolate occurances
                            int outdatedOccurances = occurrences.BinarySearch(DateTime.Now.Subtract(period));
                            // BinarySearch relies on the list staying sorted. The complement of a
                            // miss gives the number of timestamps older than the current time
                            // minus period, and those are removed from the front.
                            if (outdatedOccurances < 0)
                                outdatedOccurances = ~outdatedOccurances;

                            if (outdatedOccurances > 0)
                                occurrences.RemoveRange(0, outdatedOccurances);

                            // find ordered index where to insert new occurance
                            int insertIndex = occurrences.BinarySearch(occuranceTimestamp);

                            // The complement of a miss is the position that keeps the list sorted
                            // for the next binary search.
                            if (insertIndex < 0)
                                insertIndex = ~insertIndex;

                            occurrences.Insert(insertIndex, occuranceTimestamp);
                        }
                        else
                        {
                            occurrences.Add(occuranceTimestamp);
                        }

                        // A rollover needs strictly more than period since BegginingOfInterval; an
                        // elapsed time of exactly period still reports false.
                        if (DateTime.Now.Subtract(BegginingOfInterval) > period)
                        {
                            BegginingOfInterval = DateTime.Now;
                            isNewPeriod = true;
                        }
                        else
                        {
                            isNewPeriod = false;
                        }

                        return occurrences.Count;
                    }
                    finally
                    {
                        addOccuranceLock.Exit();
                    }
                }
                else
                {
                    isNewPeriod = false;
                    return occurrences.Count;
                }
            }
        }
    }
}
