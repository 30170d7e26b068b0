/*
 * Decides whether a product from an UpgradeCode series is installed. It asks Windows Installer for
 * every product related to the series' UpgradeCode and compares each version against two
 * thresholds from the injected IMsiSeriesDefinition. The first product at or above
 * MinimumProductVersion yields Installed. The first that reaches only MinimumCompatibleVersion
 * yields Compatible, and no match yields NotInstalled. Progress is reported through OnVerbose and
 * OnDebug.
 */
using System;
using Epic.Release.Diagnostics;
using Microsoft.Deployment.WindowsInstaller;

namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Checks for MSI series installation
    /// </summary>
    public class MsiSeriesInstallation : AutomationObservableBase
    {
        private readonly IMsiSeriesDefinition _seriesDefinition;

        /// <summary>
        /// Constructs a new MsiSeriesInstallation instance with the specified series definition
        /// </summary>
        /// <param name="seriesDefinition">Series definition to check against</param>
        public MsiSeriesInstallation(IMsiSeriesDefinition seriesDefinition)
        {
            // Rejecting null here lets IsCompatibleProductInstalled dereference the definition
            // without checks.
            if (seriesDefinition == null)
                throw new ArgumentNullException("seriesDefinition");

            _seriesDefinition = seriesDefinition;
        }

        /// <summary>
        /// Checks the machine to determine whether any MSI of the series' definition has been installed
        /// </summary>
        public virtual InstallStatus IsCompatibleProductInstalled()
        {
            // GetRelatedProducts takes the UpgradeCode as a string, so the Guid is converted once
            // and reused for both the query and the log text.
            var strGuid = _seriesDefinition.UpgradeCode.ToBracketedString();

            OnVerbose(string.Format("Searching for products with UpgradeCode {0} and minimum version {1}.",
                strGuid, _seriesDefinition.MinimumProductVersion));
            
            // The first product that meets either threshold decides the result, so the outcome
            // follows enumeration order. A compatible-only product listed before a fully current
            // one returns Compatible.
            foreach (var product in ProductInstallation.GetRelatedProducts(strGuid))
            {
                Version productVersion = product.ProductVersion;
                // Example with minimum 2.0 and compatible 1.5: version 2.1 returns Installed here,
                // version 1.8 falls to the next check, and version 1.2 is only logged.
                if (productVersion >= _seriesDefinition.MinimumProductVersion)
                {
                    OnVerbose(string.Format("Found product {0} with UpgradeCode {1} and version {2}. Compatible product is installed.",
                        product.ProductName, strGuid, productVersion));
                    return InstallStatus.Installed;
                }

                // With MsiSeriesDefinition, an unset MinimumCompatibleVersion falls back to
                // MinimumProductVersion, so this branch can never succeed there.
                if (productVersion >= _seriesDefinition.MinimumCompatibleVersion)
                {
                    OnVerbose(string.Format("Found product {0} with UpgradeCode {1} and version {2}, which is less than the " +
                        "desired version {3} but meets the minimum compatible version {4}.",
                        product.ProductName, strGuid, productVersion, _seriesDefinition.MinimumProductVersion,
                        _seriesDefinition.MinimumCompatibleVersion));
                    return InstallStatus.Compatible;
                }

                OnDebug(string.Format("Product {0} has UpgradeCode {1} but version {2}, which is less than the required minimum.",
                    product.ProductName, strGuid, productVersion));
            }

            OnVerbose(string.Format("No products found with UpgradeCode {0} and minimum version {1}.",
                strGuid, _seriesDefinition.MinimumProductVersion));

            // Reached when no related products exist or none met either threshold.
            return InstallStatus.NotInstalled;
        }
    }
}
