using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Provides the base functionality for directly applying behaviors when requesting data with NeedAnyObject.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public abstract class DataRequirementBehaviorAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataRequirementBehaviorAttribute"/> class with the specified SkipIfLocked parameter.
        /// </summary>
        /// <param name="skipIfLocked">Value to be set for SkipIfLocked.</param>
        protected DataRequirementBehaviorAttribute(Boolean skipIfLocked)
        {
            // The value is fixed at construction and cannot be changed afterwards.
            this.SkipIfLocked = skipIfLocked;
        }

        /// <summary>
        /// Identifies whether RDT data requirement locks with the same name associated with the current target object should be skipped when requesting data.
        /// </summary>
        public Boolean SkipIfLocked { get; private set; }
    }
}
