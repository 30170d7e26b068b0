using System;

namespace Epic.Release.Generation.Attributes
{
    /// <summary>
    /// The help document a generated settings form links a section to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public sealed class HelpLinkAttribute : Attribute
    {
        public HelpLinkAttribute(string link)
        {
            Link = link;
        }

        public string Link { get; }
    }
}
