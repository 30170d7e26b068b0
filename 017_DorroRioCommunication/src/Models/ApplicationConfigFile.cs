using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DorroRio.Models
{
    /// <summary>
    /// An application's AppConnection.config, read and written in the layout DorroRio.Communication's
    /// ApplicationConnectionConfigurationConfig reads. Elements it does not hold are kept as they are.
    /// </summary>
    public class ApplicationConfigFile
    {
        private static readonly XNamespace Ns = DorroRio.Communication.Configuration.ApplicationConnectionConfigurationConfig.InnerSectionNamespace;
        private const string RootName = "ApplicationConnectionConfiguration";

        private XDocument _document;

        public ApplicationConfigFile(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                throw new ArgumentNullException(nameof(filePath));
            }

            FilePath = filePath;
        }

        public string FilePath { get; }

        public string WorkstationId { get; set; } = string.Empty;

        public bool UseComputerName { get; set; }

        public bool UseServerDiscovery { get; set; }

        public bool UseSCPServer { get; set; }

        public List<string> EnvironmentDirectories { get; } = new List<string>();

        public void Load()
        {
            _document = XDocument.Load(FilePath);
            XElement root = _document.Root;
            if (root == null || root.Name != Ns + RootName)
            {
                throw new InvalidDataException(FilePath + " holds no " + RootName + " element.");
            }

            XElement workstation = root.Element(Ns + "WorkstationId");
            WorkstationId = workstation?.Value ?? string.Empty;
            UseComputerName = (bool?)workstation?.Attribute("UseComputerName") ?? false;
            UseServerDiscovery = (bool?)root.Element(Ns + "UseServerDiscovery") ?? false;
            UseSCPServer = (bool?)root.Element(Ns + "SharedConnectionProvider")?.Element(Ns + "UseScpServer") ?? false;
            EnvironmentDirectories.Clear();
            EnvironmentDirectories.AddRange(root.Elements(Ns + "EnvironmentDirectories").Take(1).Elements(Ns + "Directory").Select(d => d.Value));
        }

        public void Save()
        {
            XDocument document = _document ?? new XDocument(new XElement(Ns + RootName, new XAttribute("Version", "1.0.0")));
            XElement root = document.Root;
            Set(root, "WorkstationId", new XElement(Ns + "WorkstationId", new XAttribute("UseComputerName", UseComputerName), WorkstationId ?? string.Empty));
            Set(root, "EnvironmentDirectories", new XElement(Ns + "EnvironmentDirectories", EnvironmentDirectories.Select(d => new XElement(Ns + "Directory", d))));
            Set(root, "UseServerDiscovery", new XElement(Ns + "UseServerDiscovery", UseServerDiscovery));
            XElement provider = root.Element(Ns + "SharedConnectionProvider");
            if (provider == null)
            {
                root.Add(provider = new XElement(Ns + "SharedConnectionProvider"));
            }

            Set(provider, "UseScpServer", new XElement(Ns + "UseScpServer", UseSCPServer));
            string directory = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(directory);
            document.Save(FilePath);
            _document = document;
        }

        private static void Set(XElement parent, string name, XElement value)
        {
            XElement existing = parent.Element(Ns + name);
            if (existing != null)
            {
                existing.ReplaceWith(value);
            }
            else
            {
                parent.Add(value);
            }
        }
    }
}
