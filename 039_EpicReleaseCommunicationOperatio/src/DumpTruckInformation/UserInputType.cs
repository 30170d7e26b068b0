namespace Epic.Release.Communication.OperationalDatabase.DumpTruckInformation
{
    /// <summary>
    /// The different types of user input in Dump Truck
    /// </summary>
    public enum UserInputType
    {
        /// <summary>
        /// The system login username
        /// Eg login: \\username
        /// </summary>
        SystemLogin,

        /// <summary>
        /// The EMP ID of a user
        /// Eg login: abcdef13560
        /// </summary>
        EmpId
    }
}
