using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// A wrapper that can be configured with a method and provides run capabilities.
    /// </summary>
    public class LocateAndRunExeFactory : ObservableOperationFactoryBase<LocateAndRunExeModel, IDistributedOperationResult>
    {
        #region Methods

        /// <summary>
        /// The configuration is handed to LocateAndRunExe with no null check in this factory.
        /// </summary>
        protected override IObservableOperation<IDistributedOperationResult> Create(LocateAndRunExeModel configuration)
        {
            return new LocateAndRunExe(configuration);
        }

        #endregion Methods
    }
}
