/*
 * Event data holding a created value, the ILazyCollection it belongs to and its index there; the
 * constructor sets all three and the properties expose them read-only.
 */
using System.ComponentModel;

namespace DorroRio.Serialization
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class ValueCreatedEventArgs : System.EventArgs
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ValueCreatedEventArgs(object createdValue, ILazyCollection parentCollection, int index)
        {
            this.CreatedValue = createdValue;
            this.ParentCollection = parentCollection;
            this.Index = index;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object CreatedValue { get; private set; }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ILazyCollection ParentCollection { get; private set; }

        /// <summary>
        /// Stored exactly as passed; the constructor does not check its range.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int Index { get; private set; }
    }
}
