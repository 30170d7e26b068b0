using System;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions;
using Application = Epic.Release.Distributed.ClientApi.Application;

namespace Epic.Release.Distributed.AgentInvoker
{
    internal partial class AgentInvoker
    {
        /// <summary>
        /// Reads the application to update and how long to wait for it. An application that is
        /// missing or did not parse (Undefined) throws, so Main ends in InvokerFailed; a missing
        /// timeout falls back to the default.
        /// </summary>
        private static void ParseRequestUpdateInputArgs(IParsedArguments agentInvokerArgs, out Application launchApp, out TimeSpan waitTimeout)
        {
            if (!agentInvokerArgs.TryGet(nameof(AgentInvokerFlags.Application), out launchApp) || launchApp == Application.Undefined)
            {
                throw new ArgumentException("The application to update is missing or is not a known application.");
            }

            if (!agentInvokerArgs.TryGet(nameof(AgentInvokerFlags.MillisecondsWaitTimeout), out waitTimeout))
            {
                waitTimeout = AgentInvokerInput.DefaultTimeout;
            }
        }
    }
}
