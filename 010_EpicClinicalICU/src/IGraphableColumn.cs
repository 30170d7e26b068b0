using System;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
    /// <summary>
    /// Interface for the type of the point in  
    /// a collection of graphable points
    /// </summary>
    public interface IGraphableColumn : INotifyPropertyChanged
    {
        /// <summary>
        /// text that reads
        /// "Previous Value: Unable to graph data because web service did not send a timestamp." 
        /// or "Latest 6h: Unable to graph data because web service did not send a timestamp"
        /// or "Preop Lab: The value could not be graphed"
        /// </summary>
        string Comment { get; }

        /// <summary>
        /// The instant the column represents
        /// </summary>
        DateTime Instant { get; }

        /// <summary>
        /// "13.0", "390" - these all-numeric values are charted
        /// </summary>
        string RawValue { get; }

        /// <summary>
        /// What is actually displayed ("130*"), or any other text
        /// A flowsheet value of "1.5(v)" should --> "1.5"
        /// "abc123 Löwenbräu®™ €" --> "abc123 Loewenbraeu TM EUR" (foreign chars 
        /// and symbols removed and unicode decoded as best we can)
        /// </summary>
        string DisplayValue { get; }

        /// <summary>
        /// whether a value is unvalidated or projected, i.e. this should appear as a blank point 
        /// </summary>
        bool IgnorePoint { get; }

        /// <summary>
        /// whether a value is unvalidated - points should appear as a hollow circle 
        /// </summary>
        bool isUnvalidated { get;  }

        ///<summary>
        ///true if the value is located outside the warning range defined by the IGraphableRow object's warnMin and warnMax properties. 
        ///Otherwise, false
        ///</summary>
        bool IsAbnormal { get; }
    }
}
