using System.Collections.Generic;
using Epic.Release.Deployment.Zip;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.IO;
using Epic.Release.Text;
using Microsoft.Win32;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Holds all the Parameters as part of an Json action to unzip a folder to the server
    /// </summary>
    public class ExtractZipModel : IDistributedFileInfo
    {
        /// <inheritdoc/>
        public string DirectoryPath { get; set; }

        /// <inheritdoc/>
        public bool DefaultToSameDriveAsAgent { get; set; }

        /// <inheritdoc/>
        public RegistryHive RegistryHive { get; set; }

        /// <inheritdoc/>
        public RegistryView RegistryView { get; set; }

        /// <inheritdoc/>
        public string RegistryKeyPath { get; set; }

        /// <inheritdoc/>
        public string RegistryKeyValueName { get; set; }

        /// <inheritdoc/>
        public string RelativeFilePath { get; set; }

        /// <inheritdoc/>
        public bool ContinueOnMissingRegistry { get; set; }

        /// <summary>
        /// A marker for the model to determine if the model has been streamed.
        /// Defaults to true when not set.
        /// </summary>
        public bool IsContentStreamed { get; set; } = true;

        /// <summary>
        /// Contents of file to extract as base 64 string
        /// or stream content of SignalR packages as base64 string.
        /// </summary>
        public string ZippedContentBase64 { get; set; }

        /// <summary>
        /// Optional list of destinations where the zip content can be extracted. If no destinations are defined, extracted content will be written
        /// to the working directory that's resolved by the included file locator data.
        /// </summary>
        public IEnumerable<ZipDestination> ZipDestinations { get; set; } = new List<ZipDestination>();

        /// <summary>
        /// Data used to download the zipped content again when it is missing.
        /// </summary>
        public Release.Distributed.ActionData.IDownloadFileData DownloadData { get; set; }
    }
}
