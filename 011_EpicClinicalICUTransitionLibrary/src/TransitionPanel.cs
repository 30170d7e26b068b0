/*
 * Hosts one child and animates the swap to a new one. SwitchTo picks a transition, puts it in
 * place of the child and sets it up; once it has loaded, trans_Loaded starts it, and
 * TransitionFinished installs the new element and raises TransitionFinishedEvent. Every method
 * that touches the shared child fields takes _lockContent. While an animation runs, measuring
 * reports a frozen size and SetChild only queues the element. SetChild must have supplied a first
 * child before SwitchTo, which reads _curChild.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.TransitionLibrary
{
    /// <summary>
    /// The delegate to use for the transitionfinished event
    /// </summary>
    public delegate void TransitionFinishedDelegate(object sender, EventArgs e);

    public class TransitionPanel : Border
    {
        #region Members...
        /// <summary>
        /// Transitions.
        /// </summary>
        private int[] _transitions = null;

        /// <summary>
        /// Transition count.
        /// </summary>
        private int _transitionCount = 0;

        /// <summary>
        /// Static, so all panels share one mapping. It is built on the first SwitchTo.
        /// </summary>
        private static TransitionMapping _transitionMap = null;

        /// <summary>
        /// The transition currently displayed
        /// </summary>
        private Transition _currentTransition;

        /// <summary>
        /// The index indicate which transition would be
        /// used for the next transition.
        /// </summary>
        private int _transitionIndex = 0;

        private FrameworkElement _nextChild;

        private FrameworkElement _curChild;

        /// <summary>
        /// These flags record that a child's auto Width and Height were pinned to the panel size,
        /// so TransitionFinished sets them back to NaN.
        /// </summary>
        private bool _resetNextSize;

        private bool _resetCurSize;

        /// <summary>
        /// While true, MeasureOverride reports _measureSize instead of the measured size.
        /// </summary>
        private bool _measureLocked;

        private Size _measureSize;

        #endregion

        #region Public Methods...
        public event EventHandler TransitionFinishedEvent;

        /// <summary>
        /// Dependency property DelayDraw Setter
        /// </summary>
        public static void SetDelayDraw(bool value, DependencyObject o)
        {
            o.SetValue(DelayDrawProperty, value);
        }

        /// <summary>
        /// Dependency property DelayDraw Getter
        /// </summary>
        public static bool GetDelayDraw(DependencyObject o)
        {
            var v = o.GetValue(DelayDrawProperty);
            // Returns false for an unset value or any non-bool value; only a stored true counts.
            return ((v is bool) && (bool)v);
        }

        public bool IsAnimating
        {
            get;
            private set;
        }

        private object _lockContent = new object();
        #endregion

        #region Constructor.
        public TransitionPanel(int[] Transitions)
        {
            this.SetTransitions(Transitions);
        }

        public TransitionPanel()
        {
            this.SetTransitions(null);
        }
        #endregion

        #region Public Methods...
        public void SetTransitions(int[] Transitions)
        {
            this._transitions = Transitions;
            if (this._transitions != null)
            {
                this._transitionCount = this._transitions.Length;
            }
            else
            {
                this._transitionCount = 0;
            }
            // Any new list, or null, starts again from its first key. A null or empty list makes
            // SwitchTo use its built-in default.
            this._transitionIndex = 0;
        }

        public void SetChild(FrameworkElement NewChild)
        {
            lock (this._lockContent)
            {
                // A null clears the content and any queued element, even during an animation. That
                // removes the transition itself from the panel.
                if (NewChild == null)
                {
                    this.Child = null;
                    this._nextChild = null;
                    this._curChild = null;
                }
                else
                {
                    // if transition is already in progress,
                    // just save the new child and return.
                    if (this.IsAnimating)
                    {
                        // The queued element replaces the one given to SwitchTo and appears when
                        // the transition finishes. Its size is not pinned, so no reset is flagged.
                        this._nextChild = NewChild;
                        this._resetNextSize = false;
                        return;
                    }
                    // else assigning primary content without
                    // transition
                    SetDelayDraw(false, NewChild);
                    if (NewChild is ITransitionInfo)
                    {
                        ((ITransitionInfo)NewChild).ShowTransitionSafeContent(false);
                    }
                    NewChild.IsHitTestVisible = true;
                    this.Child = NewChild;
                    this._curChild = NewChild;
                }
            }
        }

        /// <summary>
        /// Initiate switch to animation to the next content with a direction,
        /// RightToLeft or LeftToRight.
        /// </summary>
        public bool SwitchTo(FrameworkElement Next, TransitionDirection Direction)
        {
            lock (this._lockContent)
            {
                // If transition is already in progress, just return.
                if (this.IsAnimating)
                {
                    return false;
                }
                // The flags are set before the work so that a second call returns false. If the
                // work throws, the catch below clears them again.
                this.IsAnimating = true;
                this._measureLocked = true;
                try
                {
                // Keeps the panel's layout size steady while its children are swapped out.
                this._measureSize = this.DesiredSize;
                ITransitionInfo nextInfo = Next as ITransitionInfo;
                ITransitionInfo curInfo = this.Child as ITransitionInfo;
                // The application property must hold a WorkStationPerformanceMode value, or the
                // cast throws.
                WorkStationPerformanceMode mode = (WorkStationPerformanceMode)Application.Current.Properties["GraphicsPerformanceMode"];
                if (TransitionPanel._transitionMap == null)
                {
                    TransitionPanel._transitionMap = new TransitionMapping();
                }
                bool valid = false;
                // If there is no transition set on the panel, direct play Cube Transition.
                if (this._transitions == null || this._transitionCount == 0)
                {
                    // Without a list, the cube is used unless the workstation avoids heavy
                    // graphics, in which case the simpler switch is used.
                    if (mode != WorkStationPerformanceMode.AvoidGraphicsDataVirtualization)
                    {
                        this._currentTransition = new CubeTransition();
                        valid = true;
                    }
                    else
                    {
                        this._currentTransition = new SwitchTransition();
                        valid = true;
                    }
                }
                else
                {
                    // Makes at most one pass over the list, starting at _transitionIndex. Example:
                    // with keys [3, 5], index 0 and key 3 mapping to a High-cost type in avoid
                    // mode, the index moves to 1 and key 5 is tried. If key 5 is valid, the loop
                    // breaks, and the step after the loop moves the index to 0.
                    for (int dex = 0; dex < this._transitionCount; dex ++)
                    {
                        int key = this._transitions[this._transitionIndex];
                        try
                        {
                            Type type = TransitionPanel._transitionMap.GetTransitionType(key);
                            if (type != null)
                            {
                                this._currentTransition = Activator.CreateInstance(type) as Transition;
                                if (mode == WorkStationPerformanceMode.AvoidGraphicsDataVirtualization &&
                                    this._currentTransition.PerformanceMode == PerformanceModeEnum.High)
                                {
                                    this._transitionIndex = (this._transitionIndex + 1) % this._transitionCount;
                                    continue;
                                }
                                valid = true;
                                break;
                            }
                        }
                        catch(Exception)
                        {
                        }
                    }
                    // Moves past the chosen key so the next switch starts at the following one.
                    this._transitionIndex = (this._transitionIndex + 1) % this._transitionCount;
                }
                // When no key gives a usable transition, the simple switch is the fallback.
                if (!valid)
                {
                    this._currentTransition = new SwitchTransition();
                    valid = true;
                }
                // Only an element with both dimensions automatic is pinned to the panel's current
                // size during the animation. This is recorded so its auto sizing can be restored
                // afterwards.
                if (Double.IsNaN(this._curChild.Height) && Double.IsNaN(this._curChild.Width))
                {
                    this._curChild.Height = this.ActualHeight;
                    this._curChild.Width = this.ActualWidth;
                    this._resetCurSize = true;
                }
                else
                {
                    this._resetCurSize = false;
                }
                if (Double.IsNaN(Next.Height) && Double.IsNaN(Next.Width))
                {
                    this._resetNextSize = true;
                    Next.Height = this.ActualHeight;
                    Next.Width = this.ActualWidth;
                }
                else
                {
                    this._resetNextSize = false;
                }
                // Both elements are cached as bitmaps for the animation. TransitionFinished
                // removes the caches.
                Next.CacheMode = new BitmapCache();
                this.Child.CacheMode = new BitmapCache();
                if (nextInfo != null)
                {
                    nextInfo.ShowTransitionSafeContent(true);
                }
                if(curInfo != null)
                {
                    curInfo.ShowTransitionSafeContent(true);
                }
                FrameworkElement From = this._curChild;
                // The outgoing element is detached first, because Setup places it inside the
                // transition and it may have only one parent.
                this.Child = null;
                this._nextChild = Next;
                if (this._currentTransition != null)
                {
                    // Subscribes before the transition becomes the child, so Play waits until the
                    // transition is in the visual tree and has loaded.
                    this._currentTransition.Loaded += trans_Loaded;
                    this._currentTransition.Setup(From, Next, Direction, new Size(this.ActualWidth, this.ActualHeight));
                    this.Child = this._currentTransition;
                }
                return true;
                }
                catch
                {
                    this.IsAnimating = false;
                    this._measureLocked = false;
                    throw;
                }
            }
        }

        private void trans_Loaded(object sender, RoutedEventArgs e)
        {
            lock (this._lockContent)
            {
                Transition trans = sender as Transition;
                if (trans == null)
                {
                    return;
                }
                trans.Loaded -= this.trans_Loaded;
                // Marks the incoming element, and through inheritance its descendants, as
                // DelayDraw while it animates.
                SetDelayDraw(true, this._nextChild);
                trans.Play(TransitionFinished);
            }
        }

        public void TransitionFinished(object Sender, EventArgs e)
        {
            lock (this._lockContent)
            {
                this.IsAnimating = false;
                this._measureLocked = false;
                // If SetChild(null) cleared the queued element meanwhile, only the flags are
                // reset.
                if (this._nextChild == null)
                {
                    return;
                }
                // Cube transitions pass their AnimationClock as the sender. This detaches the
                // handler from that clock.
                if (Sender is System.Windows.Media.Animation.AnimationClock)
                {
                    ((System.Windows.Media.Animation.AnimationClock)Sender).Completed -= this.TransitionFinished;
                }
                if (this._curChild != null && this._resetCurSize)
                {
                    this._curChild.Height = Double.NaN;
                    this._curChild.Width = Double.NaN;
                    this._resetCurSize = false;
                }
                if (this._resetNextSize)
                {
                    this._nextChild.Height = Double.NaN;
                    this._nextChild.Width = Double.NaN;
                    this._resetNextSize = false;
                }
                // The outgoing element is uncached before the incoming one becomes the child and
                // turns interactive.
                this._curChild.CacheMode = null;
                this.Child = this._nextChild;
                this.Child.CacheMode = null;
                this._curChild = this._nextChild;
                SetDelayDraw(false, this._nextChild);
                if (this.Child is ITransitionInfo)
                {
                    ((ITransitionInfo)this.Child).ShowTransitionSafeContent(false);
                }
                this.Child.IsHitTestVisible = true;
                this._nextChild = null;
                // The transition is dropped so the next SwitchTo creates a fresh one.
                this._currentTransition.Loaded -= trans_Loaded;
                this._currentTransition = null;
                if (this.TransitionFinishedEvent != null)
                {
                    this.TransitionFinishedEvent(this, new EventArgs());
                }
            }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            lock (this._lockContent)
            {
                // The child is still measured, but while the measure is locked the panel reports
                // the size captured in SwitchTo.
                Size size = base.MeasureOverride(constraint);
                if (this._measureLocked)
                {
                    return this._measureSize;
                }
                return size;
            }
        }
        #endregion

        #region Dependency Properties.
        /// <summary>
        /// Registered as an attached property named "DelayRender" of type object with a default of
        /// false. Inherits lets a value set on an element reach its descendants.
        /// </summary>
        public static readonly DependencyProperty DelayDrawProperty =
            DependencyProperty.RegisterAttached("DelayRender",
                                                typeof(object),
                                                typeof(TransitionPanel),
                                                new FrameworkPropertyMetadata(false,
                                                FrameworkPropertyMetadataOptions.Inherits));
        #endregion
    }
}
