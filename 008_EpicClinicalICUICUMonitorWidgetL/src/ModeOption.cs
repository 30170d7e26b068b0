/*
 * Option subclass carrying an AnnotationViewModel.AnnotationMode value in its Mode dependency
 * property, pairing an annotation mode with the ImageSource inherited from Option.
 */
using System.Windows;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class ModeOption : Option
    {
        public static readonly DependencyProperty ModeProperty = DependencyProperty.Register("Mode", typeof(AnnotationViewModel.AnnotationMode), typeof(ModeOption));

        public AnnotationViewModel.AnnotationMode Mode
        {
            get { return
             (AnnotationViewModel.AnnotationMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }
    }
}
