/*
 * Turns raw command-line strings into settings in two ways. ParseCommandLineParameters runs the
 * full typed parser against AgentInvokerFlags and returns null on any error. ParseBlockScreenArgs
 * is a hand-written scan that recovers only the block-screen settings: the two flags, the
 * application, and the error text. The caller uses it when the full parse returned null, so a
 * failure screen can still be shown.
 */
using System;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions;
using Application = Epic.Release.Distributed.ClientApi.Application;

namespace Epic.Release.Distributed.AgentInvoker
{
    internal class AgentInvokerInput : IAgentInvokerInput
    {
        /// <summary>
        /// Flags are compared to each token ignoring case, so -BLOCKUSERINTERACTION also matches.
        /// </summary>
        private const string BlockUserInteractionFlag = "-blockUserInteraction";
        private const string ShowSplashImageFlag = "-showSplashImage";
        private const string ErrorTextFlag = "-agentInvokerErrorText";
        private const string ApplicationFlag = "-application";

        /// <summary>
        /// Unknown tokens are ignored, null entries are skipped, and each flag not found keeps its
        /// default.
        /// </summary>
        public BlockScreenArguments ParseBlockScreenArgs(string[] argsArray)
        {
            bool blockUserInteraction = false;
            bool showSplashImage = false;
            Application launchApp = Application.Undefined;
            string errorTextToDisplay = AgentInvoker.DefaultErrorMessage;

            for (int i = 0; i < argsArray.Length; ++i)
            {
                if (argsArray[i] is null)
                {
                    continue;
                }

                string param = argsArray[i];

                if (param.Equals(BlockUserInteractionFlag, StringComparison.CurrentCultureIgnoreCase))
                {
                    blockUserInteraction = true;
                }
                else if(param.Equals(ApplicationFlag, StringComparison.CurrentCultureIgnoreCase))
                { 
                    // The index advances past the flag even when the next token turns out to be a
                    // flag. In that case the token is never examined as a flag itself; for
                    // example, in "-application -showSplashImage", showSplashImage stays false.
                    i++;
                    if (i < argsArray.Length)
                    {
                        param = argsArray[i];

                        bool paramWithoutFlag = false;

                        if (!string.IsNullOrEmpty(param))
                        {
                            // A following token that starts with "-" is taken to be another flag,
                            // not a value, and the current setting is kept.
                            foreach (var prefix in FlagPrefixes)
                            {
                                if (param.StartsWith(prefix))
                                {
                                    paramWithoutFlag = true;
                                }
                            }

                            if (!paramWithoutFlag)
                            {
                                // Enum.TryParse is case-sensitive here and also accepts numeric
                                // strings. Any failure falls back to Undefined.
                                if (!Enum.TryParse(param, out launchApp))
                                {
                                    launchApp = Application.Undefined;
                                }
                            }
                        }
                    }
                }
                else if (param.Equals(ShowSplashImageFlag, StringComparison.CurrentCultureIgnoreCase))
                {
                    showSplashImage = true;
                }
                else if (param.Equals(ErrorTextFlag, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Uses the same value-consuming rule as -application: an empty token, or one
                    // that starts with "-", leaves the default message.
                    i++;
                    if (i < argsArray.Length)
                    {
                        param = argsArray[i];

                        bool paramWithoutFlag = false;

                        if (!string.IsNullOrEmpty(param))
                        {
                            foreach (var prefix in FlagPrefixes)
                            {
                                if (param.StartsWith(prefix))
                                {
                                    paramWithoutFlag = true;
                                }
                            }

                            if (!paramWithoutFlag)
                            {
                                errorTextToDisplay = param;
                            }
                        }
                    }
                }
            }

            return new BlockScreenArguments(blockUserInteraction, showSplashImage, launchApp, errorTextToDisplay);
        }

        /// <summary>
        /// Also passed to ArgumentParser, so both parsing paths treat a leading "-" as the flag
        /// marker.
        /// </summary>
        private static readonly string[] FlagPrefixes = new[] { "-" };

        /// <summary>
        /// Default to a rather long time because not providing a forced timeout could lead to bad results on the server.
        /// </summary>
        internal static readonly TimeSpan DefaultTimeout = TimeSpan.FromMinutes(30);

        /// <summary>
        /// Any parser exception is logged and turned into null, which the caller treats as the
        /// signal to use ParseBlockScreenArgs.
        /// </summary>
        public IParsedArguments ParseCommandLineParameters(string[] argsArray)
        {
            try
            {
                var argumentParser = new ArgumentParser<AgentInvokerFlags>(FlagPrefixes);
                return argumentParser.Parse(argsArray);
            }
            catch(Exception ex)
            {
                AgentInvoker.Logger.WriteError("There was an error while parsing command line parameters for the agent invoker: " + ex.Message);
                return null;
            }
        }
    }
}
