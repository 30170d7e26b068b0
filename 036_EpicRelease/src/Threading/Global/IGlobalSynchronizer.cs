/*
 * Adds awaitable availability checks and acquisition to the root synchronizer contract, with
 * acquisition yielding an IDisposable.
 */
using System;
using System.Threading.Tasks;

namespace Epic.Release.Threading.Global {

    public interface IGlobalSynchronizer : IGlobalSynchronizerRoot, IDisposable {
        Task<bool> IsAvailableAsync();
        Task<IDisposable> ObtainAsync();
    }

}
