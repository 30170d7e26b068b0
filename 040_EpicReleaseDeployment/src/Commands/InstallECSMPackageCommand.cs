/*
 * Install-ECSMPackage cmdlet. It fills the base class hooks with a confirmation prompt that names
 * the package and with an action that installs it. The action passes on the what-if flag and the
 * Repair switch, and a short alias is set up on module import.
 */
using System;
using System.Management.Automation;

using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Commands
{
    [Cmdlet(VerbsLifecycle.Install, "ECSMPackage", SupportsShouldProcess = true,
        RemotingCapability = RemotingCapability.OwnedByCommand)]
    public sealed class InstallECSMPackageCommand : ECSMPackageCommandBase, IModuleAssemblyInitializer
    {
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter Repair
        {
            get;
            set;
        }

        /// <summary>
        /// Supplies the description, question and caption that ShouldProcess uses for -WhatIf and
        /// -Confirm, with InputObject formatted in the current culture.
        /// </summary>
        protected override bool ShouldProcess(out ShouldProcessReason reason)
        {
            return base.ShouldProcess(
                String.Format(System.Globalization.CultureInfo.CurrentCulture, "Installing package: {0}", InputObject),
                String.Format(System.Globalization.CultureInfo.CurrentCulture, "Install package {0}?", InputObject),
                "Epic Package Installation",
                out reason);
        }

        protected override InstallablePackageStatus RunPackageAction(bool whatIf)
        {
            // Pairs the install result with the package it came from.
            return new InstallablePackageStatus(InputObject, InputObject.Install(whatIf, Repair));
        }

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias("isepkg", "Install-ECSMPackage");
        }
    }
}
