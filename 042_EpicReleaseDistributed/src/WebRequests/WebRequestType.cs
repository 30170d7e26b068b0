namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Enum representing web request type
    /// </summary>
    public enum WebRequestType : short
    {
        /// <summary>
        /// GET web request type 
        /// </summary>
        GET = 1,

        /// <summary>
        /// POST web request type
        /// </summary>
        POST,

        /// <summary>
        /// Used for downloading files
        /// </summary>
        Download
    }
}
