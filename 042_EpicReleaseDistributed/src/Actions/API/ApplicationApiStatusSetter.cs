using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.AppSync;

namespace Epic.Release.Distributed.Actions.API
{
    /// <summary>
    /// Sets one application's update status for a version and can keep it from being reset.
    /// ApplicationApiStatusRemover undoes both.
    /// </summary>
    internal class ApplicationApiStatusSetter : ObservableOperationBase
    {
        private IApplicationStatusApiHandler _statusApiHandler;

        private ApplicationApiStatusSetterModel _model;

        public ApplicationApiStatusSetter(IApplicationStatusApiHandler statusApiHandler, ApplicationApiStatusSetterModel model)
        {
            _statusApiHandler = statusApiHandler ?? throw new ArgumentNullException(nameof(statusApiHandler));
            _model = model ?? throw new ArgumentNullException(nameof(model));
        }

        public override void Execute()
        {
            // The status is always set first. The flag below only decides whether the status
            // survives the reset.
            _statusApiHandler.SetUpdateStatus(_model.Version, _model.Application, _model.Status);

            // This is needed when an action tries to change the status of an Application and
            // then end the agent run / reboot the machine. In this scenario, the change in
            // status will not show since Reset is used after 'Update' is computed to ensure
            // we have one result for each application. By having the below logic, that
            // Application gets added to the list of applications that should not be reset.
            if (_model.PersistStatusAfterAgentRunEnds)
            {
                _statusApiHandler.AddApplicationNotToClear(_model.Version, _model.Application);
            }
        }
    }
}
