/*
 * Outgoing command envelope holding a command name and string data. It also keeps resend
 * bookkeeping out of the JSON: a retry count, the last send time and a swappable check that
 * decides when a resend is due.
 */
using System;
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class CommandMessageToWebPage : ECALMessageToWebPage
    {
        public CommandMessageToWebPage() : base()
        {
            Type = "epic.command";
        }

        [JsonProperty(PropertyName = "command")]
        public string Command { get; set; }

        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }

        [JsonIgnore]
        public int Retries { get; set; }
        [JsonIgnore]
        public DateTime LastSentInstant { get; set; } = DateTime.MinValue;
        private static TimeSpan TimeBetweenResends = TimeSpan.FromSeconds(2);
        private const int MaxNumberOfAttempts = 5;

        private Func<CommandMessageToWebPage, bool> _calculateNeedsResend = InternalCalculateNeedsResend;
        internal Func<CommandMessageToWebPage, bool> CalculateNeedsResend
        {
            get => _calculateNeedsResend;
            // Setting null restores the default two-second check, so NeedsResend never calls a
            // null delegate.
            set
            {
                if (value == null)
                {
                    value = InternalCalculateNeedsResend;
                }
                _calculateNeedsResend = value;
            }
        }

        private static bool InternalCalculateNeedsResend(CommandMessageToWebPage command)
        {
            // LastSentInstant starts at DateTime.MinValue, so a command that was never sent is
            // always due; after a send it is due again once more than two seconds pass.
            return DateTime.UtcNow - command.LastSentInstant > TimeBetweenResends;
        }

        public bool NeedsResend()
        {
            return CalculateNeedsResend(this);
        }

        public bool AtMaxRetries()
        {
            // Counts the pending attempt: Retries 3 gives 4, which is below 5, while Retries 4
            // gives 5 and reaches the limit.
            return Retries + 1 >= MaxNumberOfAttempts;
        }
    }
}
