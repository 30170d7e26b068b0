using Epic.Release.Remoting;
using Epic.Release.Versioning;
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Text;

namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// Class that contains a WebCorps instance to install.
    /// </summary>
    [Serializable]
    public class IisInstance : IIisInstance
    {
        /// <summary>
        /// Gets or sets the identifier for the instance.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the IIS application name for the instance.
        /// </summary>
        public string IisApplicationName { get; set; }

        /// <summary>
        /// Gets or sets the IIS web site name for the instance.
        /// </summary>
        public string WebSiteName { get; set; }

        /// <summary>
        /// Gets or sets the environment name for the instance.
        /// </summary>
        public string EnvironmentName { get; set; }

        /// <summary>
        /// Gets or sets the version of Epic.
        /// </summary>
        public MajorVersion EpicVersion { get; set; }

        /// <summary>
        /// Gets or sets the full version an instance should be at (Used when installing or updating epic).
        /// </summary>
        public Version FullVersion { get; set; }

        /// <summary>
        /// Gets or sets the component to install.
        /// </summary>
        /// <value>
        /// The component to install.
        /// </value>
        public EpicApplication ApplicationToInstall { get; set; }

        /// <summary>
        /// Gets or sets the activation staging directory setting.
        /// </summary>
        /// <value>
        /// The activation staging directory.
        /// </value>
        public bool ActivationStaging { get; set; }

        /// <summary>
        /// Gets or sets whether this instance is unmanaged.
        /// </summary>
        /// <value>
        /// Whether or not the instance is unmanaged.
        /// </value>
        public bool Unmanaged { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // One property per line, for logs. ActivationStaging is not printed. FullVersion uses
            // ?. so an unset version prints as an empty value instead of throwing.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Id: " + Id.ToString());
            sb.AppendLine("IisApplicationName: " + IisApplicationName);
            sb.AppendLine("ApplicationToInstall: " + ApplicationToInstall.ToString());
            sb.AppendLine("WebSiteName: " + WebSiteName);
            sb.AppendLine("EnvironmentName: " + EnvironmentName);
            sb.AppendLine("EpicVersion: " + EpicVersion.ToString());
            sb.AppendLine("Full Version: " + FullVersion?.ToString());
            sb.AppendLine("Unmanaged: " + Unmanaged.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Rehydrates the specified instance collection.
        /// </summary>
        /// <param name="instanceCollection">The instance collection.</param>
        /// <returns>The collection of IisInstance objects.</returns>
        public static IEnumerable<IIisInstance> RehydrateCollection(PSObject instanceCollection)
        {
            // The result is gathered into a list here, so the items are read once rather than each
            // time the caller enumerates.
            var items = RehydrationHelper.EnumeratePSObject(instanceCollection);
            var instanceList = new List<IIisInstance>();

            foreach (var item in items)
            {
                // Items are converted without validation. Check each one with
                // IisInstanceHelper.IsValidInstance before using it.
                instanceList.Add(Rehydrate(item));
            }

            return instanceList;
        }

        /// <summary>
        /// Rehydrates the specified instance.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <returns>An IisInstance from a Powershell object.</returns>
        public static IIisInstance Rehydrate(PSObject instance)
        {
            // Each property is read by its exact name, and a missing one falls back to a default.
            // So an object without Id comes back as Id 0 with no error. Renaming a property here
            // or on the PowerShell side without matching the other breaks the round trip silently.
            return new IisInstance()
            {
                Id = RehydrationHelper.GetPropertyOrDefault<int>(instance, "Id"),
                IisApplicationName = RehydrationHelper.GetPropertyOrDefault<string>(instance, "IisApplicationName"),
                WebSiteName = RehydrationHelper.GetPropertyOrDefault<string>(instance, "WebSiteName"),
                EnvironmentName = RehydrationHelper.GetPropertyOrDefault<string>(instance, "EnvironmentName"),
                EpicVersion = RehydrationHelper.GetPropertyOrDefault<MajorVersion>(instance, "EpicVersion"),
                FullVersion = RehydrationHelper.GetPropertyOrDefault<Version>(instance, "FullVersion"),
                ApplicationToInstall = RehydrationHelper.GetPropertyOrDefault<EpicApplication>(instance, "ApplicationToInstall"),
                ActivationStaging = RehydrationHelper.GetPropertyOrDefault<bool>(instance, "ActivationStaging"),
                Unmanaged = RehydrationHelper.GetPropertyOrDefault<bool>(instance, "Unmanaged")
            };
        }
    }
}
