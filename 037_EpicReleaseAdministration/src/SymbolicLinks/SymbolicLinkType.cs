namespace Epic.Release.Administration.SymbolicLinks
{
    /// <summary>
    /// Enumerates the possible types of symbolic links
    /// </summary>
    public enum SymbolicLinkType
    {
        /// <summary>
        /// The link will be considered directed at a file.
        /// </summary>
        File,

        /// <summary>
        /// The link will be considered directed at a directory.
        /// </summary>
        Directory
    }
}
