/*
 * Lets the generic factory base build InvokeKioskSetupExecutable operations; Create uses the
 * convenience constructor, so the real registry, process runner and file system are always used.
 */
using Epic.Release.Diagnostics;


namespace DorroRio.Shell.Distributed.Actions
{
    public class InvokeKioskSetupExecutableFactory: ObservableOperationFactoryBase<InvokeKioskSetupExecutableModel>
    {
        #region Overrides of ObservableOperationFactoryBase<InvokeKioskSetupExecutableModel>
        /// <inheritdoc />
        protected override IObservableOperation Create(InvokeKioskSetupExecutableModel model)
        {
            return new InvokeKioskSetupExecutable(model);
        }
        #endregion
    }
}
