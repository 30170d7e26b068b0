using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Provides ability to decorate a class with the stylesheet to be loaded when the object is initialized.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class StyleReferenceAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new attribute.
        /// </summary>
        public StyleReferenceAttribute()
        { }

        /// <summary>
        /// Constructs a new attribute for the specified style path.
        /// </summary>
        /// <param name="stylePath">Path to stylesheet to be loaded for the attribute.</param>
        public StyleReferenceAttribute(String stylePath)
            : this()
        {
            // Without this constructor StylePath stays null; AllowMultiple lets one class list
            // several stylesheets.
            this.StylePath = stylePath;
        }

        /// <summary>
        /// Path to stylesheet to be loaded.
        /// </summary>
        public String StylePath { get; private set; }
    }
}
