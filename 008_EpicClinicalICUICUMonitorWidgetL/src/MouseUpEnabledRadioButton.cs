/*
 * RadioButton that raises MouseUpEnabledRadioButtonMouseUp with the same event args after the base
 * mouse-up handling has run, letting subscribers react to mouse-up on the button.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace  Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class MouseUpEnabledRadioButton : RadioButton
    {
        public event MouseButtonEventHandler MouseUpEnabledRadioButtonMouseUp;

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            if (this.MouseUpEnabledRadioButtonMouseUp != null)
            {
                this.MouseUpEnabledRadioButtonMouseUp(this, e);
            }
        }
    }

}
