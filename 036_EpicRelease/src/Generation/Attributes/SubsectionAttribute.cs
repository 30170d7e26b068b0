using System;

namespace Epic.Release.Generation.Attributes
{
    /// <summary>
    /// The heading of the subsection of a generated settings form that holds a class's properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SubsectionAttribute : Attribute
    {
        public SubsectionAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
