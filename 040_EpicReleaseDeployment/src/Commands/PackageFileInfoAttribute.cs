/*
 * Field and property attribute whose rehydration turns each PowerShell object into a
 * PackageFileInfo through PackageFileInfo.Rehydrate.
 */
namespace Epic.Release.Deployment.Commands
{
    using System;
    using System.Management.Automation;
    using Epic.Release.Remoting;

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PackageFileInfoAttribute : RehydrateAttribute
    {
        protected override object RehydrateOne(EngineIntrinsics engineIntrinsics, PSObject item)
        {
            return PackageFileInfo.Rehydrate(item);
        }
    }
}
