//------------------------------------------------------------------------------
// The strongly-typed resource class for Resources.resx.
//------------------------------------------------------------------------------

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.Properties {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Check the device association: this alert came from {0}..
        /// </summary>
        internal static string Alert_DeviceAssnWarningMessage {
            get {
                return ResourceManager.GetString("Alert_DeviceAssnWarningMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device sending this alert may not be associated with this patient..
        /// </summary>
        internal static string Alert_PatientMismatchWarning {
            get {
                return ResourceManager.GetString("Alert_PatientMismatchWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No bed assigned.
        /// </summary>
        internal static string BedNotAssigned {
            get {
                return ResourceManager.GetString("BedNotAssigned", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        internal static string CELegalPrompt {
            get {
                return ResourceManager.GetString("CELegalPrompt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Could not copy to the clipboard: .
        /// </summary>
        internal static string CTCErrorText {
            get {
                return ResourceManager.GetString("CTCErrorText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Theme.
        /// </summary>
        internal static string ChangeThemeText {
            get {
                return ResourceManager.GetString("ChangeThemeText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Client updates:.
        /// </summary>
        internal static string ClientSus {
            get {
                return ResourceManager.GetString("ClientSus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This software is not intended to replace clinical judgment..
        /// </summary>
        internal static string ClinicalDeviceDecision {
            get {
                return ResourceManager.GetString("ClinicalDeviceDecision", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Department.
        /// </summary>
        internal static string DepartmentText {
            get {
                return ResourceManager.GetString("DepartmentText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Displayed views.
        /// </summary>
        internal static string DisplayedViewsText {
            get {
                return ResourceManager.GetString("DisplayedViewsText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Environment.
        /// </summary>
        internal static string EnvironmentText {
            get {
                return ResourceManager.GetString("EnvironmentText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string ErrorMessageHeader {
            get {
                return ResourceManager.GetString("ErrorMessageHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Collect memory.
        /// </summary>
        internal static string GCCollectText {
            get {
                return ResourceManager.GetString("GCCollectText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Interconnect connection status.
        /// </summary>
        internal static string InterconnectConnectionStatusText {
            get {
                return ResourceManager.GetString("InterconnectConnectionStatusText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lock.
        /// </summary>
        internal static string LockScreenButtonText {
            get {
                return ResourceManager.GetString("LockScreenButtonText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Log out.
        /// </summary>
        internal static string LogoutButtonText {
            get {
                return ResourceManager.GetString("LogoutButtonText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Machine name.
        /// </summary>
        internal static string MachineNameText {
            get {
                return ResourceManager.GetString("MachineNameText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No layout.
        /// </summary>
        internal static string NoLayoutText {
            get {
                return ResourceManager.GetString("NoLayoutText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string NotificationCloseButtonText {
            get {
                return ResourceManager.GetString("NotificationCloseButtonText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Other notifications.
        /// </summary>
        internal static string NotificationsWithoutPatientsSubgroupHeader {
            get {
                return ResourceManager.GetString("NotificationsWithoutPatientsSubgroupHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One or more errors occurred:{0}.
        /// </summary>
        internal static string OneOrMoreErrorsOccurred {
            get {
                return ResourceManager.GetString("OneOrMoreErrorsOccurred", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Playback.
        /// </summary>
        internal static string PlaybackWindow {
            get {
                return ResourceManager.GetString("PlaybackWindow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Process IDs.
        /// </summary>
        internal static string ProcessIDsText {
            get {
                return ResourceManager.GetString("ProcessIDsText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile ID.
        /// </summary>
        internal static string ProfileIDText {
            get {
                return ResourceManager.GetString("ProfileIDText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Receiving events.
        /// </summary>
        internal static string ReceivingEventsText {
            get {
                return ResourceManager.GetString("ReceivingEventsText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Record.
        /// </summary>
        internal static string RecordingWindow {
            get {
                return ResourceManager.GetString("RecordingWindow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server version.
        /// </summary>
        internal static string ServerVersionText {
            get {
                return ResourceManager.GetString("ServerVersionText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Provider.
        /// </summary>
        internal static string ToastDefaultProviderIdentifier {
            get {
                return ResourceManager.GetString("ToastDefaultProviderIdentifier", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} in room.
        /// </summary>
        internal static string ToastRTLSHeader {
            get {
                return ResourceManager.GetString("ToastRTLSHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        internal static string UserNameText {
            get {
                return ResourceManager.GetString("UserNameText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dashboard.
        /// </summary>
        internal static string ViewPatientDashboardText {
            get {
                return ResourceManager.GetString("ViewPatientDashboardText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Patient List.
        /// </summary>
        internal static string ViewPatientListText {
            get {
                return ResourceManager.GetString("ViewPatientListText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Watch List.
        /// </summary>
        internal static string ViewPatientWatchListText {
            get {
                return ResourceManager.GetString("ViewPatientWatchListText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unit Map.
        /// </summary>
        internal static string ViewUnitMapText {
            get {
                return ResourceManager.GetString("ViewUnitMapText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Workstation ID.
        /// </summary>
        internal static string WorkStationIDText {
            get {
                return ResourceManager.GetString("WorkStationIDText", resourceCulture);
            }
        }
    }
}
