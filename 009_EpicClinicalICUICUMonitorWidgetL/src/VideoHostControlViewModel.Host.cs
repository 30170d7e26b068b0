// How VideoHostControlViewModel talks to its
// host (the ICommunicator: messages, responses, audit trail and feature tracking).
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>The audit actions the video contexts record.</summary>
    public enum AuditActionEnum
    {
        ViewAction,
        QuitAction,
        ExitAction,
    }

    public abstract partial class VideoHostControlViewModel
    {
        /// <summary>Separates the local device from the device IDs in a video call request.</summary>
        public const string VideoCallDelimeter = "\u0007";

        /// <summary>
        /// Sends a message to the host (message type 1: plain text); with waitForResponse the host's
        /// reply is returned.
        /// </summary>
        protected string SendMessage(CommunicationMessage message, string text, bool waitForResponse = false)
        {
            return Communicator?.Send(1, message, text ?? string.Empty, waitForResponse) ?? string.Empty;
        }

        /// <summary>Answers a request of the host.</summary>
        protected void SendResponse(CommunicationMessage message, string text)
        {
            SendMessage(message, text);
        }

        protected void WriteAudit(string auditText)
        {
            SendMessage(CommunicationMessage.WriteAudit, auditText);
        }

        protected void WriteAudit(AuditActionEnum action)
        {
            SendMessage(CommunicationMessage.WriteAudit, ((int)action).ToString());
        }

        internal void SendFeatureTracking(VideoFeatureTracking feature)
        {
            SendMessage(CommunicationMessage.FeatureTracking, ((int)feature).ToString());
        }

        protected PatientIdentification GetPatientIdentification()
        {
            return Model?.PatientIdentification;
        }
    }
}
