using System;
using System.Management.Automation;
using System.ServiceProcess;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Administration.Service.Commands
{
   /// <summary>
   /// Provides a base class to facilitate calling a command
   /// on an ECSM service. The method CommandService should
   /// be overridden by derivations.
   /// </summary>
   public abstract class ECSMServiceCommandBase : Cmdlet
   {
      /// <summary>
      /// The noun for the cmdlet commands produced by this type.
      /// </summary>
      protected const string CmdletNoun = "ECSMService";

      /// <summary>
      /// Seconds to wait for the desired status when the caller gives no WaitSeconds.
      /// </summary>
      private const int DefaultWaitSeconds = 30;

      /// <summary>
      /// Initializes a new instance of the <see cref="ECSMServiceCommandBase"/> class.
      /// </summary>
      /// <remarks>
      /// The <see cref="WaitSeconds"/> are initialized to 30
      /// by default.
      /// </remarks>
      protected ECSMServiceCommandBase()
      {
         this.WaitSeconds = DefaultWaitSeconds;
      }

      /// <summary>
      /// Gets or sets the name of the ECSM service commanded by this instance.
      /// </summary>
      /// <value>The name which idenitfies a service.</value>
      [Parameter(ValueFromPipelineByPropertyName = true, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// Gets or sets the wait seconds, which specifies the number of seconds to
      /// wait for the service to enter the <see cref="DesiredStatus"/>.
      /// </summary>
      /// <value>The number of seconds to wait before timing out.</value>
      [Parameter(ValueFromPipelineByPropertyName = true, Mandatory = false)]
      [ValidateNotNull]
      public int WaitSeconds { get; set; }

      /// <summary>
      /// Gets the desired start mode of the service, if any.
      /// </summary>
      /// <value>
      /// A non-<c>null</c> value sets the service to the corresponding start mode.
      /// A non-<c>null</c> value of <see cref="ServiceStartMode.Disabled"/>
      /// will require that <see cref="DesiredStatus"/> must as well be set to <c>Stopped</c>.
      /// A <c>null</c> value leaves the service start mode unchanged. Must not be modified
      /// within the derived command (e.g. any accesses to this value will be the same, so caching is
      /// not required).
      /// </value>
      /// <seealso cref="DesiredStatus"/>
      protected virtual ServiceStartMode? DesiredStartMode {
         get { return null; }
      }

      /// <summary>
      /// Gets the status to which the service must be commanded, if any.
      /// </summary>
      /// <value>
      /// A non-<c>null</c> value will command the <see cref="Name"/> to
      /// reach the <see cref="ServiceControllerStatus"/>.
      /// <c>null</c> leaves the status unchanged. Must not be modified
      /// within the derived command (e.g. any accesses to this value will be the same, so caching is
      /// not required).
      /// </value>
      /// <seealso cref="DesiredStartMode"/>
      protected abstract ServiceControllerStatus? DesiredStatus { get; }

      /// <summary>
      /// Gets the service command verb the type performs, if any.
      /// </summary>
      /// <value>
      /// A non-<c>null</c> value will use the verb to write the description of
      /// the command being executed.
      /// <c>null</c> value could be the result of the verb not being important.
      /// Must not be modified
      /// within the derived command (e.g. any accesses to this value will be the same, so caching is
      /// not required).
      /// </value>
      protected abstract string ServiceCommandVerb { get; }

      /// <summary>
      /// Gets a value indicating whether a missing service is okay (e.g. the desired state of the
      /// service may still be achieved by this command if the service does not exist).
      /// </summary>
      ///
      /// <value><c>true</c> if no error is written when a specified service is missing; otherwise,
      /// <c>false</c> and an error is written to the standard error stream when a specified
      /// service is missing.</value>
      protected virtual bool IsMissingServiceOkay
      {
         get { return false; }
      }

      /// <summary>
      /// Processes the pipeline record for this instance.
      /// </summary>
      protected override void ProcessRecord()
      {
         // One Boolean is written per record. It is true only if every named service ended in the
         // desired state without error.
         bool wasAnyFailurePresent = false;

         foreach (var serviceName in Name)
         {
            using (IExtendedServiceController service = new ExtendedServiceController(serviceName))
            {
               if(service.Exists == false)
               {
                  // When a missing service is allowed, it is skipped and does not count as a
                  // failure.
                  if (IsMissingServiceOkay)
                  {
                     WriteVerbose("Service " + serviceName + " is not installed on " + Environment.MachineName + ".");
                     continue;
                  }

                  wasAnyFailurePresent = true;
                  this.WriteError(PowerShellHelper.Translate(
                     Knowledgebase.GetServiceMissing(serviceName, Environment.MachineName, this))
                  );
                  continue;
               }

               if(!UpdateServiceIfNeeded(service))
               {
                  wasAnyFailurePresent = true;
                  continue;
               }
            }
         }

         this.WriteObject(!wasAnyFailurePresent);
      }

      private bool UpdateServiceIfNeeded(IExtendedServiceController service)
      {                  
         // A null DesiredStatus never equals a service status, so that case always goes to
         // UpdateStatusAndStartType.
         if (service.Status == DesiredStatus)
         {
            this.WriteVerbose("Service " + service.ServiceName + " on " + Environment.MachineName + " is already " + DesiredStatus.ToString().ToLowerInvariant() + ".");
            // The service is already in the desired status, so only the start mode may still need
            // changing.
            return (DesiredStartMode == null || UpdateStartTypeIfNeeded(service));
         }

         return UpdateStatusAndStartType(service);
      }

      private bool UpdateStatusAndStartType(IExtendedServiceController service)
      {
         try
         {
            if (DesiredStartMode != null)
            {
               // Any start mode other than Disabled is set before the command. Disabled is set in
               // WaitForUpdatedStatus after the service reaches DesiredStatus.
               if ((DesiredStartMode != ServiceStartMode.Disabled) && (UpdateStartTypeIfNeeded(service) == false))
               {
                  return false;
               }
            }

            this.CommandService(service);
         }
         catch (Exception ex)
         {
            // Exceptions from changing the start mode or commanding the service become one
            // control-failure error for this service.
            this.WriteError(PowerShellHelper.Translate(
               Knowledgebase.GetServiceControlFailure(service.ServiceName, Environment.MachineName, ex, this))
            );
            return false;
         }

         return WaitForUpdatedStatus(service);
      }

      private bool WaitForUpdatedStatus(IExtendedServiceController service)
      {
         if (DesiredStatus == null)
         {
            // With no status to wait for, Disabled is never applied on this path.
            return true;
         }

         try
         {
            // A timeout becomes an error and false. Any other exception from the wait goes to the
            // caller.
            service.WaitForStatus((ServiceControllerStatus)DesiredStatus, TimeSpan.FromSeconds(WaitSeconds));

            this.WriteVerbose(this.ServiceCommandVerb + " service " + service.ServiceName + " on " + Environment.MachineName + ".");

            if(DesiredStartMode == ServiceStartMode.Disabled)
            {
               return UpdateStartTypeIfNeeded(service);
            }
         }
         catch (System.ServiceProcess.TimeoutException timeout)
         {
            this.WriteError(PowerShellHelper.Translate(GetTimeoutError(service.ServiceName, Environment.MachineName, WaitSeconds, timeout)));
            return false;
         }

         return true;
      }


      private bool UpdateStartTypeIfNeeded(IExtendedServiceController service)
      {
         if (service.StartType == DesiredStartMode)
         {
            this.WriteVerbose("Service " + service.ServiceName + " on " + Environment.MachineName + " is already set to " + DesiredStartMode.ToString().ToLowerInvariant() + " start mode.");
         }
         else
         {
            try
            {
               // Only a Win32Exception from the update is turned into an error and false.
               service.UpdateStartType((ServiceStartMode)DesiredStartMode);
               this.WriteVerbose("Service " + service.ServiceName + " on " + Environment.MachineName + " set to " + DesiredStartMode.ToString().ToLowerInvariant() + " start mode.");
            }
            catch (System.ComponentModel.Win32Exception exception)
            {
               this.WriteError(PowerShellHelper.Translate(
                  Knowledgebase.GetServiceControlFailure(service.ServiceName, Environment.MachineName, exception, this))
               );
               return false;
            }
         }

         return true;
      }

      /// <summary>
      /// When overridden, commands the service per the derived type.
      /// </summary>
      ///
      /// <exception cref="ArgumentNullException">When <paramref name="service"/> is <c>null</c>.</exception>
      /// <param name="service">The service instance to command.</param>
      protected abstract void CommandService(IExtendedServiceController service);

      /// <summary>
      /// Gets the timeout error for the service and time waiting.
      /// </summary>
      /// <param name="serviceName">The name of the service.</param>
      /// <param name="machineName">The machine name that the service resides on.</param>
      /// <param name="seconds">The total amount of time waited.</param>
      /// <param name="timeoutException">The timeout exception that occurred, if any.</param>
      /// <returns>The error to output.</returns>
      protected abstract ErrorData GetTimeoutError(string serviceName, string machineName, int seconds, Exception timeoutException);
   }
}
