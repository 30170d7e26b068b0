// The server objects of the video panel's participant list
// (CommunicationMessage.UpdateParticipants), its patient rules (GetPatientRuleResults), the
// break-the-glass status of the video model, and the keystroke login settings handed to the video
// executable.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>Break-the-glass state of the patient on the video.</summary>
    public enum BTGStatus
    {
        None,
        NotRestricted,
        RestrictedYesBTGNo,
        RestrictedYesBTGYes,
        AccessGranted,
    }

    [DataContract]
    public class VideoConnectedUser : ECFObject
    {
        [DataMember] public string MemberID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string UserID { get; set; }
        [DataMember] public string WorkstationID { get; set; }
        [DataMember] public bool IsBackgroundUser { get; set; }
    }

    [DataContract]
    public class GetVideoConnectedUsersResponse : ECFObject
    {
        [DataMember] public VideoConnectedUser[] ConnectedUsers { get; set; }

        public override bool Equals(object obj)
        {
            GetVideoConnectedUsersResponse other = obj as GetVideoConnectedUsersResponse;
            if (other == null || (ConnectedUsers == null) != (other.ConnectedUsers == null))
            {
                return false;
            }
            if (ConnectedUsers == null)
            {
                return true;
            }
            if (ConnectedUsers.Length != other.ConnectedUsers.Length)
            {
                return false;
            }
            for (int i = 0; i < ConnectedUsers.Length; i++)
            {
                if (ConnectedUsers[i].MemberID != other.ConnectedUsers[i].MemberID || ConnectedUsers[i].Name != other.ConnectedUsers[i].Name ||
                    ConnectedUsers[i].IsBackgroundUser != other.ConnectedUsers[i].IsBackgroundUser)
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return ConnectedUsers == null ? 0 : ConnectedUsers.Length;
        }
    }

    [DataContract]
    public class PatientRule : ECFObject
    {
        [DataMember] public string RuleID { get; set; }
        [DataMember] public bool Result { get; set; }
    }

    [DataContract]
    public class GetPatientRulesResponse : ECFObject
    {
        [DataMember] public List<PatientRule> Rules { get; set; }
    }

    /// <summary>BarcodeSettings in a form XmlSerializer writes (the time-out in milliseconds).</summary>
    public class XMLSerializableBarcodeSettings
    {
        public string Preamble { get; set; }
        public string Terminator { get; set; }
        public double KeyPressTimeoutMilliseconds { get; set; }
        public string FixedDelimiter { get; set; }
        public int? FixedKeyLength { get; set; }

        public static XMLSerializableBarcodeSettings ImportSettings(BarcodeSettings settings)
        {
            if (settings == null)
            {
                return null;
            }
            return new XMLSerializableBarcodeSettings
            {
                Preamble = settings.Preamble,
                Terminator = settings.Terminator,
                KeyPressTimeoutMilliseconds = settings.KeyPressTimeoutTimeSpan.TotalMilliseconds,
                FixedDelimiter = settings.BarcodeProcessor?.FixedDelimiter,
                FixedKeyLength = settings.BarcodeProcessor?.FixedKeyLength,
            };
        }
    }
}
