namespace Epic.Clinical.ICU.ICUMonitor.Services.WBS
{
    /// <summary>
    /// Encapsulates the status of a file save.
    /// </summary>
    public struct SaveResult
    {
        /// <summary>
        /// Indicate success of the save.
        /// </summary>
        public bool Success;

        /// <summary>
        /// Contains the blob file used in the save process.
        /// </summary>
        public BlobFile FileInfo;
    }

    /// <summary>
    /// Encapsulates the status of a file load.
    /// </summary>
    public struct LoadResult<T>
    {
        /// <summary>
        /// Indicate success of the file load.
        /// </summary>
        public bool Success;

        /// <summary>
        /// The data stored in the file.
        /// </summary>
        public T FileData;
    }
}
