/*
 * Turns the raw command-line array into either block-screen arguments or the general set of parsed
 * arguments.
 */
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions;
using System.IO.Pipes;
using System.Windows;

namespace Epic.Release.Distributed.AgentInvoker
{
	public interface IAgentInvokerInput
	{
		BlockScreenArguments ParseBlockScreenArgs(string[] argsArray);
		IParsedArguments ParseCommandLineParameters(string[] argsArray);
	}
}
