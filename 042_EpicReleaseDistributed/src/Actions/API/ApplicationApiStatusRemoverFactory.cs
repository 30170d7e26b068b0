/*
 * Builds an ApplicationApiStatusRemover from its model and rejects a null model, taking the status
 * API handler from the client context.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Actions.API
{
    public class ApplicationApiStatusRemoverFactory : ObservableOperationFactoryBase<ApplicationApiStatusRemoverModel>
    {
        /// <summary>
        /// Implements base class
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>An observable operation</returns>
        protected override IObservableOperation Create(ApplicationApiStatusRemoverModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            // The handler is fetched on each call, so every operation uses whatever client context
            // is current when Create runs.
            return new ApplicationApiStatusRemover(ClientContextFactory.GetClientContext().ApplicationStatusApiHandler, model);
        }
    }
}
