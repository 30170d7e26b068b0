using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.SystemInformation
{

    /// <summary>
    /// An interace that defines contract for a type that retrieves information about the OS and the applications installed
    /// on the system
    /// </summary>
    public interface ISystemInformationRetriever : IAutomationObservable
    {
        /// <summary>
        /// Method that gets the processor info for the system
        /// </summary>
        /// <returns>A filled out data structure that contains the information requested.</returns>
        SystemProcessorSpecifications GetProcessorSpecifications();

        /// <summary>
        /// Method that returns the total memory capacity in MB for the system
        /// </summary>
        /// <returns>The memory capacity in MB of the machine.</returns>
        long GetMemoryCapacity();

        /// <summary>
        /// Method that returns the application information for the system (data retreived from Windows registry)
        /// </summary>
        /// <returns>An inforation data structure that contains the systems installed applications.</returns>
        InstalledApplicationData[] GetAllInstalledApplications();

        /// <summary>
        /// Method that returns the system OS information
        /// </summary>
        /// <returns>An structure that contains the system os information</returns>
        SystemOsSpecifications GetOsSpecifications();

        /// <summary>
        /// Method that retrieves the last boot up time of the system
        /// </summary>
        /// <returns>The last boot up time received from the system, if available</returns>
        System.DateTime? GetLastBootUpTime();
    }
}
