using System;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// values for authentication used in IisServerHelper
    /// </summary>
    [Flags]
    public enum AuthenticationValues
    {
        /// <summary>
        /// These are powers of two so they combine; for example, Anonymous | Windows is 5.
        /// </summary>
        Anonymous = 1,
        Basic = 2,
        Windows = 4,
        None = 0
    }
}
