/*
 * Accepts the internal version argument as any string and returns it unchanged, without
 * validation.
 */
using System;
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.Install.ArgumentDefinitions
{
    internal class InternalVersion : IArgumentDefinition
    {
        public string Description => "Internal SVN Version";

        public Type Type => typeof(string);

        public object ParseArgument(string input)
        {
            return input;
        }
    }
}
