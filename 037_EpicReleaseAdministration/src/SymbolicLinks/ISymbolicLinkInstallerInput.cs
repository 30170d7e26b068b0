using System;

namespace Epic.Release.Administration.SymbolicLinks
{
    /// <summary>
    /// Represents operations needed during a <see cref="SymbolicLinkInstaller" /> install
    /// </summary>
    public interface ISymbolicLinkInstallerInput
    {
        /// <summary>
        /// Gets the target of the symbolic link
        /// </summary>
        string ApplicationName { get; }

        /// <summary>
        /// Gets the name of the symbolic link
        /// </summary>
        string FullName { get; }

        /// <summary>
        /// What type of symbolic link is going to be installed?
        /// </summary>
        SymbolicLinkType Type { get; }
    }
}
