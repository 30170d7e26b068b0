/*
 * Holds a camera user name and password pair as a serializable data object whose properties can be
 * set at any time.
 */
using System;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    [Serializable]
    public class CameraCredentials
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The parameterless constructor leaves both properties null until they are assigned.
        /// </summary>
        public CameraCredentials()
        {
        }

        public CameraCredentials(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }
    }
}
