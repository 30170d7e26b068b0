using System;
using System.Threading.Tasks;
using Epic.Release.Distributed.Registry;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// A decorator for an <see cref="ILifecycleConfigurationProvider"/> that forces the lifecycle subsystem to be
    /// disabled if a designated registry value set.
    /// </summary>
    public class ShortCircuitedLifecycleConfigurationProviderDecorator : ILifecycleConfigurationProvider
    {
        private readonly ILifecycleConfigurationProvider _innerProvider;
        private readonly IRegistryModule _registryModule;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShortCircuitedLifecycleConfigurationProviderDecorator"/> class.
        /// </summary>
        /// <param name="innerProvider">The inner provider.</param>
        /// <exception cref="System.ArgumentNullException">If any argument is <c>null</c></exception>
        public ShortCircuitedLifecycleConfigurationProviderDecorator(ILifecycleConfigurationProvider innerProvider) : this(innerProvider, ClientContextFactory.GetClientContext().RegistryModule) { }

        internal ShortCircuitedLifecycleConfigurationProviderDecorator(ILifecycleConfigurationProvider innerProvider, IRegistryModule registryModule)
        {
            _innerProvider = innerProvider ?? throw new ArgumentNullException(nameof(innerProvider));
            _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
        }

        /// <inheritdoc />
        public async Task<ILifecycleSubsystemConfiguration> GetConfigurationAsync()
        {
            // When lifecycle management is disabled, the inner provider is never called, and the
            // returned configuration only sets IsEnabled to false.
            return IsLifecycleManagementDisabled()
                ? new LifecycleSubsystemConfiguration { IsEnabled = false }
                : await _innerProvider.GetConfigurationAsync();
        }

        private bool IsLifecycleManagementDisabled()
        {
            try
            {
                // Disabled only when the value exists and parses as false. A missing value leaves
                // lifecycle management on. bool.Parse accepts only "true" or "false", in any case,
                // with surrounding whitespace.
                return _registryModule.DoesRegistryValueExist("LifecycleEnabled") && !bool.Parse(_registryModule.ReadEncryptedValue<string>("LifecycleEnabled"));
            }
            catch (Exception)
            {
                // Any failure in reading or parsing counts as not disabled. For example, "0"
                // throws in bool.Parse and leaves lifecycle management enabled.
                return false;
            }
        }
    }
}
