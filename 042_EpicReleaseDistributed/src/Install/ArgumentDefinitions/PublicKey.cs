/*
 * Validates a public key argument by its exact character length and converts the text into the
 * declared byte array.
 */
using System;
using Epic.Release.ArgumentParsing;
using Epic.Release.Data;

namespace Epic.Release.Distributed.Install.ArgumentDefinitions
{
    internal class PublicKey : IArgumentDefinition
    {
        // The public key should be a string of 552 hexadecimal characters
        private const int PublicKeyLength = 552;

        public string Description => "Kuiper Public Key";

        public Type Type => typeof(byte[]);

        public object ParseArgument(string input)
        {
            // Only the length is checked here; any problem with the content is left to
            // ConvertHexStringToBytes.
            if (input.Length != PublicKeyLength)
            {
                throw new ArgumentParsingException(
                    string.Format("Key must have a length of {0}.", PublicKeyLength));
            }
            return Transform.ConvertHexStringToBytes(input);
        }
    }
}
