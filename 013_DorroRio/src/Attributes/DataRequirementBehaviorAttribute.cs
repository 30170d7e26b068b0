using System;
namespace DorroRio.Attributes
{
    /// <summary>
    /// <para>Defines behaviors for handling when specific data is requested.</para>
    /// <para>This is an abstract class that must be overridden for a concrete implementation. See derived classes for implementations.</para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public abstract class DataRequirementBehaviorAttribute : Attribute
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="skipIfLocked">Skip this module object if it is loaded.</param>
        protected DataRequirementBehaviorAttribute(bool skipIfLocked)
        {
            // The value is fixed at construction, and derived attributes set it through their own
            // constructors. Because Inherited is false, a class does not get this attribute from
            // its base.
            SkipIfLocked = skipIfLocked;
        }

        /// <summary>
        /// If on a data requirement and the data requirement has already been requested. Or if on an XmlResponseObject attribute and
        /// the client object is already loaded in the VB state.
        /// </summary>
        public bool SkipIfLocked { get; private set; }
    }
}
