/*
 * Data-contract reply to workstation validation holding wsId, errorMessage, three other string
 * values and two boolean flags. Property names serve as the serialized member names because no
 * DataMember sets a Name. Renaming any property therefore changes the wire contract.
 */
using System;
using System.ComponentModel;

namespace DorroRio.Communication.Internal.CommandObjects
{
    [DataContract]
    internal sealed class ValidateWorkstationResponse
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ValidateWorkstationResponse()
        {
        }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String wsId { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String errorMessage { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String TemporaryPPG { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String ScratchPPG { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String AuditPPG { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public Boolean IsReadOnly { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public Boolean UsePrivateFeatureGlobal { get; set; }
    }
}
