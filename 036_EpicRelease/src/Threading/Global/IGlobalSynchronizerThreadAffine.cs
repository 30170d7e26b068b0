/*
 * Offers synchronous counterparts of the async synchronizer's availability check and acquisition.
 */
using System;

namespace Epic.Release.Threading.Global {

    public interface IGlobalSynchronizerThreadAffine : IGlobalSynchronizerRoot, IDisposable {
        bool IsAvailable();
        IDisposable Obtain();
    }

}
