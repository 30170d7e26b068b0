using System.Collections.Generic;
using Epic.Release.Administration.Service;
using Epic.Release.Administration.Shortcuts;
using Epic.Release.Administration.Web;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Defines the information about the Package available since <see cref="SchemaVersion.Payload" />
    /// </summary>
    public interface IPackageInfoPayload
    {
        /// <summary>
        /// List of Payload Descriptions
        /// </summary>
        IReadOnlyList<IPayloadInfo> Payloads { get; }

        /// <summary>
        /// List of Service Templates
        /// </summary>
        IReadOnlyList<ServiceTemplate> ServiceTemplates { get; }

        /// <summary>
        /// List of Shortcut Templates
        /// </summary>
        IReadOnlyList<ShortcutTemplate> ShortcutTemplates { get; }

        /// <summary>
        /// List of Web Application Templates
        /// </summary>
        IReadOnlyList<WebApplicationTemplate> WebApplicationTemplates { get; }
    }
}
