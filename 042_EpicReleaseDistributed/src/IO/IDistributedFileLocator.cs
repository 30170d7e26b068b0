using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.IO
{
    /// <summary>
    /// Resolves information provider by <see cref="IDistributedFileInfo"/> into an actual filesystem path.
    /// </summary>
    public interface IDistributedFileLocator : IAutomationObservable
    {
        /// <summary>
        /// Resolves the distributed <paramref name="fileInfo"/> to a fully qualified, absolute path.
        /// </summary>
        /// <param name="fileInfo">The information on the file to resolve.</param>
        string ResolvePath(IDistributedFileInfo fileInfo);

        /// <summary>
        /// Formats the distributed <paramref name="path"/> for 32-Bit operating systems.
        /// If the path contains 'Program Files (x86)', it should be replaced with 'Program Files'.
        /// If the path not contains 'Program Files (x86)', it should remain unchanged.
        /// </summary>
        /// <param name="path">The path to format.</param>
        string FormatPathFor32BitOperatingSystems(string path);

        /// <summary>
        /// Resolves the distributed <paramref name="fileInfo"/> to a fully qualified, absolute path.
        /// </summary>
        /// <param name="fileInfo">The information on the folder with an *optional* object if the registry keys are required to be resolved</param>
        string GetEffectiveDirectory(IDistributedFileInfo fileInfo);
    }
}
