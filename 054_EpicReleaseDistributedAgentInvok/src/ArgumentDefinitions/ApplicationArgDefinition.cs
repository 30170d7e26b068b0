using System;
using System.Diagnostics.CodeAnalysis;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions
{
    /// <summary>
    /// This class name is the key used by TryGet("Application"), so renaming it changes the
    /// expected argument name.
    /// </summary>
    internal class Application : IArgumentDefinition
    {
        public string Description => "Name of the application, defined in " + typeof(ClientApi.Application).FullName;

        public Type Type => typeof(ClientApi.Application);

        /// <summary>
        /// Converts the input, expected to be a valid application name, to the appropriately named enum type deriving from int.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Unreachable code detected - Tool complains about catch clause being unreachable, but marking suppression as unneeded produces 'cannot find message' error")]
        [SuppressMessage("Refactoring", "EPS1017:Catch statement must contain more than just a call to Trace.WriteException().", Justification="Unknown application name has default behaviour")]
        public object ParseArgument(string input)
        {
            ClientApi.Application result;
            try
            {
                // Enum.Parse is case-sensitive, and numeric strings parse even when they match no
                // defined member. A null input throws and becomes Undefined.
                result = (ClientApi.Application)Enum.Parse(typeof(ClientApi.Application), input);
            }
            catch
            {
                result = ClientApi.Application.Undefined;
            }
            return result;
        }
    }

    internal class AgentInvokerSplashText : IOptionalArgumentDefinition
    {
        public object DefaultValue => string.Empty;

        public string Description => "The translated splash text to display in the agent invoker splash screen.";

        public Type Type => typeof(string);

        public object ParseArgument(string input)
        {
            //The String Manipulator converts all double quotes to escaped double quotes for transfer.
            //However, the command line parser has already parsed the arguments by the time they reach
            //the Agent Invoker. To unescape the escaped double quotes, simply convert all \" to only "
            return input.Replace("\\\"", "\"");
        }
    }

    internal class AgentInvokerErrorText : IOptionalArgumentDefinition
    {
        public object DefaultValue => string.Empty;

        public string Description => "Translated error text to display to the user if something goes wrong.";

        public Type Type => typeof(string);

        public object ParseArgument(string input)
        {
            //The String Manipulator converts all double quotes to escaped double quotes for transfer.
            //However, the command line parser has already parsed the arguments by the time they reach
            //the Agent Invoker. To unescape the escaped double quotes, simply convert all \" to only "
            return input.Replace("\\\"", "\"");
        }
    }
}
