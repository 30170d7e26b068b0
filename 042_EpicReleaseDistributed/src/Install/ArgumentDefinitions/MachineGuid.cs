/*
 * Parses a machine GUID argument, rejecting text that is not a GUID and also rejecting Guid.Empty.
 */
using System;
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.Install.ArgumentDefinitions
{
    internal class MachineGuid : ArgumentDefinitionBase<Guid>
    {
        public override string Description => "Machine GUID";

        public override Guid ParseArgument(string input)
        {
            try
            {
                Guid guid = Guid.Parse(input);
                if (guid == Guid.Empty)
                {
                    throw new ArgumentParsingException("Default GUID is not a valid argument");
                }

                return guid;
            }
            catch (Exception e)
            {
                throw new ArgumentParsingException("An error occurred when converting the machine GUID: " + e.Message, e);
            }
        }
    }
}
