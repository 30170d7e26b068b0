using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using static Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.HyperspaceMessagingManager;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters
{
    /// <summary>
    /// Grab bag of helper methods for LaunchedFromHyperspace
    /// </summary>
    internal class ServicesAdapter : IServicesAdapter, IMessageEncryptionAdapter
    {
        /// <summary>
        /// Provides access to methods used to communicate with Epic Monitor.
        /// </summary>
        private readonly IAppFunctions _appFunctions;

        /// <summary>
        /// Provides access to methods used to encrypt and decrypt messages.
        /// </summary>
        private readonly IMessageEncryptionAdapter _messageEncryptionAdapter;

        /// <summary>
        /// Store user token to reuse when updating context
        /// </summary>
        private string _currentUserToken = string.Empty;

        /// <summary>
        /// Initializes services adapter with required dependencies.
        /// </summary>
        public ServicesAdapter(IAppFunctions appFunctions, IMessageEncryptionAdapter messageEncryptionAdapter)
        {
            if (appFunctions == null)
            {
                throw new ArgumentNullException(nameof(appFunctions));
            }

            _appFunctions = appFunctions;
            _messageEncryptionAdapter = messageEncryptionAdapter;
        }

        /// <summary>
        /// Force Epic Monitor to close.
        /// </summary>
        public void ShutDownEpicMonitor()
        {
            Log(TraceEventType.Verbose, LogEntryType.Performance, "Force Epic Monitor to shut down");
            // Invoke on the application dispatcher runs synchronously on the UI thread, so the
            // closing event is raised there whatever thread calls this.
            DispatchToCurrentApp(() => NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.AppClosing, new PatientIdentification("", "", ""), "true")));
        }

        /// <summary>
        /// Invoke an action that will be run immediately (and not on a separate thread).
        /// </summary>
        /// <param name="actionToDispatch">Action to invoke.</param>
        private void DispatchToCurrentApp(Action actionToDispatch)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(actionToDispatch);
        }

        /// <summary>
        /// Attempt to change the active patient to the patient ID requested and log the user into
        /// Epic Monitor if they're not already.
        /// </summary>
        /// <param name="patientID">Patient to display in Epic Monitor</param>
        /// <param name="userID">User to verify being logged in.</param>
        /// <param name="userToken">The token the user can use to log in.</param>
        public void ActivateWorkspace(string patientID, string userID, string userToken)
        {
            // A blank token or the literal text "null" keeps the previously stored token, so later
            // context updates can still sign the user in.
            if (!string.IsNullOrWhiteSpace(userToken) && userToken != "null")
            {
                _currentUserToken = userToken;
            }
            // Sign-in only happens when the user differs from the current one, using the stored
            // token, which may be an empty string if no token was ever received.
            if (userID != ActivePatientManager.Instance.UserID)
            {
                LogInUser(userID, _currentUserToken);
            }

            // The literal string "null" is treated the same as no patient and clears the display.
            if (string.IsNullOrEmpty(patientID) || patientID == "null")
            {
                Log(TraceEventType.Verbose, LogEntryType.Performance, "Clear active patient");
                ActivePatientManager.Instance.ClearActivePatient();
            }
            else
            {
                Log(TraceEventType.Verbose, LogEntryType.Performance, $@"Load patient {patientID}");
                ActivePatientManager.Instance.RequestPatientChange(new RequestPatientChangeArgs
                {
                    PatientIdentifier = new PatientIdentification(patientID, "", "")
                });
            }
        }

        /// <summary>
        /// Blackout Epic Monitor until Hyperspace Context updates it.
        /// </summary>
        public void SecureScreen()
        {
            Log(TraceEventType.Verbose, LogEntryType.Performance, "Secure Epic Monitor");
            _appFunctions.SecureScreen();
        }

        /// <summary>
        /// Show an error message box that an available layouts element to the configuration file has not been set-up.
        /// </summary>
        public void ShowNoLayoutsErrorBox()
        {
            Log(TraceEventType.Error, LogEntryType.Error, "No layouts provided");
            _appFunctions.ShowNoLayoutsErrorMessageBox();
        }

        /// <summary>
        /// Format the list of layouts Hyperspace is sending and give it to Epic Monitor.
        /// </summary>
        /// <param name="layouts">List of layouts from Hyperspace.</param>
        public AvailableLayouts[] SetAvailableLayouts(List<string> layouts)
        {
            Log(TraceEventType.Verbose, LogEntryType.Performance, "Set available layouts");

            return _appFunctions.SetLayouts(layouts);
        }

        /// <summary>
        /// Encrypt a message
        /// </summary>
        /// <param name="message">Message to encrypt</param>
        /// <returns>Encrypted message</returns>
        public string EncryptMessage(string message)
        {
            return _messageEncryptionAdapter.EncryptMessage(message);
        }

        /// <summary>
        /// Decrypt a message
        /// </summary>
        /// <param name="message">Message to decrypt</param>
        /// <returns>Decrypted message</returns>
        public string DecryptMessage(string message)
        {
            return _messageEncryptionAdapter.DecryptMessage(message);
        }

        /// <summary>
        /// Will Log In Named User Regardless Of Whether They're Already Logged In
        /// </summary>
        /// <param name="userID">Named User</param>
        /// <param name="userToken">Token for Named User</param>
        public void LogInUser(string userID, string userToken)
        {
            _appFunctions.LogInUser(userID, userToken);
        }
    }
}
