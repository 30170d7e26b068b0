/*
 * Shows a splash window on its own STA thread and starts a follow-up program, then waits for a
 * registry flag before returning. LaunchSplashScreen starts a background thread that runs
 * ShowSplashScreen. It then polls SplashScreenSetComplete, which that thread sets once the window
 * has loaded or setup has failed; after that, the SplashScreen property holds the window.
 * LaunchAppOnSuccessAsync and LaunchAppOnFailureAsync read program paths from the parsed arguments
 * and pass them to RunAppAsync. RunAppAsync writes a per-application registry value of 0, starts
 * the process, and polls that value until it reads 1. Every registry access is done while holding
 * the cross-process CloseAgentInvokerMutex.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.AgentInvoker.Threading;
using Epic.Release.Distributed.ClientApi;
using Microsoft.Win32;


namespace Epic.Release.Distributed.AgentInvoker
{
    internal class AgentInvokerHelper : IAgentInvokerHelper
    {
        /// <summary>
        /// Window size in device-independent units, used only when the window is not maximized for
        /// blocking.
        /// </summary>
        private const int SplashScreenDefaultHeight = 100;
        private const int SplashScreenDefaultWidth = 500;
        private const int SplashScreenFontSizeSmall = 18;
        private const int SplashScreenFontSizeLarge = 72;

        /// <summary>
        /// The registry poll in RunAppAsync waits this long between checks; LaunchSplashScreen
        /// waits a tenth of it (50 ms) between checks.
        /// </summary>
        private const int MillisecondsWaitRegKeyLoop = 500;

        /// <summary>
        /// Value name prefix. The value actually polled is this prefix plus an underscore and the
        /// numeric application id, for example CloseAgentInvoker_3 for id 3.
        /// </summary>
        private const string CloseAgentInvokerKey = "CloseAgentInvoker";

        /// <summary>
        /// Set on the splash thread, either before the window is built or from its Loaded handler.
        /// The window belongs to that thread's dispatcher, so callers on other threads must marshal
        /// to that dispatcher before touching it.
        /// </summary>
        public ISplashScreen SplashScreen { get; set; }
        /// <summary>
        /// Handshake flag between the two threads. It is set true once the window has loaded, when
        /// the splash screen is not a WPF window, or when setup throws.
        /// </summary>
        public bool SplashScreenSetComplete { get; set; }


        /// <summary>
        /// Blocks the calling thread until the splash thread reports completion. There is no
        /// timeout: if completion is never signalled, this never returns. The result only reports
        /// whether a splash screen object exists.
        /// </summary>
        public bool LaunchSplashScreen(IParsedArguments agentInvokerArgs, bool blockUserInteraction)
        {
            // Thread.Start accepts a single object, so both values are packed into an array and
            // unpacked by index in ShowSplashScreen.
            object[] launchData = { agentInvokerArgs, blockUserInteraction };

            // A background thread does not keep the process alive, so the splash thread ends when
            // the process exits.
            Thread showSplashScreenThread = new Thread(ShowSplashScreen)
            {
                IsBackground = true
            };

            // WPF windows require an STA thread, and the apartment state must be set before Start.
            showSplashScreenThread.SetApartmentState(ApartmentState.STA);
            showSplashScreenThread.Start(launchData);

            while (!SplashScreenSetComplete)
            {
                Thread.Sleep(MillisecondsWaitRegKeyLoop / 10);
            }

            return SplashScreen != null;
        }

        /// <summary>
        /// The main logic to launch the specificed splashscreen with appropriate settings, 
        /// based on the input arguments
        /// </summary>
        /// <param name="data"></param>
        private void ShowSplashScreen(object data)
        {
            // Any exception still sets SplashScreenSetComplete, so the polling loop in
            // LaunchSplashScreen always ends.
            try
            {
                object[] dataList = data as object[];

                IParsedArguments agentInvokerArgs = dataList[0] as IParsedArguments;
                bool blockUserInteraction = (bool)dataList[1];

                // A SplashScreen that was assigned beforehand is reused; a new WPF window is
                // created only when the property is null.
                if (SplashScreen == null)
                {
                    SplashScreen = new SplashScreen();
                }

                var splashScreen = SplashScreen;

                ParseSplashScreenInputArgs(agentInvokerArgs, out string splashText, out string imagePath);

                SetSplashScreenImage(splashScreen, imagePath);

                SetSplashScreenSettings(blockUserInteraction, splashScreen, splashText);

                //only if the SplashScreen is a WPF splashScreen
                if (splashScreen is SplashScreen typeSplashScreen)
                {
                    // The handler is attached before Run, so completion is signalled only after
                    // the window has actually loaded on this thread.
                    typeSplashScreen.Loaded += SplashScreenLoaded;

                    System.Windows.Application app = new System.Windows.Application();
                    splashScreen.ShowAndFocus();
                    // Run starts this thread's message loop and does not return while the window
                    // stays open, so the thread remains alive to serve the window.
                    app.Run(typeSplashScreen);
                }
                else
                {
                    // A non-WPF splash screen has no Loaded event to wait for, so completion is
                    // signalled right away.
                    SplashScreenSetComplete = true;
                }
            }
            catch (Exception ex)
            {
                AgentInvoker.Logger.WriteError("There was an error raising the splash screen for the Satellite agent invoker: " + ex.Message);
                SplashScreenSetComplete = true;
            }
        }

        /// <summary>
        /// A null image, from a missing or unloadable path, leaves whatever image the window
        /// already shows.
        /// </summary>
        public virtual void SetSplashScreenImage(ISplashScreen splashScreen, string imagePath)
        {
            var splashImage = LoadSplashScreenImage(imagePath);

            if (splashImage != null)
            {
                splashScreen.SetSplashScreenImage(splashImage);
            }
        }

        /// <summary>
        /// Runs on the splash thread when the window loads. It records the loaded window, then
        /// releases the waiting caller.
        /// </summary>
        internal void SplashScreenLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            SplashScreen splashScreen = sender as SplashScreen;

            if (splashScreen != null)
            {
                SplashScreen = splashScreen;
            }

            SplashScreenSetComplete = true;
        }

        /// <summary>
        /// Blocking mode makes the window topmost and maximized and shows large text placed low on
        /// the screen. Otherwise the window is a normal 500 by 100 window with small text. In both
        /// modes the window is borderless.
        /// </summary>
        private void SetSplashScreenSettings(bool blockUserInteraction, ISplashScreen splashScreen, string splashText)
        {
            if (splashScreen == null)
            {
                splashScreen = SplashScreen;
            }

            if (splashScreen == null)
            {
                return;
            }

            if (blockUserInteraction)
            {
                splashScreen.Topmost = true;
                splashScreen.WindowState = System.Windows.WindowState.Maximized;
                splashScreen.SetSplashScreenText(SplashScreenFontSizeLarge, splashText, true);
            }
            else
            {
                splashScreen.Topmost = false;
                splashScreen.WindowState = System.Windows.WindowState.Normal;
                splashScreen.Height = SplashScreenDefaultHeight;
                splashScreen.Width = SplashScreenDefaultWidth;
                splashScreen.SetSplashScreenText(SplashScreenFontSizeSmall, splashText, false);
            }

            splashScreen.WindowStyle = System.Windows.WindowStyle.None;
        }

        /// <summary>
        /// Loads an image from a string object used as a URI
        /// </summary>
        /// <param name="fileNameAndPath"></param>
        /// <returns></returns>
        public System.Windows.Media.Imaging.BitmapImage LoadSplashScreenImage(string fileNameAndPath)
        {
            // An empty path is treated as "no custom image" and logs a warning instead of
            // throwing.
            if (string.IsNullOrEmpty(fileNameAndPath))
            {
                AgentInvoker.Logger.WriteWarning("The splash screen image for the agent invoker could not be found. The path specified is null or empty. Using default splash screen.");
                return null;
            }

            try
            {
                // The Uri constructor needs an absolute URI or a rooted file path such as
                // C:\images\splash.png. A relative path throws here, and the catch turns that into
                // a null result.
                Uri imageUri = new Uri(fileNameAndPath);
                return new System.Windows.Media.Imaging.BitmapImage(imageUri);
            }
            catch (Exception ex)
            {
                AgentInvoker.Logger.WriteWarning("The splash screen image for the agent invoker could not be loaded. Using default splash screen, instead. Error message: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns false only when there are no arguments or when RunAppAsync fails. A missing
        /// success path counts as success without starting anything.
        /// </summary>
        public async Task<bool> LaunchAppOnSuccessAsync(IParsedArguments inputArgs)
        {
            if (inputArgs == null)
            {
                return false;
            }

            // Missing values default to empty strings, so the argument string passed on is never
            // null and never fails RunAppAsync's null check.
            ParseSucceedAppInputArgs(inputArgs, out string succeedAppPath, out string succeedAppArgs, out int launchAppID);

            if (string.IsNullOrEmpty(succeedAppPath))
            {
                //This behavior should be seen as supported only for testing purposes
                //Otherwise, we don't really wan't to support Kuiper exiting silently with no failure specified
                return true;
            }

            return await RunAppAsync(succeedAppPath, succeedAppArgs, launchAppID);
        }

        /// <summary>
        /// Decision order: with no paths at all, returns true; with no fail path, runs the success
        /// app; otherwise runs the fail app and, if that fails, falls back to the success app. For
        /// example, if the fail app cannot start, the result is whatever happens when starting the
        /// success app.
        /// </summary>
        public async Task<bool> LaunchAppOnFailureAsync(IParsedArguments inputArgs)
        {
            if (inputArgs == null)
            {
                return false;
            }

            // The success path is read here only so the first check can tell whether any path was
            // given at all.
            ParseFailAppInputArgs(inputArgs, out string succeedAppPath, 
                out string failAppPath, out string failAppArgs,
                out int launchAppID);

            if (string.IsNullOrEmpty(succeedAppPath) && string.IsNullOrEmpty(failAppPath))
            {
                //This behavior should be seen as supported only for testing purposes
                //Otherwise, we don't really wan't to support Kuiper exiting silently with no failure specified
                return true;
            }

            //There is no failure action specified, but the update was completed or cancelled successfully, so just launch the succeed action
            if (string.IsNullOrEmpty(failAppPath))
            {
                // This re-reads the success values itself, so an empty success path here also
                // returns true.
                return await LaunchAppOnSuccessAsync(inputArgs);
            }

            //We will consider a failure to launch the fail path as OK...
            bool launchFailAppSuccessful = await RunAppAsync(failAppPath, failAppArgs, launchAppID);

            //...because we will then try to launch the success app as a fallback so that Kuiper is still launched...
            if (launchFailAppSuccessful)
            {
                return true;
            }

            bool launchedSuccessAppAsFallback = await LaunchAppOnSuccessAsync(inputArgs);

            //...but not overall OK if that fails as well

            return launchedSuccessAppAsFallback;
        }

        /// <summary>
        /// Returns true only after the process has started and the registry value for this
        /// application reads 1. Every exception is logged and turned into false.
        /// </summary>
        public virtual async Task<bool> RunAppAsync(string path, string args, int launchAppID)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException(nameof(path));
                }
                if (args == null)
                {
                    throw new ArgumentNullException(nameof(args));
                }

                // The value is reset to 0 before the process starts, so a 1 left over from an
                // earlier run cannot end the wait below straight away.
                CreateAndSetReadyToCloseRegValue(launchAppID);

                // Process.Start can return null when no new process is started. In that case the
                // method returns false without waiting.
                var process = System.Diagnostics.Process.Start(path, args);

                if (process == null)
                {
                    return false;
                }

                // No timeout. The loop polls every 500 ms, and nothing in this class writes 1, so
                // it finishes only after some other writer sets the value.
                while (!IsReadyToCloseRegValueSet(launchAppID))
                {
                    await Task.Delay(MillisecondsWaitRegKeyLoop);
                }

                // Writes 0 under the bare CloseAgentInvoker name, without the _id suffix used by
                // the two methods above.
                ResetCloseAgentInvokerKey();

                return true;
            }
            catch (Exception ex)
            {
                AgentInvoker.Logger.WriteError("The application at " + path + " failed to run: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Missing splash values become empty strings. An empty image path keeps the default image,
        /// and empty text is still applied to the window.
        /// </summary>
        private void ParseSplashScreenInputArgs(IParsedArguments agentInvokerArgs, out string splashText, out string imagePath)
        {
            if (agentInvokerArgs == null || !agentInvokerArgs.TryGet("SplashImagePath", out imagePath))
            {
                imagePath = string.Empty;
            }
            if (agentInvokerArgs == null || !agentInvokerArgs.TryGet("AgentInvokerSplashText", out splashText))
            {
                splashText = string.Empty;
            }
        }

        /// <summary>
        /// A missing Application argument maps to Undefined, and its numeric value is used as the
        /// registry value suffix.
        /// </summary>
        private void ParseSucceedAppInputArgs(IParsedArguments inputArgs, out string succeedAppPath, out string succeedAppArgs, out int launchAppID)
        {
            if (!inputArgs.TryGet("SucceedAppPath", out succeedAppPath))
            {
                succeedAppPath = string.Empty;
            }

            if (!inputArgs.TryGet("SucceedAppArgs", out succeedAppArgs))
            {
                succeedAppArgs = string.Empty;
            }

            if (!inputArgs.TryGet("Application", out Application launchApp))
            {
                launchApp = Application.Undefined;
            }

            launchAppID = (int)launchApp;
        }

        /// <summary>
        /// Reads the same Application key as the success parser, so both paths poll the same
        /// per-application registry value.
        /// </summary>
        private void ParseFailAppInputArgs(IParsedArguments inputArgs, out string succeedAppPath, out string failAppPath, out string failAppArgs, out int launchAppID)
        {
            if(!inputArgs.TryGet("SucceedAppPath", out succeedAppPath))
            {
                succeedAppPath = string.Empty;
            }

            if (!inputArgs.TryGet("FailAppPath", out failAppPath))
            {
                failAppPath = string.Empty;
            }

            if (!inputArgs.TryGet("FailAppArgs", out failAppArgs))
            {
                failAppArgs = string.Empty;
            }

            if (!inputArgs.TryGet("Application", out Application launchApp))
            {
                launchApp = Application.Undefined;
            }

            launchAppID = (int)launchApp;
        }

        /// <summary>
        /// Takes the global mutex before opening the key. If the key cannot be opened, this returns
        /// silently and does not throw.
        /// </summary>
        private static void CreateAndSetReadyToCloseRegValue(int launchAppID)
        {
            using (CloseAgentInvokerMutex.GetLock())
            {
                using (var distributedKey = AgentInvoker.OpenDistributedKey())
                {
                    if (distributedKey == null)
                    {
                        return;
                    }

                    // Overwrites any earlier value with 0 for this application id only.
                    distributedKey.SetValue(CloseAgentInvokerKey + "_" + launchAppID, 0);
                }
            }
        }

        /// <summary>
        /// Gives true only for an integer value of exactly 1. A missing key, a missing value, a
        /// non-integer value such as a string, or any other number gives false.
        /// </summary>
        private static bool IsReadyToCloseRegValueSet(int launchAppID)
        {
            using (CloseAgentInvokerMutex.GetLock())
            {
                using (var distributedKey = AgentInvoker.OpenDistributedKey())
                {
                    // A DWORD registry value comes back as a boxed int; other value kinds become
                    // null through the as cast.
                    int? closeAgentInvoker = distributedKey?.GetValue(CloseAgentInvokerKey + "_" + launchAppID) as int?;

                    if (!closeAgentInvoker.HasValue)
                    {
                        return false;
                    }

                    if (closeAgentInvoker.HasValue)
                    {
                        switch (closeAgentInvoker)
                        {
                            case 0:
                                return false;
                            case 1:
                                return true;
                        }
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Holds the same global mutex as the reader and writer, so it cannot interleave with
        /// another process's read.
        /// </summary>
        private static void ResetCloseAgentInvokerKey()
        {
            using (CloseAgentInvokerMutex.GetLock())
            {
                using (var distributedKey = AgentInvoker.OpenDistributedKey())
                {
                    if (distributedKey == null)
                    {
                        return;
                    }

                    distributedKey.SetValue(CloseAgentInvokerKey, 0);
                }
            }
        }
    }
}
