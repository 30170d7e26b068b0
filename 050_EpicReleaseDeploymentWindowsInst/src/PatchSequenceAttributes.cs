using System;

namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Represents the Attributes column of the PatchSequence table in an MSI database.
    /// </summary>
    /// <remarks>
    /// Controls installation behavior.
    /// </remarks>
    [Flags]
    public enum PatchSequenceAttributes
    {
        /// <summary>
        /// No value set.
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Supersedes earlier patches in the family.
        /// </summary>
        SupersedeEarlier = 1
    }
}
