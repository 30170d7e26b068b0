/*
 * Enumerates three rounding methods, stored as fixed integers zero through two.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    public enum RadarCellRoundingMethodEnum : int
    {
        Standard = 0,
        AlwaysDown = 1,
        AlwaysUp = 2
    }
}
