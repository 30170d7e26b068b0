using Epic.Release.Distributed.ActionData;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Model for deleting the file at a computed destination path.
    /// </summary>
    public class DeleteFileAtDynamicLocationModel
    {
        /// <summary>
        /// Locator data for identifying the file path and filename to delete.
        /// </summary>
        public DynamicData LocatorData { get; set; }
    }
}
