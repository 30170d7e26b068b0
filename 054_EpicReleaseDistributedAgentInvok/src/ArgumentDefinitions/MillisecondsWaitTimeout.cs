/*
 * Parses the timeout argument as whole milliseconds and clamps it to between one second and one
 * day before returning it as a TimeSpan.
 */
using System;
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions
{
	internal class MillisecondsWaitTimeout : IOptionalArgumentDefinition
	{
		const int MillisecondsInADay = 86400000;
		const int MillisecondsInASecond = 1000;

		public object DefaultValue
		{
			get
			{
				return AgentInvokerInput.DefaultTimeout;
			}
		}

		public string Description
		{
			get
			{
				return "Milliseconds we wait until the agent invoker times out after calling into Kuiper";
			}
		}

		public Type Type
		{
			get
			{
				return typeof(int);
			}
		}

		public object ParseArgument(string input)
		{
			int parsedInput;
			// Text outside the int range fails TryParse and throws instead of clamping.
			if (!int.TryParse(input, out parsedInput))
			{
				throw new ArgumentParsingException("The value " + input + " is not valid for the -MillisecondsWaitTimeout parameter. Ensure the input is an integer.");
			}
			// Bind value to one second at min, one day at max
			parsedInput = Math.Max(parsedInput, MillisecondsInASecond);
			parsedInput = Math.Min(parsedInput, MillisecondsInADay);
			return new TimeSpan(0, 0, 0, 0, parsedInput);
		}
	}
}
