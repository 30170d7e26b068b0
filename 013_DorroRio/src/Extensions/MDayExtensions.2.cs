using System;

namespace DorroRio.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="MDay"/>.
    /// </summary>
    public static class MDayExtensions
    {
        /// <summary>
        /// Converts the MDay value to the .NET System.DayOfWeek value
        /// </summary>
        /// <param name="mday">The MDay value</param>
        /// <returns>The System.DayOfWeek equivalent value</returns>
        public static DayOfWeek ToDayOfWeek(this MDay mday)
        {
            // Shifts the numbering by 4 and wraps at 7, e.g. 3 becomes (3 + 4) % 7 = 0, Sunday.
            return (DayOfWeek)(((int)mday + 4) % 7);
        }
    }
}
