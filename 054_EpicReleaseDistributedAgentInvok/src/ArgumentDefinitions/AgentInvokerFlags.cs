/*
 * Lists the command-line flags the agent invoker accepts. Each flag carrying an ArgumentDefinition
 * attribute names the class that parses and describes its value, such as BasePath subclasses for
 * paths or MillisecondsWaitTimeout for the timeout.
 */
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions
{
	enum AgentInvokerFlags
    {
		[ArgumentDefinition(typeof(Application))]
        Application, 
        /// <summary>
        /// BlockUserInteraction and ShowSplashImage, unlike every other flag here, name no
        /// definition type.
        /// </summary>
        BlockUserInteraction,
        ShowSplashImage,
        [ArgumentDefinition(typeof(SplashImagePath))]
        SplashImagePath,
        [ArgumentDefinition(typeof(SucceedAppPath))]
        SucceedAppPath,
        [ArgumentDefinition(typeof(SucceedAppArgs))]
        SucceedAppArgs,
        [ArgumentDefinition(typeof(MillisecondsWaitTimeout))]
        MillisecondsWaitTimeout,
        [ArgumentDefinition(typeof(FailAppPath))]
        FailAppPath,
		[ArgumentDefinition(typeof(FailAppArgs))]
		FailAppArgs,
        [ArgumentDefinition(typeof(AgentInvokerSplashText))]
        AgentInvokerSplashText,

        [ArgumentDefinition(typeof(AgentInvokerErrorText))]
        AgentInvokerErrorText,
    }
}
