using Epic.Release.Diagnostics;
using Epic.Release.Distributed.IO;
using Epic.Release.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Writes Xml to a file
    /// </summary>
    internal class SetXml : ObservableOperationBase
    {
        #region Fields

        /// <summary>
        /// Recipe of intent <see cref="SetXmlModel"/>.
        /// </summary>
        private readonly SetXmlModel _model;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SetXml"/> class.
        /// </summary>
        /// <param name="model">The recipe with data and intent</param>
        /// <exception cref="ArgumentNullException"><paramref name="model"/> is <see langword="null"/>.</exception>
        public SetXml(SetXmlModel model)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Executes the configuration operation.
        /// </summary>
        /// <exception cref="DirectoryNotFoundException">Configuration file part of path doesn't exist.</exception>
        /// <exception cref="FileNotFoundException">Configuration file doesn't exist.</exception>
        /// <exception cref="UnauthorizedAccessException">
        /// The caller does not have the required permission to access the target file.
        /// </exception>
        /// <exception cref="System.Security.SecurityException">
        /// The caller does not have the required permission to access the target file.
        /// </exception>
        /// <exception cref="ArgumentException">One of the parameters represents an invalid value.</exception>
        /// <exception cref="OperationExecutionException">An error occurred when loading or saving the xml.</exception>
        public override void Execute()
        {
            var locator = new DistributedFileLocator();
            // Captured before the loop because each pass below overwrites the model's
            // RelativeFilePath. With base conf and keys a.xml and b.xml, the files become
            // conf\a.xml and conf\b.xml, not conf\a.xml\b.xml.
            var baseRelativeFilePath = _model.RelativeFilePath;
            using (SubscribeTo(locator))
            {
                // Could be handled silently, but we should tell the user since it should only happen when they configure it wrong
                foreach (KeyValuePair<string, XmlDocument> config in _model.XmlConfiguration)
                {
                    try
                    {
                        // The key is used as given unless a root directory, directory path or
                        // registry value name is set.
                        var path = config.Key;

                        // In case a relative path is provided as the key, we need the
                        // information necessary to resolve the fully qualified path
                        if (!string.IsNullOrWhiteSpace(_model.RootDirectory) ||
                            !string.IsNullOrWhiteSpace(_model.DirectoryPath) ||
                            !string.IsNullOrWhiteSpace(_model.RegistryKeyValueName))
                        {
                            // SetXmlModel derives from DistributedFileInfo, so this is the model
                            // itself; the directory and relative path written here stay on it
                            // after Execute.
                            var fileConfiguration = _model as DistributedFileInfo;

                            if (!string.IsNullOrWhiteSpace(_model.RootDirectory))
                            {
                                // The obsolete RootDirectory, when present, replaces the model's
                                // DirectoryPath.
                                fileConfiguration.DirectoryPath = _model.RootDirectory;
                            }

                            if (string.IsNullOrWhiteSpace(baseRelativeFilePath))
                            {
                                fileConfiguration.RelativeFilePath = path;
                            }
                            else
                            {
                                fileConfiguration.RelativeFilePath = FileSystemOperations.CombinePath(baseRelativeFilePath, path);
                            }

                            path = locator.ResolvePath(fileConfiguration);
                        }

                        // Applied to every path, whether it was resolved or taken from the key.
                        path = locator.FormatPathFor32BitOperatingSystems(path);

                        OnVerbose("Saving XML file to " + path);
                        // XmlDocument.Save creates or overwrites the file but not its folder; a
                        // missing folder throws and is reported below.
                        config.Value.Save(path);
                        OnVerbose("The configuration file deployed to " + path + " successfully.");
                    }
                    catch (Exception ex)
                    {
                        // Each key fails alone: the error carries the whole key/value pair and the
                        // loop moves on to the next file.
                        OnError(new ErrorData(ex, string.Empty, ErrorDataType.ResourceNotFound, config));
                        OnDebug(ex);
                    }
                }
            }
        }
        #endregion Methods
    }
}
