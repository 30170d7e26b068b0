namespace Epic.Clinical.ICU.ICUMonitor.Services.WBS
{
    /// <summary>
    /// General purpose interface for managing uploads and downloads to and from WBS.
    /// </summary>
    internal interface IWBSAPI
    {
        /// <summary>
        /// Upload a file into WBS
        /// </summary>
        /// <param name="fileInfo">BlobFile whose contents should be populated</param>
        /// <param name="bytes">Buffer containing the data to upload</param>
        /// <param name="userID">The user id</param>
        void Upload(BlobFile fileInfo, byte[] bytes, string userID);

        /// <summary>
        /// Download a blob file from WBS
        /// </summary>
        /// <param name="fileInfo">BlobFile whose contents should be loaded</param>
        /// <param name="userID">The user id</param>
        /// <returns>The actual byte array of downloaded data</returns>
        byte[] Download(BlobFile fileInfo, string userID);
    }
}
