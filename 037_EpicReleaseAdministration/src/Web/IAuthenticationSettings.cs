using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Authentication settings for an application
    /// </summary>
    public interface IAuthenticationSettings
    {
        /// <summary>
        /// Gets the authentication values for the application
        /// </summary>
        AuthenticationValues AuthenticationValues { get; }

        /// <summary>
        /// Gets whether or not the way we've modified the authentication values is allowed to be overwritten at a lower level.
        /// If true then only overwrite the settings at the higher level, if false then push this new authentication settings
        /// all the way down to the applications.
        /// </summary>
        bool EnableOverride { get; }
    }
}
