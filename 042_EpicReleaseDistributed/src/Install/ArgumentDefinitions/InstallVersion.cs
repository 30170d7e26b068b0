/*
 * Parses the install version and normalizes it to four components.
 */
using System;
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.Install.ArgumentDefinitions
{
    internal class InstallVersion : IArgumentDefinition
    {
        public string Description => "Install Version";

        public Type Type => typeof(Version);

        public object ParseArgument(string input)
        {
            // Version.Parse throws its own exception on malformed text. Build is -1 when the text
            // has only two parts, so "1.2" is rejected below and at least three parts are needed.
            var version = Version.Parse(input);
            if (version.Major < 0 || version.Minor < 0 || version.Build < 0)
            {
                throw new ArgumentParsingException("The major, minor, and build versions cannot be negative.");
            }
            // A missing revision is filled with 0, so "10.2.3" becomes 10.2.3.0.
            if (version.Revision < 0)
            {
                version = new Version(version.Major, version.Minor, version.Build, 0);
            }
            return version;
        }
    }
}
