using System.ComponentModel;
using System.Windows;
using System.Runtime.CompilerServices;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View Model Base class that all view models should inherit from. Is a dependency object
    /// and implements INotifyPropertyChanged.
    /// </summary>
    public abstract class ViewModelBase : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Cleans up any open resources before discarding this object.
        /// </summary>
        public abstract void CleanUp();

        /// <summary>
        /// Initializes a new instance of a ViewModelBase object.
        /// </summary>
        public ViewModelBase()
        {
        }

        /// <summary>
        /// OnPropertyChanged Event Handler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes the property changed event and notifies anything listening for changes on this object.
        /// </summary>
        /// <param name="propName">The name of the property notifying. Defaults to caller member name.</param>
        protected void Notify([CallerMemberName] string propName = null)
        {
            // Nothing is raised when no handler is attached.
            if (PropertyChanged != null)
            {
                // With CallerMemberName, a call without an argument sends the calling property's
                // name. The setters in this library pass the name explicitly.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

      
        /// <summary>
        /// Notifies any bound binding properties that they need to refresh their bindings.
        /// </summary>
        /// <remarks>This can by a sledgehammer for certain classes, but is a slightly faster performance option then
        /// firing notify on multiple properties. Meant to be overridden by child classes to return more finely
        /// tuned results.</remarks>
        public virtual void NotifyAll()
        {
        }
    }
}
