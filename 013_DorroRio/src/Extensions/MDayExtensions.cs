using System;

namespace DorroRio.Extensions
{
    /// <summary>
    /// Holds extension methods for MDay
    /// </summary>
    public static class MDayExtensions
    {
        /// <summary>
        /// Converts MDay to a DayOfWeek
        /// </summary>
        /// <param name="mday">The MDay intance to convert</param>
        /// <returns>The DayOfWeek equivelant of the mday</returns>
        public static DayOfWeek ToDayOfWeek(this MDay mday)
        {
            // The value is shifted by 4 and wrapped into 0..6; e.g. 3 maps to Sunday (0) and 0
            // maps to Thursday (4).
            return (DayOfWeek)(((int)mday + 4) % 7);
        }
    }
}
