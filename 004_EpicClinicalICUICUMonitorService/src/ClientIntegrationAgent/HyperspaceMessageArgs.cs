using System;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    /// <summary>
    /// Defines the base set of arguments passed to Hyperspace when using inter-product communication.
    /// </summary>
    public class HyperspaceMessageArgs
    {
        /// <summary>
        /// The type of message being processed (e.g., Initialize, Exit, Geometry-Changed, etc.)
        /// </summary>
        public HyperspaceMessageTypeEnum MessageType { get; set; }
    }

    /// <summary>
    /// Defines the arguments passed to Hyperspace when Hyperspace is initializing MonitorICU.
    /// </summary>
    public class HyperspaceUserMessageArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// The user name
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// The password
        /// </summary>
        public string UserToken { get; set; }
    }

    /// <summary>
    /// Defines the arguments passed to Hyperspace when passing an error message
    /// </summary>
    public class HyperspaceErrorMessageArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// The number indicating the specific error that happened
        /// </summary>
        public int ErrorNumber { get; set; }

        /// <summary>
        /// The text defining the specific error - not localized, used for logging
        /// </summary>
        public string ErrorDescription { get; set; }
    }

    /// <summary>
    /// Defines the arguments used to pass success or failure
    /// </summary>
    public class HyperspaceSuccessMessageArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// Whether the operation succeeded
        /// </summary>
        public bool Success { get; set; }
    }

    /// <summary>
    /// Defines the arguments passed when doing Launch-Patient-For-Patient-Context in Hyperspace
    /// </summary>
    public class HyperspacePatientMessageArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// The Hyperspace PatientID
        /// </summary>
        public string PatientID { get; set; }

        /// <summary>
        /// If set to true, Hyperspace global events triggered by the patient will be ignored by MonitorICU.
        /// </summary>
        public bool IgnorePatientEvents { get; set; }
    }

    /// <summary>
    /// Defines the arguments passed when doing a LaunchActivityForPatient in Hyperspace
    /// </summary>
    public class HyperspaceLaunchActivityMessageArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// The ID of the patient
        /// </summary>
        public string PatientID { get; set; }

        /// <summary>
        /// The Date:Csn of the CSN you want to set the context to (or using hyperspace language, DAT) is launched (use "" if using PatientIView.Modes.Acute)
        /// </summary>
        public string DAT { get; set; }

        /// <summary>
        /// The activity to launch for the patient.  This should be the same as the name of the 
        /// template, bookmark, or media content shown in the CM Content Browser for the activity.
        /// </summary>
        public string Activity { get; set; }

        /// <summary>
        /// A |-separated set of parameters to send to Hyperspace for use in browsing to the activity. Pass an empty string "" if there are not parameters.
        /// </summary>
        public string ActivityParameters { get; set; }

        /// <summary>
        /// Should be one of the members of the PatientIView.Options enumeration.  This defines what happens
        /// if the current patient tab in Hyperspace is already using another CSN/activity pair.
        /// 
        /// LaunchReplaceThis = 4096 = Launch the requested activity using the current patient tab,
        ///                            if it is already in use for another CSN/Activity pair will replace that one,
        ///                            if it is not in use will just launch the requested activity.
        /// LaunchAnyway = 5120 = Launch the requested activity, create a new tab if the current one is in use
        ///                       If needed the new tab will not be linked.
        /// LaunchLinked = 9216 = Launch the requested activity, and link to the current patient tab
        ///                       if needed the new tab will be created with Option="LaunchAnyway".
        /// SetPatientAndStop = 0 and NOT useActivity and NOT LaunchAnyAway
        ///                        This can be used here to just set the patient context without launching a new activity.
        /// </summary>
        public int LaunchOptions { get; set; }
    }

    /// <summary>
    /// Defines the arguments passed when doing a HyperspaceReviewEvent in Hyperspace
    /// </summary>
    public class HyperspaceReviewEventMessageArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// The MonitorEvent that should be reviewed when the activity is launched
        /// </summary>
        public string ReviewEvent { get; set; }
    }

    /// <summary>
    /// Specifies some arguments to pass a MonitorEvent over to a different process. This class does not require an international enum for the event type,
    /// because the event type must be known and understood by both sides to work.
    /// </summary>
    public class HyperspaceEventMessageArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// The event being passed.
        /// </summary>
        public MonitorEvent Event { get; set; }
    }

    /// <summary>
    /// Defines the arguments passed to Hyperspace when Hyperspace is initializing MonitorICU.
    /// </summary>
    public class HyperspaceInitializeMessageArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// The location on the desktop where MonitorICU's window should be placed.
        /// </summary>
        public int Left { get; set; }

        /// <summary>
        /// The location on the destop where MonitorICU's window should be placed.
        /// </summary>
        public int Top { get; set; }

        /// <summary>
        /// The size of the window
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// The size of the window.
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Whether MonitorICU was launched using WarpDrive.
        /// </summary>
        public bool UseWarpDrive { get; set; }

        /// <summary>
        /// If launched with WarpDrive, the name of the WarpDrive app that should be used.
        /// </summary>
        public string PublishedApplicationName { get; set; }
    }

    /// <summary>
    /// Specifies some arguments to pass a MonitorActionArgs over to a different process.
    /// </summary>
    public class HyperspaceDoMonitorActionArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// The action name we want to perform (e.g., "FocusChanged")
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Any additional arguments.
        /// </summary>
        public string Parameter { get; set; }
    }

    /// <summary>
    /// Specifies some arguments to pass a log message over to a different process.
    /// </summary>
    public class HyperspaceLogArgs : HyperspaceMessageArgs
    {
        /// <summary>
        /// The log message to be logged
        /// </summary>
        public string LogText { get; set; }
    }
}
