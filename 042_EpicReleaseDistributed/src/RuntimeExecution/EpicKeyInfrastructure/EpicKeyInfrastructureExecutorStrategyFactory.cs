using System;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Factory class that is used to obtain the correct <see cref="IEpicKeyInfrastructureExecutorStrategy"/>
    /// </summary>
    public class EpicKeyInfrastructureExecutorStrategyFactory : IEpicKeyInfrastructureExecutorStrategyFactory
    {
        private readonly IEpicKeyInfrastructureExecutorHelper _helper;

        /// <summary>
        /// Initializes a new instance of the <see cref="EpicKeyInfrastructureExecutorStrategyFactory"/> class.
        /// </summary>
        /// <param name="helper">The helper class for <see cref="EpicKeyInfrastructureExecutorStrategyFactory"/></param>
        public EpicKeyInfrastructureExecutorStrategyFactory(IEpicKeyInfrastructureExecutorHelper helper)
        {
            _helper = helper ?? throw new ArgumentNullException(nameof(helper));
        }

        /// <inheritdoc/>
        public IEpicKeyInfrastructureExecutorStrategy Create(EpicKeySetupOperation operation)
        {
            // Both create operations share one strategy, which reads Operation again to decide
            // whether to activate. Every strategy shares the same helper.
            switch (operation)
            {
                case EpicKeySetupOperation.CreateAndActivateNewKey:
                case EpicKeySetupOperation.CreateInactiveNewKey:
                    return new CreateNewKeyStrategy(_helper);
                case EpicKeySetupOperation.ActivateSavedKey:
                    return new ActivateSavedKeyStrategy(_helper);
                case EpicKeySetupOperation.RotateExistingKey:
                    return new RotateExistingKeyStrategy(_helper);
            }

            // Any other value, including an integer cast to the enum, gets a strategy that always
            // fails rather than throwing.
            return new NoOperationFoundStrategy();
        }
    }
}
