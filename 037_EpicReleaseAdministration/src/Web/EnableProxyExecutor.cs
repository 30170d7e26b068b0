/*
 * Turns on the IIS proxy setting only when it is not already on, and passes on IIS operation
 * messages while it works.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    public class EnableProxyExecutor : AutomationObservableBase
    {
        private readonly IIisOperations _iisOperations;

        public EnableProxyExecutor(IIisOperations iisOperations)
        {
            _iisOperations = iisOperations ?? throw new ArgumentNullException("iisOperations");
        }

        public void Execute(EnableProxyExecutorInput configuration)
        {
            // Subscribing first lets messages from both the check and the change reach this
            // executor's observers.
            using (SubscribeTo(_iisOperations))
            {
                if (_iisOperations.IsProxyEnabled())
                {
                    return;
                }

                // A false result produces no message here, so any error text has to come from the
                // operations object.
                if (_iisOperations.EnableProxy())
                {
                    OnVerbose("Successfully enabled proxy setting.");
                }
            }
        }
    }

    public class EnableProxyExecutorInput
    {
    }
}
