/*
 * Wraps an IIS Site, giving its name and Try-pattern lookup of its applications by name, which
 * yields false and a null adapter when the application is absent.
 */
using System;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
 /// <summary>
 /// Adapter for <see cref="Site"/>.
 /// </summary>
 public class SiteAdapter : ISiteAdapter
 {
  private readonly Site _site;

  internal SiteAdapter(Site site)
  {
   _site = site ?? throw new ArgumentNullException(nameof(site));
  }

  /// <summary>
  /// The indexer gives null for an unknown name, which becomes a false result.
  /// </summary>
  public bool TryGetApplication(string applicationName, out IApplicationAdapter applicationAdapter)
  {
   Application application = _site.Applications[applicationName];
   if(application != null) {
    applicationAdapter = new ApplicationAdapter(application);
    return true;
   }

   applicationAdapter = null;
   return false;
  }

  public string SiteName => _site.Name;
 }
}
