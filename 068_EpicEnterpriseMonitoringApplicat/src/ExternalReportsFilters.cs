/*
 * Holds a user's summary-tile filter: how many days back to look and which tile types to show.
 * ShowType and HideType keep the type list free of duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public class ExternalReportsFilters
    {
        //Determines date array for summary tiles.
        public int LookBackDays { get; set; }

        //types of summary tiles the user has selected to see
        public List<string> TypesToDisplay;

        public bool isDefault;

        public ExternalReportsFilters()
            : this(14, true)
        {
        }

        public ExternalReportsFilters(int days, bool isDef)
        {
            LookBackDays = days;
            TypesToDisplay = new List<string>();
            isDefault = isDef;
        }

        public void ShowType(string typeName)
        {
            // The Contains check keeps each name at most once, so a single HideType call removes
            // it completely.
            if (!TypesToDisplay.Contains(typeName))
                TypesToDisplay.Add(typeName);
        }
        public void HideType(string typeName)
        {
            TypesToDisplay.Remove(typeName);
        }
    }

}
