/*
 * Lets an object report whether it can be tracked.
 */
using System.ComponentModel;


namespace DorroRio.Serialization
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface ITrackableObject
    {
        bool IsTrackable();
    }
}
