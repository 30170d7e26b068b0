/*
 * Observable operation that undoes an application's status bookkeeping for one version through the
 * status API handler it receives at construction.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.AppSync;

namespace Epic.Release.Distributed.Actions.API
{
    internal class ApplicationApiStatusRemover : ObservableOperationBase
    {
        private IApplicationStatusApiHandler _statusApiHandler;

        private ApplicationApiStatusRemoverModel _model;

        public ApplicationApiStatusRemover(IApplicationStatusApiHandler statusApiHandler, ApplicationApiStatusRemoverModel model)
        {
            _statusApiHandler = statusApiHandler ?? throw new ArgumentNullException(nameof(statusApiHandler));
            _model = model ?? throw new ArgumentNullException(nameof(model));
        }

        /// <summary>
        /// Deletes the stored update status first, then takes the application off the not-to-clear
        /// list that ApplicationApiStatusSetter adds it to when a status must persist after the
        /// agent run ends.
        /// </summary>
        public override void Execute()
        {
            // Delete RanOnce tag as well as app name from the lists
            _statusApiHandler.DeleteUpdateStatus(_model.Version, _model.Application);
            _statusApiHandler.RemoveApplicationNotToClear(_model.Version, _model.Application);
        }
    }
}
