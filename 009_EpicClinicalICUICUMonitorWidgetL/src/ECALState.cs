/*
 * Holds the mic mute state, output mute state and volume. Each value is stamped with the UTC time
 * of its last assignment, and the stamps stay at DateTime.MinValue until a setter runs.
 */
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class ECALState
    {
        /// <summary>
        /// The mic starts muted and the volume at 100 without touching the stamps, because these
        /// backing fields are set directly and not through the setters.
        /// </summary>
        private bool _IsMicMuted = true;
        public bool IsMicMuted
        {
            get { return _IsMicMuted; }
            set
            {
                _IsMicMuted = value;
                MicMutedUpdateInstant = DateTime.UtcNow;
            }
        }
        public DateTime MicMutedUpdateInstant { get; private set; } = DateTime.MinValue;

        private bool _IsOutputMuted;
        public bool IsOutputMuted
        {
            get { return _IsOutputMuted; }
            set
            {
                _IsOutputMuted = value;
                OutputMutedUpdateInstant = DateTime.UtcNow;
            }
        }
        public DateTime OutputMutedUpdateInstant { get; private set; } = DateTime.MinValue;

        private int _Volume = 100;
        public int Volume
        {
            get { return _Volume; }
            set
            {
                _Volume = value;
                VolumeUpdateInstant = DateTime.UtcNow;
            }
        }
        public DateTime VolumeUpdateInstant { get; private set; } = DateTime.MinValue;

        public ECALState Clone()
        {
            // Order matters here. Each value setter stamps the current time, and the assignment of
            // the copied instant that follows overwrites that stamp, so the clone keeps the
            // original times.
            return new ECALState()
            {
                IsMicMuted = IsMicMuted,
                MicMutedUpdateInstant = MicMutedUpdateInstant,
                IsOutputMuted = IsOutputMuted,
                OutputMutedUpdateInstant = OutputMutedUpdateInstant,
                Volume = Volume,
                VolumeUpdateInstant = VolumeUpdateInstant,
            };
        }
    }
}
