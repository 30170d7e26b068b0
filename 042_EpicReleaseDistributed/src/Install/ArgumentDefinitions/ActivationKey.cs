using System;
using Epic.Release.ArgumentParsing;
using Epic.Release.Data;

namespace Epic.Release.Distributed.Install.ArgumentDefinitions
{
    internal class ActivationKey : IArgumentDefinition
    {
        // The activation key should be a string of hexadecimal characters that 64 bytes long
        private const int ActivationKeyLength = 128;

        public string Description => "Activation Key";

        public Type Type => typeof(byte[]);

        public object ParseArgument(string input)
        {
            // Only the length is checked here. Any 128-character content is passed to
            // ConvertHexStringToBytes, whose result is the byte array the definition declares.
            if (input.Length != ActivationKeyLength)
            {
                throw new ArgumentParsingException(
                    string.Format("Key must have a length of {0}.", ActivationKeyLength));
            }
            return Transform.ConvertHexStringToBytes(input);
        }
    }
}
