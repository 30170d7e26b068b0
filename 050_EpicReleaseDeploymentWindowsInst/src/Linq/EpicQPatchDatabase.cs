using System;
using System.IO;
using Epic.Release.Deployment.WindowsInstaller.Linq.Entities;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Linq;

namespace Epic.Release.Deployment.WindowsInstaller.Linq {
    /// <summary>
    /// Provides a means to query information in a <see cref="EpicQPatchDatabase" />.
    /// </summary>
    public class EpicQPatchDatabase : Database {
        /// <summary>Initializes a new instance of the <see cref="EpicQPatchDatabase" /> class for read only access to a Microsoft Installer database.</summary>
        /// <param name="filePath">The name of an Installer database file.</param>
        public EpicQPatchDatabase (string filePath) : base(filePath) {
            // Every constructor builds the queryable wrapper, so the table properties always have
            // something to query.
            InitializeInnerDatabase();
        }

        /// <summary>Initializes a new instance of the <see cref="EpicQPatchDatabase" /> class for access to a Microsoft Installer database.</summary>
        /// <param name="filePath">The name of an Installer database file or for a transform temporary database, the name of an existing database.</param>
        /// <param name="mode">Database persistence mode.</param>
        public EpicQPatchDatabase (string filePath, DatabaseOpenMode mode) : base(filePath, mode) {
            InitializeInnerDatabase();
        }

        /// <summary>Initializes a new instance of the <see cref="EpicQPatchDatabase" /> class for read only access to a Microsoft Installer database.</summary>
        /// <param name="filePath">The name of an Installer database file.</param>
        /// <param name="outputPath">The name of a new transform to contain the changes to a copy of the database or a !DirectoryPath; transform is created in the directory with a random filename and then moved to the directory.</param>
        public EpicQPatchDatabase (string filePath, string outputPath) : base(filePath, outputPath) {
            InitializeInnerDatabase();
        }

        /// <summary>Initializes a new instance of the <see cref="EpicQPatchDatabase" /> class based on an existing <see cref="Database" />.</summary>
        /// <param name="openDatabase">An open <see cref="Database" />.</param>
        public EpicQPatchDatabase (Database openDatabase) : base(openDatabase.Handle, false, openDatabase.FilePath, openDatabase.OpenMode) {
            InitializeInnerDatabase();
        }

        protected EpicQPatchDatabase (IntPtr handle, bool ownsHandle, string filePath, DatabaseOpenMode openMode) : base(handle, ownsHandle, filePath, openMode) {
            InitializeInnerDatabase();
        }

        public QTable<MsiPatchMetadata_> MsiPatchMetadata => new QTable<MsiPatchMetadata_>(_innerQueryableDatabase);

        public QTable<MsiPatchSequence_> MsiPatchSequence => new QTable<MsiPatchSequence_>(_innerQueryableDatabase);

        public QTable<PackData_> PackData => new QTable<PackData_>(_innerQueryableDatabase);

        public QTable<SupersededPatches_> SupersededPatches => new QTable<SupersededPatches_>(_innerQueryableDatabase);

        /// <summary>
        /// Table existence is checked on this database, while the query itself runs through the
        /// inner wrapper.
        /// </summary>
        public QTable<EpicReleaseAuthorization_> EpicReleaseAuthorization => Tables.Contains("EpicReleaseAuthorization") ? new QTable<EpicReleaseAuthorization_>(_innerQueryableDatabase) : null;

        /// <summary>Gets or sets the optional log.</summary>
        /// <returns>
        /// Type: <see cref="System.IO.TextWriter" />
        /// </returns>
        public TextWriter Log {
            get => _innerQueryableDatabase.Log;
            set => _innerQueryableDatabase.Log = value;
        }

        /// <summary>Returns a table of values from the database corresponding to the specified table name.</summary>
        /// <param name="table">The name of the table in the database to query.</param>
        /// <returns>A table of <see cref="QRecord" /> corresponding to the <paramref name="table" /> parameter.</returns>
        public QTable<QRecord> this[string table] => _innerQueryableDatabase[table];

        private void InitializeInnerDatabase () {
            _innerQueryableDatabase = this.AsQueryable();
        }

        protected override void Dispose (bool disposing) {
            if (disposing) {
                try {
                    // Errors while disposing the wrapper are ignored so the base handle is still
                    // released.
                    _innerQueryableDatabase.Dispose();
                } catch { }

                _innerQueryableDatabase = null;
            }

            base.Dispose(disposing);
        }

        #region Fields

        private QDatabase _innerQueryableDatabase;

        #endregion
    }
}
