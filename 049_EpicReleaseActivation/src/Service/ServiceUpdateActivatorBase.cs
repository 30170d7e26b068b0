/*
 * Holds the configuration and service operator factory shared by the enable, disable and restart
 * service activators, whose ActivateInternal each take one operator from ServiceOperatorFactory
 * per run.
 */
using System;
using Epic.Release.Service;

namespace Epic.Release.Activation.Service
{
    /// <summary>
    /// Represents a base class for <see cref="IComponentActivator"/> implementations that update a Windows service
    /// during activation.
    /// </summary>
    public abstract class ServiceUpdateActivatorBase : ComponentActivatorBase
    {
        internal ServiceUpdateActivatorBase(IServiceUpdateActivatorConfiguration configuration)
            :this(configuration, null)
        { }

        internal ServiceUpdateActivatorBase(IServiceUpdateActivatorConfiguration configuration, IServiceOperatorFactory serviceOperatorFactory)
        {
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            // A null factory, as the single-argument constructor passes, falls back to a default
            // factory built from Configuration, so Configuration must be assigned on the line
            // before.
            ServiceOperatorFactory = serviceOperatorFactory ?? GetServiceOperatorFactory();
        }

        private IServiceOperatorFactory GetServiceOperatorFactory()
        {
            return new Epic.Release.Service.ServiceOperatorFactory(Configuration, WhatIf);
        }
        
        internal IServiceUpdateActivatorConfiguration Configuration { get; }
        internal IServiceOperatorFactory ServiceOperatorFactory { get; }
    }
}
