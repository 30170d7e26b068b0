using System.Management.Automation;
using System.ServiceProcess;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Service.Commands
{
   /// <summary>
   /// Enables an ECSM service: if the selected services are already
   /// running, no change in state is made; this command will also
   /// change the service start mode to <i>automatic</i> if it is not.
   /// When present, this cmdlet writes a status indicating
   /// success of all enable commands executed.
   /// </summary>
   /// <remarks>
   /// Inputs:
   ///   Array of Name
   ///   An array containing ECSM service names.
   /// 
   /// Outputs:
   ///   Boolean
   ///   True if all service enable commands were successful or no issues were found; False otherwise.
   /// </remarks>
   [Cmdlet(VerbsLifecycle.Enable, "ECSMService", RemotingCapability = RemotingCapability.OwnedByCommand)]
   public class EnableECSMServiceCommand : StartECSMServiceCommand
   {
      private const string CmdletVerb = VerbsLifecycle.Enable;

      /// <summary>
      /// The cmdlet name assigned to this instance (the result of joining the verb
      /// and noun names, with a dash separating them.
      /// </summary>
      public const string CmdletName = CmdletVerb + "-" + CmdletNoun;

      protected override ServiceStartMode? DesiredStartMode {
         // The start mode is set to Automatic before the service is started. A service that is
         // already running only has its start mode corrected.
         get { return ServiceStartMode.Automatic; }
      }
   }
}
