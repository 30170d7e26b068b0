using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Allows the constructor, which in normal circumstances does not specify this attribute,
    /// to have it's parameters injected into the object by the framework when the object is serialized.
    ///<example>
    /// <code language="cs">
    /// //server-side code
    /// public class TrackableDate
    /// {
    ///    [Inject]
    ///    public TrackableDate(DateTime dateTime)
    ///    {
    ///       this.DateTime = dateTime;
    ///    }
    /// }
    /// //client-side code (C#)
    /// if (SomeObject.SomeTrackableDate == null)
    /// {
    ///    SomeObject.SomeTrackableDate = new TrackableDate(DateTime.Now);
    /// }
    /// //client-side code (JavaScript)
    /// if (SomeObject.SomeTrackableDate == null)
    /// {
    ///    SomeObject.SomeTrackableDate = new TrackableDate(new Date()).setDataState(DataState.New);
    /// }
    /// </code>
    /// </example>
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class InjectAttribute : Attribute
    { }
}
