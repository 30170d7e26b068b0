/*
 * Exposes a regulated device's name, version number and unique identifier for binding, raising a
 * change notification from each setter.
 */
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class RegulatedDeviceInformationViewModel : ViewModelBase
    {
        private string _name;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                Notify("Name");
            }
        }

        private string _versionNumber;
        public string VersionNumber
        {
            get
            {
                return _versionNumber;
            }
            set
            {
                _versionNumber = value;
                Notify("VersionNumber");
            }
        }

        private string _uniqueIdentifier;

        public string UniqueIdentifier
        {
            get
            {
                return _uniqueIdentifier;
            }
            set
            {
                _uniqueIdentifier = value;
                Notify("UniqueIdentifier");
            }
        }

        /// <summary>
        /// Assigns through the setters, so each property raises its notification during
        /// construction. The device's UniqueDeviceIdentifier is exposed as UniqueIdentifier.
        /// </summary>
        public RegulatedDeviceInformationViewModel(RegulatedDeviceInfo device)
        {
            this.Name = device.Name;
            this.VersionNumber = device.VersionNumber;
            this.UniqueIdentifier = device.UniqueDeviceIdentifier;
        }

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public override void CleanUp()
        {
        }
    }
}
