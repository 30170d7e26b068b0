using System;

namespace DorroRio
{
    /// <summary>
    /// Thrown when the settings the system was set up with (locale and country files, attributes)
    /// are inconsistent.
    /// </summary>
    [Serializable]
    public class InvalidSetupException : Exception
    {
        public InvalidSetupException(string message)
            : base(message)
        {
        }

        public InvalidSetupException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
