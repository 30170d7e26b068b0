using System;
using Epic.Release.Data;
using Epic.Release.Distributed.RunContext.ScheduledTask;
using Epic.Release.Distributed.Registry;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.RunContext.Settings
{
    /// <summary>
    /// Persisted check-in scheduling state in CheckInStats.json. It combines a time-based deadline
    /// with optional run counters.
    /// </summary>
    class CheckInStats
    {
        /// <summary>
        /// The nullable timestamps start null here. Newtonsoft.Json then fills any present in the
        /// file through their public setters.
        /// </summary>
        [JsonConstructor]
        public CheckInStats(CheckInCounters counters, DateTime lastCheckIn, int checkInIntervalMinutes, int runIntervalMinutes)
        {
            Counters = counters;
            LastCheckIn = lastCheckIn;
            CheckInIntervalMinutes = checkInIntervalMinutes;
            RunIntervalMinutes = runIntervalMinutes;
            SystemInformationLastReportTime = null;
            CloudServiceTokenRetrievalTimestamp = null;
            CollectorSettingsRetrievalTimestamp = null;
            LastSuccessfulCollectorSettingsUpdateTimestamp = null;
        }

        /// <summary>
        /// Builds run counters from both intervals. LastCheckIn is kept exactly as given, with no
        /// jitter.
        /// </summary>
        public CheckInStats(int checkInIntervalMins, int runIntervalMins, DateTime lastCheckInStartTime, IRandom random)
            : this(new CheckInCounters(checkInIntervalMins, runIntervalMins, random), lastCheckInStartTime, checkInIntervalMins, runIntervalMins)
        { }

        /// <summary>
        /// Leaves Counters null, so scheduling is time based only. Example: interval 60, run 15
        /// gives a 45 minute window, and LastCheckIn moves forward by random.FromMinutes(45). A
        /// window of 0 or less adds nothing.
        /// </summary>
        public CheckInStats(int checkInIntervalMins, int runIntervalMins, DateTime lastCheckInStartTime, RandomTimeGenerator random)
            : this(null, lastCheckInStartTime, checkInIntervalMins, runIntervalMins)
        {
            // Add some randomness into the initial scheduled check in time to spread out server load when the agent is first installed
            int checkInWindowMinutes = checkInIntervalMins - runIntervalMins;

            if (checkInWindowMinutes > 0)
            {
                LastCheckIn += random.FromMinutes(checkInWindowMinutes);
            }
        }

        // The counters ensure the agent checks in at least every so many loop intervals, 
        // even if the time based approach isn't meeting the CheckInInterval because 
        // of loop skips caused by delayed startup or other factors that cause the loop
        // to skip iterations while checkin is attempted multiple times.
        public CheckInCounters Counters { get; }

        /// <summary>
        /// The time of the last check in to the server.
        /// </summary>
        public DateTime LastCheckIn { get; private set; }

        /// <summary>
        /// The time interval in minutes between successful check-ins from the Kuiper agent to the 
        /// Kuiper server. This setting controls the upper bound on how long the agent may be late. It should 
        /// be less than the progress timeout on the Kuiper server, 
        /// otherwise an agent may never report its heartbeats to prevent a timeout.
        /// </summary>
        public int CheckInIntervalMinutes { get; }

        /// <summary>
        /// The time interval in minutes between wake-ups from the Kuiper agent to the Kuiper server. 
        /// This setting controls the delay between each time the agent wakes up and checks if a
        /// full check in should be submitted and will start a check in if the agent has missed a
        /// scheduled check-in. This value should be finer grained than the CheckInIntervalMinutes
        /// setting so that the agent is woken up based on a shorter interval than the check-in
        /// interval. Setting this setting too small may cause an 
        /// unnecessarily high load on Kuiper servers due to wake-up requests.
        /// </summary>
        public int RunIntervalMinutes { get; }

        /// <summary>
        /// The last time a machine information submission succeeded.
        /// </summary>
        public DateTime? SystemInformationLastReportTime { get; set; }

        /// <summary>
        /// The timestamp of the last time the cloud service token was retrieved.
        /// </summary>
        public DateTime? CloudServiceTokenRetrievalTimestamp { get; set; }

        /// <summary>
        /// The timestamp of the last time the collector settings were retrieved.
        /// </summary>
        public DateTime? CollectorSettingsRetrievalTimestamp { get; set; }

        /// <summary>
        /// The timestamp of the last time the collector settings were updated with the retrieved configuration.
        /// </summary>
        public DateTime? LastSuccessfulCollectorSettingsUpdateTimestamp { get; set; }

        /// <summary>
        /// Returns false when either configured interval differs from the values these stats were
        /// created with.
        /// </summary>
        public bool Validate(int checkInIntervalMins, int runIntervalMins)
        {
            return ((CheckInIntervalMinutes == checkInIntervalMins)
                    && (RunIntervalMinutes == runIntervalMins));
        }

        /// <summary>
        /// Stores the start time, not the finish time, so the next interval counts from when this
        /// check-in began. Counters are updated only when present.
        /// </summary>
        public void RecordCheckIn(DateTime checkInStarted, DateTime checkInFinished)
        {
            LastCheckIn = checkInStarted;
            Counters?.RecordCheckIn(checkInStarted, checkInFinished, CheckInIntervalMinutes);
        }

        /// <summary>
        /// Also ready when LastCheckIn lies ahead of utcNow, as after jitter or a clock set back.
        /// </summary>
        public bool GetReadyToCheckIn(DateTime utcNow)
        {
            TimeSpan timeUntilNextCheckIn = GetTimeUntilNextCheckIn(utcNow);
            return (timeUntilNextCheckIn <= TimeSpan.Zero)
                || (LastCheckIn > utcNow); // In case not set or computer time changed
        }

        /// <summary>
        /// Example: LastCheckIn 10:00, utcNow 10:40, interval 60 leaves 20 minutes. Counters
        /// reporting 3 runs at 15 minutes give 45 minutes. The smaller value wins, so counters can
        /// only bring a check-in forward. CheckInBuffer is then subtracted.
        /// </summary>
        public TimeSpan GetTimeUntilNextCheckIn(DateTime utcNow)
        {
            TimeSpan time = LastCheckIn - utcNow;
            TimeSpan result = time + TimeSpan.FromMinutes(CheckInIntervalMinutes);

            if (Counters != null)
            {
                int runCountUntilNextCheckIn = Counters.GetCountUntilNextCheckIn();
                TimeSpan countBasedTimeUntilNextCheckIn = TimeSpan.FromMinutes(RunIntervalMinutes * runCountUntilNextCheckIn);

                if (countBasedTimeUntilNextCheckIn < result)
                {
                    result = countBasedTimeUntilNextCheckIn;
                }
            }

            return result - DistributedTaskConstants.CheckInBuffer;
        }

        public static DataAccessor<CheckInStats> GetDataAccessor(IRegistryModule registry)
        {
            // Before the first check-in has saved any, the stats load as empty ones (no intervals, so the run
            // loop replaces them) that the settings processor's timestamps can be recorded on.
            return new DataAccessor<CheckInStats>("CheckInStats.json", registry, () => new CheckInStats(null, default(DateTime), 0, 0));
        }
    }
}
