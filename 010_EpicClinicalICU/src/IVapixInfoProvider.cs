using System.Net;

namespace Epic.Clinical.ICU
{
    /// <summary>
    /// Implemented by STCSettingsObject, gives Vapix Application what it needs to access and poll Axis camera for Pan, Tilt, Zoom data
    /// </summary>
    public interface IVapixInfoProvider
    {
        /// <summary>
        /// Network encryption protocol to use to communicate with Axis camera ex. HTTP or HTTPS
        /// </summary>
        int Encryption { get; }

        /// <summary>
        /// Login credentials to access camera
        /// </summary>
        NetworkCredential NetCred { get; }

        /// <summary>
        /// Unique numeric indentifier of camera ex. 12345 feeds to ../cgi-bin/view/axis-cgi/com/ptz.ext?camera=12345&...
        /// </summary>
        string CameraNumber { get; }

        /// <summary>
        /// IP address of Axis camera
        /// </summary>
        string IpAddress { get; }

        /// <summary>
        /// Ping timeout in milliseconds
        /// </summary>
        int PingTimeout { get; }

        /// <summary>
        /// Component of .../cgi-bin/view/axis-cgi/com/ptz.ext feed that denotes the number of the
        /// camera stream ex. &StreamNumber=1
        /// </summary>
        string MediaURL { get; }
    }
}
