namespace Epic.Clinical.ICU.ICUMonitor.Services.WBS
{
    /// <summary>
    /// Supports a CQRS-like high level operation. For queries, see the class that returns ths command
    /// </summary>
    internal interface INewBlobFileCommand
    {
        /// <summary>
        /// Describes the information necessary to create a new blob file and execute the command.
        /// </summary>
        /// <param name="args">Contains the information necessary to complete the command</param>
        /// <returns></returns>
        BlobFileArgs GetWBSInfoForNewFileSave(NewBlobFileArgs args);
    }
}
