using System;
using Epic.Release.Distributed.RunContext;

namespace Epic.Release.Distributed
{
    /// <summary>
    /// Creates the client context of one agent run and holds it, so that the executers, queues and requests that take
    /// no context get the most recently created one. Disposing the factory disposes that context.
    /// </summary>
    public class ClientContextFactory : IDisposable
    {
        private static readonly object Lock = new object();
        private static IClientContext _current;
        private readonly IClientContext _context;

        public ClientContextFactory(RunType runType, IRunContextControllers runContextControllers, ICancelable cancelable, bool isForce)
        {
            _context = new ClientContext(runType, runContextControllers, cancelable, isForce);
            lock (Lock)
            {
                _current = _context;
            }
        }

        internal static IClientContext GetClientContext()
        {
            lock (Lock)
            {
                return _current ?? throw new InvalidOperationException("No client context has been created.");
            }
        }

        public void Dispose()
        {
            lock (Lock)
            {
                if (ReferenceEquals(_current, _context))
                {
                    _current = null;
                }
            }

            _context.Dispose();
        }
    }
}
