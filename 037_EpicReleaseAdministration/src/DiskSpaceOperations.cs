using System;
using System.Globalization;
using System.IO;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration
{
    public class DiskSpaceOperations : AutomationObservableBase, IDiskSpaceOperations
    {
        /// <summary>
        /// 1073741824 is 1024^3, so the gigabyte figures logged here are binary gigabytes.
        /// </summary>
        private const long BytesInGigabyte = 1073741824;

        private const long BytesInMegabyte = 1048576;

        /// <summary>
        /// A download asks for a tenth more than its size, room for the temporary copy's overhead.
        /// </summary>
        private const int BufferPercent = 10;

        public DiskSpaceOperations(string driveName)
        {
            if (string.IsNullOrWhiteSpace(driveName))
            {
                throw new ArgumentNullException(nameof(driveName), "Drive Name cannot be null or empty.");
            }

            DriveName = driveName;
            Drive = new DriveInfo(driveName);
        }

        /// <summary>
        /// Gets the drive name.
        /// </summary>
        public string DriveName { get; }

        /// <summary>
        /// Gets the drive.
        /// </summary>
        public DriveInfo Drive { get; }

        /// <summary>
        /// Gets the total free space.
        /// </summary>
        public long GetTotalFreeSpace()
        {
            // Reading AvailableFreeSpace on a drive that is not ready would throw, so a missing or
            // unready drive fails here first with DriveNotFoundException.
            if (!Drive.IsReady)
            {
                throw new DriveNotFoundException($"Drive {Drive.Name} was not found.");
            }

            OnVerbose($"Total free space on disk: {(Drive.AvailableFreeSpace / (float)BytesInGigabyte).ToString("0.0", CultureInfo.CurrentCulture)} GB");
            return Drive.AvailableFreeSpace;
        }

        /// <summary>
        /// Determines if there is enough space for the deployment.
        /// </summary>
        /// <param name="packageSize">Size of the package.</param>
        /// <param name="requiredRemainingSpace">The required remaining space.</param>
        /// <returns><c>true</c> If enough space; <c>false</c> Otherwise.</returns>
        public bool HasEnoughSpace(long packageSize, int requiredRemainingSpace)
        {
            var totalFreeSpace = GetTotalFreeSpace();
            OnVerbose($"Free space required by deployment: {(packageSize / (float)BytesInGigabyte).ToString("0.0", CultureInfo.CurrentCulture)} GB");
            // requiredRemainingSpace is in whole gigabytes, and multiplying by the long constant
            // keeps the product in long. For example, 10 becomes 10737418240 bytes.
            var requiredSpace = requiredRemainingSpace * BytesInGigabyte;
            // The comparison is strict, so an exact fit fails. With 20 GB free, a 5 GB package and
            // a 15 GB reserve, 15 > 15 is false.
            return (totalFreeSpace - packageSize) > requiredSpace;
        }

        public bool HasEnoughSpaceWithBuffer(long fileSize)
        {
            return GetTotalFreeSpace() > AddBuffer(fileSize);
        }

        public bool HasEnoughSpaceNoBuffer(long fileSize, int requiredRemainingSpace)
        {
            return HasEnoughSpace(fileSize, requiredRemainingSpace);
        }

        public long AddBuffer(long fileSize)
        {
            return fileSize + fileSize * BufferPercent / 100;
        }

        public float ConvertBytesToMegabytesOrGigabytes(long bytes, out string unit)
        {
            if (bytes < BytesInGigabyte)
            {
                unit = "MB";
                return bytes / (float)BytesInMegabyte;
            }

            unit = "GB";
            return bytes / (float)BytesInGigabyte;
        }
    }
}
