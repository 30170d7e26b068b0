/*
 * Factory that turns an EnableProxyExecutorInput into an EnableProxy operation for the observable
 * operation framework.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    public class EnableProxyFactory : ObservableOperationFactoryBase<EnableProxyExecutorInput>
    {
        protected override IObservableOperation Create(EnableProxyExecutorInput configuration)
        {
            return new EnableProxy(configuration);
        }
    }
}
