using System;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// This class contains the event data associated with a CodeStatusChange event.
    /// </summary>
    public class CodeStatusChangeEventData
    {
        /// <summary>
        /// Initializes an instance of the <see cref="CodeStatusChangeEventData"/> class.
        /// </summary>
        public CodeStatusChangeEventData()
        {
            // All string members start as empty strings rather than null, except
            // EventTemplateType, which is never set here and so starts as null.
            ErrorsProcessingMessage = string.Empty;
            RetrospectiveLoad = false;
            InDST = false;
            FirstEvent = false;
            EventDocumentationContext = string.Empty;
            // DateTime.MinValue marks an instant that has not been set. The start and end instants
            // copy it so that all three begin equal.
            EventInstant = DateTime.MinValue;
            StartInstant = EventInstant;
            EndInstant = EventInstant;
        }

        /// <summary>
        /// Gets or sets the errors message.
        /// </summary>
        public string ErrorsProcessingMessage { get; set; }

        /// <summary>
        /// Gets or sets whether the cancel change was found on a Retrospective Load.
        /// </summary>
        public bool RetrospectiveLoad { get; set; }

        /// <summary>
        /// Gets or sets whether the event instant is in daylights savings time.
        /// </summary>
        public bool InDST { get; set; }

        /// <summary>
        /// Gets or sets the event instant.
        /// </summary>
        public DateTime EventInstant { get; set; }

        /// <summary>
        /// Gets or sets the start instant.
        /// </summary>
        public DateTime StartInstant { get; set; }

        /// <summary>
        /// Gets or sets the end instant.
        /// </summary>
        public DateTime EndInstant { get; set; }

        /// <summary>
        /// Gets or sets whether the event is the first event for the patient.
        /// </summary>
        public bool FirstEvent { get; set; }

        /// <summary>
        /// Gets or sets the event documentation context.
        /// </summary>
        public string EventDocumentationContext { get; set; }

        /// <summary>
        /// Gets or sets the event template type.
        /// </summary>
        public string EventTemplateType { get; set; }
    }
}
