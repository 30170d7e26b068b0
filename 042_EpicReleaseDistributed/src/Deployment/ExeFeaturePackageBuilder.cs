using Epic.Release.Deployment;

namespace Epic.Release.Distributed.Deployment
{
    /// <summary>
    /// The <see cref="InstallablePackageBuilderBase{TConfiguration}"/> object for building <see cref="IExeFeaturePackage"/> objects
    /// </summary>
    public class ExeFeaturePackageBuilder : InstallablePackageBuilderBase<IExeFeaturePackageConfiguration>
    {

        /// <summary>
        /// Captured once when the builder is created and passed to every package it builds, so all
        /// packages from one builder share the same downtime tolerance.
        /// </summary>
        private readonly bool _isDowntimeTolerant;

        /// <summary>
        /// Initializes a new instance of this <see cref="ExeFeaturePackageBuilder"/> with no downtime tolerance.
        /// </summary>
        public ExeFeaturePackageBuilder() : this(false) 
        {            
        }

        /// <summary>
        /// Initializes a new instance of this <see cref="ExeFeaturePackageBuilder"/>
        /// </summary>
        /// <param name="isDowntimeTolerant"><c>true</c> if this feature is tolerant to downtime.</param>
        public ExeFeaturePackageBuilder(bool isDowntimeTolerant)
        {
            _isDowntimeTolerant = isDowntimeTolerant;
        }

        /// <inheritdoc />
        public override IInstallable Build(IExeFeaturePackageConfiguration configuration)
        {
            // Each call returns a new package. The configuration is passed through as given and is
            // not checked here.
            return new ExeFeaturePackage(configuration, _isDowntimeTolerant);
        }
    }
}
