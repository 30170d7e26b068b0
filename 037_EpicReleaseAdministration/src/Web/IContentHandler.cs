namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// The content handler to use
    /// </summary>
    public interface IContentHandler
    {
        /// <summary>
        /// Gets a value indicate that we can bypass the check to see if the web.config
        /// is present.  If we don't have enough information to modify the contents of
        /// the web.config to make it work after that fact we could just set it to true
        /// and mirror the behavior of the old static web site deployment.
        /// </summary>
        bool AssumeWebConfigPresent { get; }
    }
}
