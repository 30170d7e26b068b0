/*
 * Builds an ApplicationApiStatusSetter from its model and rejects a null model, using the status
 * API handler fetched from the current client context each time Create runs.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Actions.API
{
    internal class ApplicationApiStatusSetterFactory : ObservableOperationFactoryBase<ApplicationApiStatusSetterModel>
    {
        protected override IObservableOperation Create(ApplicationApiStatusSetterModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            return new ApplicationApiStatusSetter(ClientContextFactory.GetClientContext().ApplicationStatusApiHandler, model);
        }
    }
}
