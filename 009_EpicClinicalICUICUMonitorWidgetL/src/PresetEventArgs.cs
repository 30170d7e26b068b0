/*
 * Carries one Preset inside a routed event; it is fixed when the arguments are built and read back
 * through GetPreset.
 */
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class PresetEventArgs : RoutedEventArgs
    {
        private readonly Preset _modifiedPreset;

        public PresetEventArgs(Preset modified)
        {
            _modifiedPreset = modified;
        }

        public Preset GetPreset()
        {
            return _modifiedPreset;
        }
    }
}
