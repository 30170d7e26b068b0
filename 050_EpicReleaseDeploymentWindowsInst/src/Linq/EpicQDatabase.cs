using System;

namespace Epic.Release.Deployment.WindowsInstaller.Linq {
    using Entities;
    using Microsoft.Deployment.WindowsInstaller;
    using Microsoft.Deployment.WindowsInstaller.Linq;

    /// <summary>
    /// Provides a means to query information in a <see cref="EpicQDatabase" />.
    /// </summary>
    public class EpicQDatabase : QDatabase {
        /// <summary>
        /// Initializes a new instance of the <see cref="EpicQDatabase"/> class for read only access to a Microsoft Installer database.
        /// </summary>
        /// <param name="filePath">The name of an Installer database file.</param>
        public EpicQDatabase (string filePath) : base(filePath) {}

        /// <summary>Initializes a new instance of the <see cref="EpicQDatabase" /> class for access to a Microsoft Installer database.</summary>
        /// <param name="filePath">The name of an Installer database file or for a transform temporary database, the name of an existing database.</param>
        /// <param name="mode">Database persistence mode.</param>
        public EpicQDatabase (string filePath, DatabaseOpenMode mode) : base(filePath, mode) {}

        /// <summary>Initializes a new instance of the <see cref="EpicQDatabase" /> class for read only access to a Microsoft Installer database.</summary>
        /// <param name="filePath">The name of an Installer database file.</param>
        /// <param name="outputPath">The name of a new transform to contain the changes to a copy of the database or a !DirectoryPath; transform is created in the directory with a random filename and then moved to the directory.</param>
        public EpicQDatabase (string filePath, string outputPath) : base(filePath, outputPath) {}

        /// <summary>
        /// Lets derived classes wrap an existing native database handle.
        /// </summary>
        protected EpicQDatabase (IntPtr handle, bool ownsHandle, string filePath, DatabaseOpenMode openMode) : base(handle, ownsHandle, filePath, openMode) {}

        /// <summary>Provides queriable access to upgrades.</summary>
        public QTable<Upgrade_> Upgrades => new QTable<Upgrade_>(this);

        /// <summary>Provides queriable access to Epic SU installations.</summary>
        public QTable<EpicSUInstalled_> EpicSUInstalled => Tables.Contains("EpicSUInstalled") ? new QTable<EpicSUInstalled_>(this) : null;

        /// <summary>Provides queriable access to registry.</summary>
        public QTable<Registry_> Registry => Tables.Contains("Registry") ? new QTable<Registry_>(this) : null;

        public QTable<EpicReleaseAuthorization_> EpicReleaseAuthorization => Tables.Contains("EpicReleaseAuthorization") ? new QTable<EpicReleaseAuthorization_>(this) : null;
    }
}
