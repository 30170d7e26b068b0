using System;
using System.Management.Automation;
using System.Security;
using DorroRio.Communication;
using Epic.Release.Remoting;
using Epic.Release.Security;

namespace Epic.Release.Communication.OperationalDatabase.Commands
{
    /// <inheritdoc />
    /// <summary>
    /// Transforms a PSObject or PSCustomeObject to OdbEnvironment
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class OdbEnvironmentTransformationAttribute : RehydrateAttribute
    {
        private readonly IPowerShellOdbEnvironmentFactory _odbEnvironmentFactory;

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        public OdbEnvironmentTransformationAttribute()
            : this(new PowerShellOdbEnvironmentFactory(new OdbEnvironmentFactory()))
        {
            // Call to an overload
        }

        internal OdbEnvironmentTransformationAttribute(IPowerShellOdbEnvironmentFactory odbEnvironmentFactory)
        {
            // A null factory is rejected here rather than at the first transformation.
            _odbEnvironmentFactory = odbEnvironmentFactory ?? throw new ArgumentNullException(nameof(odbEnvironmentFactory));
        }

        /// <summary>
        /// This is called once per incoming object. Each PSObject from the pipeline or argument is
        /// turned into an OdbEnvironment by the factory.
        /// </summary>
        /// <summary>True where the parameter is an array: the result is then always an OdbEnvironment[].</summary>
        public bool IsArray { get; set; }

        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            object result = base.Transform(engineIntrinsics, inputData);
            if (!IsArray || result == null)
            {
                return result;
            }

            return result is object[] items ? Array.ConvertAll(items, item => (OdbEnvironment)item) : new[] { (OdbEnvironment)result };
        }

        protected override object RehydrateOne(EngineIntrinsics c, PSObject item)
        {
            return _odbEnvironmentFactory.Create(item);
        }
    }
}
