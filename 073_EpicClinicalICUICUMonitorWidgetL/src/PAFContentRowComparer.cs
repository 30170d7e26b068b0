using System;
using System.Collections.Generic;


namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// Compares PAF Content Rows
    /// </summary>
    public class PAFContentRowComparer : IComparer<PAFContentRow>
    {
        /// <summary>
        /// Compares two PAF Content Rows
        /// </summary>
        /// <param name="x">content row</param>
        /// <param name="y">other content row</param>
        /// <returns>comparison result</returns>
        public int Compare(PAFContentRow x, PAFContentRow y)
        {
            // Nulls sort first: null against null is equal, null against non-null is smaller.
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            // This uses string.CompareTo with the current culture and throws when x.Content is
            // null.
            return x.Content.CompareTo(y.Content);
        }
    }
}
