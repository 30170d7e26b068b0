using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Communication.OperationalDatabase.Configuration
{
    /// <summary>
    /// Writes a client environment file: the environments in the ECF environment configuration layout
    /// (OdbEnvironment.MergeEnvironments), with the client's default environment, client id and time zone choice
    /// on its root.
    /// </summary>
    public class ExportClientConfigurationHelper : AutomationObservableBase
    {
        public void CreateConfigurationFile(string path, bool overwrite, OdbEnvironment[] environments, string defaultEnvId, string clientId, bool useClientTimezone)
        {
            if (environments == null || environments.Length == 0)
            {
                throw new ArgumentException("No environments to export.", nameof(environments));
            }

            if (!string.IsNullOrEmpty(defaultEnvId) && !environments.Any(e => string.Equals(e.Id, defaultEnvId, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("The default environment " + defaultEnvId + " is not one of the environments exported.", nameof(defaultEnvId));
            }

            if (File.Exists(path))
            {
                if (!overwrite)
                {
                    OnWarning(path + " exists already; it is left as it is.");
                    return;
                }

                File.Delete(path);
            }

            Directory.CreateDirectory(Path.GetDirectoryName(path));
            OdbEnvironment.MergeEnvironments(path, environments.ToList());

            XDocument document = XDocument.Load(path);
            if (!string.IsNullOrEmpty(defaultEnvId))
            {
                document.Root.SetAttributeValue("DefaultEnvironment", defaultEnvId);
            }

            if (!string.IsNullOrEmpty(clientId))
            {
                document.Root.SetAttributeValue("ClientId", clientId);
            }

            if (useClientTimezone)
            {
                document.Root.SetAttributeValue("UseClientTimezone", true);
            }

            document.Save(path);
            OnVerbose("Wrote " + environments.Length + " environment(s) to " + path);
        }
    }
}
