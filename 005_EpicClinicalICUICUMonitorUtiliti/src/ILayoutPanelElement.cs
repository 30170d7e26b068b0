/*
 * Exposes the WPF measure and arrange members a layout panel calls on a child, plus minimum sizes,
 * DataContext and a settable HasData flag.
 */
using System.Windows;
using System.Windows.Controls;


namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    public interface ILayoutPanelElement {
        void Measure(Size constraint);
        Size DesiredSize { get; }
        double MinWidth { get; }
        double MinHeight { get; }
        bool HasData { get; set; }
        void Arrange(Rect finalSize);
        object DataContext { get; set; }
    }
}
