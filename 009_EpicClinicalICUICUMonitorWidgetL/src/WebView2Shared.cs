/*
 * Hosts a WebView2 browser control in a WPF Grid for derived video players. Each instance gets its
 * own user-data folder under LocalApplicationData\EpicMonitor, tracked in a static list that all
 * instances share. Initialize checks for the runtime and starts core creation; the
 * initialization-completed handler then wires browser events and replays any navigation that
 * Navigate deferred. A static constructor removes leftover folders, and a five-minute background
 * job watches folder sizes and can clear files. CleanupDirectories deletes this run's folders and
 * stops that job, while derived classes customize behavior through the virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Class for handling shared code between Axis & Epic video players
    /// </summary>
    public abstract class WebView2Shared : Grid
    {
        #region Constants/Fields
        /// <summary>
        /// Static, so it lists the data folders created by every instance in this process. All
        /// reads and writes lock on this list, and an entry leaves only when CleanupDirectories
        /// deletes its folder or finds it already gone.
        /// </summary>
        private static readonly List<string> runningInstanceFolders = new List<string>();
        /// <summary>
        /// Caps the number of CleanupDirectories passes: retryCount is checked after each pass and
        /// the loop stops once it exceeds 5, so at most six passes run.
        /// </summary>
        private const int MaximNumberOfRetries = 5;
        /// <summary>
        /// Threshold in megabytes for MonitorDirectorySize. The measured size is in whole
        /// megabytes, so a folder of 420,000,000 bytes (400 after truncation) does not exceed it.
        /// </summary>
        private const int DIRECTORY_SIZE_WARN_LIMIT = 400;
        /// <summary>
        /// Key of the single process-wide size-monitoring job. Null means no job is scheduled:
        /// CreateFolder then starts one, and CleanupDirectories ends it and clears the key.
        /// </summary>
        private static ScheduledBackgroundJobKey _sizeMonitoringKey = null;
        /// <summary>
        /// Sentinel URI that Navigate checks for; when it matches, an empty HTML document is loaded
        /// instead of a real address.
        /// </summary>
        private const string EpicMonitorFakeEmptyPageURI = "ZZZZZ_EPIC_MONITOR_BLANK_PAGE_ZZZZZ";
        /// <summary>
        /// Set by CreateFolder on success. It stays empty when SetDataFolder could not create any
        /// folder, which makes InitializeWebView return early.
        /// </summary>
        private string DataFolderLocation { get; set; } = string.Empty;
        /// <summary>
        /// True from a Navigate call until the next NavigationCompleted, so navigations get past
        /// NavigationStarting even when AllowNavigation is false.
        /// </summary>
        private bool _forceNavigate = false;
        /// <summary>
        /// Makes CleanUp run its teardown only once per instance.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region Public Properties
        /// <summary>
        /// Whether or not to allow trying navigation
        /// </summary>
        public bool AllowNavigation { get; set; } = true;
        /// <summary>
        /// The control every other member drives. Derived classes supply it, and its CoreWebView2
        /// is usable only after initialization completes.
        /// </summary>
        public abstract WebView2 WebView { get; }
        /// <summary>
        /// Logs a message using logging system.
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <param name="type">The type of error</param>
        public abstract void LogMessage(string message, TraceEventType type);
        /// <summary>
        /// Refresh the web page
        /// </summary>
        public abstract void RefreshWebPage();
        #endregion
        #region Static Methods

        /// <summary>
        /// The static method that is used to clean up the directories created by the video controls
        /// Called from the aplication shutdown but it is also expected to be called by the application from time to time
        /// </summary>
        public static void CleanupDirectories()
        {
            //default to true so we will make 1 attempt to clear the directories
            bool directoriesAlreadyCleaned = true;
            // Counts finished passes; the failure log shows it as Attempt retryCount + 1.
            int retryCount = 0;
            // Overall deadline, checked before each pass and before each folder, so a slow delete
            // also stops the rest of the current pass.
            TimeSpan maximumWaitTime = TimeSpan.FromSeconds(10);

            if (runningInstanceFolders.Count > 0)
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();

                while (directoriesAlreadyCleaned)
                {
                    if (watch.Elapsed > maximumWaitTime)
                    {
                        break;
                    }

                    // The lock keeps CreateFolder in other instances from adding entries while
                    // this pass removes them.
                    lock (runningInstanceFolders)
                    {
                        // Walks backward so that RemoveAt(i) only shifts entries that were already
                        // visited.
                        for (int i = runningInstanceFolders.Count - 1; i >= 0; --i)
                        {
                            if (watch.Elapsed > maximumWaitTime)
                            {
                                break;
                            }

                            string directory = runningInstanceFolders[i];

                            bool success = false;

                            try
                            {
                                if (Directory.Exists(directory))
                                {
                                    Directory.Delete(directory, true);
                                    success = true;
                                }
                                else
                                {
                                    // A folder that no longer exists counts as cleaned, so it is
                                    // dropped from the list.
                                    success = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageLogging.Log("Could not delete directory: " + directory + " Attempt:" + (retryCount + 1) +
                                                   " Exception: " + ex.Message, TraceEventType.Error, false);
                            }

                            // A failed delete leaves success false, so the entry stays in the list
                            // and is retried on the next pass.
                            if (success)
                            {
                                runningInstanceFolders.RemoveAt(i);
                            }
                        }

                        // Keeps looping only while entries remain. For example, with three folders
                        // and one that fails to delete, Count is 1, so another pass runs after a
                        // 10 ms sleep.
                        directoriesAlreadyCleaned = runningInstanceFolders.Count > 0;
                    }

                    Thread.Sleep(10);

                    ++retryCount;

                    if (retryCount > MaximNumberOfRetries)
                    {
                        break;
                    }
                }

                // Entries still listed after the deadline or the sixth pass are only reported;
                // they stay in the list for a later call.
                if (runningInstanceFolders.Count > 0)
                {
                    MessageLogging.Log("Unable to cleanup all WebView2 directories", TraceEventType.Error, false);
                }

                watch.Stop();
                MessageLogging.Log("Finished cleaning up WebView2 directories: " + watch.Elapsed.TotalSeconds.ToString("F3") + "s", TraceEventType.Verbose, false);
            }

            // Runs even when no folders were listed, so every call stops the size job. The next
            // CreateFolder then schedules a new one.
            if(_sizeMonitoringKey != null)
            {
                ScheduledBackgroundJobManager.Instance.EndJob(_sizeMonitoringKey, false);
                _sizeMonitoringKey = null;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Picks a new, unused folder for this instance under LocalApplicationData\EpicMonitor,
        /// named by the current tick count plus an offset. Holding the lock also covers the list
        /// and key updates that CreateFolder makes without a lock of its own.
        /// </summary>
        private void SetDataFolder()
        {
            lock (runningInstanceFolders)
            {
                DataFolderLocation = string.Empty;

                // Tries up to 100 names. If the Ticks+0 folder already exists or cannot be
                // created, Ticks+1 is tried next, with DateTime.Now read again on each attempt.
                for (int i = 0; i < 100; ++i)
                {
                    string path = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "EpicMonitor",
                        (DateTime.Now.Ticks + i).ToString());

                    if (CreateFolder(path))
                    {
                        break;
                    }
                }

                // Only a successful CreateFolder sets DataFolderLocation, so empty here means all
                // 100 attempts failed.
                if (string.IsNullOrEmpty(DataFolderLocation))
                {
                    // this is really bad, the web view will have issues if it can't have a folder
                    LogMessage("Could not find a suitable directory for the web view.", TraceEventType.Error);
                }
            }
        }

        /// <summary>
        /// Set when core initialization succeeds; until then Navigate defers every request.
        /// </summary>
        protected bool IsWebViewInitialized { get; set; }
        protected bool HasWebViewLoaded { get; set; }
        /// <summary>
        /// Holds only the most recent deferred request. A newer deferred call overwrites it, and
        /// Navigate clears it after attempting a navigation.
        /// </summary>
        private BrowserNavigationArguments NextNavigationArguments { get; set; }

        /// <summary>
        /// Returns false both for an existing folder and for a creation error, so SetDataFolder
        /// moves on to the next name. It relies on the caller holding the lock on
        /// runningInstanceFolders.
        /// </summary>
        private bool CreateFolder(String folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                return false;
            }

            try
            {
                Directory.CreateDirectory(folderPath);
            }
            catch (Exception ex)
            {
                LogMessage("Error creating directory: " + folderPath + " Exception: " + ex.Message, TraceEventType.Error);
                return false;
            }

            // Registering the folder here makes CleanupDirectories delete it and
            // MonitorDirectorySize measure it.
            DataFolderLocation = folderPath;
            runningInstanceFolders.Add(folderPath);

            // All instances share one job, so only a folder created while no job exists schedules
            // it, at a five-minute interval.
            if (_sizeMonitoringKey == null)
            {
                CreateScheduledBackgroundJobArgs monitorSizeJob = new CreateScheduledBackgroundJobArgs()
                {
                    ExecutionInterval = TimeSpan.FromMinutes(5),
                    RunMethod = MonitorDirectorySize
                };

                _sizeMonitoringKey = ScheduledBackgroundJobManager.Instance.AddJob(monitorSizeJob, ScheduledBackgroundJobType.LocalMachine);
            }

            return true;
        }

        /// <summary>
        /// Runs once, before the first instance or static member is used. It clears leftovers only
        /// when exactly one ICUMonitor process is running.
        /// </summary>
        static WebView2Shared()
        {
            //We can only clear the directories if we are the only instance running
            Process[] icuMonitorProcesses = Process.GetProcessesByName("ICUMonitor");

            if (icuMonitorProcesses != null & icuMonitorProcesses.Length == 1)
            {
                //the 1 instance should be us
                var epicMonitorFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EpicMonitor");
                if (Directory.Exists(epicMonitorFolderPath))
                {
                    // Captured before the task starts, so folders that this process's instances
                    // create later are not in the set being deleted.
                    var subDirectories = Directory.GetDirectories(epicMonitorFolderPath);

                    if (subDirectories.Length > 0)
                    {
                        // cleanup the stale folders async on another thread
                        // this code should only get executed once when the first control is initialized
                        Task.Run(() =>
                        {
                            Stopwatch watch = new Stopwatch();
                            watch.Start();

                            foreach (var folderPath in subDirectories)
                            {
                                try
                                {
                                    // Compares the folder's own name, taken from the path returned
                                    // by GetDirectories, with the configured name.
                                    if (Path.GetFileName(folderPath) == ConfigConstants.SessionFilesDirectoryName)
                                    {
                                        continue;
                                    }
                                    // Deletes recursively. A folder that cannot be removed is only
                                    // logged, and the loop moves on to the next one.
                                    Directory.Delete(folderPath, true);
                                }
                                catch (Exception ex)
                                {
                                    MessageLogging.Log("Could not delete directory: " + folderPath + " Exception: " + ex.Message, TraceEventType.Error, false);
                                }
                            }

                            watch.Stop();
                            MessageLogging.Log("Finished cleaning up WebView2 directories: " + watch.Elapsed.TotalSeconds.ToString("F3") + "s", TraceEventType.Verbose, false);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Body of the five-minute job; its parameter is ignored and it returns null. Under the
        /// list lock it measures each registered folder and, past the limit, logs it and optionally
        /// clears files as directed by application properties.
        /// </summary>
        private static object MonitorDirectorySize(object notUsed)
        {
            try
            {
                lock (runningInstanceFolders)
                {
                    for (int i = runningInstanceFolders.Count - 1; i >= 0; --i)
                    {
                        var directory = runningInstanceFolders[i];
                        // Integer division gives whole megabytes before the conversion to double;
                        // for example, 524,288,000 bytes gives 500, which exceeds 400.
                        double sizeInMB = (GetDirectorySizeInBytes(directory) / 1048576);

                        if (sizeInMB > DIRECTORY_SIZE_WARN_LIMIT)
                        {
                            MessageLogging.Log("WebView2: Large WebView2 Directory detected: " + directory + " size in MB: " + sizeInMB, TraceEventType.Error, false);

                            // Clearing dumps requires the ClearLargeWebView2DumpFiles property to
                            // be a true bool. The configured-folder step below is reached only
                            // inside this branch.
                            if(Application.Current != null && Application.Current.Properties["ClearLargeWebView2DumpFiles"] != null && (bool)Application.Current.Properties["ClearLargeWebView2DumpFiles"])
                            {
                                // CleanupWebView2Directory deletes only the top-level files of
                                // this reports folder, not its subfolders.
                                string crashDumpDir = Path.Combine(directory, "EBWebView", "Crashpad", "reports");
                                CleanupWebView2Directory(crashDumpDir);

                                if(Application.Current.Properties["ClearLargeWebView2Directory"] != null && !string.IsNullOrEmpty((string)Application.Current.Properties["ClearLargeWebView2Directory"]))
                                {
                                    // The property holds a relative path split on backslashes, and
                                    // empty segments are skipped. For example,
                                    // "\EBWebView\\Default\" becomes directory\EBWebView\Default.
                                    string[] subFolders = ((string)Application.Current.Properties["ClearLargeWebView2Directory"]).Split('\\');
                                    string folderToRemove = directory;
                                    
                                    //do not allow dead end paths
                                    for (int j = 0; j < subFolders.Length; j++)
                                    {
                                        string subFolder = subFolders[j];
                                        if(!string.IsNullOrEmpty(subFolder))
                                        {
                                            folderToRemove = Path.Combine(folderToRemove, subFolder);
                                        }
                                    }

                                    //paranoia check makes sure the last check didn't do anything unintended, and we aren't deleting our log file somehow
                                    if (folderToRemove != crashDumpDir && folderToRemove!=directory && MonitorUtilities.IsLocationInSpecifiedDirectory(folderToRemove, directory))
                                    {
                                        CleanupWebView2Directory(folderToRemove);
                                    }
                                    else
                                    {
                                        MessageLogging.Log("WebView2: Folder did not meet the requirements to clear: " +folderToRemove, TraceEventType.Error, false);
                                    }
                                }
                            }                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing folder or a property value that is not a bool,
                // ends this run for all remaining folders. The next scheduled run starts over.
                if (AppShell.App != null)
                {
                    MessageLogging.Log(AppShell.App.GetErrorTextFromException(ex, "WebView2: Error determining size of WebView2 directories: {0}", "", true), TraceEventType.Error, false);
                }
                else
                {
                    MessageLogging.Log("WebView2: Error determining size of WebView2 directories: " + ex.Message, TraceEventType.Error, false);
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes only the files directly in the folder, leaving subfolders and their files in
        /// place; a missing folder is only logged.
        /// </summary>
        private static void CleanupWebView2Directory(string directory)
        {
            try
            {
                if (Directory.Exists(directory))
                {
                    DirectoryInfo di = new DirectoryInfo(directory);
                    // Counted first only for the log line; the folder is enumerated again to
                    // delete the files.
                    int numberOfFiles = di.EnumerateFiles("*", SearchOption.TopDirectoryOnly).Count();

                    if (numberOfFiles > 0)
                    {
                        MessageLogging.Log("WebView2: Found " + numberOfFiles + " files in " + directory + " attempting to clear", TraceEventType.Verbose, false);
                        foreach (FileInfo file in di.EnumerateFiles("*", SearchOption.TopDirectoryOnly))
                        {
                            // A file that cannot be deleted throws, which stops deletion of the
                            // remaining files. The error is logged with the crash-dump message
                            // whichever folder was passed in.
                            file.Delete();
                        }
                    }
                    else
                    {
                        MessageLogging.Log("WebView2: No files found in " + directory, TraceEventType.Verbose, false);
                    }
                }
                else
                {
                    MessageLogging.Log("WebView2: Could not find directory " + directory, TraceEventType.Verbose, false);
                }
            }
            catch(Exception ex)
            {
                if (AppShell.App != null)
                {
                    MessageLogging.Log(AppShell.App.GetErrorTextFromException(ex, "WebView2: Error deleting crash dumps: {0}", "", true), TraceEventType.Error, false);
                }
                else
                {
                    MessageLogging.Log("WebView2: Error deleting crash dumps: " + ex.Message, TraceEventType.Error, false);
                }
            }
        }

        /// <summary>
        /// Sums every file in the folder and all its subfolders. A missing folder throws, which
        /// MonitorDirectorySize catches.
        /// </summary>
        private static long GetDirectorySizeInBytes(string folderPath)
        {
            var sizeInBytes = 0L;
            var directory = new DirectoryInfo(folderPath);
            foreach (var fileInfo in directory.EnumerateFiles("*", SearchOption.AllDirectories))
            {
                sizeInBytes += fileInfo.Length;
            }

            return sizeInBytes;
        }

        /// <summary>
        /// The runtime counts as present only when a non-empty version string comes back. The call
        /// throws when no WebView2 runtime is installed, and that case is treated as absent.
        /// </summary>
        private bool DoesRuntimeComponentExist()
        {
            try
            {
                return !string.IsNullOrEmpty(CoreWebView2Environment.GetAvailableBrowserVersionString());
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// CreationProperties must be set before EnsureCoreWebView2Async because the user-data
        /// folder cannot change once the core exists. The outcome is reported through the control's
        /// CoreWebView2InitializationCompleted event, whose signature
        /// WebView_CoreWebView2InitializationCompleted matches.
        /// </summary>
        private async Task InitializeWebView()
        {
            SetDataFolder();

            if (string.IsNullOrEmpty(DataFolderLocation))
            {
                // can't initialize without a data folder
                return;
            }

            WebView.CreationProperties = new CoreWebView2CreationProperties()
            {
                UserDataFolder = DataFolderLocation
            };

            await WebView.EnsureCoreWebView2Async();
        }

        private void AttachWebViewEventHandlers()
        {
            WebView.CoreWebView2.WebMessageReceived += _webView_WebMessageReceived;
            WebView.CoreWebView2.NavigationStarting += CoreWebView2_NavigationStarting;
            WebView.CoreWebView2.NavigationCompleted += WebView_NavigationCompleted;
            WebView.CoreWebView2.NewWindowRequested += CoreWebView2_NewWindowRequested;
            WebView.CoreWebView2.ProcessFailed += CoreWebView2_ProcessFailed;
            WebView.CoreWebView2.PermissionRequested += CoreWebView2_PermissionRequested;
        }

        private void DetachWebViewEventHandlers()
        {
            // CoreWebView2 is null if initialization never succeeded; in that case no handlers
            // were attached, so there is nothing to detach.
            if (WebView.CoreWebView2 != null)
            {
                try
                {
                    WebView.CoreWebView2.WebMessageReceived -= _webView_WebMessageReceived;
                    WebView.CoreWebView2.NavigationStarting -= CoreWebView2_NavigationStarting;
                    WebView.CoreWebView2.NavigationCompleted -= WebView_NavigationCompleted;
                    WebView.CoreWebView2.NewWindowRequested -= CoreWebView2_NewWindowRequested;
                    WebView.CoreWebView2.ProcessFailed -= CoreWebView2_ProcessFailed;
                    WebView.CoreWebView2.PermissionRequested -= CoreWebView2_PermissionRequested;
                }
                catch(Exception e)
                {
                    LogMessage("Error trying to unsubscribe from WebView2 events: " + e.Message, TraceEventType.Error);
                }
            }
        }

        private void _webView_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            OnMessageReceived(e);
        }

        private void CoreWebView2_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // While AllowNavigation is false, navigations started by the page are cancelled. Ones
            // started by Navigate pass because _forceNavigate stays set until the navigation
            // completes.
            if (!_forceNavigate && !AllowNavigation)
            {
                // prevent normal navigation
                e.Cancel = true;
            }
        }

        private void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            LogMessage("Navigation Completed: " + System.Net.WebUtility.UrlDecode(WebView.Source.ToString()), TraceEventType.Verbose);
            // Reset on every completion, successful or not, so later page-initiated navigations
            // are checked against AllowNavigation again.
            _forceNavigate = false;
            OnNavigationCompleted();
        }

        private void CoreWebView2_NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            // Marking the request handled without supplying a window keeps pop-ups from opening a
            // separate window.
            e.Handled = true;
        }

        private void CoreWebView2_ProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
        {
            if (e.ProcessFailedKind == CoreWebView2ProcessFailedKind.RenderProcessExited ||
                e.ProcessFailedKind == CoreWebView2ProcessFailedKind.RenderProcessUnresponsive)
            {
                // With this kind, the WebView gets into a presistant error state and 
                // cannot finish navigation or give WebView.CoreWebView2 a non-null value.  
                // It must be recreated.  Work this method is doing.
                MessageLogging.Log("Render process exited or became unresponsive, attempting to reload web page.", TraceEventType.Error, false);

                // RefreshWebPage is abstract, so each derived class decides how to recover.
                RefreshWebPage();
            }
            else if(e.ProcessFailedKind == CoreWebView2ProcessFailedKind.BrowserProcessExited)
            {
                // Other failure kinds dispose the control through CleanUp before notifying; after
                // that this instance's WebView is disposed and CleanUp will not run again.
                CleanUp();
                MessageLogging.Log("Browser proess exited early", TraceEventType.Error, false);
                OnProcessFailed();
            }
            else
            {
                CleanUp();
                MessageLogging.Log("Browser proess failed in unknown manner: " + e.ProcessFailedKind.ToString(), TraceEventType.Error, false);
                OnProcessFailed();
            }
        }

        private void CoreWebView2_PermissionRequested(object sender, CoreWebView2PermissionRequestedEventArgs e)
        {
            OnPermissionRequest(e);
        }

        #endregion

        #region Virtual methods
        /// <summary>
        /// This method should inform the user in some way (allow video is designed only to be 
        /// used with the MS Edge WebView2 runtime)
        /// </summary>
        protected virtual void OnComponentDoesNotExist()
        {
        }

        public virtual void OnNavigateToBlankWebPage()
        {
        }
        public virtual void OnStartNavigateToPage(BrowserNavigationArguments args)
        {
        }
        /// <summary>
        /// The default denies every request; overrides can grant specific kinds.
        /// </summary>
        public virtual void OnPermissionRequest(CoreWebView2PermissionRequestedEventArgs e)
        {
            // deny all permission requests
            e.State = CoreWebView2PermissionState.Deny;
        }

        /// <summary>
        /// The default blocks only null or empty URIs. The blank-page sentinel passes because
        /// NavigateToEmptyPage fills in URI first.
        /// </summary>
        public virtual bool ShouldBlockNavigation(BrowserNavigationArguments args)
        {
            // if there is no URI, block navigation
            if (string.IsNullOrEmpty(args.URI))
            {
                return true;
            }

            return false;
        }

        public virtual void OnProcessFailed()
        {
        }
        /// <summary>
        /// The default completes immediately. Overrides run after the event handlers are attached
        /// and before the deferred navigation is replayed.
        /// </summary>
        protected virtual async Task OnCoreInitialized()
        {
            await Task.FromResult(true);
        }

        protected virtual void OnCoreInitializationError(Exception ex)
        {
        }
        public virtual void OnCleanUp()
        {
        }
        protected virtual void OnMessageReceived(CoreWebView2WebMessageReceivedEventArgs e)
        {

        }
        protected virtual void OnNavigationCompleted()
        {

        }
        #endregion
        #region Public Methods

        /// <summary>
        /// If the WebView has not loaded, due to timing of showing the page, then we must attempt to navigate here.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void WebView_Loaded(object sender, RoutedEventArgs e)
        {
            HasWebViewLoaded = true;
            // Replays the deferred request. If the core is not initialized yet, Navigate just
            // stores it again, and a null request returns at once.
            Navigate(NextNavigationArguments);
        }

        /// <summary>
        /// Once the WebView core is initialized, hooks up its events and performs any deferred navigation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void WebView_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // On failure IsWebViewInitialized stays false, so every later Navigate call is only
            // stored.
            if (e.IsSuccess)
            {
                // Set before the replay so Navigate stops deferring. Handlers are attached before
                // it so that the replayed navigation's events reach NavigationStarting and
                // NavigationCompleted.
                IsWebViewInitialized = true;
                AttachWebViewEventHandlers();
                // Do not allow context menus on right-click.
                WebView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                await OnCoreInitialized();
                Navigate(NextNavigationArguments);
            }
            else
            {
                OnCoreInitializationError(e.InitializationException);
            }
        }


        /// <summary>
        /// Initializes the WebView2 control asynchronously on startup if the runtime is installed.
        /// </summary>
        public void Initialize()
        {
            // Starts initialization without waiting for it, so Initialize returns before the core
            // exists; the completed event resumes the flow.
            if (DoesRuntimeComponentExist())
            {
                InitializeWebView();
            }
            else
            {
                OnComponentDoesNotExist();
            }
        }

        /// <summary>
        /// Calls after the first do nothing. Handlers are detached, and OnCleanUp runs before
        /// Dispose so overrides can still reach the control. The data folder stays registered until
        /// CleanupDirectories deletes it.
        /// </summary>
        public void CleanUp()
        {
            if (!_isDisposed)
            {
                _isDisposed = true;
                DetachWebViewEventHandlers();
                OnCleanUp();
                try
                {
                    WebView.Dispose();
                }
                catch(Exception e)
                {
                    LogMessage("Error trying to dispose of WebView2 class: " + e.Message, TraceEventType.Error);
                }
            }
        }

        public void NavigateToEmptyPage(BrowserNavigationArguments args)
        {
            // Overwrites URI on the caller's object, so that same object carries the sentinel if
            // it is reused later.
            args.URI = EpicMonitorFakeEmptyPageURI;
            Navigate(args);
        }

        /// <summary>
        /// Directs the WebView2 control to navigate the the specified page from a URI.
        /// </summary>
        /// <param name="args">Arguments holding the URI of the page to redirect the web view to.</param>
        public void Navigate(BrowserNavigationArguments args)
        {
            // A null or blocked request returns without touching NextNavigationArguments, so an
            // earlier deferred request survives.
            if (args == null)
            {
                return;
            }

            if (ShouldBlockNavigation(args))
            {
                return;
            }

            // if we haven't finished setting up the WebView, defer this request
            if (!IsWebViewInitialized || (!WebView.IsLoaded && (args.URI != EpicMonitorFakeEmptyPageURI)))
            {
                NextNavigationArguments = args;
                return;
            }

            if (args.URI == EpicMonitorFakeEmptyPageURI)
            {
                OnNavigateToBlankWebPage();
                // Loads an empty document after OnNavigateToBlankWebPage has run.
                WebView.CoreWebView2.NavigateToString("<html></html>");
            }
            else
            {
                try
                {
                    LogMessage("Navigation Started: " + System.Net.WebUtility.UrlDecode(args.URI), TraceEventType.Verbose);
                    // Set before navigating so that NavigationStarting lets this request through
                    // even when AllowNavigation is false.
                    _forceNavigate = true;
                    OnStartNavigateToPage(args);
                    WebView.CoreWebView2.Navigate(args.URI);
                }
                catch (Exception e)
                {
                    // Any failure, such as CoreWebView2.Navigate rejecting a malformed URI, falls
                    // back to the empty document.
                    LogMessage("Could not navigate to " + System.Net.WebUtility.UrlDecode(args.URI) + ": " + e.Message, TraceEventType.Error);
                    OnNavigateToBlankWebPage();
                    WebView.CoreWebView2.NavigateToString("<html></html>");
                }
            }

            // set next navigations to null since we tried them
            NextNavigationArguments = null;
        }
        #endregion
    }
}
