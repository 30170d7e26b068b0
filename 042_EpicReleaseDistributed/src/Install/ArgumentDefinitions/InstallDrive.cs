/*
 * Accepts an install drive only when FileSystemOperations.IsDrivePath approves it. When the
 * argument is omitted it defaults to null.
 */
using System;
using Epic.Release.ArgumentParsing;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Install.ArgumentDefinitions
{
    internal class InstallDrive : IOptionalArgumentDefinition
    {
        public object DefaultValue => null;

        public string Description => "Install Drive";

        public Type Type => typeof(string);

        public object ParseArgument(string input)
        {
            // The input is returned exactly as typed, with no normalization of case or trailing
            // separator.
            if (!FileSystemOperations.IsDrivePath(input))
            {
                throw new ArgumentParsingException(@"""" + input + @""" is an invalid drive.");
            }
            return input;
        }
    }
}
