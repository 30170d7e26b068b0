/*
 * Wraps the given ITestDotNetModel, such as one of the fixed version models, in a new TestDotNet
 * operation.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Actions.DotNet
{
    public class TestDotNetFactory : ObservableOperationFactoryBase<ITestDotNetModel>
    {
        protected override IObservableOperation Create(ITestDotNetModel configuration)
        {
            return new TestDotNet(configuration);
        }
    }
}
