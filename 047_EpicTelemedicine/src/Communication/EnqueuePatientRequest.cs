using DorroRio.Communication;
using Epic.PatientEngagement.Core.Database.Helpers;
using System;
using System.Collections.Generic;

namespace Epic.Telemedicine.Communication
{
    /// <summary>
    /// Execute sends this whole object as the command payload, so every DataMember here reaches the
    /// EnqueuePatient command.
    /// </summary>
    [DataContract]
    public class EnqueuePatientRequest
    {
        [DataMember]
        public string RfvId { get; set; }

        /// <summary>
        /// Comments has no initializer and may be null, so no default empty list is created.
        /// </summary>
        [DataMember]
        public List<string> Comments { get; set; }

        [DataMember]
        public string OriginatingDXO { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string SubLocation { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// SendEmail and SendSMS are only flags; EmailAddress and PhoneNumber are not checked
        /// against them here.
        /// </summary>
        [DataMember]
        public bool SendEmail { get; set; }

        [DataMember]
        public bool SendSMS { get; set; }

        [DataMember]
        public bool ShouldSaveNotifications { get; set; }

        /// <summary>
        /// Non invited patients are considered to be "guests" in the telemedicine visit and they must be verified before they join the visit using the ECheckInStep
        /// </summary>
        [DataMember]
        public bool IsGuest { get; set; }

        /// <summary>
        /// This is used to populate the Narrative to create a preadmission encounter for the patient when they complete the visit (if they are not already an inpatient at the time)
        /// </summary>
        [DataMember]
        public bool IsFromPrelogin { get; set; }

        /// <summary>
        /// Is this patient using the self sign in link? If they are, they will go through an insurance verification and a demographic verification step. Do not check this for invited users.
        /// </summary>
        [DataMember]
        public bool IsFromSelfSignup { get; set; }

        /// <summary>
        /// LogAsFromPrelogin is independent of IsFromPrelogin, and setting one does not set the
        /// other.
        /// </summary>
        [DataMember]
        public bool LogAsFromPrelogin { get; set; }

        [DataMember]
        public bool CompletedInsuranceVerificationStep { get; set; }

        [DataMember]
        public bool CompletedDemographicVerificationStep { get; set; }


        public EnqueuePatientResponse Execute()
        {
            // Null unless the command finishes, because any exception is traced by message and
            // swallowed.
            EnqueuePatientResponse commandResponse = null;
            try
            {
                var command = MyChartCommandHelpers.GenerateCommand<EnqueuePatientRequest, EnqueuePatientResponse>("Epic.PatientEngagement.Telemedicine.EnqueuePatient");
                command.Request = this;
                command.Execute();
                commandResponse = command.Response;
            }
            catch (Exception exc)
            {
                DorroRio.Diagnostics.TraceWriter.Write(exc.Message);
            }
            return commandResponse;
        }
    }
}
