using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.Management;
using System.Management.Automation;
using System.Security.Principal;
using System.ServiceProcess;
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.IO;
using Epic.Release.Security;
using Epic.Release.Service;

namespace Epic.Release.Administration.Service
{
   /// <summary>
   /// Provides for the installation, validation and removal of a WindowsService.
   /// </summary>
   public class WindowsServiceInstaller : InstallablePackageBase
   {
      // see here https://msdn.microsoft.com/en-us/library/windows/desktop/bb545671(v=vs.85).aspx
      private const string LogOnAsService = "SeServiceLogonRight";

      // see here http://www.pinvoke.net/default.aspx/advapi32/LsaOpenPolicy.html
      private const uint PolicyLookupNames = 0x00000800;
      private const uint PolicyCreateAccount = 0x00000010;

      /// <summary>
      /// Grants the log-on-as-a-service right to the user account before a User-account service is
      /// installed.
      /// </summary>
      private ServiceAccountHelper _serviceAccountHelper = new ServiceAccountHelper();

      /// <summary>
      /// Gets or sets the name of the service.
      /// </summary>
      /// <value>The name property denotes the name of the service.</value>
      public string Name { get; set; }

      /// <summary>
      /// Gets or sets the display name of the service.
      /// </summary>
      /// <value>The display name property sets the user-friendly 
      /// name that identifies the service.</value>
      public string DisplayName { get; set; }

      /// <summary>
      /// Gets or sets the start up type of the service.
      /// </summary>
      /// <value>The start up type property of the service. 
      /// It can be either Automatic, Manual or Disabled.</value>
      /// <remarks>If no value is supplied, the default value is
      /// <see cref="ServiceStartMode.Automatic"/>.</remarks>
      public ServiceStartMode StartUpType { get; set; } = ServiceStartMode.Automatic;

      /// <summary>
      /// Gets or sets the description of the service.
      /// </summary>
      /// <value>The description of the service.</value>
      public string Description { get; set; }

      /// <summary>
      /// Gets or sets the path of the service.
      /// </summary>
      /// <value>The path property of the service denotes the 
      /// physical path of the service executable.</value>
      public string Path { get; set; }

      /// <summary>
      /// Gets or sets the start up parameters of the service.
      /// </summary>
      /// <value>The start up parameters needed by the service executable.</value>
      public string Parameters { get; set; }

      /// <summary>
      /// Gets or sets the service account type of the service.
      /// </summary>
      /// <value>The account property of the service. It can be 
      /// either <see cref="ServiceAccount.LocalSystem"/> (default value), 
      /// <see cref="ServiceAccount.LocalService"/>, 
      /// <see cref="ServiceAccount.NetworkService"/>, or 
      /// <see cref="ServiceAccount.User"/>.</value>
      public ServiceAccount ServiceAccount { get { return (ServiceAccount)_serviceAccount; } set { _serviceAccount = value; } }

      private object _serviceAccount = ServiceAccount.LocalSystem;

      /// <summary>
      /// Gets or sets the service credential used to install the service.
      /// </summary>
      /// <value>The credential used to install service. This credential is required
      /// if the <see cref="ServiceAccount"/> is set to <see cref="ServiceAccount.User"/>.</value>
      public PSCredential ServiceCredential { get; set; }

      /// <summary>
      /// Gets or sets the service failure actions settings used to install the service.
      /// </summary>
      /// <value>The service failure action settings. 
      /// Refer to <see cref="ServiceFailureActionSettings"/> for more information.</value>
      public ServiceFailureActionSettings FailureActionSettings { get; set; }

      /// <summary>
      /// Gets or sets the delayed auto start property of the service.
      /// </summary>
      /// <value>The delayed auto start flag of the service. Setting this to false 
      /// will not delay the auto start of the service. Setting this to true only 
      /// applies if the <see cref="StartUpType"/> is set to <see cref="ServiceStartMode.Automatic"/>.</value>
      public bool? DelayedAutoStart { get; set; }

#pragma warning disable 0419 // Just for the docCref warning
      /// <summary>
      /// Gets or sets the run failure actions on non crash failures. 
      /// </summary>
      /// <value>The run failure actions on non crash failures flag. 
      /// When this is set to false, failure actions will run upon a crash only. 
      /// When it is set to true, failure actions will also run for exits with nonzero exit codes.
      /// Please refer to <cref="SERVICE_FAILURE_ACTIONS_FLAG"/> for more information.
      /// </value>
      /// <remarks>You can only set this flag if <see cref="FailureActionSettings"/> is not null</remarks>
#pragma warning restore 0419
      public bool? RunFailureActionsOnNonCrashFailures { get; set; }

#pragma warning disable 0419 // Just for the docCref warning
      /// <summary>
      /// Gets or sets a value indicating whether to start the service after it has been installed. 
      /// </summary>
      /// <value>Setting this to true will cause the service to start after it has been
      /// installed. Setting this to false will prevent the service from starting after
      /// the installation has completed. Setting this value has no effect unless the 
      /// <see cref="StartUpType"/> is set to <see cref="ServiceStartMode.Automatic"/>.</value>
      /// <remarks>This value only applies to the <see cref="Install(InstallMode)"/> method.</remarks>
#pragma warning restore 0419
      public bool StartAfterInstalled { get; set; } = true;

      /// <summary>
      /// Gets or sets a value indicating whether not to update the non critical settings if the service is already running.
      /// <see cref="DisplayName"/>, <see cref="Description"/>, <see cref="StartUpType"/> <see cref="DelayedAutoStart"/>,
      /// <see cref="FailureActionSettings"/>, <see cref="RunFailureActionsOnNonCrashFailures"/> will not be updated if the service is already running
      /// </summary>
      public bool SuppressNonCriticalSettingsIfRunning { get; set; } = true;

      /// <summary>
      /// Gets the dependencies of the service. 
      /// </summary>
      /// <value>This is a list property which denotes the list of dependent 
      /// services on which this service is dependent upon.</value>
      public IList<string> Dependencies { get; } = new List<string>();

      /// <summary>
      /// Name, DisplayName and Path are always required; a credential is required only for the User
      /// account. CheckStartUpType also reads this to decide whether to compare properties at all.
      /// </summary>
      public override Boolean HasInstallData
      {
         get
         {
            var hasInstallData = !String.IsNullOrEmpty(Name) && !String.IsNullOrEmpty(DisplayName) && !String.IsNullOrEmpty(Path);

            if (ServiceAccount == ServiceAccount.User)
            {
               hasInstallData = hasInstallData && ServiceCredential != null;
            }

            return hasInstallData;
         }
      }

      /// <summary>
      /// Path is required because uninstall builds the /assemblypath parameter from it, just as
      /// install does.
      /// </summary>
      public override Boolean HasUninstallData
      {
         get
         {
            return !String.IsNullOrEmpty(Name) && !String.IsNullOrEmpty(Path);
         }
      }

      /// <summary>
      /// Gets the status of this product.
      /// </summary>
      /// <returns>An <see cref="InstallationStatus"/> instance representing
      /// the installation status of this component, which is one of the 
      /// following values.</returns>
      /// <remarks>
      /// <para>If the <see cref="Name"/> is not specified, the status is
      /// <see cref="InstallationStatus.Unknown"/>.</para>
      /// </remarks>
      protected override InstallationStatus GetStatus()
      {
         // Without a name there is nothing to look up, so the status is Unknown rather than
         // NotInstalled.
         if (String.IsNullOrEmpty(Name))
         {
            OnError(Knowledgebase.GetMissingServiceNameError(this));
            return InstallationStatus.Unknown;
         }

         try
         {
            using (var localService = new ExtendedServiceController(Name))
            {
               if (!localService.Exists)
               {
                  OnVerbose(String.Format("The {0} service cannot be found.", Name));
                  return InstallationStatus.Absent;
               }

               // A service that should be running but is not is a mismatch even if every setting
               // matches. StartPending counts as running.
               bool isCurrentServiceEffectivelyRunning = IsServiceEffectivelyRunning(localService.Status);
               if (ShouldServiceBeRunning() && !isCurrentServiceEffectivelyRunning)
               {
                  OnVerbose(String.Format("The {0} service is not running but is expected to be running", Name));
                  return InstallationStatus.InstalledInDifferentConfiguration;
               }
               // The executable path, account name, description and start mode are read from the
               // WMI Win32_Service instance for this service.
               using (var managementObject = new ManagementObject(String.Format("Win32_Service.Name='{0}'", localService.ServiceName)))
               {
                  // Path and account mismatches return at once.
                  // SuppressNonCriticalSettingsIfRunning never hides them, unlike the settings
                  // collected below.
                  if (!CheckServicePath(managementObject, localService.ServiceName))
                  {
                     return InstallationStatus.InstalledInDifferentConfiguration;
                  }

                  // This may be RequiresIntervention or FileSystemError (a SID lookup failed), and
                  // it is passed on unchanged.
                  var serviceAccountInstallStatus = GetServiceAccountInstallStatus(managementObject, localService.ServiceName);
                  if (serviceAccountInstallStatus != InstallationStatus.Installed)
                  {
                     return serviceAccountInstallStatus;
                  }

                  // All non-critical mismatches are gathered first, so a single warning can list
                  // every one of them.
                  var nonMatchingAttributes = new List<string>();
                  if (!CheckStartUpType(localService, managementObject))
                  {
                     nonMatchingAttributes.Add("start up type");
                  }
                  if (!CheckDelayedAutoStart(localService))
                  {
                     nonMatchingAttributes.Add("delayed auto-start");
                  }
                  if (!CheckFailureActions(localService))
                  {
                     nonMatchingAttributes.Add("failure actions");
                  }
                  if (!CheckRunFailureActionsOnNonCrashFailures(localService))
                  {
                     nonMatchingAttributes.Add("run failure actions on non-crash failures");
                  }

                  if (nonMatchingAttributes.Count > 0)
                  {
                     // For a running service with suppression on, the mismatches are only warned
                     // about and the status falls through to Matches. This keeps the running
                     // service from being stopped and reinstalled.
                     if (SuppressNonCriticalSettingsIfRunning && isCurrentServiceEffectivelyRunning)
                     {
                        OnWarning(
                           "Since "
                           + localService.ServiceName
                           + " service is running, the following settings will not be updated: "
                           + String.Join(", ", nonMatchingAttributes) + "."
                           // don't want the hard warning only then will the installation abort
                           , EventContexts.Custom);
                     }
                     else
                     {
                        // RequiresIntervention makes InstallInternal stop and uninstall the
                        // service before installing it again.
                        return InstallationStatus.InstalledInDifferentConfiguration;
                     }
                  }
               }

               OnVerbose(String.Format("The {0} service is installed.", localService.ServiceName));
               return InstallationStatus.Installed;
            }
         }
         catch (Exception ex)
         {
            // Any failure, including a WMI query failure, gives Unknown instead of guessing a
            // status.
            OnError(Knowledgebase.GetUnexpectedServiceReadStatusError(ex, this));
            OnDebug(ex);
            return InstallationStatus.Unknown;
         }
      }

      /// <summary>
      /// StartPending counts as running, so a service that is still starting is not treated as
      /// stopped.
      /// </summary>
      private bool IsServiceEffectivelyRunning(ServiceControllerStatus serviceStatus)
      {
         return serviceStatus == ServiceControllerStatus.Running || serviceStatus == ServiceControllerStatus.StartPending;
      }

      /// <summary>
      /// The stored image path is trimmed and compared case-insensitively with the expected value.
      /// </summary>
      private bool CheckServicePath(ManagementObject managementObject, String currentServiceName)
      {
         var existingServicePath = FileSystemOperations.TrimSeparators(managementObject.GetPropertyValue("PathName").ToString());

         // Example: Path C:\svc\a.exe and Parameters -x give C:\svc\a.exe" -x, which is the quoted
         // image path written at install minus its opening quote. Without Parameters the bare Path
         // is compared.
         var installerPath = String.IsNullOrEmpty(Parameters)
            ? Path
            : Path + "\" " + Parameters;

         if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, existingServicePath, installerPath))
         {
            OnVerbose(String.Format("The {0} service is installed but does not have the correct path.", currentServiceName));
            OnDebug(String.Format("Service path: {0}, Installer path: {1}", existingServicePath, installerPath));
            return false;
         }

         return true;
      }

      private Boolean CheckStartUpType(IExtendedServiceController service, ManagementObject managementObject)
      {
         var startMode = String.Empty;
         // These are the WMI StartMode strings. Any other start mode leaves an empty string, which
         // never matches.
         switch (StartUpType)
         {
            case ServiceStartMode.Automatic:
               startMode = "Auto";
               break;
            case ServiceStartMode.Manual:
               startMode = "Manual";
               break;
            case ServiceStartMode.Disabled:
               startMode = "Disabled";
               break;
         }

         // Display name, description and start mode are compared only when the full install data
         // is present. Otherwise they count as matching.
         var needToCheckProperties = HasInstallData;
         if (needToCheckProperties)
         {
            if (!EqualityHelper.AreStringsEqual(StringComparer.CurrentCultureIgnoreCase, service.DisplayName, DisplayName)
               || !EqualityHelper.AreStringsEqual(StringComparer.CurrentCultureIgnoreCase, managementObject.GetPropertyValue("Description")?.ToString(), Description)
               || !EqualityHelper.AreStringsEqual(StringComparer.CurrentCultureIgnoreCase, managementObject.GetPropertyValue("StartMode").ToString(), startMode))
            {
               OnVerbose(String.Format("The {0} service is installed, but does not have the correct properties.", service.ServiceName));
               OnDebug(String.Format("Service display name: {0}, Installer display name: {1}, Service description: {2}, Installer description: {3}, Service start mode: {4}, Installer start mode: {5}"
                  , service.DisplayName, DisplayName, managementObject.GetPropertyValue("Description"), Description, managementObject.GetPropertyValue("StartMode"), StartUpType));
               return false;
            }
         }

         return true;
      }

      private Boolean CheckDelayedAutoStart(IExtendedServiceController service)
      {
         if (DelayedAutoStart == null)
         {
            // This property is not checked if it is null
            return true;
         }

         var currentDelayedAutoStart = service.GetDelayedAutoStartFlag();
         if (currentDelayedAutoStart != DelayedAutoStart)
         {
            OnVerbose(String.Format("The {0} service is installed, but the delayed auto-start flag is not in the expected value of {1}", service.ServiceName, DelayedAutoStart.Value));
            OnDebug(String.Format("Current delayed auto-start flag: {0}, Expected delayed auto-start flag: {1}", currentDelayedAutoStart, DelayedAutoStart.Value));
            return false;
         }

         return true;
      }

      private Boolean CheckFailureActions(IExtendedServiceController serviceController)
      {
         // No failure action settings means failure actions are not managed, so whatever is
         // configured counts as matching.
         if (FailureActionSettings == null)
         {
            return true;
         }

         bool failureActionsAreTheSame = true;

         var currentFailureActionSettings = serviceController.GetFailureActions();

         // Command and RebootMessage are compared only when set. Command ignores case and
         // RebootMessage does not.
         if (FailureActionSettings.Command != null)
         {
            bool isInstallerCommandNotTheSame = !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, currentFailureActionSettings.Command, FailureActionSettings.Command);
            if (isInstallerCommandNotTheSame)
            {
               OnDebug(String.Format(@"Command is currently ""{0}"", but expected to be ""{1}""", currentFailureActionSettings.Command, FailureActionSettings.Command));
               failureActionsAreTheSame = false;
            }
         }

         if (FailureActionSettings.RebootMessage != null)
         {
            bool isInstallerRebootMessageNotTheSame = !EqualityHelper.AreStringsEqual(StringComparer.Ordinal, currentFailureActionSettings.RebootMessage, FailureActionSettings.RebootMessage);
            if (isInstallerRebootMessageNotTheSame)
            {
               OnDebug(String.Format(@"RebootMessage is currently ""{0}"", but expected to be ""{1}""", currentFailureActionSettings.RebootMessage, FailureActionSettings.RebootMessage));
               failureActionsAreTheSame = false;
            }
         }

         // All three actions are always compared, so a null expected action does not match a
         // configured one. Each one is evaluated so every mismatch gets logged.
         var isFirstFailureActionNotTheSame = !AreFailureActionsEqual(currentFailureActionSettings.FirstFailureAction, FailureActionSettings.FirstFailureAction, nameof(ServiceFailureActionSettings.FirstFailureAction));
         var isSecondFailureActionNotTheSame = !AreFailureActionsEqual(currentFailureActionSettings.SecondFailureAction, FailureActionSettings.SecondFailureAction, nameof(ServiceFailureActionSettings.SecondFailureAction));
         var isSubsequentFailureActionNotTheSame = !AreFailureActionsEqual(currentFailureActionSettings.SubsequentFailureAction, FailureActionSettings.SubsequentFailureAction, nameof(ServiceFailureActionSettings.SubsequentFailureAction));

         if (isFirstFailureActionNotTheSame || isSecondFailureActionNotTheSame || isSubsequentFailureActionNotTheSame)
         {
            failureActionsAreTheSame = false;
         }

         if (!failureActionsAreTheSame)
         {
            OnVerbose(String.Format("The {0} service is installed, but does not have the correct failure actions.", serviceController.ServiceName));
         }

         return failureActionsAreTheSame;
      }

      private Boolean AreFailureActionsEqual(ServiceFailureAction currentFailureAction, ServiceFailureAction expectedFailureAction, string propertyName)
      {
         // object.Equals handles either side being null.
         if (!Equals(currentFailureAction, expectedFailureAction))
         {
            // The casts force a reference null check even if ServiceFailureAction overloads ==.
            if ((object)currentFailureAction == null || (object)expectedFailureAction == null)
            {
               OnDebug(String.Format("{0} is currently not the same as the expected value", propertyName));
            }
            else
            {
               OnDebug(String.Format(@"{0} is currently ""{1}"", but expected to be ""{2}""", propertyName, currentFailureAction, expectedFailureAction));
            }

            return false;
         }

         return true;
      }

      private Boolean CheckRunFailureActionsOnNonCrashFailures(IExtendedServiceController service)
      {
         if (RunFailureActionsOnNonCrashFailures == null)
         {
            // This property is not checked if it is null
            return true;
         }

         var currentRunFailureActionsOnNonCrashFailures = service.GetFailureActionsOnNonCrashFailuresFlag();
         if (currentRunFailureActionsOnNonCrashFailures != RunFailureActionsOnNonCrashFailures)
         {
            OnVerbose(String.Format("The {0} service is installed, but the run failure actions on non-crash failures flag is not in the expected value of {1}", service.ServiceName, RunFailureActionsOnNonCrashFailures.Value));
            OnDebug(String.Format("Current run failure actions on non-crash failures flag: {0}, Expected run failure actions on non-crash failures flag: {1}", currentRunFailureActionsOnNonCrashFailures, RunFailureActionsOnNonCrashFailures.Value));
            return false;
         }

         return true;
      }


      private InstallationStatus GetServiceAccountInstallStatus(ManagementObject managementObject, string currentServiceName)
      {
         // StartName can be null. The sub-checks treat a null or empty name as LocalSystem.
         var currentStartName = managementObject.GetPropertyValue("StartName")?.ToString();

         switch (ServiceAccount)
         {
            case ServiceAccount.User:
               return GetServiceUserAccountInstallStatus(currentServiceName, currentStartName);
            case ServiceAccount.LocalSystem:
               return GetLocalSystemAccountInstallStatus(currentServiceName, currentStartName);
            case ServiceAccount.LocalService:
               return GetLocalServiceAccountInstallStatus(currentServiceName, currentStartName);
            case ServiceAccount.NetworkService:
               return GetNetworkServiceAccountInstallStatus(currentServiceName, currentStartName);
            default:
               // Only the four ServiceAccount values are supported.
               throw new InvalidEnumArgumentException();
         }
      }

      /// <summary>
      /// For a User account, the service matches only when the SID of the current account equals
      /// the SID of the credential's user name.
      /// </summary>
      private InstallationStatus GetServiceUserAccountInstallStatus(string currentServiceName, string currentStartName)
      {
         var userNameFromPsCredential = CredentialHelper.PSCredToPlain(ServiceCredential, out string servicePassword);

         // An empty start name is treated as LocalSystem, which never matches a user account.
         if (String.IsNullOrEmpty(currentStartName))
         {
            // LocalSystem is a predefined local account used by the service control manager.
            OnVerbose(String.Format("The {0} service is installed but is running under the LocalSystem account.", currentServiceName));
            OnDebug(String.Format("Service account security context: LocalSystem, Installer service account security context: User"));
            return InstallationStatus.InstalledInDifferentConfiguration;
         }

         // Some special identities will be determined to not to be the same as the specified service account (e.g. specified account is a domain account, machine has LocalSystem)
         if (currentStartName.Equals("LocalSystem", StringComparison.OrdinalIgnoreCase)
            || currentStartName.Equals(@"NT AUTHORITY\LocalService", StringComparison.OrdinalIgnoreCase)
            || currentStartName.Equals(@"NT AUTHORITY\NetworkService", StringComparison.OrdinalIgnoreCase))
         {
            OnVerbose(String.Format("The {0} service is installed but is not running under the specified service account security context.", currentServiceName));
            OnDebug(String.Format("Service user: {0}, Installer specified service user: {1}", currentStartName, userNameFromPsCredential));
            return InstallationStatus.InstalledInDifferentConfiguration;
         }

         // Comparing SID to SID instead of name to name because LSA authenticated string may not be the same as the one entered by the user
         var userNameInstallerSid = DirectoryServiceHelper.ToSid(userNameFromPsCredential, out Exception retrievalException);
         var currentServiceUserSid = DirectoryServiceHelper.ToSid(currentStartName, out Exception currentServiceUserSidRetrievalException);

         // Fail the installation if unable to get the get the SID
         if (userNameInstallerSid == null || currentServiceUserSid == null)
         {
            if (userNameInstallerSid == null)
            {
               if (retrievalException != null)
               {
                  OnError(Knowledgebase.GetUnableToRetrieveSidError(retrievalException, userNameFromPsCredential, this), EventContexts.Custom);
                  OnDebug(retrievalException);
               }
               else
               {
                  OnError(Knowledgebase.GetUnableToRetrieveSidError(userNameFromPsCredential, this), EventContexts.Custom);
               }
            }
            if (currentServiceUserSid == null)
            {
               if (currentServiceUserSidRetrievalException != null)
               {
                  OnError(Knowledgebase.GetUnableToRetrieveSidError(currentServiceUserSidRetrievalException, currentStartName, this), EventContexts.Custom);
                  OnDebug(currentServiceUserSidRetrievalException);
               }
               else
               {
                  OnError(Knowledgebase.GetUnableToRetrieveSidError(currentStartName, this), EventContexts.Custom);
               }
            }
            // InstallInternal also stops, uninstalls and reinstalls the service when the status is
            // FileSystemError.
            return InstallationStatus.Broken;
         }

         if (!userNameInstallerSid.Equals(currentServiceUserSid))
         {
            OnVerbose(String.Format("The {0} service is installed but is running under a different account name than what is specified by the installer.", currentServiceName));
            OnDebug(String.Format("Service user: {0}, Installer specified service user: {1}", currentStartName, userNameFromPsCredential));
            return InstallationStatus.InstalledInDifferentConfiguration;
         }

         return InstallationStatus.Installed;
      }

      private InstallationStatus GetLocalSystemAccountInstallStatus(string currentServiceName, string currentStartName)
      {
         // A null or empty start name counts as LocalSystem. Only the name LocalSystem, in any
         // case, matches.
         if (!String.IsNullOrEmpty(currentStartName) && !currentStartName.Equals("LocalSystem", StringComparison.OrdinalIgnoreCase))
         {
            OnVerbose(String.Format("The {0} service is installed but is not running under the specified service account security context.", currentServiceName));
            OnDebug(String.Format("Service user: {0}, Installer specified service user: LocalSystem", currentStartName));
            return InstallationStatus.InstalledInDifferentConfiguration;
         }

         return InstallationStatus.Installed;
      }

      private InstallationStatus GetLocalServiceAccountInstallStatus(string currentServiceName, string currentStartName)
      {
         if (String.IsNullOrEmpty(currentStartName))
         {
            // LocalSystem is a predefined local account used by the service control manager.
            OnVerbose(String.Format("The {0} service is installed but is running under the LocalSystem account.", currentServiceName));
            OnDebug(String.Format("Service account security context: LocalSystem, Installer service account security context: LocalService"));
            return InstallationStatus.InstalledInDifferentConfiguration;
         }

         // Only the full NT AUTHORITY\LocalService form, in any case, matches.
         if (!currentStartName.Equals(@"NT AUTHORITY\LocalService", StringComparison.OrdinalIgnoreCase))
         {
            OnVerbose(String.Format("The {0} service is installed but is not running under the specified service account security context.", currentServiceName));
            OnDebug(String.Format(@"Service user: {0}, Installer specified service user: NT AUTHORITY\LocalService", currentStartName));
            return InstallationStatus.InstalledInDifferentConfiguration;
         }

         return InstallationStatus.Installed;
      }

      private InstallationStatus GetNetworkServiceAccountInstallStatus(string currentServiceName, string currentStartName)
      {
         if (String.IsNullOrEmpty(currentStartName))
         {
            // LocalSystem is a predefined local account used by the service control manager.
            OnVerbose(String.Format("The {0} service is installed but is running under the LocalSystem account.", currentServiceName));
            OnDebug(String.Format("Service account security context: LocalSystem, Installer service account security context: NetworkService"));
            return InstallationStatus.InstalledInDifferentConfiguration;
         }

         // Only the full NT AUTHORITY\NetworkService form, in any case, matches.
         if (!currentStartName.Equals(@"NT AUTHORITY\NetworkService", StringComparison.OrdinalIgnoreCase))
         {
            OnVerbose(String.Format("The {0} service is installed but is not running under the specified service account security context.", currentServiceName));
            OnDebug(String.Format(@"Service user: {0}, Installer specified service user: NT AUTHORITY\NetworkService", currentStartName));
            return InstallationStatus.InstalledInDifferentConfiguration;
         }

         return InstallationStatus.Installed;
      }

      /// <summary>
      /// Gets a <see cref="System.String"/> that represents the 
      /// WindowsService. 
      /// </summary>
      /// <returns>
      /// <para>If <see cref="DisplayName"/> is specified, the value returned is
      /// DisplayName.</para>
      /// <para>Otherwise, the value returned is <see cref="Name"/>.</para>
      /// </returns>
      protected override String GetStringRepresentation()
      {
         if (String.IsNullOrEmpty(DisplayName))
         {
            return Name;
         }

         return DisplayName;
      }

      /// <summary>
      /// Installs the service specified by the <see cref="Name"/>.
      /// </summary>
      /// <param name="whatIf">Specifies whether WhatIf logic should be executed (if true,
      /// actions should be written, but not executed; if false, actions are executed).</param>
      ///<param name="isRepair">Indicates that the component is being repaired, which may
      /// affect the behavior of the logic (i.e. if the component is currently matching, but
      /// <paramref name="isRepair"/> is <code>true</code>, the logic should be as if the
      /// component is <i>not</i> matching (e.g. it needs to be uninstalled and reinstalled.</param>
      protected override void InstallInternal(bool whatIf, bool isRepair)
      {
         try
         {
            // A service that exists but differs from the wanted settings is removed first, and a
            // repair always removes it. For NotInstalled the install proceeds directly.
            if (((LastStatus == InstallationStatus.InstalledInDifferentConfiguration)
                 || (LastStatus == InstallationStatus.Broken)
                 || (LastStatus == InstallationStatus.Incompatible))
                || isRepair)
            {
               // Passing true only changes the log text.
               StopAndUninstallService(whatIf, true);
            }

            // Build the default ServiceProcessInstaller
            var serviceProcessInstaller = new ServiceProcessInstaller
            {
               Account = ServiceAccount
            };
            // The process installer is disposed only after the service installer, because the
            // service installer names it as Parent.
            using (serviceProcessInstaller)
            {
               // Since it is not established whether this is user account or a built in account
               // we assign the credential to the service process installer first
               if (ServiceAccount == ServiceAccount.User)
               {
                  var userName = CredentialHelper.PSCredToPlain(ServiceCredential, out string password);
                  serviceProcessInstaller.Username = userName;
                  // A managed service account gets no password, since Windows maintains that
                  // account's password.
                  if (DirectoryServiceHelper.IsMsa(userName))
                  {
                     serviceProcessInstaller.Password = null;
                  }
                  else
                  {
                     serviceProcessInstaller.Password = password;
                  }
                  // The right is granted before the service is created under this account. It
                  // honours whatIf.
                  _serviceAccountHelper.GrantUserLogOnAsServiceRight(userName, whatIf);
               }

               var installer = new ServiceInstaller
               {
                  StartType = StartUpType,
                  ServiceName = Name,
                  DisplayName = DisplayName,
                  Description = Description,
                  Parent = serviceProcessInstaller,
                  ServicesDependedOn = Dependencies.ToArray()
               };

               try
               {
                  // The path is passed as /assemblypath, so InstallContext writes it, with any
                  // Parameters, into the service image path.
                  var servicePathParameter = GetFullServicePathParameter();

                  // Work around for https://connect.microsoft.com/VisualStudio/feedback/details/692832/installcontext-singlequotes-and-doublequotes-need-to-be-specially-handled-when-building-imagepath-string
                  installer.Context = new InstallContext(null, new[] { servicePathParameter });
                  // This keeps the installer's log output off the console.
                  installer.Context.Parameters.Add("LogToConsole", "false");

                  using (IExtendedServiceController localService = new ExtendedServiceController(installer.ServiceName))
                  {
                     OnVerbose(String.Format("Installing the {0} service.", Name));
                     if (!whatIf)
                     {
                        // Installer.Install rejects a null state dictionary, so an empty one is
                        // passed.
                        installer.Install(new System.Collections.Specialized.ListDictionary());
                     }

                     // The settings below are written after Install, once the service exists. A
                     // null setting is left as the system sets it.
                     if (DelayedAutoStart != null)
                     {
                        OnVerbose(String.Format("Setting the delayed auto-start flag to {0} for the {1} service.", DelayedAutoStart.Value, Name));
                        if (!whatIf)
                        {
                           localService.UpdateDelayedAutoStartFlag(DelayedAutoStart.Value);
                        }
                     }

                     if (FailureActionSettings != null)
                     {
                        OnVerbose(String.Format("Setting the failure actions for the {0} service.", Name));
                        if (!whatIf)
                        {
                           localService.UpdateFailureActions(FailureActionSettings);
                        }
                     }

                     // This flag is written after the failure actions. The property docs allow it
                     // only when FailureActionSettings is set.
                     if (RunFailureActionsOnNonCrashFailures != null)
                     {
                        OnVerbose(String.Format("Setting the run failure actions on non-crash failures flag to {0} for the {1} service.", RunFailureActionsOnNonCrashFailures.Value, Name));
                        if (!whatIf)
                        {
                           localService.UpdateFailureActionsOnNonCrashFailuresFlag(RunFailureActionsOnNonCrashFailures.Value);
                        }
                     }

                     // The service is started only for Automatic with StartAfterInstalled.
                     // GetStatus uses the same rule to expect it running.
                     if (ShouldServiceBeRunning())
                     {
                        OnVerbose(String.Format("Starting the {0} service.", Name));
                        if (!whatIf)
                        {
                           localService.Start();
                        }
                     }
                  }
               }
               finally
               {
                  installer?.Dispose();
               }

            }
         }
         catch (Exception exception)
         {
            // Failures are reported, not rethrown, so a failed install does not end the caller's
            // run.
            OnError(Knowledgebase.GetUnexpectedServiceInstallError(exception, this));
            OnDebug(exception);
         }
      }

      private bool ShouldServiceBeRunning()
      {
         // GetStatus also uses this, so a stopped Automatic service with StartAfterInstalled
         // reports RequiresIntervention and gets reinstalled.
         return StartUpType == ServiceStartMode.Automatic && StartAfterInstalled;
      }

      /// <summary>
      /// Uninstalls the service specified by the <see cref="Name"/>.
      /// </summary>
      /// <param name="whatIf">Specifies whether WhatIf logic should be executed (if true,
      /// actions should be written, but not executed; if false, actions are executed).</param>
      protected override void UninstallInternal(Boolean whatIf)
      {
         try
         {
            // Errors are reported, not rethrown, the same as for install.
            StopAndUninstallService(whatIf, false);
         }
         catch (Exception exception)
         {
            OnError(Knowledgebase.GetUnexpectedServiceUninstallError(exception, this));
            OnDebug(exception);
         }
      }

      /// <summary>
      /// Stops and uninstalls the service specified by the <see cref="Name"/>.
      /// </summary>
      /// <param name="whatIf">Specifies whether WhatIf logic should be executed (if true,
      /// actions should be written, but not executed; if false, actions are executed).</param>
      /// <param name="beforeReinstall">if set to <c>true</c> script is driven forward by a reinstall.</param>
      private void StopAndUninstallService(Boolean whatIf, Boolean beforeReinstall)
      {
         using (var localService = new ExtendedServiceController(Name))
         {
            if (!localService.Exists)
            {
               // A missing service has nothing to stop or remove, so uninstall is a no-op.
               return;
            }

            // Only Running or Paused services are stopped. The wait allows one minute, and a
            // timeout exception goes to the caller's catch.
            if (localService.Status == ServiceControllerStatus.Running || localService.Status == ServiceControllerStatus.Paused)
            {
               OnVerbose("Stopping the " + localService.ServiceName + " service");
               if (!whatIf)
               {
                  localService.Stop();
                  localService.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMinutes(1));
               }
            }
         }

         using (var installer = new ServiceInstaller { ServiceName = Name })
         {
            // The context is built the same way as for install.
            var parameter = GetFullServicePathParameter();

            // Work around for https://connect.microsoft.com/VisualStudio/feedback/details/692832/installcontext-singlequotes-and-doublequotes-need-to-be-specially-handled-when-building-imagepath-string
            installer.Context = new InstallContext(null, new[] { parameter });
            installer.Context.Parameters.Add("LogToConsole", "false");

            OnVerbose("Uninstalling the " + installer.ServiceName + " service" + (beforeReinstall ? " before reinstall" : ""));
            if (!whatIf)
            {
               installer.Uninstall(null);
            }
         }
      }

      /// <summary>
      /// Gets the full service path.
      /// </summary>
      /// <returns></returns>
      private String GetFullServicePathParameter()
      {
         // Example: C:\svc\a.exe with no Parameters gives /assemblypath=C:\svc\a.exe. With -x it
         // gives /assemblypath="C:\svc\a.exe" -x, and the path is quoted only in that case.
         if (String.IsNullOrEmpty(Parameters))
         {
            return "/assemblypath=" + Path;
         }

         return @"/assemblypath=""" + Path + @""" " + Parameters;
      }
   }
}
