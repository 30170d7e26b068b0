using System;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// Represents a range of major versions.
    /// </summary>
    public interface IMajorVersionRange
    {
        /// <summary>
        /// The lower bound of the range.
        /// </summary>
        int LowerBound { get; }
        /// <summary>
        /// The upper bound of the range.
        /// </summary>
        int UpperBound { get; }
        /// <summary>
        /// Checks if the range contains a <see cref="Version"/>.
        /// </summary>
        /// <param name="version">The <see cref="Version"/> to check.</param>
        /// <returns>True if the range contains the <see cref="Version"/>. False otherwise.</returns>
        bool Contains(Version version);
    }
}
