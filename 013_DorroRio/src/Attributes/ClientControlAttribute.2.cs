using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Indicates the client side control's script to be loaded for WebClient to render classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ClientControlAttribute : Attribute
    {
        /// <summary>
        /// Constructs an attribute without any values.
        /// </summary>
        public ClientControlAttribute()
        { }

        /// <summary>
        /// Constructs an attribute for the specified modules client type name.
        /// </summary>
        /// <param name="moduleClientTypeName">Expected format /ModuleUrl:ClientScriptName</param>
        public ClientControlAttribute(string moduleClientTypeName) : this()
        {
            // A null argument throws NullReferenceException here rather than ArgumentException.
            if (!moduleClientTypeName.Contains(":")) 
            { throw new ArgumentException("Expected format for moduleClientTypeName is /ModuleUrl:ClientTypeName but a colon was not found."); }
            // An empty string has already failed the colon check, so indexing [0] is always in
            // range here.
            if(moduleClientTypeName[0] != '/')
            { throw new ArgumentException("Module URLs must start with a forward slash."); }

            // Only the part before the first colon becomes the path. Example: "/Mod:Type" gives
            // ScriptPath "~/Mod".
            this.ScriptPath = "~" + moduleClientTypeName.Split(':')[0];
            // The type name keeps the full original string, including the module prefix and the
            // colon.
            this.ScriptTypeName = moduleClientTypeName;
        }

        /// <summary>
        /// Constructs an attribute with the specified script path and type.
        /// </summary>
        /// <param name="scriptPath">Path to script to be loaded for client object.</param>
        /// <param name="scriptTypeName">Type of client side class in script to be instantiate.</param>
        public ClientControlAttribute(string scriptPath, string scriptTypeName) : this()
        {
            this.ScriptPath = scriptPath;
            this.ScriptTypeName = scriptTypeName;
        }

        /// <summary>
        /// Constructs an attribute with the specified script path, type and xml namespace to import at top of xml nodes when serializing.
        /// </summary>
        /// <param name="scriptPath">Path to script to be loaded for client object.</param>
        /// <param name="scriptTypeName">Type of client side class in script to be instantiate.</param>
        /// <param name="xmlNamespace">Fully qualified xml namespace when serialiing, eg. uic for UserInterfaceControl.</param>
        public ClientControlAttribute(string scriptPath, string scriptTypeName, string xmlNamespace) : this(scriptPath, scriptTypeName)
        {
            // The two-argument constructor runs first, so path and type are set before the
            // namespace.
            this.XmlNamespace = xmlNamespace;
        }

        /// <summary>
        /// Fully qualified path to script to be loaded on the client side. Have to use Server.MapPath to be used by WebClient.
        /// </summary>
        public String ScriptPath { get; private set; }
        /// <summary>
        /// Fully qualified type name for class to be constructed on the client side.
        /// </summary>
        public String ScriptTypeName { get; private set; }
        /// <summary>
        /// Contains an assembly fully qualified name of the <see cref="IUserInterfaceControl"/> interface
        /// that contains extension methods used to load client side scripts for <see cref="IUserInterfaceControl"/> objects in this assembly.
        /// </summary>
        public String XmlNamespace { get; private set; }
    }
}
