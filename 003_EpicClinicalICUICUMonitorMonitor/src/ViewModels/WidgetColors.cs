using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties;
using System.Windows.Media;
namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels
{
    /// <summary>
    /// Static class containing the Color values for widgets
    /// </summary>
    public static class WidgetColors
    {

        /// <summary>
        /// Keys are numeric color codes and values are display names; 70 and 75 both map to "GRAY".
        /// </summary>
        private static readonly Dictionary<string, string> colorDict = new Dictionary<string, string>()
        {
            {"10", "DARK RED"},
            {"20", "PEACH"},
            {"30", "KHAKI"},
            {"35", "YELLOW GREEN"},
            {"40", "GREEN"},
            {"45", "AQUA"},
            {"50", "BLUE"},
            {"60", "FLAMINGO"},
            {"70", "GRAY"},
            {"75", "GRAY"},
            {"80", "BLUE VIOLET"},
            {"81", "VIOLET"},
            {"91", "CARNATION"}
        };

        /// <summary>
        /// Mapping from radar color category names to color category names in WidgetColors.
        /// </summary>
        private static readonly Dictionary<string, string> radarColorMapping = new Dictionary<string, string>()
        {
            {"1", "40"},
            {"2", "81"},
            {"3", "30"},
            {"4", "35"},
            {"5", "50"},
            {"6", "80"},
            {"7", "45"},
            {"12", "20"},
            {"13", "70"},
            {"14", "60"},
            {"15", "70"}
        };

        /// <summary>
        /// Verifies whether or not an input string represents an existing color.
        /// </summary>
        /// <param name="color">The input string in either ID form, alpha form, or caps with spaces form.</param>
        /// <returns>True if it's a valid color, false otherwise</returns>
        public static bool IsValidColor(string color)
        {
            // Throws ArgumentNullException on a null color. Both codes such as "40" and names such
            // as "GREEN" count as valid; lookups are case-sensitive.
            if (colorDict.ContainsKey(color))
            {
                return true;
            }
            else if (colorDict.ContainsValue(color))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the string version of a color given either the numeric or char version.
        /// </summary>
        /// <param name="color">The input color to return the string version of</param>
        /// <returns>The string version of the color. Empty string if the color isn't valid</returns>
        public static string GetColorName(string color)
        {
            // Example: "40" becomes "GREEN", "GREEN" stays "GREEN", and "green" becomes "" because
            // it matches neither key nor value.
            return IsValidColor(color) ? (colorDict.ContainsKey(color) ? colorDict[color] : color) : "";
        }

        /// <summary>
        /// Converts a radar color name to an ICU color name.
        /// </summary>
        /// <param name="color">Radar color name</param>
        /// <returns>ICU color name, empty string if no valid mapping exists.</returns>
        public static string ConvertRadarColorToICUColorCategory(string color)
        {
            if (String.IsNullOrEmpty(color))
                return String.Empty;

            // Returns a code such as "50" for radar "5", not a name; pass it through GetColorName
            // to get "BLUE".
            return radarColorMapping.ContainsKey(color) ? radarColorMapping[color] : String.Empty;
        }
    }
}
