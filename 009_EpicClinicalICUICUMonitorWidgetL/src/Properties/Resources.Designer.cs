//------------------------------------------------------------------------------
// The strongly-typed resource class for Resources.resx.
//------------------------------------------------------------------------------

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Audio is in use by another video session. Close it to talk with the patient..
        /// </summary>
        internal static string AudioConflictError {
            get {
                return ResourceManager.GetString("AudioConflictError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Audio could not be started..
        /// </summary>
        internal static string AudioError {
            get {
                return ResourceManager.GetString("AudioError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The microphone could not be turned on..
        /// </summary>
        internal static string AudioInputUnmuteDefaultErrorMessage {
            get {
                return ResourceManager.GetString("AudioInputUnmuteDefaultErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The patient room audio could not be turned on..
        /// </summary>
        internal static string AudioOutputUnmuteDefaultErrorMessage {
            get {
                return ResourceManager.GetString("AudioOutputUnmuteDefaultErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video audio muted.
        /// </summary>
        internal static string AuditMute {
            get {
                return ResourceManager.GetString("AuditMute", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video audio unmuted.
        /// </summary>
        internal static string AuditUnmute {
            get {
                return ResourceManager.GetString("AuditUnmute", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video connected.
        /// </summary>
        internal static string AuditVideoConnect {
            get {
                return ResourceManager.GetString("AuditVideoConnect", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video disconnected.
        /// </summary>
        internal static string AuditVideoDisconnect {
            get {
                return ResourceManager.GetString("AuditVideoDisconnect", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video error.
        /// </summary>
        internal static string AuditVideoError {
            get {
                return ResourceManager.GetString("AuditVideoError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video closed.
        /// </summary>
        internal static string AuditVideoExit {
            get {
                return ResourceManager.GetString("AuditVideoExit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video viewed.
        /// </summary>
        internal static string AuditVideoView {
            get {
                return ResourceManager.GetString("AuditVideoView", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This camera uses a connection that will no longer be supported. Contact your administrator..
        /// </summary>
        internal static string AxisDeprecationWarning {
            get {
                return ResourceManager.GetString("AxisDeprecationWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This patient's record is restricted. Break the glass to view video..
        /// </summary>
        internal static string BTGMessage {
            get {
                return ResourceManager.GetString("BTGMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 background user.
        /// </summary>
        internal static string BackgroundUserName {
            get {
                return ResourceManager.GetString("BackgroundUserName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} background users.
        /// </summary>
        internal static string BackgroundUsersName {
            get {
                return ResourceManager.GetString("BackgroundUsersName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bedside video audio ended.
        /// </summary>
        internal static string BedsideVideoAudioEnd {
            get {
                return ResourceManager.GetString("BedsideVideoAudioEnd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bedside video audio started.
        /// </summary>
        internal static string BedsideVideoAudioStart {
            get {
                return ResourceManager.GetString("BedsideVideoAudioStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bedside video connected.
        /// </summary>
        internal static string BedsideVideoConnected {
            get {
                return ResourceManager.GetString("BedsideVideoConnected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bedside video disconnected.
        /// </summary>
        internal static string BedsideVideoDisconnected {
            get {
                return ResourceManager.GetString("BedsideVideoDisconnected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        internal static string ButtonNo {
            get {
                return ResourceManager.GetString("ButtonNo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        internal static string ButtonYes {
            get {
                return ResourceManager.GetString("ButtonYes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The camera was removed from this room..
        /// </summary>
        internal static string CameraRemovedText {
            get {
                return ResourceManager.GetString("CameraRemovedText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The camera is unavailable..
        /// </summary>
        internal static string CameraUnavailableErrorMessage {
            get {
                return ResourceManager.GetString("CameraUnavailableErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Complete the following fields:.
        /// </summary>
        internal static string CompleteFollowingFields {
            get {
                return ResourceManager.GetString("CompleteFollowingFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connecting to camera....
        /// </summary>
        internal static string ConnectingCamera {
            get {
                return ResourceManager.GetString("ConnectingCamera", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Another user is connected to this camera..
        /// </summary>
        internal static string ConnectionConflictError {
            get {
                return ResourceManager.GetString("ConnectionConflictError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Another user is connected to this camera. Click to try again..
        /// </summary>
        internal static string ConnectionConflictWithRetry {
            get {
                return ResourceManager.GetString("ConnectionConflictWithRetry", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the patient camera..
        /// </summary>
        internal static string CouldNotConnectToPatientCamera {
            get {
                return ResourceManager.GetString("CouldNotConnectToPatientCamera", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the patient camera. Click to try again..
        /// </summary>
        internal static string CouldNotConnectToPatientCameraWithRetry {
            get {
                return ResourceManager.GetString("CouldNotConnectToPatientCameraWithRetry", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The doorbell could not be played..
        /// </summary>
        internal static string DoorbellError {
            get {
                return ResourceManager.GetString("DoorbellError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connecting to room audio....
        /// </summary>
        internal static string ECALStatusConnectingToAudio {
            get {
                return ResourceManager.GetString("ECALStatusConnectingToAudio", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connecting to microphone....
        /// </summary>
        internal static string ECALStatusConnectingToMic {
            get {
                return ResourceManager.GetString("ECALStatusConnectingToMic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disconnecting from room audio....
        /// </summary>
        internal static string ECALStatusDisconnectingFromAudio {
            get {
                return ResourceManager.GetString("ECALStatusDisconnectingFromAudio", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disconnecting from microphone....
        /// </summary>
        internal static string ECALStatusDisconnectingFromMic {
            get {
                return ResourceManager.GetString("ECALStatusDisconnectingFromMic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image Review.
        /// </summary>
        internal static string ImageReview {
            get {
                return ResourceManager.GetString("ImageReview", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your camera could not be started..
        /// </summary>
        internal static string LocalCameraError {
            get {
                return ResourceManager.GetString("LocalCameraError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No local camera was found..
        /// </summary>
        internal static string MissingLocalVidyoCamera {
            get {
                return ResourceManager.GetString("MissingLocalVidyoCamera", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Required fields are missing..
        /// </summary>
        internal static string MissingRequiredFields {
            get {
                return ResourceManager.GetString("MissingRequiredFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Muted.
        /// </summary>
        internal static string Muted {
            get {
                return ResourceManager.GetString("Muted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string NoDescription {
            get {
                return ResourceManager.GetString("NoDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Document type.
        /// </summary>
        internal static string NoDocumentType {
            get {
                return ResourceManager.GetString("NoDocumentType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No remote connection..
        /// </summary>
        internal static string NoRemoteConnection {
            get {
                return ResourceManager.GetString("NoRemoteConnection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remote monitoring is not active..
        /// </summary>
        internal static string NoRemoteMonitoring {
            get {
                return ResourceManager.GetString("NoRemoteMonitoring", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string PresetAdd {
            get {
                return ResourceManager.GetString("PresetAdd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Overwrite preset "{0}" with the current camera position?.
        /// </summary>
        internal static string PresetConfirmOverwrite {
            get {
                return ResourceManager.GetString("PresetConfirmOverwrite", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove preset "{0}"?.
        /// </summary>
        internal static string PresetConfirmRemove {
            get {
                return ResourceManager.GetString("PresetConfirmRemove", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the new preset.
        /// </summary>
        internal static string PresetInputToolTip {
            get {
                return ResourceManager.GetString("PresetInputToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New preset.
        /// </summary>
        internal static string PresetNew {
            get {
                return ResourceManager.GetString("PresetNew", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preset "{0}" is reserved and cannot be changed..
        /// </summary>
        internal static string PresetReservedError {
            get {
                return ResourceManager.GetString("PresetReservedError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remote Assistance.
        /// </summary>
        internal static string RemoteAssistance {
            get {
                return ResourceManager.GetString("RemoteAssistance", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video is not available for this restricted patient..
        /// </summary>
        internal static string RestrictedPatient {
            get {
                return ResourceManager.GetString("RestrictedPatient", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The sound could not be played..
        /// </summary>
        internal static string SoundPlayError {
            get {
                return ResourceManager.GetString("SoundPlayError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Debug Information.
        /// </summary>
        internal static string TitleDebugInfo {
            get {
                return ResourceManager.GetString("TitleDebugInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to invite the camera to the conference..
        /// </summary>
        internal static string UnableInviteToConference {
            get {
                return ResourceManager.GetString("UnableInviteToConference", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to reach the camera..
        /// </summary>
        internal static string UnableToReachCamera {
            get {
                return ResourceManager.GetString("UnableToReachCamera", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to reach the camera. Click to try again..
        /// </summary>
        internal static string UnableToReachCameraWithRetry {
            get {
                return ResourceManager.GetString("UnableToReachCameraWithRetry", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video could not be started..
        /// </summary>
        internal static string VideoError {
            get {
                return ResourceManager.GetString("VideoError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video could not be started. Click Retry to try again..
        /// </summary>
        internal static string VideoErrorButtonRetry {
            get {
                return ResourceManager.GetString("VideoErrorButtonRetry", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video could not be started. Click to try again..
        /// </summary>
        internal static string VideoErrorWithRetry {
            get {
                return ResourceManager.GetString("VideoErrorWithRetry", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video failed..
        /// </summary>
        internal static string VideoFailed {
            get {
                return ResourceManager.GetString("VideoFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video is not available..
        /// </summary>
        internal static string VideoNotAvailable {
            get {
                return ResourceManager.GetString("VideoNotAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video paused.
        /// </summary>
        internal static string VideoPaused {
            get {
                return ResourceManager.GetString("VideoPaused", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Waiting for the other party to join....
        /// </summary>
        internal static string WaitingOtherParty {
            get {
                return ResourceManager.GetString("WaitingOtherParty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This camera may not be in this patient's room..
        /// </summary>
        internal static string WrongPatientText {
            get {
                return ResourceManager.GetString("WrongPatientText", resourceCulture);
            }
        }
    }
}
