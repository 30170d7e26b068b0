/*
 * MSI package settings that combine the required feature-check specification inherited from the
 * base class with the MSI file and product details. Apart from that specification, every member is
 * a settable property that starts at its type's default, so null collections and a null hash are
 * possible unless they are assigned.
 */
using System;
using Epic.Release.Deployment;
using System.Collections.Generic;
using Epic.Release.Data;

namespace Epic.Release.Distributed.Deployment
{
    public class MsiPackageConfiguration : FeatureInstallerConfigurationBase, IMsiPackageConfiguration
    {
        public MsiPackageConfiguration(SerializedBuilderSpecification featureCheckConfiguration)
            : base(featureCheckConfiguration)
        {
        }

        public string FileName { get; set; }

        public string FileHash { get; set; }

        public Guid ProductCode { get; set; }

        /// <summary>
        /// Nullable, unlike ProductCode, so a package code can be left unspecified.
        /// </summary>
        public Guid? PackageCode { get; set; }

        public bool IsThirdParty { get; set; }

        public IReadOnlyDictionary<string, string> Properties { get; set; }

        public IReadOnlyCollection<string> RequiredFeatures { get; set; }

        public int? MaxWaitTimeInMinutes { get; set; }
    }
}
