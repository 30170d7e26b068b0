using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// Provides the content and percentage of app window for which the ConfigPopup is resized to.
    /// </summary>
    public class ConfigPopupElement
    {
        /// <summary>
        /// Fraction from 0 to 1 rather than a percent, so the default fills three quarters of the
        /// window.
        /// </summary>
        private const double PercentageOfContainerDefault = 0.75;

        /// <summary>
        /// UI element that is placed on the popup.
        /// </summary>
        public UIElement Content { get; set; }

        /// <summary>
        /// How much of the screen length is the MonitorPopup?
        /// </summary>
        public double PercentageOfContainer { get; set; }

        /// <summary>
        /// The value is stored as given with no range check; a caller passing 75 instead of 0.75
        /// gets no error here.
        /// </summary>
        public ConfigPopupElement(UIElement content, double percentageOfContainer = PercentageOfContainerDefault)
        {
            Content = content;
            PercentageOfContainer = percentageOfContainer;
        }
    }
}
