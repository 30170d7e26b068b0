/*
 * Marks a field or property, once per member and inherited by overrides, so PowerShell values
 * bound to it are rehydrated into package deployment info.
 */
using System;
using System.Management.Automation;
using Epic.Release.Remoting;

namespace Epic.Release.Administration.Commands
{
    /// <summary>
    /// Hydrates a <see cref="PSObject" /> into an <see cref="IPackageInfo" /> object
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property,
        AllowMultiple = false, Inherited = true)]
    public sealed class PackageDeploymentInfoAttribute : RehydrateAttribute
    {
        protected override object RehydrateOne(EngineIntrinsics engineIntrinsics, PSObject item)
        {
            // The engine intrinsics go unused; only the item itself is read.
            return PackageDeploymentInfo.Rehydrate(item);
        }
    }
}
