namespace Epic.Release.Distributed
{
    /// <summary>
    /// Object for retrieving a file using 3rd party execution
    /// </summary>
    public class RetrieveFileResult
    {
        /// <summary>
        /// The path of the file to be retrieved
        /// </summary>
        public string FileContents { get; set; }

        /// <summary>
        /// The applicationId that the file belongs to
        /// </summary>
        public int ApplicationId { get; set; }
    }
}
