/*
 * Holds the network traffic tracing settings read from an XML element: whether tracing is on and
 * which directory its log files go to. The XML constructor treats a missing element as disabled
 * with an empty directory. When tracing is enabled but no directory is given, it asks PathResolver
 * to resolve a relative NetworkTracing path against the user's Personal folder.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Contains configuration settings related to network traffic tracing.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class NetworkTrafficTracingConfig
    {
        /// <summary>
        /// Leaves Enabled at false and Directory at null.
        /// </summary>
        internal NetworkTrafficTracingConfig()
        {
        }

        internal NetworkTrafficTracingConfig(XmlNode configNode, XmlNamespaceManager xmlNsMgr)
        {
            if (configNode == null)
            {
                Enabled = false;
                Directory = "";
            }
            else
            {
                Directory = XmlHelper.GetInnerText(configNode.SelectSingleNode("ns:Directory", xmlNsMgr), "");
                Enabled = XmlHelper.GetBoolAttributeValue(configNode, "Enabled", false);

                // The fallback directory is applied only when tracing is enabled, so a disabled
                // element with no Directory keeps the empty string.
                if (Enabled && string.IsNullOrEmpty(Directory))
                {
                    Directory = PathResolver.ResolveDirectoryPath("." + PathResolver.DirectorySeparator + "NetworkTracing",
                                                                  Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                }
            }
        }

        /// <summary>
        /// The path where network tracing log files will be stored.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement]
        public string Directory { get; set; }

        /// <summary>
        /// Determines if network traffic tracing is enabled.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute]
        public bool Enabled { get; set; }
    }
}
