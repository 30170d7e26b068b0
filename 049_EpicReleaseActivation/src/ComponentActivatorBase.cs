using System;
using Epic.Release.Activation.Knowledgebase;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation
{
    /// <summary>
    /// Represents a base class for component activators.
    /// </summary>
    public abstract class ComponentActivatorBase : AutomationObservableBase, IComponentActivator
    {
        /// <summary>
        /// When overridden in a derived class, implements the base behavior of <see cref="Activate"/>.
        /// </summary>
        /// <returns><c>true</c> if activation succeeded; <c>false</c> otherwise.</returns>
        protected internal abstract bool ActivateInternal();

        /// <see cref="IComponentActivator.WhatIf"/>
        public bool WhatIf { get; set; }

        /// <see cref="IComponentActivator.Activate"/>
        public bool Activate()
        {
            // Any exception from a derived step is reported as an error and turned into false, so
            // callers of Activate never see it thrown.
            try
            {
                using (var errorObserver = new ErrorObserver(this))
                {
                    // Success needs a true result and no error raised while the observer is live,
                    // so a step that reports an error but returns true still fails.
                    return ActivateInternal() && !errorObserver.HasError;
                }
            }
            catch (Exception e)
            {
                OnError(new ErrorOccurredInActivationErrorData(e, this));
                OnDebug(e);
                return false;
            }
        }
    }
}
