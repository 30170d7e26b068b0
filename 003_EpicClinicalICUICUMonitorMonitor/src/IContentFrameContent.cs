using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// The interface that defines all things a ContentFrame might represent.
    /// </summary>
    public interface IContentFrameContent : INotifyPropertyChanged
    {
        #region Read-Only properties

        /// <summary>
        /// Indicates that the content being transitioned to when ChangeArrangement is invoked
        /// </summary>
        bool ArrangementIsAnimating { get; }

        /// <summary>
        /// Gets a generic wrapper for enumerable collections.
        /// </summary>
        ObservableCollection<Arrangement> ContentArrangements { get; }

        /// <summary>
        /// Gets a generic wrapper for enumerable collections.  This represents the available content-related actions.
        /// </summary>
        ReadOnlyObservableCollection<ActionIconButtonViewModel> ContentActionIcons { get; }

        /// <summary>
        /// Gets the arrangement of the widget view area for this content.
        /// </summary>
        Arrangement CurrentArrangement { get; }

        /// <summary>
        /// Gets the hexadecimal color value of the content frame
        /// </summary>
        string FrameColor { get; }

        /// <summary>
        /// Gets the water mark (i.e. required element) on this content frame
        /// </summary>
        string WaterMark { get; }

        /// <summary>
        /// Gets a value indicating whether we have more encounters to show before showing the ellipses
        /// </summary>
        bool UseEllipsis { get; }

        /// <summary>
        /// Gets a value indicating whether the content has encounter associated with it, and on what side of it the ellipsis should appear
        /// </summary>
        bool ShowEllipsis { get; }

        /// <summary>
        /// Gets a value indicating whether we should block the frame for our custom break-the-glass functionality.
        /// </summary>
        bool BlockFrameInteraction { get; }

        /// <summary>
        /// Gets the title of the floating header.
        /// </summary>
        string HeaderTitle { get; }

        /// <summary>
        /// Gets the transition-safe content for this frame.
        /// </summary>
        /// <remarks>
        /// This is the content that is safe to transition between.  It can be any <see cref="UIElement"/>.
        /// </remarks>
        UIElement TransitionSafeContent { get; }

        /// <summary>
        /// Gets a value whether to show the room alarm control
        /// </summary>
        bool ShowRemoteRoomAlarm { get; }

        /// <summary>
        /// Gets an object which is the indicator of a remote room alarm being set on this Content
        /// </summary>
        object RemoteRoomAlarm { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Change the arrangement of components on the Monitor View.
        /// </summary>
        /// <param name="newArrangement">The new arrangement settings object.</param>
        void ChangeArrangement(Arrangement newArrangement);

        /// <summary>
        /// Allow the Content to clean up things that needs to be done when not in a visual state
        /// </summary>
        /// <param name="type"> The type of cleanup to be done </param>
        void ContentCleanup(CleanUpType type);

        #endregion
    }
}
