/*
 * Callback signatures for reporting a resized rectangle and for running a command with one object
 * parameter.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    public delegate void ResizeNotificationDelegate(int left,int top,int width,int height);
    public delegate void ExecuteDelegate(object parameter);
}
