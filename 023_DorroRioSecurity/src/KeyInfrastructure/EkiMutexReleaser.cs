using System;

namespace DorroRio.Security.KeyInfrastructure
{
    /// <summary>
    /// Class responsible for releasing the lock that was obtained from a <see cref="EpicKeyInfrastructure"/>
    /// </summary>
    internal sealed class EkiMutexReleaser : IDisposable
    {
        private readonly EpicKeyInfrastructure _eki;
        private bool _isDisposed;

        internal EkiMutexReleaser(EpicKeyInfrastructure eki)
        {
            _eki = eki;
        }

        public void Dispose()
        {
            // A repeated Dispose does nothing, so one releaser releases the mutex at most once. It
            // must run on the thread that obtained the lock.
            if (_isDisposed)
            {
                return;
            }

            _eki.ReleaseLock();

            _isDisposed = true;
        }
    }
}
