/*
 * Shows, hides and clears a patient-context tooltip. It supports optional pinning, per-screen
 * configuration clearing, and protected UI regions keyed by screen and element identifiers.
 */
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    public interface IPatientContextTooltipManager {
        void TryShowPatientContextTooltip(PatientContextTooltipSubscriberState state, bool pinned = false);

        /// <summary>
        /// By default, a call does not force the close and passes an empty screen identifier and a
        /// null patient.
        /// </summary>
        void TryHidePatientContextTooltip(bool forceClose = false, string screenIdentifier = "", PatientDataContext patient = null);

        void ClearPatientData();

        void ClearConfigurationData(string screenIdentifier = "");

        void AddProtectedRegion(string screenIdentifier, string elementIdentifier, UIElement protectedElement);

        /// <summary>
        /// If elementIdentifier is omitted, an empty string is passed, while screenIdentifier must
        /// always be given.
        /// </summary>
        void ClearProtectedRegionCache(string screenIdentifier, string elementIdentifier = "");

        void ApplicationActive();

        bool DynamicAnchorChanged(FrameworkElement newAnchor);
    }
}
