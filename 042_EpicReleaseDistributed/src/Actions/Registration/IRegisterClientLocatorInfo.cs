using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.Actions.Registration
{
    /// <summary>
    /// Interface that contains the parameters necessary to locate a client registration application
    /// </summary>
    public interface IRegisterClientLocatorInfo
    {
        /// <summary>
        /// Property to set whether or not we should default this file to the root directory of the current drive or of the Epic Launcher drive
        /// </summary>
        bool DefaultToSameDriveAsAgent { get; set; }

        /// <summary>
        /// Property to set the name of the executable to run, the name will change after a while so we need to pass it in
        /// </summary>
        string RegisterClientExecutableName { get; set; }

        /// <summary>
        /// Property to set the root directory to look in
        /// </summary>
        string RootDirectory { get; set; }
    }
}
