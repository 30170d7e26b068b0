using System;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU
{
    /// <summary>
    /// Interface used for screens that utilize graphing
    /// Screens that use IGraph but not IGraphComparing are encounter graphs,
    /// meaning that they have a fixed time interval that is determined by the encounter.
    /// Screens that use IGraphComparing are comparing graphs - they are for showing 
    /// data over time (there is no defined start and end for the encounter).
    /// </summary>
    public interface IGraph : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised with no arguments; handlers must read the graph's properties again to get the new
        /// data.
        /// </summary>
        event Action DataUpdated;

        /// <summary>
        /// UTC time (as milliseconds from Jan-01-1970 00:00:00)
        /// that the times represented from 0 to ColumnNumber 
        /// should be scaled from
        /// </summary>
        long? BeginTime { get; }
        /// <summary>
        ///  UTC time (as milliseconds from Jan-01-1970 00:00:00) 
        /// that the last point of the graph represents
        /// </summary>
        long? EndTime { get; }
        /// <summary>
        /// how many hours of data to show on the graph
        /// </summary>
        int LookbackHours { get; }
        /// <summary>
        /// The values from 0 to ColumnNumber that the graph represents
        /// </summary>
        int ColumnNumber { get; }
        /// <summary>
        /// Values to use as the y axis for the graph, 
        /// used only when UseStandardAxis is true.
        /// </summary>
        double[] StandardYAxis { get; }
        /// <summary>
        /// The DateTime that the data is current as of
        /// </summary>
        DateTime UpdatedInstant { get; }
        /// <summary>
        /// Connects the graphable points with lines so it's easier to see patterns
        /// </summary>
        bool ConnectGraphPoints { get; set; }
        /// <summary>
        /// Whether a set standard range of values should be used as the y-axis
        /// </summary>
        bool UseStandardAxis { get; set; }
        /// <summary>
        /// Name of the collection that contains the IGraphableRows
        /// </summary>
        string DataRowCollectionPropertyName { get; }

        /// <summary>
        /// minimum height of the graph so the points are easier to see and interact with
        /// </summary>
        double GraphMinHeight { get; }

        /// <summary>
        /// Converts times for display; UTC millisecond values such as BeginTime and EndTime are not
        /// stored in local time.
        /// </summary>
        DorroRio.TimeZone.ITimeConverter TimeZone { get; set; }
    }
}
