using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling
{
    /// <summary>
    /// Combo box that swallows mouse-up so the release is not handled further once it reaches this
    /// control.
    /// </summary>
    public class DraggableScrollViewerComboBox : ComboBox
    {
        public DraggableScrollViewerComboBox()
        {
            SetDemoCursorShape();
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// There is a bug where if you left click, then quickly move your mouse off the ComboBox and it opens, it will not close.
        /// This fixes the issue by recapturing / releasing mouse capture once the dropdown closes
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            // Capturing and then releasing right away resets mouse capture after the list closes.
            CaptureMouse();
            ReleaseMouseCapture();
        }

        private void SetDemoCursorShape()
        {
            try
            {
                if (Application.Current.Properties["Demo"] != null
                    && Application.Current.Properties["Demo"] is Boolean)
                {
                    var assemblyLocation = AppDomain.CurrentDomain.BaseDirectory;
                    var filePath = assemblyLocation + @"\Resources\HandCursor.cur";
                    if (System.IO.File.Exists(filePath))
                    {
                        var cursor = new Cursor(filePath);
                        Cursor = cursor;
                    }
                }
            }
            catch (Exception)
            {
                // Do not set cursors
            }
        } 
    }
}
