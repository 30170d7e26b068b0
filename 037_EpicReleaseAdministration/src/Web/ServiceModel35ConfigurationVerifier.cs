using System;
using System.Linq;
using Epic.Release.Diagnostics;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
 /// <summary>
 /// Checks that a WCF web application has a <c>.svc</c> handler mapping (needed to know when
 /// <see cref="Microsoft.ServiceModel"/> is running and should intercept certain requests).
 /// </summary>
 /// <remarks>
 /// The method expected in the <c>.svc</c> handler mapping is
 /// <code lang="xml">
 /// <module name="ServiceModel" preCondition="managedHandler,runtimeVersionv2.0" />
 /// </code>
 /// </remarks>
 public class ServiceModel35ConfigurationVerifier : AutomationObservableBase, IIisConfigurationVerifier {

  internal const string SectionPath = "system.webServer/modules",
                        NameElementId = "name",
                        ModuleName = "ServiceModel",
                        PreconditionAttributeName = "preCondition",
                        PreconditionValue = "managedHandler,runtimeVersionv2.0";

  /// <returns>
  ///   <c>true</c> if the configuration has a module with the correct <see cref="ModuleName"/> and
  ///   <see cref="PreconditionAttributeName"/>, <c>false</c> if not.
  /// </returns>
  /// <inheritdoc/>
  public bool Verify(Configuration configuration) {
   if(configuration == null)
    throw new ArgumentNullException(nameof(configuration));

   // SingleOrDefault throws if more than one module is named ServiceModel. A missing section or
   // module yields null.
   ConfigurationElement modulesElement =
    configuration.GetSection(sectionPath: SectionPath)
                 ?.GetCollection()
                 .SingleOrDefault(el => el[NameElementId].ToString() == ModuleName);

   // Exact, case-sensitive match: "runtimeVersionv2.0,managedHandler" fails even though it has the
   // same tokens. A missing module returns false.
   return modulesElement?[PreconditionAttributeName].ToString() == PreconditionValue;
  }
 }
}
