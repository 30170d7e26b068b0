using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Xml.Linq;
using Epic.Release.Administration.Service;
using Epic.Release.Administration.Shortcuts;
using Epic.Release.Administration.Web;
using Epic.Release.Remoting;
using Epic.Release.Xml;

namespace Epic.Release.Administration
{
    /// <summary>A payload: the package folder (Directory) that holds the payload with the given UID.</summary>
    public class PayloadInfo : IPayloadInfo
    {
        public PayloadInfo(string identifier, string directory)
        {
            Identifier = identifier;
            Directory = directory;
        }

        public string Identifier { get; }

        public string Directory { get; }
    }

    /// <summary>
    /// Payload settings of a PackageInfo.config from the XmlPayloadDirectoryMap schema on: EpicPackage/Payloads/Payload
    /// (UID, Directory) and the service, shortcut and web application templates beside them.
    /// </summary>
    internal class PackageInfoPayloadXml : IPackageInfoPayload
    {
        public PackageInfoPayloadXml(XmlConfigurationDocument document)
        {
            Payloads = document.GetElements("EpicPackage/Payloads/Payload")
                .Select(e => (IPayloadInfo)new PayloadInfo((string)e.Attribute("UID"), (string)e.Attribute("Directory"))).ToList();
            ServiceTemplates = document.GetElements("EpicPackage/ServiceTemplates/Service").Select(e => new ServiceTemplate(e)).ToList();
            ShortcutTemplates = document.GetElements("EpicPackage/ShortcutTemplates/Shortcut").Select(e => new ShortcutTemplate(e)).ToList();
            WebApplicationTemplates = document.GetElements("EpicPackage/WebApplicationTemplates/WebApplication").Select(e => new WebApplicationTemplate(e)).ToList();
        }

        public IReadOnlyList<IPayloadInfo> Payloads { get; }

        public IReadOnlyList<ServiceTemplate> ServiceTemplates { get; }

        public IReadOnlyList<ShortcutTemplate> ShortcutTemplates { get; }

        public IReadOnlyList<WebApplicationTemplate> WebApplicationTemplates { get; }
    }

    /// <summary>A package with no payloads.</summary>
    internal class PackageInfoPayloadEmpty : IPackageInfoPayload
    {
        public IReadOnlyList<IPayloadInfo> Payloads { get; } = new IPayloadInfo[0];

        public IReadOnlyList<ServiceTemplate> ServiceTemplates { get; } = new ServiceTemplate[0];

        public IReadOnlyList<ShortcutTemplate> ShortcutTemplates { get; } = new ShortcutTemplate[0];

        public IReadOnlyList<WebApplicationTemplate> WebApplicationTemplates { get; } = new WebApplicationTemplate[0];
    }

    /// <summary>
    /// What the deployment info carries for a v1 (legacy) package, whose PackageInfo.config has no payload settings:
    /// the payload folders by identifier and its web applications.
    /// </summary>
    public class PackageInfoLegacy
    {
        public PackageInfoLegacy(IDictionary<string, string> payloadDirectories, IEnumerable<WebApplicationTemplate> webApplicationTemplates)
        {
            PayloadDirectories = new Dictionary<string, string>(payloadDirectories ?? new Dictionary<string, string>());
            WebApplicationTemplates = (webApplicationTemplates ?? Enumerable.Empty<WebApplicationTemplate>()).ToList();
        }

        public IDictionary<string, string> PayloadDirectories { get; set; }

        public List<WebApplicationTemplate> WebApplicationTemplates { get; set; }

        public static PackageInfoLegacy Rehydrate(PSObject deserializedObject)
        {
            if (deserializedObject == null)
            {
                return null;
            }

            var directories = new Dictionary<string, string>();
            var map = RehydrationHelper.GetPropertyOrDefault<System.Collections.IDictionary>(deserializedObject, nameof(PayloadDirectories));
            if (map != null)
            {
                foreach (System.Collections.DictionaryEntry entry in map)
                    directories[entry.Key.ToString()] = entry.Value?.ToString();
            }

            var templates = new List<WebApplicationTemplate>();
            var list = RehydrationHelper.GetPropertyOrDefault<System.Collections.ICollection>(deserializedObject, nameof(WebApplicationTemplates));
            if (list != null)
            {
                foreach (object item in list)
                    templates.Add(WebApplicationTemplate.Rehydrate(item as PSObject ?? new PSObject(item)));
            }

            return new PackageInfoLegacy(directories, templates);
        }
    }

    /// <summary>The payload settings of a legacy package, read from its <see cref="PackageInfoLegacy"/>.</summary>
    internal class PackageInfoPayloadLegacy : IPackageInfoPayload
    {
        public PackageInfoPayloadLegacy(PackageInfoLegacy legacyInfo)
        {
            Payloads = legacyInfo.PayloadDirectories.Select(kvp => (IPayloadInfo)new PayloadInfo(kvp.Key, kvp.Value)).ToList();
            WebApplicationTemplates = legacyInfo.WebApplicationTemplates.ToList();
        }

        public IReadOnlyList<IPayloadInfo> Payloads { get; }

        public IReadOnlyList<ServiceTemplate> ServiceTemplates { get; } = new ServiceTemplate[0];

        public IReadOnlyList<ShortcutTemplate> ShortcutTemplates { get; } = new ShortcutTemplate[0];

        public IReadOnlyList<WebApplicationTemplate> WebApplicationTemplates { get; }
    }

    /// <summary>Where each payload of a deployed package went, and the naming variables its destinations used.</summary>
    public class PackageInfoMapping
    {
        public PackageInfoMapping(IDictionary<string, string> payloadDestinationMap, IDictionary<string, string> deploymentNamingVariables)
        {
            PayloadDestinationMap = new Dictionary<string, string>(payloadDestinationMap);
            DeploymentNamingVariables = new Dictionary<string, string>(deploymentNamingVariables);
        }

        public IReadOnlyDictionary<string, string> PayloadDestinationMap { get; }

        public IReadOnlyDictionary<string, string> DeploymentNamingVariables { get; }
    }

    /// <summary>A payload's folder in the package (Source) and the folder it is sent to (Destination).</summary>
    public class SendContentModel
    {
        public string Identifier { get; set; }

        public string Source { get; set; }

        public string Destination { get; set; }
    }
}
