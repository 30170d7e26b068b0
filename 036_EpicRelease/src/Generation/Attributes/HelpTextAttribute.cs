using System;

namespace Epic.Release.Generation.Attributes
{
    /// <summary>
    /// The help text a generated settings form shows beside a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class HelpTextAttribute : Attribute
    {
        public HelpTextAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
