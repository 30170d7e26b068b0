/*
 * Shows one body widget at a time inside a resizable frame placed between a header and a footer.
 * The constructor splits the rows by percentage and fills a combo box with the body widgets. It
 * then applies the initial size and selection through btnUpdate_Click. That handler, the Return
 * key and a drag on the resize image all change the same width and height grid definitions, and
 * the drag writes its result back into the text boxes.
 */
using Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.Views;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Shell;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// Interaction logic for ResizeLayout.xaml
    /// </summary>
    public partial class ResizeLayout : Layout
    {
        // First time initialization
        public ResizeLayout(LoadDashboardLayoutResponse layoutInfo, string screenIdentifier, ContextManager<LayoutViewContext, MonitorShell, WidgetContext, Widget> contextManager)
            : base(layoutInfo, screenIdentifier, null, null, WindowOrientation.Portrait, contextManager)
        {
            this.InitializeComponent();

            // 1. Set grid row heights.
            rowdefHeader.Height = new GridLength(layoutInfo.HeaderHeight, GridUnitType.Star);
            rowdefFooter.Height = new GridLength(layoutInfo.FooterHeight, GridUnitType.Star);
            // Header and footer heights are percentages, and the body gets the rest of 100 as star
            // units, e.g. 10 and 15 give a 75* body.
            rowdefBody.Height = new GridLength(100 - layoutInfo.HeaderHeight - layoutInfo.FooterHeight, GridUnitType.Star);

            // 2. Assign data contexts to header and footer, which are hacked bodyWidgets that Monitor doesn't currently support.
            _HeaderFrameViewModel = new ContentFrameViewModel(HeaderWidget);
            _FooterFrameViewModel = new ContentFrameViewModel(FooterWidget);
            HeaderFrame.DataContext = _HeaderFrameViewModel;
            FooterFrame.DataContext = _FooterFrameViewModel;
            
            // 3. Assign data context to body widget set.
            _BodyFrameViewModel = new ContentFrameViewModel();
            if(BodyWidgets.Count > 0)
                _BodyFrameViewModel.ContentFrameContent = BodyWidgets[0];
            BodyFrame.DataContext = _BodyFrameViewModel;

            // 4. Populate combo box.
            for (int i = 0; i < BodyWidgets.Count;i++)
                cboWidget.Items.Add(i.ToString() + " - " + BodyWidgets[i].HeaderTitle);

            // Entries read "index - title", and btnUpdate_Click parses the number back from the
            // text before " - ".
            cboWidget.SelectedIndex = 0;

            // 5. Size to the control panel
            btnUpdate_Click(null, null);
        }

        bool _isResizing = false;
        ContentFrameViewModel _HeaderFrameViewModel;
        ContentFrameViewModel _FooterFrameViewModel;
        ContentFrameViewModel _BodyFrameViewModel;

        #region Base Class Overrides 

        /// <summary>
        /// Refreshes the base layout first, then every body widget, including ones not currently
        /// shown.
        /// </summary>
        public override void ManualRefresh()
        {
            base.ManualRefresh();
            foreach (Widget widget in BodyWidgets)
            {
                widget.ManualRefresh();
            }
        }
        #endregion

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            // 1. Set dimensions of parent control.
            double dblParam;
            // Both boxes must parse to a non-negative value; if either fails the current size stays.
            if (double.TryParse(txtWidth.Text, out dblParam) && dblParam >= 0 && double.TryParse(txtHeight.Text, out dblParam) && dblParam >= 0)
            {
                // The text is parsed again here, because dblParam holds only the last value
                // checked.
                rowdefWidth.Width = new GridLength(Convert.ToDouble(txtWidth.Text));
                rowdefHeight.Height = new GridLength(Convert.ToDouble(txtHeight.Text));
            }

            // 2. Change style and content of the child control panel
            try
            {
                string strIndex = cboWidget.SelectedValue as string;
                // Takes the number before " - ", e.g. "2 - Vitals" gives 2; with no selection this
                // throws and is swallowed below, leaving the body as it was.
                strIndex = strIndex.Substring(0, strIndex.IndexOf(" - "));
                int index = int.Parse(strIndex);
                _BodyFrameViewModel.ContentFrameContent = BodyWidgets[index];
                BodyWidgets[index].View = (WidgetView)cboView.SelectedItem;
            }
            catch
            {}

            // Measuring at zero and then invalidating makes the frame be measured again on the
            // next layout pass with the new sizes.
            BodyFrame.Measure(new Size(0, 0));
            BodyFrame.InvalidateMeasure();
            // RefreshOnDemandData is called on whatever widget the frame now holds, even if the
            // selection step failed.
            Widget bodyWidget = _BodyFrameViewModel.ContentFrameContent as Widget;
            if (bodyWidget != null)
                bodyWidget.RefreshOnDemandData();
        }

        private void Update_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.btnUpdate_Click(sender, null);
            }
        }

        /// <summary>
        /// The drag follows the window's preview mouse events, so it keeps tracking after the
        /// pointer leaves the image; mouse up removes them again.
        /// </summary>
        private void imgResize_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            _isResizing = true;
            Window win = MonitorUtilities.FindAncestor(this, typeof(Window), 1000) as Window;
            if (win != null)
            {
                win.PreviewMouseMove += new MouseEventHandler(imgResize_PreviewMouseMove);
                win.PreviewMouseUp += new MouseButtonEventHandler(imgResize_PreviewMouseUp);
            }
        }

        private void imgResize_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!_isResizing)
                return;

            Point pos = e.GetPosition(pnlBody);
            // The pointer position in pnlBody, less 37.5 on each axis and clamped at zero, becomes
            // the new size; e.g. (100, 20) gives width 62.5 and height 0, shown as "62" and "0"
            // because Math.Round rounds halves to even.
            double x = pos.X - 37.5;
            double y = pos.Y - 37.5;

            // prevent from going below zero
            if (x < 0d)
                x = 0;

            if ( y < 0d)
                y = 0;

            rowdefWidth.Width = new GridLength(x);
            rowdefHeight.Height = new GridLength(y);

            txtWidth.Text = Math.Round(x).ToString();
            txtHeight.Text = Math.Round(y).ToString();
        }

        private void imgResize_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            _isResizing = false;
            Window win = MonitorUtilities.FindAncestor(this, typeof(Window), 1000) as Window;
            if (win != null)
            {
                // A new delegate instance still unsubscribes, because delegates compare equal by
                // target and method.
                win.PreviewMouseMove -= new MouseEventHandler(imgResize_PreviewMouseMove);
                win.PreviewMouseUp -= new MouseButtonEventHandler(imgResize_PreviewMouseUp);
            }
        }
    }

}
