/*
 * Starts or stops each service named in the model, one after another. For each name it builds an
 * update configuration and an operator factory, gets a disposable operator, and forwards that
 * operator's events through this operation while the work runs. If the service exists, it is
 * ensured stopped when ShouldStop is set and ensured running otherwise. A missing service gives
 * either a warning or a non-continuable error, and any exception ends the whole run.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Deployment.Actions
{
    /// <summary>
    ///     The set service state.
    /// </summary>
    internal class SetServiceState : ObservableOperationBase
    {
        /// <summary>
        ///     The _model.
        /// </summary>
        private readonly SetServiceStateModel _model;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SetServiceState" /> class.
        /// </summary>
        /// <param name="model">
        ///     The model.
        /// </param>
        public SetServiceState(SetServiceStateModel model) => _model = model ?? throw new ArgumentNullException(nameof(model));

        /// <summary>
        ///     Executes the operation.
        /// </summary>
        public override void Execute()
        {
            try
            {
                foreach (var serviceName in _model.ServiceNames)
                {
                    IServiceUpdateConfiguration config = new ServiceUpdateConfiguration(serviceName);
                    var factory = new ServiceOperatorFactory(config, false);

                    using (var svcOperator = factory.GetServiceOperator())
                    {
                        // The subscription covers only this one service's work; it is disposed
                        // before the operator itself.
                        using (this.SubscribeTo(svcOperator))
                        {
                            if (!svcOperator.ServiceExists)
                            {
                                // The warning path applies only when stopping with the flag set;
                                // when starting, a missing service is always an error.
                                if (_model.ShouldStop && _model.OnlyWarnIfNotExistsAndStopping)
                                {
                                    OnWarning($"The service {serviceName} does not exist. No action will be taken.");
                                    continue;
                                }

                                OnError(
                                    new ErrorData(
                                        new InvalidOperationException($"The service {serviceName} does not exist."),
                                        string.Empty,
                                        ErrorDataType.NonContinuableException,
                                        this));
                                // Ends the loop, so with names A, B, C and B missing, A has
                                // already been changed, B is reported and C is never touched.
                                break;
                            }

                            if (_model.ShouldStop)
                            {
                                svcOperator.EnsureServiceIsStopped();
                            }
                            else
                            {
                                svcOperator.EnsureServiceIsRunning();
                            }
                        }
                    }
                }
            }
            catch (Exception generalException)
            {
                // Reported with null context rather than the service name; any earlier services
                // keep their new state.
                OnError(new ErrorData(generalException, string.Empty, ErrorDataType.NonContinuableException, null));
                OnDebug(generalException);
            }
        }
    }
}
