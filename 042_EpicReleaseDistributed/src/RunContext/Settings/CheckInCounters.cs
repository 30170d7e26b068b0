using Epic.Release.Data;
using Newtonsoft.Json;
using System;

namespace Epic.Release.Distributed.RunContext.Settings
{
    /// <summary>
    /// Implements a timing system for check-ins based on run counts rather than
    /// on absolute times.  This provides a mechanism for evenly stepping over the
    /// check-in period so that external dependencies on when the check-ins occur
    /// can be eliminated.
    /// </summary>
    /// <remarks>
    /// Randomizes target Check-Ins to occur throughout the check-in period.  The
    /// code will evenly space out the check-in possibilities over the check-in
    /// interval, so the sequence may not start in the middle, but instead evenly
    /// distribute the random check-ins periodically throughout the interval.
    /// </remarks>
    internal class CheckInCounters : IEquatable<CheckInCounters>
    {
        /// <summary>
        /// Used for deserialization and skips the range checks, so a stored Count of 0 makes
        /// Increment and RecordCheckIn divide by zero.
        /// </summary>
        [JsonConstructor]
        public CheckInCounters(int count, int current, int target)
        {
            Count = count;
            Current = current;
            Target = target;
        }

        // Evenly spaces checkIn counter intervals based on checkInIntervalMins,
        // runIntervalMins and results of random. Given checkIn happens every
        // checkInIntervalMins minutes and the run job is every runIntervalMins
        // minutes, we will have:
        //     checkInIntervalMins / runIntervalMins evenly space checkIn run counts
        //
        // See exception logic for range constraints
        public CheckInCounters(int checkInIntervalMins, int runIntervalMins, IRandom random)
        {
            // Constraints
            if (runIntervalMins <= 0)
            {
                throw new ArgumentException("runIntervalMins must be positive");
            }

            // Together with the check above, this keeps Count at least 1.
            if (checkInIntervalMins < runIntervalMins)
            {
                throw new ArgumentException($"{nameof(checkInIntervalMins)} must be greater than or equal to {runIntervalMins}");
            }

            // Ensure min and max are equally spaced so the random only occurs within
            // a single interval step
            Count = Math.DivRem(checkInIntervalMins, runIntervalMins, out var remainder);
            // Example: 60 and 15 give Count 4, while 60 and 25 leave a remainder and are rejected.
            if (remainder != 0)
            {
                throw new ArgumentException($"{nameof(checkInIntervalMins)} must a multiple of {runIntervalMins}");
            }

            // At startup, no others have checked in, so start this instance at 0
            Current = 0;

            // Find where a check-in will occur
            Target = random.GetInt32(0, Count - 1);
        }

        public int Count { get; }

        public int Current { get; private set; }

        public int Target { get; }

        public void RecordCheckIn(DateTime checkInStarted, DateTime checkInFinished, int checkInIntervalMins)
        {
            // Figure out how many intervals have passed while checking in
            var halted = checkInFinished - checkInStarted;
            // The cast drops partial minutes, and the division below counts only whole intervals.
            var haltedMinutes = (int)halted.TotalMinutes;
            var intervalsHalted = haltedMinutes / checkInIntervalMins;

            // Restarts from Target, moved on by the whole check-in intervals spent checking in, so
            // a slow check-in keeps its place. Example: Target 3, Count 6, 25 minutes at a
            // 10-minute interval gives 2, so Current becomes 5.
            Current = (Target + intervalsHalted) % Count;
        }

        public void Increment()
        {
            Current = (Current + 1) % Count;
        }

        public int GetCountUntilNextCheckIn()
        {
            // Returns a value from 0 to Count-1 when both values are in range; 0 means this run is
            // the check-in. Example: Target 2, Current 4, Count 6 gives -2, wrapped to 4.
            var stepsUntilNextCheckIn = Target - Current;

            // If it's negative, Current is already past Target
            // Wrap around to the next period
            if (stepsUntilNextCheckIn < 0)
            {
                stepsUntilNextCheckIn += Count;
            }

            return stepsUntilNextCheckIn;
        }

        public bool Equals(CheckInCounters other)
        {
            return other != null &&
                   Count == other.Count &&
                   Current == other.Current &&
                   Target == other.Target;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CheckInCounters);
        }

        public static bool operator ==(CheckInCounters left, CheckInCounters right)
        {
            // Two nulls compare equal, and a null left side equals only a null right side.
            return left?.Equals(right) ?? (object)right == null;
        }

        public static bool operator !=(CheckInCounters left, CheckInCounters right)
        {
            return !(left == right);
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(Count, Current, Target);
        }
    }
}
