using Epic.Release.Remoting;
using System.Management.Automation;

namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// Powershell attribute for converting to and from an IisInstance.
    /// </summary>
    /// <seealso cref="Epic.Release.Remoting.RehydrateAttribute" />
    public sealed class IisInstanceAttribute : RehydrateAttribute
    {
        /// <summary>
        /// Rehydrates the one.
        /// </summary>
        /// <param name="engineIntrinsics">The engine intrinsics.</param>
        /// <param name="item">The item.</param>
        /// <returns>An IisInstance from a Powershell object.</returns>
        protected override object RehydrateOne(EngineIntrinsics engineIntrinsics, PSObject item)
        {
            // Uses the same mapping as IisInstance.Rehydrate, so parameters bound through this
            // attribute get the same defaults for missing properties and no validation.
            return IisInstance.Rehydrate(item);
        }
    }
}
