using Epic.Release.Data;
using Epic.Release.Validation;
using System;

namespace Epic.Release.Monitoring.Validation
{
    /// <summary>
    /// A representation of the strings and serialized data that were used to generate <see cref="IValidation"/>
    /// instances to write to the log.
    /// </summary>
    public class NamedValidationParameters : IValidationParameters
    {
        /// <summary>
        /// The name of the IIS virtual directory; this should match the application name registered
        /// with System Pulse.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// The friendly name of the current IIS virtual directory's group (e.g. WorldSharedWebServices).
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// The version of the software currently running in the current IIS virtual directory
        /// (e.g. 5.1-3545.655).
        /// </summary>
        public string PackageVersion { get; set; }

        /// <summary>
        /// The assembly-qualified name of the type that implements <see cref="ISimpleValidationSet"/>.
        /// E.g. Epic.Release.Validation.SimpleValidationSet`1[[Hyperspace.Release.Validation.FileHistorySetTest,
        /// Hyperspace.Release, Version=5.1.1818.1118, Culture=neutral, PublicKeyToken=c922d1baf166c34a]], Epic.Release,
        /// Version=4.0.25.28637, Culture=neutral, PublicKeyToken=c922d1baf166c34a.
        /// </summary>
        public string ValidationSetTypeName { get; set; }

        /// <summary>
        /// A JSON serialization of the current IIS virtual directory's test set configuration data.
        /// Its content is dependent on the validation set in use.
        /// </summary>
        public string ValidationSetConfigurationData { get; set; }

        /// <summary>
        /// The assembly-qualified name of the type that implements the currently configured validation set's
        /// configuration data.
        /// E.g. Hyperspace.Release.Validation.FileHistorySetConfig, Hyperspace.Release, Version=5.1.1818.1118,
        /// Culture=neutral, PublicKeyToken=c922d1baf166c34a.
        /// </summary>
        public string ValidationSetConfigurationTypeName { get; set; }

        /// <summary>
        /// Builds a new instance.
        /// </summary>
        /// <param name="applicationName">The name of the IIS virtual directory; this should match the application name registered
        /// with System Pulse.</param>
        /// <param name="groupName">The friendly name of the current IIS virtual directory's group (e.g. WorldSharedWebServices).</param>
        /// <param name="packageVersion">The version of the software currently running in the current IIS virtual directory
        /// (e.g. 5.1-3545.655).</param>
        /// <param name="validationSetType">The assembly-qualified name of the type that implements <see cref="ISimpleValidationSet"/>.
        /// E.g. Epic.Release.Validation.SimpleValidationSet`1[[Hyperspace.Release.Validation.FileHistorySetTest,
        /// Hyperspace.Release, Version=5.1.1818.1118, Culture=neutral, PublicKeyToken=c922d1baf166c34a]], Epic.Release,
        /// Version=4.0.25.28637, Culture=neutral, PublicKeyToken=c922d1baf166c34a.</param>
        /// <param name="validationConfig">A JSON serialization of the current IIS virtual directory's test set configuration
        /// data. Its content is dependent on the validation set in use.</param>
        public static NamedValidationParameters Build(string applicationName, string groupName, string packageVersion,
            Type validationSetType, object validationConfig)
        {
            // Both validationSetType and validationConfig must be non-null. GetType() records the
            // runtime type of the config object, so a derived config is stored under its own type
            // name and not the declared one. The names are stored assembly-qualified, including
            // the version, so they resolve only against the same assembly versions. No '^' is
            // removed here. ValidationDataProvider strips it from GroupName but not from
            // ApplicationName or PackageVersion, and it throws when GroupName is null.
            return new NamedValidationParameters
            {
                ApplicationName = applicationName,
                GroupName = groupName,
                PackageVersion = packageVersion,
                ValidationSetTypeName = validationSetType.AssemblyQualifiedName,
                ValidationSetConfigurationData = JsonSerializationHelper.ConvertToJson(validationConfig),
                ValidationSetConfigurationTypeName = validationConfig.GetType().AssemblyQualifiedName
            };
        }
    }
}
