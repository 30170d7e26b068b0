/*
 * Creates an InterconnectInstanceActivator from a configuration, taking the out-of-service state
 * from the create context.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Epic.Release.Activation;

namespace Epic.EnterpriseServices.Distributed.Activation
{
    /// <summary>
    /// A class able to create an Interconnect instance component activator
    /// </summary>
    public class InterconnectInstanceActivatorFactory :
        ComponentActivatorFactoryBase<IInterconnectInstanceActivatorConfiguration>
    {
        ///<inheritdoc />
        [ExcludeFromCodeCoverage]
        protected override IComponentActivator Create(
            IInterconnectInstanceActivatorConfiguration configuration,
            IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext)
        {
            // A null configuration is rejected here, before the context is read.
            if(configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // IsMachineOutOfService is read at creation time, so the activator keeps the value the
            // context held then.
            return
                new InterconnectInstanceActivator(
                    configuration,
                    componentActivatorFactoryCreateContext.IsMachineOutOfService);
        }
    }
}
