/*
 * Holds the name, millisecond timeout and explicit release that synchronizer interfaces share.
 */
using System;

namespace Epic.Release.Threading.Global {

    public interface IGlobalSynchronizerRoot : IDisposable {
        string Name { get; }
        int TimeoutMilliseconds { get; }
        void Release();
    }

}
