/*
 * Chooses the data template for a toast by its ToastViewModel.Type, looking the template up by
 * resource key from the container.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class ToastTemplateSelector : DataTemplateSelector
    {
        private const string DefaultStyle = "ToastStyleDefault";
        private const string RTLSStyle = "ToastStyleRTLS";

        /// <summary>
        /// Returns null for a null item, an item that is not a ToastViewModel, a container that is
        /// not a FrameworkElement, or a toast type with no mapped style. A null result leaves the
        /// template choice to WPF's default.
        /// </summary>
        public override DataTemplate SelectTemplate(Object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;

            if((element != null) && (item != null) && (item is ToastViewModel))
            {
                ToastViewModel toastModel = item as ToastViewModel;
                string style = null;
                switch(toastModel.Type)
                {
                    case ToastRouterEventType.NotificationPopup:
                        style = DefaultStyle;
                        break;

                    case ToastRouterEventType.RTLS:
                        style = RTLSStyle;
                        break;
                }

                if(style != null)
                {
                    // FindResource searches upward from the element and throws if the key is
                    // missing; a resource that is not a DataTemplate yields null.
                    return element.FindResource(style) as DataTemplate;
                }
            }

            return null;
        }
    }
}
