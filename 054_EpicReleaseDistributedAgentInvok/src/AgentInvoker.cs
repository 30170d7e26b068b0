using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Epic.Release.ArgumentParsing;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions;
using Epic.Release.Distributed.AgentInvoker.Threading;
using Epic.Release.Distributed.AppSync;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Threading;
using Microsoft.Win32;
using AgentInvokerFlags = Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions.AgentInvokerFlags;
using Application = Epic.Release.Distributed.ClientApi.Application;

namespace Epic.Release.Distributed.AgentInvoker
{
    /// <summary>
    /// Agent invoker executes a call to an Epic Kuiper agent.  The input arguments determine what Kuiper agent to invoke, as well as the subsequent 
    /// action (run or not run a single project executable) that needs to be performed upon a successful agent execution.
    /// </summary>
    internal partial class AgentInvoker
    {
        /// <summary>
        /// This is the wait period in the invoker failed block screen infinite loop.
        /// </summary>
        private const int MillisecondsInvokerFailedIdleLoop = 10000;

        /// <summary>
        /// The common event logger static instance
        /// </summary>
        private static Lazy<ILogger> s_logger = new Lazy<ILogger>(() => EventLogger.EpicEventLogger(EventLoggerSource));

        /// <summary>
        /// The global event log source to be used by the Satellite agent invoker
        /// </summary>
        private const string EventLoggerSource = "EpicSatellite";
        /// <summary>
        /// The large size is used when the message fills a maximized blocking screen, the small one
        /// for the 500x100 window.
        /// </summary>
        private const int SplashScreenFontSizeSmall = 18;
        private const int SplashScreenFontSizeLarge = 72;
        internal const string DefaultErrorMessage = "Something went wrong updating the current application.  Contact technical support.";

        /// <summary>
        /// Retry timing: a 3 second delay before the first request, then up to 10 attempts spaced
        /// 63 seconds apart, so a run that keeps failing fast can take about 3 + 9 * 63 = 570
        /// seconds of waiting plus the request times.
        /// </summary>
        private const int MinSecondsWaitLaunchUpdate = 3;
        private const int SecondsWaitAfterUpdateFailed = 63;
        private const int MaxNumberAttemptsLaunchUpdate = 10;
        /// <summary>
        /// A failure returned within this many seconds is treated as recoverable and retried; a
        /// slower failure ends the loop at once.
        /// </summary>
        private const double MaxSecondsAfterUpdateFailedRecoverable = 10;

        private const string CompanyLegalName = "Epic Systems Corporation";
        private const string RegistryRoot = @"SOFTWARE\" + CompanyLegalName;
        private const string ProductName = "Satellite";
        private const string DistributedRegSubKey = "Satellite";
        private const string ApiSubKey = "Api";
        private const string CloseLaunchingAppKey = "AgentInvokerReadyToCloseLaunchingApp";

        /// <summary>
        /// Error logger singleton
        /// </summary>
        public static ILogger Logger => s_logger.Value;

        /// <summary>
        /// Main entry point for the agent invoker application.  It is expected that the command line parameters
        /// will be the following
        /// 1)  -blockUserInteraction.  This enables the invoker to block user interaction, if the instance of 
        /// the invoker is set to launch "Kuiper Complete" application.
        /// 2)  -showSplashImage.  This enables the invoker to show a splash image in the case of blocking user interaction
        /// 3)  -splashImageText.  This enables the invoker to show a Kuiper action text, based on the agent that was invoked.
        /// </summary>
        /// <param name="args"></param>
        public static void Main(string[] args)
        {
            // Each input is parsed twice: once by the full argument parser and, if that fails, by
            // a lenient scan that only extracts the block screen settings so that an error can
            // still be shown.
            IAgentInvokerInput agentInvokerInput = null;
            IAgentInvokerHelper helper = new AgentInvokerHelper();

            agentInvokerInput = new AgentInvokerInput();

            bool blockUserInteraction = false;
            bool showSplashImage = false;
            int launchAppID;
            IParsedArguments agentInvokerArgs = null;
            string errorTextToDisplay = DefaultErrorMessage;

            try
            {
                agentInvokerArgs = agentInvokerInput.ParseCommandLineParameters(args);

                // A null here means the full parse threw; the lenient parse lets the splash and
                // error text still follow the caller's flags before the ArgumentException below
                // sends everything to InvokerFailed.
                if (agentInvokerArgs == null)
                {
                    BlockScreenArguments blockscreenArgs = agentInvokerInput.ParseBlockScreenArgs(args);

                    blockUserInteraction = blockscreenArgs.BlockUserInteraction;
                    showSplashImage = blockscreenArgs.ShowSplashImage;
                    launchAppID = (int)blockscreenArgs.Application;
                    errorTextToDisplay = blockscreenArgs.ErrorText;
                }
                else
                {
                    ParseBlockScreenInteractionArgs(agentInvokerArgs, out launchAppID, out blockUserInteraction, out showSplashImage);
                    errorTextToDisplay = GetErrorString(agentInvokerArgs);
                }

                // Without a blocking splash, the launching app is signalled to close right away.
                // With one, the signal waits until the splash is up so that the screen is never
                // left uncovered.
                if (!showSplashImage || !blockUserInteraction)
                {
                    SetCloseLaunchingAppKey(launchAppID);
                }

                if (showSplashImage)
                {
                    // This blocks until the splash thread reports completion, so the signal below
                    // is only written after the window has loaded or failed.
                    bool splashScreenSet = helper.LaunchSplashScreen(agentInvokerArgs, blockUserInteraction);
                    if (!splashScreenSet)
                    {
                        throw new SystemException("Failed to launch splash screen.");
                    }

                    if (blockUserInteraction)
                    {
                        SetCloseLaunchingAppKey(launchAppID);
                    }
                }

                // This is checked only after the splash is shown, so that a bad command line still
                // produces the splash or blocking screen carrying the error text.
                if (agentInvokerArgs == null)
                {
                    throw new ArgumentException("Error while parsing arguments from command line.");
                }
                ParseRequestUpdateInputArgs(agentInvokerArgs, out Application launchApp, out TimeSpan waitTimeout);

                // invoke the agent defined by the happy path arg.
                var updateResult = TaskHelper.Offload(() => LaunchKuiperUpdate(launchApp, waitTimeout));

                // Cancelled, Failed and any other result all count as not updated and lead to the
                // failure path.
                bool kuiperUpdateSucceeded = updateResult == ForceUpdateResult.Updated;

                // execute desired action from here on.
                bool launchAppSuccess = TaskHelper.Offload(() => LaunchAppOnCompletion(agentInvokerArgs, helper, kuiperUpdateSucceeded));

                if (!launchAppSuccess)
                {
                    throw new SystemException("Failed to launch final app.");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the registry or splash errors thrown above, ends here;
                // InvokerFailed may never return when the screen is blocked.
                Logger.WriteError("Error while executing Satellite agent invoker: " + ex.Message);

                InvokerFailed(blockUserInteraction, showSplashImage, helper.SplashScreen, errorTextToDisplay);
            }
        }

        /// <summary>
        /// Opens the 32-bit view of HKLM\SOFTWARE\&lt;company&gt;\Satellite\Api for writing. It
        /// returns null if the key is missing, and callers check for that. Writing to HKLM
        /// typically needs elevated rights.
        /// </summary>
        internal static RegistryKey OpenDistributedKey()
        {
            var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            return baseKey.OpenSubKey(RegistryRoot + @"\" + ProductName + @"\" + ApiSubKey, true);
        }

        /// <summary>
        /// Writes &lt;CloseLaunchingAppKey&gt;_&lt;appId&gt; = 1. When the application could not be
        /// parsed, the id is that of Application.Undefined.
        /// </summary>
        private static void SetCloseLaunchingAppKey(int launchAppID)
        {
            using (RegistryKey distributedKey = OpenDistributedKey())
            {
                if (distributedKey == null)
                {
                    throw new SystemException("Error trying to set registry key to signal launching app shutdown: Could not open Satellite registry.");
                }

                // The value is keyed per application id, so invokers for different apps do not
                // overwrite each other's signal.
                distributedKey.SetValue(CloseLaunchingAppKey + "_" + launchAppID, 1);
            }
        }

        private static async Task<ForceUpdateResult> LaunchKuiperUpdate(Application launchApp, TimeSpan waitTimeout)
        {
            IDistributedAgentApiDirect distributedAgent = new DistributedAgentApiDirect();
            ForceUpdateResult updateResult = ForceUpdateResult.Cancelled;

            // The delay is computed in milliseconds: 3 * 1000 = 3000 ms, and 63 * 1000 = 63000 ms
            // between retries.
            int delayMs = MinSecondsWaitLaunchUpdate * 1000;
            int millisecondsWaitAfterUpdateFailed = (SecondsWaitAfterUpdateFailed * 1000);

            await Task.Delay(delayMs);

            for (int i = 0; i < MaxNumberAttemptsLaunchUpdate; ++i)
            {
                // DateTime.Now measures the elapsed time; a local clock change during the request
                // skews the recoverable check.
                DateTime start = DateTime.Now;

                updateResult = await distributedAgent.RequestUpdateAsync(launchApp, waitTimeout);

                DateTime end = DateTime.Now;
                double totalSecs = (end - start).TotalSeconds;

                // if the update completes without timeout or if the request action was undefined or cancelled, exit the loop
                if (updateResult != ForceUpdateResult.Failed || totalSecs > MaxSecondsAfterUpdateFailedRecoverable)
                {
                    break; 
                }

                Logger.WriteWarning($"Kuiper update failed, reattempting in {SecondsWaitAfterUpdateFailed} seconds.");
                await Task.Delay(millisecondsWaitAfterUpdateFailed);
            }

            return updateResult;
        }

        private static string GetErrorString(IParsedArguments agentInvokerArgs)
        {
            // A missing or null argument falls back to DefaultErrorMessage, so the error screen
            // never shows empty text from this path.
            if (agentInvokerArgs == null || !agentInvokerArgs.TryGet("AgentInvokerErrorText", out string errorText))
            {
                errorText = DefaultErrorMessage;
            }

            return errorText;
        }

        /// <summary>
        /// Returns false only when the chosen launch path reports failure; Main turns that into the
        /// error screen.
        /// </summary>
        private static async Task<bool> LaunchAppOnCompletion(IParsedArguments agentInvokerArgs,
                IAgentInvokerHelper helper, bool kuiperUpdateSucceeded)
        {
            if (kuiperUpdateSucceeded)
            {
                bool launchSucceedAppSuccessful = await helper.LaunchAppOnSuccessAsync(agentInvokerArgs);

                if (!launchSucceedAppSuccessful)
                {
                    return false;
                }
            }
            else
            {
                bool launchFailedAppSuccessful = await helper.LaunchAppOnFailureAsync(agentInvokerArgs);

                if (!launchFailedAppSuccessful)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Every exception is swallowed, because this is the last handler before exit and there is
        /// nowhere left to report to.
        /// </summary>
        private static void InvokerFailed(bool blockUserInteraction, bool showSplashImage, ISplashScreen splashScreen, string failureMessageToDisplay)
        {
            try
            {
                if (splashScreen is SplashScreen typeSplashScreen)
                {
                    // The splash window belongs to its own STA thread, so text changes must be
                    // marshalled onto that dispatcher. Application.Current is the app created on
                    // the splash thread.
                    if (!typeSplashScreen.Dispatcher.CheckAccess())
                    {
                        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                        {
                            ReplaceWithErrorText(splashScreen, blockUserInteraction, failureMessageToDisplay);
                        });
                    }
                    else
                    {
                        ReplaceWithErrorText(splashScreen, blockUserInteraction, failureMessageToDisplay);
                    }
                }
                else
                {
                    ReplaceWithErrorText(splashScreen, blockUserInteraction, failureMessageToDisplay);
                }

                // Called after the text is replaced so the error message is visible before the
                // thread possibly parks forever.
                BlockScreen(blockUserInteraction, showSplashImage);
            }
            catch
            {
                // ignored
            }
        }

        private static void ReplaceWithErrorText(ISplashScreen splashScreen, bool blockUserInteraction, string failureMessageToDisplay)
        {
            if (blockUserInteraction)
            {
                splashScreen.SetSplashScreenText(SplashScreenFontSizeLarge, failureMessageToDisplay, true);
            }
            else
            {
                splashScreen.SetSplashScreenText(SplashScreenFontSizeSmall, failureMessageToDisplay, false);
            }
        }

        /// <summary>
        /// If <paramref name="blockUserInteraction"/> and <paramref name="showSplashImage"/> are both true, then the user is expected to kill this launcher from task manager.
        /// Otherwise, this call returns.  However, this call blocks.  If blocked, it is expected that the user must kill this launcher from task manager.
        /// </summary>
        private static void BlockScreen(bool blockUserInteraction, bool showSplashImage)
        {
            // If we are going to hide the splashscreen and block the user from interacting, do so now.  Use a really long infinite loop.
            // Having thread.sleep spin without a timeout to wait for main to close lets us half hope the invoker won't leak (although we know for sure it will, *sadface*).
            if (blockUserInteraction && showSplashImage)
            {
                // Never exits. Because the splash thread is a background thread, only the
                // termination of the process ends this state.
                while (true)
                {
                    System.Threading.Thread.Sleep(MillisecondsInvokerFailedIdleLoop);
                }
            }
        }

        /// <summary>
        /// A null argument set yields Undefined, and both flags are false.
        /// </summary>
        private static void ParseBlockScreenInteractionArgs(IParsedArguments agentInvokerArgs, out int launchAppID, out bool blockUserInteraction, out bool showSplashImage)
        {
            if (agentInvokerArgs == null || !agentInvokerArgs.TryGet("Application", out Application launchApp))
            {
                launchApp = Application.Undefined;
            }
            launchAppID = (int)launchApp;

            if (agentInvokerArgs != null)
            {
                blockUserInteraction = agentInvokerArgs.HasFlag(AgentInvokerFlags.BlockUserInteraction);
            }
            else
            {
                blockUserInteraction = false;
            }

            if (agentInvokerArgs != null)
            {
                showSplashImage = agentInvokerArgs.HasFlag(AgentInvokerFlags.ShowSplashImage);
            }
            else
            {
                showSplashImage = false;
            }
        }

        private static ILogger GetLogger()
        {
            return EventLogger.EpicEventLogger(EventLoggerSource);
        }
    }
}
