/*
 * Shares one Satellite AppDomain among callers under a single lock. Enter creates it on first use
 * through Marshaller and counts each caller. Exit takes the count back down. Each successful Enter
 * needs exactly one matching Exit.
 */
using System;

namespace Epic.Release.Distributed.ClientApi
{
    internal class AppDomainManager
    {
        private readonly object _lockObj = new object();

        private int _count;
        private AppDomain _appDomain;

        public AppDomain Enter()
        {
            lock ( _lockObj )
            {
                if ( _appDomain == null
                     && !CrossDomain.Marshaller.TryGetAppDomain( out _appDomain ) )
                {
                    // The count is left unchanged here, so a caller that gets null must not call
                    // Exit.
                    return null;
                }

                _count++;
                return _appDomain;
            }
        }

        public void Exit(bool disposing)
        {
            lock ( _lockObj )
            {
                _count--;

                // If the last Exit comes from a finalizer (disposing is false), the domain stays
                // loaded and the next Enter reuses it.
                if ( _count == 0
                     && disposing )
                {
                    CrossDomain.Marshaller.DisposeSatelliteDomain( _appDomain );
                    _appDomain = null;
                }
            }
        }
    }
}
