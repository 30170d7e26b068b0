namespace Epic.Telemedicine.Vidyo
{
    /// <summary>
    /// Participants in the video chat.
    /// </summary>
    public class Participant
    {
        /// <summary>
        /// Name of the participant, not unique.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Member ID of the participant, not unique.
        /// </summary>
        public string MemberID { get; set; }

        /// <summary>
        /// Unique, internal participant ID.
        /// </summary>
        public string ParticipantID { get; set; }

        /// <summary>
        /// Extension possessed by the participant, if any.
        /// </summary>
        public string Extension { get; set; }
    }
}
