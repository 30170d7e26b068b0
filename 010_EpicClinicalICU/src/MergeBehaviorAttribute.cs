namespace Epic.Clinical.ICU
{
    using System;

    /// <summary>
    /// How a property is merged when one object is built from the answers of several environments.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MergeBehaviorAttribute : Attribute
    {
        public MergeBehaviorAttribute(MergeBehaviorType behavior)
        {
            Behavior = behavior;
        }

        public MergeBehaviorType Behavior { get; private set; }
    }
}
