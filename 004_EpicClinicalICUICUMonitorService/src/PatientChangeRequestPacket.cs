using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Represents a packet of data for handling patient change request processing.
    /// </summary>
    public class PatientChangeRequestPacket
    {
        /// <summary>
        /// Constructor for PatientChangeRequestPacket. Takes a RequestPatientChangeArgs as an argument and preserves it for later use.
        /// </summary>
        /// <param name="request">RequestPatientChangeArgs representing the patient to be retrived from the GetPatientInfo command.</param>
        public PatientChangeRequestPacket(RequestPatientChangeArgs request)
        {
            // Throws if request is null, because its fields are copied below.
            this.RequestArguments = request;
            // Starts with an empty response rather than null, so readers need no null check before
            // the server reply is filled in.
            this.PatientInfo = new GetPatientInfoResponse();

            // Copied once at construction; later changes to the request arguments do not affect
            // this packet.
            this.ForcePatientInBedCheck = request.ForcePatientInBedCheck;
            this.Status = PacketStatus.Created;
            this.DebugLabel = request.DebugLabel;
        }

        /// <summary>
        /// Arguments used to request the information stored in this packet.
        /// </summary>
        public RequestPatientChangeArgs RequestArguments { get; set; }

        /// <summary>
        /// Represents the Patient information recieved as a response from the Epic Server.
        /// </summary>
        public GetPatientInfoResponse PatientInfo { get; set; }

        public bool ForcePatientInBedCheck { get; private set; }

        private PacketStatus _status;    
        
        public string DebugLabel { get; private set; }

        /// <summary>
        /// Status of the PatientChangeRequestPacket.
        /// </summary>
        public PacketStatus Status
        {
            get
            {
                return this._status;
            }
            set
            {
                // Stale is terminal: once set, every later assignment is silently ignored, so a
                // superseded request cannot be revived by a late status update.
                if (this._status != PacketStatus.Stale)
                {
                   this._status = value;
                }
            }
        }        
    }
}
