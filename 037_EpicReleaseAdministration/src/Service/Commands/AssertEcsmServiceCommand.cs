using System;
using System.Management.Automation;
using System.ServiceProcess;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Administration.Service.Commands
{
   /// <summary>
   /// Asserts that one or more ECSM services are present on the computer and are owned by a user other than LocalSystem.
   /// </summary>
   /// <remarks>
   /// Inputs:
   ///   Array of Name
   ///   An array containing ECSM service names.
   /// 
   /// Outputs:
   ///   Boolean
   ///   True if all wildcarded service names specified resolve to actual ECSM service names; False otherwise. Outputs True if no ECSM services could be found for the specified names.
   /// </remarks>
   [Cmdlet(VerbsLifecycle.Assert, "EcsmService", RemotingCapability = RemotingCapability.OwnedByCommand)]
   public class AssertEcsmServiceCommand : Cmdlet
   {
      private const string CmdletVerb = VerbsLifecycle.Assert;
      private const string CmdletNoun = "EcsmService";

      /// <summary>
      /// The cmdlet name assigned to this instance (the result of joining the verb
      /// and noun names, with a dash separating them.
      /// </summary>
 #pragma warning disable 1591 // no need for xmldoc on the fields
      public const string Cmdlet = CmdletVerb + "-" + CmdletNoun;
#pragma warning restore 1591

      #region Parameters

      /// <summary>
      /// Gets or sets the name of the services to check.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// Gets or sets the service account to check.
      /// </summary>
      [Parameter(Mandatory = true)]
      public ServiceAccount ServiceAccount { get { return (ServiceAccount)_serviceAccount; } set { _serviceAccount = value; } }

      private object _serviceAccount;

      /// <summary>
      /// Only required if the AssertEcsmService is verifying the ecsm service username.
      /// </summary>
      [Parameter]
      public PSCredential ServiceAccountUserCredential { get; set; }
      #endregion

      /// <summary>
      /// Processes the pipeline record for this instance.
      /// </summary>
      protected override void ProcessRecord()
      {
         // Names, account and the optional credential go to the verifier, and a new one is built
         // for each record.
         var serviceAccountVerifier = new ServiceAccountVerifier(Name, ServiceAccount, ServiceAccountUserCredential);

         // The observer is disposed as soon as VerifyServices returns, so it covers only this
         // record's verification.
         using (new CmdletObserver(this, serviceAccountVerifier))
         {
            serviceAccountVerifier.VerifyServices();
         }
      }
   }
}
