namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// tells the client how to format this line of the message (header, line, break)
    /// </summary>
    public enum MessageLineTypeEnum
    {
        /// <summary>
        /// Header of message
        /// </summary>
        Header,
        /// <summary>
        /// Message body Line
        /// </summary>
        Line,
        /// <summary>
        /// Message Break
        /// </summary>
        Break,
        /// <summary>
        /// Group DateTime of messages
        /// </summary>
        GroupDateTime      
    }
}
