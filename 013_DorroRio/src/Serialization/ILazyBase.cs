/*
 * Shared base of ILazyCollection and ILazyContainer; it passes on metadata as key and value pairs.
 */
namespace DorroRio.Serialization
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public interface ILazyBase
    {
        void PropagateMetadata(string key, object value);
    }
}
