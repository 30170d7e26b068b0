/*
 * Copies a connection settings XML file from a source directory to a destination directory, then
 * rewrites a port attribute in the copy to the configured value. Execute resolves both distributed
 * directories to effective local paths through the file locator. It takes the file from a
 * WarehouseExecutionService subdirectory when the file exists there, and otherwise from the source
 * directory itself, then copies it. UpdatePort loads the copy, sets the ServicePort attribute of
 * the Settings element when that attribute is present, and writes the document back to the same
 * path. The one-argument constructor supplies the system file services; the four-argument one
 * accepts replacements.
 */
using System;
using System.IO;
using System.Xml;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.IO;
using Epic.Release.IO;
using Epic.Reporting.Analytical.Warehouse.Distributed.KnowledgeBase;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// An action that moves and opens connection files for the warehouse installer.
    /// </summary>
    public class CaboodleConnectionFileHandlerAction : ObservableOperationBase
    {
        private const string SubDirPath = "WarehouseExecutionService";
        private const string ConnectionFileName = "ConnectionSettings.xml";
        /// <summary>
        /// local-name() matches the root ServiceSettings element and its Settings child whatever
        /// XML namespace they are in, so a namespaced file still matches.
        /// </summary>
        private const string SettingsNode = "/*[local-name()='ServiceSettings']/*[local-name()='Settings']";
        private const string ServicePortAttribute = "ServicePort";

        private readonly CaboodleConnectionFileHandlerData _fileData;
        private readonly IFileSystemOperations _fileSystemOperations;
        private readonly IDistributedFileLocator _fileLocator;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;

        /// <summary>
        /// Creates a new <see cref="CaboodleConnectionFileHandlerAction"/> from the given action data.
        /// </summary>
        /// <param name="fileData">The data used to locate connection settings and update tcp port.</param>
        public CaboodleConnectionFileHandlerAction(CaboodleConnectionFileHandlerData fileData)
            : this(fileData,
                new SystemFileSystemOperations(),
                new DistributedFileLocator(),
                new SystemFileSystemInfoFactory())
        {
        }

        /// <summary>
        /// Creates a new <see cref="CaboodleConnectionFileHandlerAction"/> from the given action data and services.
        /// </summary>
        public CaboodleConnectionFileHandlerAction(CaboodleConnectionFileHandlerData fileData,
            IFileSystemOperations fileSystemOperations, IDistributedFileLocator fileLocator,
            IFileSystemInfoFactory fileSystemInfoFactory)
        {
            _fileData = fileData ?? throw new ArgumentNullException(nameof(fileData));
            _fileSystemOperations = fileSystemOperations ?? throw new ArgumentNullException(nameof(fileSystemOperations));
            _fileLocator = fileLocator ?? throw new ArgumentNullException(nameof(fileLocator));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
        }

        /// <inheritdoc />
        public override void Execute()
        {
            string sourceEffectiveDir;
            string destinationEffectiveDir;
            // The subscription returned by SubscribeTo is disposed when the block ends, so locator
            // events are observed only while the two directories are resolved.
            using (SubscribeTo(_fileLocator))
            {
                sourceEffectiveDir = _fileLocator.GetEffectiveDirectory(_fileData.SourceDirectory);
                destinationEffectiveDir = _fileLocator.GetEffectiveDirectory(_fileData.DestinationDirectory);
            }

            string destination;
            using (SubscribeTo(_fileSystemOperations.File))
            {
                var subDir = _fileSystemInfoFactory.GetDirectory(FileSystemOperations.CombinePath(
                    sourceEffectiveDir, SubDirPath));

                IFileInfo subFile = null;
                // The subdirectory is asked for the file only when the subdirectory exists;
                // otherwise subFile stays null and the fallback below is taken.
                if (subDir.Exists)
                {
                    subFile = subDir.GetFile(ConnectionFileName);
                }

                string source;
                // Example: with a source directory of D:\src, an existing
                // D:\src\WarehouseExecutionService\ConnectionSettings.xml is used; otherwise the
                // source is D:\src\ConnectionSettings.xml, which is not checked for existence
                // here.
                if (subFile == null || !subFile.Exists)
                {
                    source = FileSystemOperations.CombinePath(sourceEffectiveDir, ConnectionFileName);
                }
                else
                {
                    source = FileSystemOperations.CombinePath(subDir.FullName, ConnectionFileName);
                }

                // The destination always gets the same file name, whichever source location was
                // chosen.
                destination = FileSystemOperations.CombinePath(destinationEffectiveDir, ConnectionFileName);

                _fileSystemOperations.File.CopyFile(source, destination);
            }

            // Runs after the copy block has disposed its subscription, and works on the
            // destination copy, so the source file is left as it was.
            UpdatePort(destination);
        }

        private void UpdatePort(string filePath)
        {
            var result = _fileSystemInfoFactory.GetFile(filePath);
            if (!result.Exists)
            {
                // A missing copy is reported as a CaboodleConnectionFileError wrapping an
                // IOException that names the path.
                OnError(new CaboodleConnectionFileError(new IOException("Could not locate the file " + filePath),
                    this));
            }

            var doc = new XmlDocument();
            doc.Load(filePath);

            var nodes = doc.SelectSingleNode(SettingsNode);

            var portAttr = nodes.Attributes[ServicePortAttribute];
            // When the Settings element has no ServicePort attribute, the document is written back
            // with its content unchanged.
            if (portAttr != null)
            {
                var portAttrValue = portAttr.Value;
                // The values are compared as strings. Example: an attribute of "5000" with
                // ServicePort 5001 becomes "5001"; an equal value is left alone, but the file is
                // still rewritten.
                if (portAttrValue != _fileData.ServicePort.ToString())
                {
                    portAttr.Value = _fileData.ServicePort.ToString();
                }
            }

            // The existing file is deleted through its file info, and the document is then saved
            // to that file's full path.
            result.Delete();
            doc.Save(result.FullName);
        }
    }

    /// <summary>
    /// Data used to call the action.
    /// </summary>
    public class CaboodleConnectionFileHandlerData : IDistributedActionData
    {
        /// <summary>
        /// The directory to pull the connection file from.
        /// </summary>
        public IDistributedFileInfo SourceDirectory { get; set; }

        /// <summary>
        /// The directory to send the connection file to.
        /// </summary>
        public IDistributedFileInfo DestinationDirectory { get; set; }

        /// <summary>
        /// The tcp port to replace within the file.
        /// </summary>
        public int ServicePort { get; set; }
    }
}
