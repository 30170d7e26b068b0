using System;
using System.ComponentModel;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Classes with this attribute defined must correctly implement the deserialization callback and call
    /// ObjectGraphDeserializationContext.FixupCallbackCompleted(id) notifying the deserializer of the id of the
    /// callback that just completed; otherwise there will be an exception localizing the problem.
    /// In general, if this attribute is used, the class must null out any references to a ObjectGraphDeserializationContext
    /// that might be added by calls to AddPendingTypeFixup to reduce the likelihood of duplicate calls to FixupCallbackCompleted (which
    /// will be ignored).  Types that declare this attribute must also be thread safe as only one of the deserialization callbacks may
    /// be called and can occur at any time.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class ConfirmSupportsMultipleReferenceIdSerializationAttribute : Attribute
    {
    }
}
