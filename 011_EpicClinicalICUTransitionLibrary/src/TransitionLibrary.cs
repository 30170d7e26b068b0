/*
 * Two page transitions share one interface: Setup receives the outgoing and incoming elements, the
 * direction and the available size, and Play runs the transition and reports completion through a
 * callback. SlideTransition hosts both elements in its own borders and rewrites keyframe values of
 * a resource storyboard so the pages slide by one full width with an overshoot. Its completion
 * handler detaches them again. SwitchTransition does no animation and completes at once. For
 * SlideTransition, Setup must run before Play, because only Setup loads the storyboard.
 */
#pragma warning disable 1591

namespace Epic.Clinical.ICU.TransitionLibrary {
    
    
    /// <summary>
    /// SlideTransition
    /// </summary>
    public partial class SlideTransition : Epic.Clinical.ICU.TransitionLibrary.Transition, System.Windows.Markup.IComponentConnector {

        /// <summary>
        /// Pixels past the final position that each page travels before settling back.
        /// </summary>
        private const double _slideOvershot = 75.0;

        /// <summary>
        /// Set by Play and invoked from Storyboard_Completed, which skips it when null.
        /// </summary>
        private Epic.Clinical.ICU.TransitionLibrary.TransitionFinishedDelegate _completed;

        private System.Windows.Media.Animation.Storyboard _switch;

        public SlideTransition() {
            this.InitializeComponent();
        }
        public override Epic.Clinical.ICU.TransitionLibrary.PerformanceModeEnum PerformanceMode {
            get {
                return Epic.Clinical.ICU.TransitionLibrary.PerformanceModeEnum.High;
            }
        }

        public override void Setup(System.Windows.FrameworkElement From, System.Windows.FrameworkElement To, Epic.Clinical.ICU.TransitionLibrary.TransitionDirection Direction, System.Windows.Size AvailableSize) {
            double width = AvailableSize.Width;
            this.BorderFrom.Child = From;
            this.BorderTo.Child = To;
            this._switch = this.FindResource("Switch") as System.Windows.Media.Animation.Storyboard;
            // The first child animates From's offset and the second animates To's; only keyframe
            // values change here, and the key times stay as the resource defines them.
            System.Windows.Media.Animation.DoubleAnimationUsingKeyFrames doubleAnimationUsingKeyFrames = this._switch.Children[0] as System.Windows.Media.Animation.DoubleAnimationUsingKeyFrames;
            System.Windows.Media.Animation.DoubleAnimationUsingKeyFrames doubleAnimationUsingKeyFrames2 = this._switch.Children[1] as System.Windows.Media.Animation.DoubleAnimationUsingKeyFrames;
            if ((Direction == Epic.Clinical.ICU.TransitionLibrary.TransitionDirection.RightToLeft)) {
                this.ToTransform.X = width;
                // RightToLeft: From overshoots to -width-75 at 0.35 s, then settles at -width at 0.5
                // s. To starts at +width, reaches -75, then settles at 0. With width 800: From
                // goes 0 → -875 → -800, and To goes 800 → -75 → 0.
                doubleAnimationUsingKeyFrames.KeyFrames[0].Value = ((0 - width) 
                            - SlideTransition._slideOvershot);
                doubleAnimationUsingKeyFrames.KeyFrames[1].Value = (0 - width);
                doubleAnimationUsingKeyFrames2.KeyFrames[0].Value = (0 - SlideTransition._slideOvershot);
            }
            else {
                // Mirror of the branch above: with width 800, To starts at -800 and reaches 75,
                // while From goes to 875 and settles at 800.
                this.ToTransform.X = (0 - AvailableSize.Width);
                doubleAnimationUsingKeyFrames.KeyFrames[0].Value = (width + SlideTransition._slideOvershot);
                doubleAnimationUsingKeyFrames.KeyFrames[1].Value = width;
                doubleAnimationUsingKeyFrames2.KeyFrames[0].Value = SlideTransition._slideOvershot;
            }
            // Both pages ignore input while they move.
            From.IsHitTestVisible = false;
            To.IsHitTestVisible = false;
        }

        public override void Play(Epic.Clinical.ICU.TransitionLibrary.TransitionFinishedDelegate Callback) {
            this._completed = Callback;
            Epic.Clinical.ICU.ICUMonitor.Utilities.MonitorUtilities.AnimateOnceRendered(this, this._switch);
        }

        /// <summary>
        /// To is detached before the callback, since a WPF element can have only one parent, so the
        /// callback can place it elsewhere. Remove clears the storyboard's hold on the animated
        /// values. From stays attached until the callback returns.
        /// </summary>
        private void Storyboard_Completed(object sender, System.EventArgs e) {
            this.BorderTo.Child = null;
            this._switch.Remove(this);
            if ((this._completed != null)) {
                this._completed(sender, e);
            }
            this.BorderFrom.Child = null;
        }
    }
    
    
    /// <summary>
    /// SwitchTransition
    /// </summary>
    public partial class SwitchTransition : Epic.Clinical.ICU.TransitionLibrary.Transition, System.Windows.Markup.IComponentConnector {

        public SwitchTransition() {
            this.InitializeComponent();
        }
        public override Epic.Clinical.ICU.TransitionLibrary.PerformanceModeEnum PerformanceMode {
            get {
                return Epic.Clinical.ICU.TransitionLibrary.PerformanceModeEnum.Low;
            }
        }

        /// <summary>
        /// Ignores every argument; there is nothing to prepare.
        /// </summary>
        public override void Setup(System.Windows.FrameworkElement From, System.Windows.FrameworkElement To, Epic.Clinical.ICU.TransitionLibrary.TransitionDirection Direction, System.Windows.Size AvailableSize) {
        }

        public override void Play(Epic.Clinical.ICU.TransitionLibrary.TransitionFinishedDelegate Callback) {
            // Completes synchronously with a null sender and null args; a null Callback throws
            // here, because unlike SlideTransition there is no null check.
            Callback(null, null);
        }
    }
}
