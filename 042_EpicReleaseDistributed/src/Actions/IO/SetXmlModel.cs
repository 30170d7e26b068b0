using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.IO;
using System.Collections.Generic;
using System.Xml;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// A recipe for deploying an Xml file at a specified location
    /// </summary>
    public class SetXmlModel : DistributedFileInfo
    {
        /// <summary>
        /// Gets or sets a dictionary of configuration file names and the XmlDocument representing that file's content.
        /// </summary>
        /// <remarks>
        /// The dictionary's Key string is *not* a file name but
        /// is a complete location for the configuration file. The combination of the located directory
        /// and the key is the located file path.
        /// </remarks>
        public IReadOnlyDictionary<string, XmlDocument> XmlConfiguration { get ; set; }

        /// <summary>
        /// Gets or sets the root directory path for XML output.
        /// </summary>
        /// <value>
        /// The root directory path for XML output. If not specified, XML will not be copied
        /// to the destination folder.
        /// </value>
        [System.Obsolete("Use DistributedFileInfo to define path")]
        public string RootDirectory { get; set; } = string.Empty;
    }
}
