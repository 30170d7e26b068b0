using System.Management.Automation;
using System.ServiceProcess;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Service.Commands
{
   /// <summary>
   /// Disables an ECSM service (if required): if the selected services are already
   /// disabled and stopped, its state remains unchanged. When present, this cmdlet writes
   /// a status indicating success of all disable commands executed.
   /// </summary>
   /// <remarks>
   /// Inputs:
   ///   Array of Name
   ///   An array containing ECSM service names.
   /// 
   /// Outputs:
   ///   Boolean
   ///   True if all service disable commands were successful or no issues were found; False otherwise.
   /// </remarks>
   [Cmdlet(VerbsLifecycle.Disable, "ECSMService", RemotingCapability = RemotingCapability.OwnedByCommand)]
   public sealed class DisableECSMServiceCommand : StopECSMServiceCommand
   {
      private const string CmdLetVerb = VerbsLifecycle.Disable;
      /// <summary>
      /// The cmdlet name assigned to this instance (the result of joining the verb
      /// and noun names, with a dash separating them.
      /// </summary>
      public const string CmdletName = CmdLetVerb + "-" + CmdletNoun;

      /// <summary>
      /// The base class applies Disabled only after the service reaches the stopped status, never
      /// before the stop command.
      /// </summary>
      protected override ServiceStartMode? DesiredStartMode
      {
         get { return ServiceStartMode.Disabled; }
      }
   }
}
