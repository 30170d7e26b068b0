using System.IO;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration
{
    /// <summary>
    /// In HasEnoughSpace, packageSize is in bytes but requiredRemainingSpace is in gigabytes. Free
    /// space minus the package must strictly exceed that reserve.
    /// </summary>
    public interface IDiskSpaceOperations : IAutomationObservable
    {
        /// <summary>
        /// Gets the name of the drive.
        /// </summary>
        /// <value>The name of the drive.</value>
        string DriveName { get; }

        /// <summary>
        /// The Drive object corresponding to the user provided DriveName
        /// </summary>
        DriveInfo Drive { get; }

        /// <summary>
        /// Gets the total free space.
        /// </summary>
        long GetTotalFreeSpace();

        /// <summary>
        /// Determines whether [has enough space] [the specified code package size].
        /// </summary>
        /// <param name="packageSize">Size of the package.</param>
        /// <param name="requiredRemainingSpace">The required remaining space.</param>
        /// <returns><c>true</c> if there is enough space, <c>false</c> otherwise.</returns>
        bool HasEnoughSpace(long packageSize, int requiredRemainingSpace);

        /// <summary>
        /// Whether the drive can take a file of the given size plus the download buffer.
        /// </summary>
        bool HasEnoughSpaceWithBuffer(long fileSize);

        /// <summary>
        /// Whether the given size fits with the required remaining space (in GB) still free afterwards.
        /// </summary>
        bool HasEnoughSpaceNoBuffer(long fileSize, int requiredRemainingSpace);

        /// <summary>
        /// The given size plus the download buffer.
        /// </summary>
        long AddBuffer(long fileSize);

        /// <summary>
        /// A byte count in megabytes below one gigabyte, else in gigabytes; the unit ("MB" or "GB") comes back in <paramref name="unit"/>.
        /// </summary>
        float ConvertBytesToMegabytesOrGigabytes(long bytes, out string unit);
    }
}
