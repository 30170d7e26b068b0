using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Holds all data for a Document Type
    /// </summary>
    public class DocType
    {
        public DocType(string id, string title, string abbr)
        {
            // Title and Abbr must not be null because the search uppercases both; Id may be
            // anything.
            Id = id;
            Title = title;
            Abbr = abbr;
        }

        /// <summary>
        /// Doc Type ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Title of the DocType
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Abbreviation of the title
        /// </summary>
        public string Abbr { get; set; }
    }
}
