/*
 * Three-way setting for client changes; NotAllowed is zero, so it is the default value.
 */
using System.ComponentModel;


namespace DorroRio.Serialization
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public enum AllowClientChangeState
    {
        NotAllowed,
        Allowed,
        AllowedBySelectionOrNew
    }
}
