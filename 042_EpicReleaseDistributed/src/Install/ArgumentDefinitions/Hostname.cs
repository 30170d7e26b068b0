/*
 * Validates an endpoint argument, accepting either an https URL or a bare host with an optional
 * port, and returns the input unchanged.
 */
using System;
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.Install.ArgumentDefinitions
{
    internal class Hostname : IArgumentDefinition
    {
        public string Description => "Hostname";

        public Type Type => typeof(string);

        public object ParseArgument(string input)
        {
            // allow for the starting of a url. Disallow http uris explicitly
            if (input.StartsWith("http://"))
            {
                throw new ArgumentParsingException("Endpoint must use https.");
            }

            // must either start with https:// or not contain external directories
            if (!input.StartsWith("https://") && input.Contains("/"))
            {
                throw new ArgumentParsingException(
                    @"Hostname cannot contain ""/"" and must be of the form ""hostname"" or ""hostname:port"".");
            }
            try
            {
                // The URL is built only as a test and its value is discarded. Only a
                // UriFormatException becomes a parsing error; other exceptions from the call pass
                // through.
                Utils.CreateEcsmUrlFromEndpoint(input);
            }
            catch (UriFormatException)
            {
                throw new ArgumentParsingException(
                    @"Could not create a valid Kuiper URL from the input hostname.");
            }
            return input;
        }
    }
}
