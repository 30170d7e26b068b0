using System;
using System.ServiceProcess;
using System.Management.Automation;
using Epic.Release.Administration.Service;
using Epic.Release.Remoting;
using Epic.Release.Service;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Represents the pieces of information required to install a Windows service.
    /// </summary>
    public sealed class WindowsServiceInfo : IWindowsServiceInfo, IWindowsServiceBasicInfo
    {
        /// <summary>
        /// Matches the ServiceStartMode property initializer, so rehydrated and constructed
        /// instances share the same default.
        /// </summary>
        private const ServiceStartMode DefaultServiceStartMode = ServiceStartMode.Automatic;

        /// <summary>
        /// Rehydrates the Windows service information.
        /// </summary>
        /// <param name="deserializedObject">The deserialized Windows service information object.</param>
        /// <returns>The rehydrated Windows service information.</returns>
        public static IWindowsServiceInfo Rehydrate(PSObject deserializedObject)
        {
            // Goes through the public constructor. A rehydrated object without a usable ServiceId,
            // or with a User account and no credential, therefore throws ArgumentNullException.
            return new WindowsServiceInfo(
                serviceId: deserializedObject.GetPropertyOrDefault<string>(nameof(ServiceId)),
                serviceAccount: deserializedObject.GetPropertyOrDefault<ServiceAccount>(nameof(ServiceAccount)),
                serviceCredential: deserializedObject.GetPropertyOrDefault<PSCredential>(nameof(ServiceCredential)))
            {
                // These explicit defaults mirror the property initializers. The nullable flags
                // stay null when absent, which keeps "not specified" apart from false.
                ServiceStartMode = deserializedObject.GetPropertyOrDefault(nameof(ServiceStartMode), DefaultServiceStartMode),
                ServiceParameters = deserializedObject.GetPropertyOrDefault<string>(nameof(ServiceParameters)),
                FailureActionSettings = RehydrateServiceFailureActionSettings(deserializedObject.GetPropertyOrDefault<PSObject>(nameof(FailureActionSettings))),
                DelayedAutoStart = deserializedObject.GetPropertyOrDefault<bool?>(nameof(DelayedAutoStart)),
                RunFailureActionsOnNonCrashFailures = deserializedObject.GetPropertyOrDefault<bool?>(nameof(RunFailureActionsOnNonCrashFailures)),
                SuppressNonCriticalSettingsIfRunning = deserializedObject.GetPropertyOrDefault(nameof(SuppressNonCriticalSettingsIfRunning), true)
            };
        }

        /// <summary>
        /// A missing settings object gives null settings, not an empty one. Each failure action is
        /// rehydrated independently and may itself be null.
        /// </summary>
        private static ServiceFailureActionSettings RehydrateServiceFailureActionSettings(PSObject deserializedObject)
        {
            if (deserializedObject == null)
            {
                return null;
            }

            return new ServiceFailureActionSettings()
            {
                Command = deserializedObject.GetPropertyOrDefault<string>(nameof(ServiceFailureActionSettings.Command)),
                RebootMessage = deserializedObject.GetPropertyOrDefault<string>(nameof(ServiceFailureActionSettings.RebootMessage)),
                ResetPeriod = deserializedObject.GetPropertyOrDefault<TimeSpan>(nameof(ServiceFailureActionSettings.ResetPeriod)),
                FirstFailureAction = RehydrateServiceFailureAction(deserializedObject.GetPropertyOrDefault<PSObject>(nameof(ServiceFailureActionSettings.FirstFailureAction))),
                SecondFailureAction = RehydrateServiceFailureAction(deserializedObject.GetPropertyOrDefault<PSObject>(nameof(ServiceFailureActionSettings.SecondFailureAction))),
                SubsequentFailureAction = RehydrateServiceFailureAction(deserializedObject.GetPropertyOrDefault<PSObject>(nameof(ServiceFailureActionSettings.SubsequentFailureAction)))
            };
        }

        private static ServiceFailureAction RehydrateServiceFailureAction(PSObject deserializedObject)
        {
            if (deserializedObject == null)
            {
                return null;
            }

            var type = deserializedObject.GetPropertyOrDefault<ServiceFailureActionType>(nameof(ServiceFailureAction.Type));
            var delay = deserializedObject.GetPropertyOrDefault<TimeSpan>(nameof(ServiceFailureAction.Delay));

            return new ServiceFailureAction(type, delay);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsServiceInfo"/> class.
        /// </summary>
        /// <param name="serviceId">The ID of the services.</param>
        /// <param name="serviceAccount">The service account used to represent the account under which the service process is run.</param>
        /// <param name="serviceCredential">If this account is type User, then this property will
        /// contain the credentials (username and password) of the account underwhich the service
        /// should run during installation.</param>
        public WindowsServiceInfo(string serviceId, ServiceAccount serviceAccount, PSCredential serviceCredential)
        {
            // Whitespace-only IDs are also rejected, and are reported as ArgumentNullException.
            if (string.IsNullOrWhiteSpace(serviceId)) throw new ArgumentNullException(nameof(serviceId));
            // A credential is required only for the User account. Other accounts accept a
            // credential or null, and it is stored as given.
            if (serviceAccount == ServiceAccount.User && serviceCredential == null) throw new ArgumentNullException(nameof(serviceCredential));

            ServiceId = serviceId;
            ServiceAccount = serviceAccount;
            ServiceCredential = serviceCredential;
        }

        /// <summary>
        /// Gets the Service ID that identifies which Windows service installer to modify.
        /// </summary>
        public string ServiceId { get; }

        /// <summary>
        /// Gets the service account used to represent the account under
        /// which the service process is run.
        /// </summary>
        public ServiceAccount ServiceAccount { get; }

        /// <summary>
        /// Gets the credentials (username and password) of the account under
        /// which the service should run during installation.
        /// </summary>
        public PSCredential ServiceCredential { get; }

        /// <summary>
        /// Gets or sets the start mode of the service.
        /// </summary>
        public ServiceStartMode ServiceStartMode { get; set; } = ServiceStartMode.Automatic;

        /// <summary>
        /// Additional command-line parameters to provide when the service
        /// is launched.
        /// </summary>
        public string ServiceParameters { get; set; }

        /// <summary>
        /// Gets or sets the service failure action settings.
        /// </summary>
        public ServiceFailureActionSettings FailureActionSettings { get; set; }

        /// <summary>
        /// Specifies whether to suppress non critical settings if the service is running.
        /// </summary>
        public bool SuppressNonCriticalSettingsIfRunning { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the service start type should be set to delayed automatic or not.
        /// </summary>
        public bool? DelayedAutoStart { get; set; }

        /// <summary>
        /// Gets or sets whether to configure service recovery options for non-crash failures.
        /// </summary>
        public bool? RunFailureActionsOnNonCrashFailures { get; set; }
    }
}
