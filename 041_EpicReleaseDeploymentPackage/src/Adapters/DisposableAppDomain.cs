/*
 * Wraps an AppDomain so that disposing or finalizing the wrapper unloads it at most once.
 */
using System;

namespace Epic.Release.Deployment.Package.Adapters {
    internal class DisposableAppDomain : IDisposableAppDomain, IDisposable {
        private bool _disposed = false;

        internal DisposableAppDomain(AppDomain appDomain) {
            WrappedAppDomain = appDomain ?? throw new ArgumentNullException(nameof(appDomain));
        }

        ~DisposableAppDomain() {
            // The finalizer path still unloads the domain, since Dispose ignores the disposing
            // flag.
            Dispose(false);
        }

        public AppDomain WrappedAppDomain {
            get;
        }

        public void Dispose() {
            Dispose(true);
            // Skips the finalizer once explicit disposal has run.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (_disposed) {
                return;
            }

            if (WrappedAppDomain != null) {
                try {
                    AppDomain.Unload(WrappedAppDomain);
                }
                catch {
                    // ignore
                    // might already be unloaded
                }
            }

            // Set even if Unload threw, so a failed unload is never retried.
            _disposed = true;
        }
    }
}
