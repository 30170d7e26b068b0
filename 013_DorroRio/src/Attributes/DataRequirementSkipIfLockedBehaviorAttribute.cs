using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Provides a specific implementation of the DataRequirementBehaviorAttribute used with the NeedAnyObject method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class DataRequirementSkipIfLockedBehaviorAttribute : DataRequirementBehaviorAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataRequirementSkipIfLockedBehaviorAttribute"/> class with the specified SkipIfLocked parameter.
        /// </summary>
        /// <param name="skipIfLocked">Value to be set for SkipIfLocked.</param>
        public DataRequirementSkipIfLockedBehaviorAttribute(Boolean skipIfLocked) : base(skipIfLocked)
        { }
    }
}
