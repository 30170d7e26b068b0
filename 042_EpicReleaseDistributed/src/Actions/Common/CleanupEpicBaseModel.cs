using System.Collections.Generic;
using Epic.Release.Distributed.ActionData;

namespace Epic.Release.Distributed.Actions.Common
{
    /// <summary>
    /// Model used to clean up the contents of the EpicBase folder. If the SubPaths parameter is used then the cleanup
    /// can optionally either first limit the cleanup process to the desired subPaths, or exclude the subpaths from the cleanup.
    /// This is additive to the previous cleanup implementation, and will now be the default implementation going forwards. If the
    /// intent is to simply clear the entire EpicBase then do not provide the SubPaths property, and IncludeSubPaths will be ignored.
    /// </summary>
    public class CleanupEpicBaseModel
    {
        /// <summary>
        /// EpicBase locator data.
        /// </summary>
        public DynamicData EpicBaseLocator { get; set; }

        /// <summary>
        /// Paths that the action can work with. The IncludeSubPaths property determines if they're an include or exclude list.
        /// If no subpaths are defined it's assumed that the action wants to clear the entire EpicBase folder.
        /// </summary>
        public List<string> SubPaths { get; set; }

        /// <summary>
        /// If SubPaths is null, or contains no items, then the action will clear the entire EpicBase folder. Otherwise,
        /// this option presents two modes of operation: '1' will only cleanup the SubPaths that are listed as an allowed list. Any SubPath  that
        /// is not defined will be excluded from cleanup. If '0' it will perform an opposite operation and use the defined SubPaths as a denied list.
        /// Any SubPath that is listed will be excluded from the cleanup process, and everything outside of the SubPaths will be cleaned up.
        /// </summary>
        public bool IncludeSubPaths { get; set; }
    }
}
