using System;
using System.Collections.Generic;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.ActionJobs
{
    public class JobGrouping
    {
        public JobGrouping()
        {
            // Fixed at construction in UTC from CurrentTimeProxy. It is the tie-breaker for every
            // comparison.
            TimeCreated = CurrentTimeProxy.Get().UtcNow;
        }

        public DateTime TimeCreated { get; }
        public Application Application { get; set; }
        public IReadOnlyList<DistributedActionJob> Jobs { get; set; }
    }

    /// <summary>
    /// Comparison logic used for AppName sorting
    ///
    /// 1. Force update groupings are sorted first regardless of when they were created.
    /// 2. Groupings without an application yet are sorted last.
    /// 3. All other groupings, and groupings with the same application, are sorted by time created.
    /// </summary>
    class JobGroupingAppComparer : IComparer<JobGrouping>
    {
        /// <summary>
        /// Example: None at 10:05, X at 10:00 and NotSet at 09:00 sort as None, X, NotSet. A null
        /// grouping throws.
        /// </summary>
        public int Compare(JobGrouping x, JobGrouping y)
        {
            if (x == null)
            {
                throw new ArgumentNullException(nameof(x));
            }

            if (y == null)
            {
                throw new ArgumentNullException(nameof(y));
            }

            // Same sorting, sort by time
            if (x.Application == y.Application)
            {
                return x.TimeCreated.CompareTo(y.TimeCreated);
            }

            // Force update applications go first regardless of other timestamps (application then sorted by time)
            if (x.Application == Application.None)
            {
                return -1;
            }

            if (y.Application == Application.None)
            {
                return 1;
            }

            // Not-yet-set applications go last (time then sorted regardless of lower/higher app type other than force updates)
            if (x.Application == Application.NotSet)
            {
                return 1;
            }

            if (y.Application == Application.NotSet)
            {
                return -1;
            }

            // Two different ordinary applications are ordered only by time, never by application
            // value.
            return x.TimeCreated.CompareTo(y.TimeCreated);
        }
    }
}
