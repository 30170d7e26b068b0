/*
 * Stands in for a client integration when there is none, reporting NoClientIntegration, no
 * connection, empty IDs and an Unknown user state. Setters, Destroy, MonitorEventHandler and
 * SendActivityMessage do nothing, while attaching an event handler or asking for shutdown throws
 * InvalidOperationException.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;

using System;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent {
    class PlaceholderAgent : IntegrationInterface {
        public ClientType IntegrationType {
            get {
                return ClientType.NoClientIntegration;
            }
        }

        public bool WasClientRunningOnStartup {
            get {
                return false;
            }
        }

        public bool IsModal {
            get {
                return false;
            }
        }

        public string ActivePatientID {
            get {
                return string.Empty;
            }
        }

        public string UserID {
            get {
                return string.Empty;
            }
        }

        public bool IsConnectedToClient {
            get {
                return false;
            }
        }

        /// <summary>
        /// Adding throws but removing is silent, so cleanup code that unsubscribes can run against
        /// this agent without failing.
        /// </summary>
        public event ErrorGeneratedDelegate ErrorGenerated {
            add {
                throw new InvalidOperationException("You should not be attaching event handlers to a PlaceholderAgent");
            }

            remove {
                // No-op
            }
        }

        public event Action<IntegrationAgent.InitializationArgs> AfterInitialized {
            add {
                throw new InvalidOperationException("You should not be attaching event handlers to a PlaceholderAgent");
            }

            remove {
                // No-op
            }
        }

        /// <summary>
        /// The property is set-only and the assigned delegate is discarded, so it is never called.
        /// </summary>
        public Func<bool> PreventHyperspaceTimeout {
            set {
                // No-op - no need to worry about timeout if we aren't integrated
            }
        }

        public string ReviewEvent {
            set {
                // No-op
            }
        }

        public ApplicationState ClientUserState {
            get {
                return ApplicationState.Unknown;
            }
            
        }

        public void Destroy() {
            //No-op:
        }

        public void MonitorEventHandler(object sender, MonitorEvent ev) {
            //No-op
        }

        public PlaceholderAgent() {
            //No-op
        }

        /// <summary>
        /// Always returns true, so every patient change request is allowed to go ahead.
        /// </summary>
        public bool PreCheckPatientChangeRequest(PatientIdentification requestingPatient) {
            return true;
        }

        public void SendActivityMessage() {
            // no-op
        }

        /// <summary>
        /// Throws rather than returning false, so a caller cannot treat this agent as having
        /// refused the shutdown.
        /// </summary>
        public bool ShutdownApplication() {
            throw new InvalidOperationException("You should not be asking a PlaceholderAgent to shutdown");
        }
    }
}
