/*
 * Hosts an ExternalMethods instance in its own AppDomain, which loads assemblies from basePath and
 * shadow-copies them into a staging directory, and exposes a proxy to that instance. Dispose
 * unloads the domain first and then disposes the staging directory.
 */
using System;
using Epic.Release.IO;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers.ExternalMethods;

internal class ExternalAppDomainHandler : IDisposable
{
    /// <summary>
    /// Shared by all instances and incremented atomically, so each domain gets a distinct name
    /// ending in 1, 2, 3 and so on.
    /// </summary>
    private static int s_instanceCount;

    private readonly StagingDirectory _shadowCopyDirectory;
    private readonly AppDomain _appDomain;

    private bool _disposed;

    public ExternalAppDomainHandler(string basePath)
    {
        _shadowCopyDirectory = new StagingDirectory();

        _appDomain = AppDomain.CreateDomain(
            GenerateUniqueAppDomainName(),
            null,
            new AppDomainSetup
            {
                ApplicationBase = basePath,
                ShadowCopyFiles = "true",
                CachePath = _shadowCopyDirectory.TempDirectory.FullName
            });

        // The object is created inside the new domain, so callers hold a proxy to it.
        ExternalMethodsProxy = (ExternalMethods)_appDomain.CreateInstanceFromAndUnwrap(typeof(ExternalMethods).Assembly.CodeBase, typeof(ExternalMethods).FullName);
    }

    private static string GenerateUniqueAppDomainName()
    {
        return $"EpicKuiperInterconnectAppDomain{System.Threading.Interlocked.Increment(ref s_instanceCount)}";
    }

    public virtual ExternalMethods ExternalMethodsProxy { get; }

    #region IDisposable implementation

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            // Set before cleanup, so a second Dispose call does nothing.
            _disposed = true;
            if (disposing)
            {
                AppDomain.Unload(_appDomain);
                _shadowCopyDirectory.Dispose();
            }
        }
    }

    #endregion
}
