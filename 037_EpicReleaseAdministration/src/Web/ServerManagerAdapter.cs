/*
 * Wraps an IIS ServerManager and hands out sites, application pools and the applicationHost
 * configuration as adapters. Lookups by name follow the Try pattern, returning false with a null
 * adapter when the name is not found. CommitChanges saves edits made through the adapters, and
 * Dispose disposes the wrapped manager.
 */
using System;
using System.Collections.Generic;
using Microsoft.Web.Administration;
using Site = Microsoft.Web.Administration.Site;

namespace Epic.Release.Administration.Web
{
 /// <summary>
 /// Adapter for <see cref="ServerManager"/>.
 /// </summary>
 public class ServerManagerAdapter : IServerManagerAdapter, IDisposable
 {
  private readonly ServerManager _serverManager;

  #region constructor

  /// <summary>
  /// Creates its own ServerManager, which Dispose releases.
  /// </summary>
  public ServerManagerAdapter() : this(new ServerManager()) { }

  /// <summary>
  /// A supplied manager is also disposed by Dispose.
  /// </summary>
  internal ServerManagerAdapter(ServerManager serverManager)
  {
   _serverManager = serverManager ?? throw new ArgumentNullException(nameof(serverManager));
  }
  #endregion
  #region public methods

  /// <summary>
  /// Lazy iterator: each site is wrapped only as the caller enumerates.
  /// </summary>
  public IEnumerable<ISiteAdapter> Sites()
  {
   foreach(Site site in _serverManager.Sites) {
    yield return new SiteAdapter(site);
   }
  }

  public bool TryGetSite(string websiteName, out ISiteAdapter siteAdapter)
  {
   Site website = _serverManager.Sites[websiteName];
   if(website != null) {
    siteAdapter = new SiteAdapter(website);
    return true;
   }

   siteAdapter = null;
   return false;
  }

  public bool TryGetAppPool(string appPoolName, out IApplicationPoolAdapter applicationPoolAdapter)
  {
   ApplicationPool appPool = _serverManager.ApplicationPools[appPoolName];
   if(appPool != null) {
    applicationPoolAdapter = new ApplicationPoolAdapter(appPool);
    return true;
   }

   applicationPoolAdapter = null;
   return false;
  }

  public void CommitChanges()
  {
   // Writes the pending changes made through objects obtained from this same manager.
   _serverManager.CommitChanges();
  }

  public IConfigurationAdapter GetApplicationHostConfiguration()
  {
   return new ConfigurationAdapter(_serverManager.GetApplicationHostConfiguration());
  }

  public void Dispose()
  {
   _serverManager.Dispose();
  }
  #endregion
 }
}
