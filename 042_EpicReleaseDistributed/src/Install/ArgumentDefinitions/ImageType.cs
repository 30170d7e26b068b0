/*
 * Parses the machine image type from either an enum name or an abbreviation. When the argument is
 * omitted it defaults to MachineImageType.None.
 */
using System;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.Settings;

namespace Epic.Release.Distributed.Install.ArgumentDefinitions
{
    internal class ImageType : IOptionalArgumentDefinition
    {
        public string Description => "Image Type";

        public Type Type => typeof(MachineImageType);

        public object DefaultValue => MachineImageType.None;

        public object ParseArgument(string input)
        {
            MachineImageType parsed;

            // direct compare
            if (Enum.TryParse(input, true, out parsed))
            {
                return parsed;
            } 

            if (AbbreviationAttribute.TryParseEnum(input, out parsed))
            {
                return parsed;
            }

            throw new ArgumentException("Must match a name or abbreviation in MachineImageType", nameof(input));
        }
    }
}
