using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// Handles opening and closing MonitorPopUp UIElements.
    /// </summary>
    public class MonitorPopUpManager
    {
        private List<MonitorPopUp> _openPopUps;

        public MonitorPopUpManager()
        {
            _openPopUps = new List<MonitorPopUp>();
        }

        /// <summary>
        /// Add a Popup to the list of opened popUp. Doesn't do anything if the popUp is already in the list.
        /// </summary>
        /// <param name="popUp"> The popUp to add to the list of opened popUps.</param>
        public void Add(MonitorPopUp popUp)
        {
            // Contains uses the popup's equality, so adding the same instance twice keeps one
            // entry.
            if (!_openPopUps.Contains(popUp))
            {
                _openPopUps.Add(popUp);
            }
        }
        /// <summary>
        /// Removes a Popup from the list of opened popUps. Doesn't do anything if the popUp is not in the list.
        /// </summary>
        public void Remove(MonitorPopUp popUp)
        {
            if(_openPopUps.Contains(popUp))
            {
                // Closes only popups this manager holds, so removing an unknown popup leaves it
                // open.
                popUp.Close();
                _openPopUps.Remove(popUp);  
            }
        }

        public bool Contains(MonitorPopUp popUp)
        {
            return _openPopUps.Contains(popUp);
        }
        /// <summary>
        /// Clear the list of opened popups that are managed by this instance of the MonitorPopUpManager.
        /// </summary>
        public void Clear()
        {
            // Each popup is closed before the list is emptied; closing must not call Remove on
            // this manager, since changing the list during this loop throws.
            foreach (MonitorPopUp popUp in _openPopUps)
            {
                popUp.Close();
            }
            _openPopUps.Clear();
        }

    }
}
