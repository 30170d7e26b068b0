using System;

namespace Epic.Release.Deployment.Package.Adapters {
    public interface IDisposableAppDomain : IDisposable {
        AppDomain WrappedAppDomain { get; }
    }
}
