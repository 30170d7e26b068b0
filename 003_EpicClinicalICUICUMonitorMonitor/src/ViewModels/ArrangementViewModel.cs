using System.Diagnostics;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels
{
    public class ArrangementViewModel : ViewModelBase
    {
        #region ViewModel's members

        /// <summary>
        /// The current enum representing a distinct Arrangement for the main, sizeable content frame on the monitor
        /// </summary>
        private Arrangement _ContentArrangement;
        public Arrangement ContentArrangement
        {
            get
            {
                return _ContentArrangement;
            }
            set
            {
                _ContentArrangement = value;
                Notify("ContentArrangement");
                // The display text is derived from ContentArrangement, so bindings to it have to
                // be told to refresh whenever the arrangement changes.
                Notify("ArrangementButtonDisplayText");
            }
        }

        /// <summary>
        /// This indicates whether this ArrangementViewModel is currently the ArrangementViewModel shown in the
        /// MonitorHeader's Content Arrangement button.
        /// </summary>
        private bool _IsSelected;
        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }
            set
            {
                _IsSelected = value;
                // Set on every assignment, even when the value is unchanged, so listeners can see
                // repeated notifications.
                Notify("IsSelected");
            }
        }

        /// <summary>
        /// This is the text associated with the currently selected Effective Content Arrangement.
        /// </summary>
        public string ArrangementButtonDisplayText
        {
            get
            {
                switch (ContentArrangement)
                {
                    case Arrangement.Trend:
                    {
                        return Properties.Resources.TrendMode;
                    }
                    case Arrangement.Graph:
                    {
                        return Properties.Resources.GraphMode;
                    }
                    case Arrangement.Accordion:
                    {
                        // Accordion is shown to the user with the table-mode label.
                        return Properties.Resources.TableMode;
                    }
                    case Arrangement.EventLog:
                    {
                        return Properties.Resources.EventLog;
                    }
                    case Arrangement.Timers:
                    {
                        return Properties.Resources.Timers;
                    }
                    // These arrangements have no text of their own, so just return empty string
                    // for them without logging an error.
                    case Arrangement.Default:
                    case Arrangement.Previous:
                    case Arrangement.Unset:
                    {
                        // Empty text keeps these placeholder arrangements from showing a label or
                        // writing to the log.
                        return string.Empty;
                    }
                    // Any other enum value, including one cast from an undefined number, is logged
                    // as a warning and shown as "???" rather than throwing while the header is
                    // being drawn.
                    default:
                    {
                        MessageLogging.Log("Unexpected category number encountered for content frame mode list", TraceEventType.Warning, false);
                        return "???";
                    }
                }
            }
        }
        #endregion // ViewModel's members

        #region Constructors

        /// <summary>
        /// Leaves ContentArrangement at the enum's zero value until it is set.
        /// </summary>
        public ArrangementViewModel()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ArrangementViewModel class for a given content arrangement
        /// </summary>
        public ArrangementViewModel(Arrangement contentArrangment)
            : base()
        {
            // Going through the property raises change notifications during construction; nothing
            // can be subscribed yet, so they have no effect.
            ContentArrangement = contentArrangment;
            IsSelected = false;
        }

        #endregion // Constructors

        #region ViewModelBase Members

        /// <summary>
        /// This function is responsible for ensuring that any dependencies or subscriptions held
        /// by this object are cleaned up when the object is to be disposed of.
        /// </summary>
        public override void CleanUp()
        {
            // Do nothing
        }
        #endregion ViewModelBase Members
    } // ArrangementViewModel class
} // Namespace
