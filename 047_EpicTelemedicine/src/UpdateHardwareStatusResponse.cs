namespace Epic.Telemedicine
{
    /// <summary>
    /// Response for UpdateHardwareStatus. This corresponds to a C2Call context type Epic.DataContract.Telemedicine.UpdateHardwareStatus.Response.
    /// </summary>
    public class UpdateHardwareStatusResponse
    {
        /// <summary>
        /// Status of UpdateHardwareStatus response.
        /// </summary>
        public CallStatus Status { get; set; }

        /// <summary>
        /// If Epic-sent errors occur, they are captured here. Do not include arbitrary error strings.
        /// </summary>
        public Model.Error Error { get; set; }
    }
}
