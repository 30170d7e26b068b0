/*
 * Builds every payload installation of a package for the given web apps once, at construction, and
 * later commits all of them together.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Epic.Release.Administration.Web;

namespace Epic.Release.Administration
{
    public sealed class DeploymentPackageInstallation
    {
        public DeploymentPackageInstallation(AggregatePackageDeploymentInfo packageDeploymentInfo, IEnumerable<BasicWebApplicationInfo> webApps)
        {
            if (packageDeploymentInfo == null)
            {
                throw new ArgumentNullException(nameof(packageDeploymentInfo));
            }
            if (webApps == null)
            {
                throw new ArgumentNullException(nameof(webApps));
            }

            // Copying into a list forces the deferred GetPayloadInstallations, so a missing
            // mapping or config file throws from this constructor.
            var payloadList = new List<DeploymentPackagePayloadInstallation>(packageDeploymentInfo.GetPayloadInstallations(webApps));
            Payloads = new ReadOnlyCollection<DeploymentPackagePayloadInstallation>(payloadList);
        }

        public IReadOnlyList<DeploymentPackagePayloadInstallation> Payloads { get; }

        /// <summary>
        /// Commit is placed before || so that it runs for every payload even after a change has
        /// been seen. The method returns true if any payload reported a change.
        /// </summary>
        public bool Commit()
        {
            bool changed = false;
            foreach (var payload in Payloads)
            {
                changed = payload.Commit() || changed;
            }
            return changed;
        }
    }
}
