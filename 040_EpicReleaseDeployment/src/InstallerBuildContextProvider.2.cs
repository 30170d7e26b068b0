/*
 * Supplies a one-element object array holding the downtime-tolerance flag given to the constructor
 * as the build context.
 */
using Epic.Release.Data;

namespace Epic.Release.Deployment
{
    internal class InstallerBuildContextProvider : IBuildContextProvider
    {
        private readonly bool _isDowntimeTolerant;

        public InstallerBuildContextProvider(bool isDowntimeTolerant)
        {
            _isDowntimeTolerant = isDowntimeTolerant;
        }

        public object[] GetContext()
        {
            return new object[] { _isDowntimeTolerant };
        }
    }
}
