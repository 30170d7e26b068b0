using System;
using System.Threading;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public enum ToastStatus
    {
        Unspecified,
        IsVisible,
        PartiallyVisible,
        NotVisible,
        Closed
    }

    /// <summary>
    /// View model for a toast.
    /// </summary>
    public abstract class ToastViewModel : ViewModelBase
    {
        /// <summary>
        /// Shared by every toast type, so ids are unique across all subclasses and not per type.
        /// </summary>
        private static long _nextId = 1;

        /// <summary>
        /// An event raised when when the visibility status changes
        /// </summary>
        public event EventHandler NotifyOnStatusChange;

        /// <summary>
        /// An ID for this toast which is unique across the entire program (for debugging purposes).
        /// </summary>
        public long Id { get; private set; }

        /// <summary>
        /// Type of the toast that triggered this toast.
        /// </summary>
        public ToastRouterEventType Type { get; private set; }

        /// <summary>
        /// Duration (in milliseconds) to show the toast before automatically closing it.
        /// </summary>
        public int AutoCloseDuration { get; private set; }

        /// <summary>
        /// Toast title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// When true, allows animations to show/hide the toast.
        /// </summary>
        public bool AllowAnimations { get; set; }

        /// <summary>
        /// Enum describing the visibility of the toast.
        /// </summary>
        public ToastStatus Status
        {
            get
            {
                return _status;
            }
            // The event fires on every assignment, even when the new status equals the current
            // one, so handlers must tolerate repeats.
            set
            {
                _status = value;
                NotifyOnStatusChange?.Invoke(this, new EventArgs());
            }
        }
        private ToastStatus _status;

        /// <summary>
        /// Time that the system received and recognized the toast.
        /// </summary>
        public DateTime TimeReceived { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        protected ToastViewModel(string title, ToastRouterEventType type, int autoCloseInterval)
            : this(type, autoCloseInterval)
        {
            Title = title;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        protected ToastViewModel(ToastRouterEventType type, int autoCloseDuration)
        {
            // Interlocked makes ids unique even when toasts are built on several threads at once.
            // The counter starts at 1 and is pre-incremented, so the first toast gets id 2.
            Id = Interlocked.Increment(ref _nextId);
            Type = type;
            // Rejects zero and negative durations before the value is stored, so AutoCloseDuration
            // is always at least 1 millisecond.
            if (autoCloseDuration <= 0)
                throw new ArgumentOutOfRangeException("autoCloseDuration", "Auto close interval for a toast can't be less than 1.");
            AutoCloseDuration = autoCloseDuration;
            AllowAnimations = true;
        }

        public override void CleanUp()
        {

        }
    }

    /// <summary>
    /// View model for a default toast.
    /// </summary>
    internal class ToastDefaultViewModel : ToastViewModel
    {
        /// <summary>
        /// Default toasts always carry the Unspecified router type; only the title and duration
        /// vary.
        /// </summary>
        public ToastDefaultViewModel(string title, int autoCloseInterval)
            : base(title, ToastRouterEventType.Unspecified, autoCloseInterval)
        { }
    }
}
