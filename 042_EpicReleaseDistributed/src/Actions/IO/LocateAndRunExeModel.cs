using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionData.Conditions;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Recipe for locating a file and running it.
    /// For this recipe to work the user should have rights to run the file.
    /// </summary>
    public class LocateAndRunExeModel
    {
        /// <summary>
        /// Get or set the configuration data for locating the exe
        /// </summary>
        public DynamicData LocatorData { get; set; }

        /// <summary>
        /// Get or set the status the results should be forced to if the path located is empty.
        /// </summary>
        /// <value>
        /// If value is <c>null</c> then the normal results from the locate will be used.
        /// </value>
        public DistributedActionStatus? EmptyLocatorDataFallbackFlag { get; set; }

        /// <summary>
        /// Get or set the recipe for exist/sql/regex arguments
        /// </summary>
        public ConditionData ConditionData { get; set; }

        /// <summary>
        /// Flag indicating if the condition should be inverted.
        /// </summary>
        public bool InvertConditionData { get; set; }

        /// <summary>
        /// Get or set the agruments string to use for running the exe.  This may not be set if ArgumentsData is set.
        /// </summary>
        public string Arguments { get; set; }

        /// <summary>
        /// Get or set the argument recipe which will produce agruments.  This may not be used if Arguments is set.
        /// </summary>
        public DynamicData ArgumentsData { get; set; }

        /// <summary>
        /// Get or set the status the results should be forced to if the arguments evaluated are empty.
        /// </summary>
        /// <value>
        /// If value is <c>null</c> then the normal results from the method will be used.
        /// </value>
        public DistributedActionStatus? EmptyArgumentsFallbackFlag { get; set; }
    }
}
