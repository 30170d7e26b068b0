using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Marks a string property as expecting a UTF-8 encoded value. But we do not go crazy serializing it as
    /// base64 or some other approach just the value but we create it as UTF-8 encoded string explicitly so
    /// that the MML document has declared its encoding type properly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class UTF8Attribute : Attribute
    { }
}
