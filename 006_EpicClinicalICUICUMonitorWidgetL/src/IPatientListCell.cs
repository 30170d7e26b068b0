using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Automation;


namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// A read-only view of a Patient List cell; every member is get-only.
    /// </summary>
    public interface IPatientListCell
    {
        // this property gets the icon shown for each cell 
        // within the Patient List
        string Icon
        {
            get;
        }

        // this property gets the text that is displayed for the cell
        string Text
        {
            get;
        }

        // this property is a string that denotes what is shown when hovering over a cell
        string Tooltip
        {
            get;
        }

        // a string that identifies the visualization tooltip for a cell
        string VisualizationTooltipID
        {
            // Identifies which visualization tooltip to show, kept apart from the plain-text
            // Tooltip.
            get;
        }

        // this property refers to the name of the column the cell belongs to
        string ColumnName
        {
            get;
        }
    }
}
