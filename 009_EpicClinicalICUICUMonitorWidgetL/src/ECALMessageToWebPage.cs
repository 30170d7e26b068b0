/*
 * Base for outgoing page messages. Each instance gets a fresh GUID correlation id at construction,
 * from a generator that can be swapped per instance.
 */
using System;
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class ECALMessageToWebPage : JSONObjectBase
    {
        public ECALMessageToWebPage() : base()
        {
            // Field initializers run before this body, so the generator is already set; derived
            // constructors run afterwards and may overwrite the id.
            CorrelationId = GenerateNewCorrelationID();
        }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "correlationId")]
        public string CorrelationId { get; set; }

        private Func<string> _generateNewCorrelationID = BaseGenerateCorrelationID;

        internal Func<string> GenerateNewCorrelationID
        {
            get => _generateNewCorrelationID;
            set
            {
                if (value == null)
                {
                    value = BaseGenerateCorrelationID;
                }
                // Assigning a different generator at once replaces CorrelationId, including one a
                // derived constructor copied in. Assigning the same delegate changes nothing.
                if (_generateNewCorrelationID != value)
                {
                    _generateNewCorrelationID = value;
                    CorrelationId = _generateNewCorrelationID();
                }
            }
        }

        private static string BaseGenerateCorrelationID()
        {
            return Guid.NewGuid().ToString();
        }

        public void GetNewCorrelationID()
        {
            CorrelationId = GenerateNewCorrelationID();
        }
    }
}
