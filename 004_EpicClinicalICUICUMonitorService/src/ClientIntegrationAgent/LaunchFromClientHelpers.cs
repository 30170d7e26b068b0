/*
 * Validates a monitor initialization response for launching the monitor from Hyperspace, then
 * rewrites it into a fixed single-view dashboard setup. The public entry point runs the private
 * check and the private override in that order on the same response object, and a separate method
 * applies matching feature flags to the provider layout response at login. Messages go through one
 * logging helper that tags them with a fixed subtype.
 */
using System.Diagnostics;
using System.Linq;
using System.Text;

using LogType = Epic.Clinical.ICU.ICUMonitor.Logging.LogEntryType;
using MonitorUtilities = Epic.Clinical.ICU.ICUMonitor.Utilities.MonitorUtilities;
using View = Epic.Clinical.ICU.ICUMonitor.Utilities.View;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent {
    public static class LaunchFromClientHelpers {
        private static string LOGGING_SUBTYPE = "LaunchMonFromHS";

        private static void Log(TraceEventType severity, LogType type, string message) {
            Logging.MessageLogging.Log(message, severity, type, LOGGING_SUBTYPE, false);
        }

        public const char LAYOUT_SEPARATOR = '~';

        /// <summary>
        /// The check must run first because the override replaces Views with a single view "1",
        /// which would hide the integration views the check looks for. The override runs whether or
        /// not the check passes, so the caller's response is always modified, even when false is
        /// returned.
        /// </summary>
        public static bool CheckValidityAndOverrideMonitorConfigurationOnInitialization(InitializeMonitorResponse response, out string errorMessage) {
            Log(TraceEventType.Verbose, LogType.CIA, "Check and override configuration");
            // Do validity check first before overriding parts of the configuration - we need some of the original properties to decide if the combination of parts is valid
            var retval = CheckValidityOfMonitorConfigurationOnInitialization(response, out errorMessage);
            OverrideMonitorConfigurationOnInitialization(response);
            if (!retval) {
                Log(TraceEventType.Verbose, LogType.CIA, errorMessage);
            }
            return retval;
        }

        // Returns true if the setup is valid and can support this integration
        // Returns false if the setup is invalid, and populates errorMessage with reasons
        private static bool CheckValidityOfMonitorConfigurationOnInitialization(InitializeMonitorResponse response, out string errorMessage) {
            var errorMessageBuilder = new StringBuilder();
            errorMessage = string.Empty;

            // Views whose names do not parse as a View are skipped, and the break means only the
            // first matching integration view adds a message.
            foreach (var view in response.Views) {
                if (MonitorUtilities.TryParseEnum(view.View, out View parsedView)) {
                    if (parsedView == View.Gui || parsedView == View.Agent || parsedView == View.Hannah || parsedView == View.Launcher) {
                        errorMessageBuilder.Append($"Cannot launch the Epic Monitor from Hyperspace because workstation {response.WorkstationID} is configured with Hyperspace integration.");
                        break;
                    }
                }
            }

            // This check is independent of the view loop, so both messages can be appended back to
            // back with no separator between them.
            if (response.PatientLookupMethod == PatientLookupMethod.OperatingRoom) {
                errorMessageBuilder.Append($"Cannot launch the Epic Monitor from Hyperspace because workstation {response.WorkstationID} is configured with a patient lookup method of Operating Room.");
            }


            errorMessage = errorMessageBuilder.ToString();
            // Valid exactly when nothing was appended; on success errorMessage is the empty
            // string, not null.
            return string.IsNullOrEmpty(errorMessage);
        }

        // Silently overrides a few configuration settings in our information from the InitializationMonitor call to support LaunchFromClient
        private static void OverrideMonitorConfigurationOnInitialization(InitializeMonitorResponse response) {
            // All configured views are replaced by one view on screen 1 named "1", which matches
            // the DefaultMonitorView set below.
            response.Views = new ViewObject[] {
                        new ViewObject(){ ScreenNumber = 1, View = "1" },
                    };
            // Clears the user, turns off view switching, timeout, recent patients and remote
            // monitoring, and leaves the dashboard as the only enabled feature; Warnings becomes
            // null, so readers must handle null.
            response.UserID = "";
            response.UserName = "";
            response.DefaultMonitorView = "1";
            response.DefaultViewSwitchInterval = 0.0;
            response.Timeout = 0;
            response.RecentPatientCount = 0;
            response.IsDashboardEnabled = true;
            response.IsPatientListEnabled = false;
            response.IsRFIDConnected = false;
            response.IsRTLSEnabled = false;
            response.IsUnitMapEnabled = false;
            response.IsWatchListEnabled = false;
            response.RemoteMonitor = 0;
            response.Warnings = null;
        }

        /// <summary>
        /// Applies the same dashboard-only flags and zero recent patient count as the
        /// initialization override, so login layout data cannot turn those features back on.
        /// </summary>
        public static void OverrideProviderLayoutConfigurationOnLogin(GetProviderLayoutResponse response) {
            response.IsDashboardEnabled = true;
            response.IsPatientListEnabled = false;
            response.IsWatchListEnabled = false;
            response.RecentPatientCount = 0;
        }
    }
}
