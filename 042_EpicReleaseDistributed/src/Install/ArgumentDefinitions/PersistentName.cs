using System;
using Epic.Release.ArgumentParsing;
using Epic.Release.Administration.Web;

namespace Epic.Release.Distributed.Install.ArgumentDefinitions
{
    /// <summary>
    /// Optional string argument that defaults to null. Its length is checked before hostname
    /// validity.
    /// </summary>
    internal class PersistentName : IOptionalArgumentDefinition
    {
        public string Description => "Persistent Name";

        public Type Type => typeof(string);

        public object DefaultValue => null;
        // Assembly names can be up to 500 characters, hostnames are limited to 255 characters. Allow for the possibility of having a prefix
        // In addition only validate the beginning portion of the string as a hostname.
        private const int MaxNameLength = 256;

        public object ParseArgument(string input)
        {
            // Example: a 257-character value fails here before the hostname check runs. A null
            // input fails when its length is read.
            if (input.Length > MaxNameLength)
            {
                throw new ArgumentException(string.Format("Value must be {0} characters or less.", MaxNameLength));
            }

            if (!IisFunctions.IsValidHostname(input, true, true))
            {
                throw new ArgumentException("\"" + input + "\" is not a valid hostname.");
            }

            return input;
        }
    }
}
