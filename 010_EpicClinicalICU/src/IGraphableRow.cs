using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;


namespace Epic.Clinical.ICU
{
    /// <summary>
    /// Interface for a line on the graph
    /// </summary>
    public interface IGraphableRow : INotifyPropertyChanged
    {
        /// <summary>
        ///  ie: "System.Temperature", which can be used to select a flowsheet using the GetFlowsheetForEncounter web service call   
        /// </summary>
        string RowID { get; }

        /// <summary>
        /// ie: "Temperature" 
        /// This would be what is shown in a legend with the dia line for this IGraphable
        /// </summary>
        string RowName { get; }

        /// <summary>
        /// whether there's any data available at all - this row of points wouldn't be cached if there isn't any
        /// </summary>
        bool HasData { get; }

        /// <summary>
        /// optional, the Web Service may return a hex code that we should use to
        /// visualize that row of values.
        /// This hex value will be used for the icon along with the graph line or when the graph line is unavailable.
        /// </summary>
        string RowColor { get; }

        /// <summary>
        /// optional, the Web Service may return an enum that translated to the actual name of the
        /// corresponding embedded resource that we should use to visualize that row of values.
        /// This enum is used with the actual icons required for the graph line mode.
        /// </summary>
        string RowIcon { get; }

        /// <summary>
        /// optional, the Web Service may return a string that gets translated to the actual name of the
        /// corresponding embedded resource that we should use to visualize that row of values.
        /// This string is used with the actual icons required for the graph dot mode.
        /// </summary>
        string RowIconDia { get; }

        /// <summary>
        /// Given to us from the Web Service, suggests a visualization method.
        /// </summary>
        GraphVisualizationMode GraphMode { get; }

        /// <summary>
        /// Used when comparing multiple patients its from Web Service
        /// </summary>
        bool IsSelected { get; set; }

        /// <summary>
        ///  used when comparing multiple patients, increment by 1 for each patient
        /// 0 Row is used to display time
        /// </summary>
        int SortOrder { get; set; }

        /// <summary>
        ///  minimum value where the background should turn red
        /// </summary>
        double WarnMin { get; }

        /// <summary>
        /// maximum value where the background should turn red
        /// </summary>
        double WarnMax { get; }

        /// <summary>
        ///  minimum value where the background should turn red, used by smaller line dia (when showing multiple-row comparisons)
        /// </summary>
        double WarnMinDia { get; }

        /// <summary>
        ///  maximum value where the background should turn red, used by smaller line dia (when showing multiple-row comparisons)
        /// </summary>
        double WarnMaxDia { get; }

        /// <summary>
        ///  the actual name of the collection or list of the data set returned by web service and deserialized in 
        /// the devices local storage.
        /// </summary>
        string DataPointCollectionPropertyName { get; }

        /// <summary>
        /// Get current values
        /// </summary>
        IGraphableColumn DisplayedPoint { get; }
    }
}
