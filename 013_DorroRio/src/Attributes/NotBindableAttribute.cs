using System;
using System.ComponentModel;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Disqualifies the given type from being bound to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited=true)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class NotBindableAttribute : Attribute
    {
        /// <summary>
        /// Used to specify a user interface control will not be bindable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NotBindableAttribute()
        {

        }
    }
}
