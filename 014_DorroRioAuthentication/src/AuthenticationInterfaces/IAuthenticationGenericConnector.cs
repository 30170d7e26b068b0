namespace DorroRio.Authentication.AuthenticationInterfaces
{
    /// <summary>
    /// Contract for reading sign-in data and status from the external companion application; both
    /// results come back as strings.
    /// </summary>
    public interface IAuthenticationGenericConnector
    {
        // Gets the authentication data from the external application.
        string AuthenticationData();

        // Checks if the external application is running.
        string CurrentApplicationStatus();
    }
}
