using System;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// Contains conveniences for <see cref="XpgStatus"/> related logic.
    /// </summary>
    public static class XpgStatusHelper
    {
        /// <summary>
        /// Returns true if the <see cref="XpgStatus"/> used in the extension method is a status that represents
        /// if the release is no longer active - it is voided, rejected, or obsolete.
        /// </summary>
        /// <param name="xpgStatus">The <see cref="XpgStatus"/> used in the extension method.</param>
        /// <returns>True if the <see cref="XpgStatus"/> is Voided, Rejected, or Obsolete, or false, otherwise.</returns>
        public static bool IsXpgStatusVoided(this XpgStatus xpgStatus)
        {
            // Any status not listed below, including undefined values, counts as still active.
            switch (xpgStatus)
            {
                case XpgStatus.Voided:
                case XpgStatus.Rejected:
                case XpgStatus.Obsolete:
                    return true;
                default:
                    return false;
            }
        }
    }
}
