using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Provides ability to decorate a class with the script to be loaded when the object is initialized. 
    /// Path and Type are required by System.Type.Assembly.GetManifestResourceStream method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class ScriptReferenceAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new attribute with an undefined load order.
        /// </summary>
        public ScriptReferenceAttribute()
        {
            // -1 means no defined load order.
            this.LoadOrder = -1; //constant for undefined
        }

        /// <summary>
        /// Constructs a new attribute with an undefined load order for the specified script path.
        /// </summary>
        /// <param name="scriptPath">Path to script to be loaded.</param>
        public ScriptReferenceAttribute(String scriptPath) : this()
        {
            this.ScriptPath = scriptPath;
        }

        /// <summary>
        /// Constructs a new attribute with a resource provider to wrap the resource with a header and footer.
        /// </summary>
        /// <param name="resourceProviderType">Type of resource provider to use to wrap resource with a header and footer. Resource provider is expected to implement an empty constructor and IScriptProvider interface.</param>
        public ScriptReferenceAttribute(Type resourceProviderType)
        {
            // This constructor does not chain to this(), so LoadOrder stays 0, not -1. A null type
            // throws NullReferenceException.
            this.ResourceProviderType = resourceProviderType.AssemblyQualifiedName;
        }

        /// <summary>
        /// Constructs a new attribute with an undefined load order for the specified script path.
        /// </summary>
        /// <param name="scriptPath">Path to script to be loaded.</param>
        /// <param name="scriptTypeName">NO LONGER USED, SHOULD ALSO NOT STRING RELATE ON THIS VALUE</param>
        [Obsolete("Use the single string ScriptReference attribute instead, second parameter is unused.")]
        public ScriptReferenceAttribute(String scriptPath, String scriptTypeName)
            : this()
        {
            // The second argument is discarded; only the path is stored.
            this.ScriptPath = scriptPath;
        }

        /// <summary>
        /// Constructs a new attribute for the specified script path with a desired load position.
        /// </summary>
        /// <param name="scriptPath">Path to script to be loaded.</param>
        /// <param name="scriptTypeName">NO LONGER USED, SHOULD ALSO NOT STRING RELATE ON THIS VALUE</param>
        /// <param name="loadOrder">Desired load order the script. <see cref="LoadOrder"/> for more information.</param>
        [Obsolete("Use the single string ScriptReference attribute instead, second parameter is unused and load order should not be relied upon.")]
        public ScriptReferenceAttribute(String scriptPath, String scriptTypeName, Int32 loadOrder)
            : this(scriptPath)
        {
            // The single-string constructor runs first, setting -1, and then this assignment
            // replaces it.
            this.LoadOrder = loadOrder;
        }

        /// <summary>
        /// Path to script to be loaded. Must include extension. Expected format F:/Framework/Static/Styles/Framework_Common_02_10.css
        /// </summary>
        public String ScriptPath { get; private set; }

        /// <summary>
        /// NO LONGER USED, SHOULD ALSO NOT STRING RELATE ON THIS VALUE
        /// Expected format [namespace].[classname], eg DorroRio.Script.HtmlException
        /// </summary>
        [Obsolete("ScriptTypeName is functionally unused, do not set or reference.")]
        public String ScriptTypeName { get; private set; }

        /// <summary>
        /// Numerical position to load multiple script. One would use -1 if they don't need a certain load order. 
        /// Therefore if there is a dependency in the order scripts can be loaded, one would change -1 wtih a number assuming they need this to load after script with -1, but before other values defined.
        /// <remarks>This Should NOT be used as there isn't proper checks on load order dependency and the order should not matter now. The response XML containing the script should no longer care about this.</remarks>
        /// </summary>
        public Int32 LoadOrder { get; private set; }

        /// <summary>
        /// Type of resource provider to use to wrap resource in header and footer.
        /// </summary>
        /// <remarks>
        /// Format for value is fully qualified type name PLUS the assembly name in a comma separated format, <a href="http://msdn.microsoft.com/en-us/library/system.reflection.assembly.assemblyqualifiedname.aspx">AssemblyQualifiedName</a>. When
        /// constructed with a <see cref="Type">Type</see> using the constructor accepting it, this is handled for you.
        /// </remarks>
        public String ResourceProviderType { get; private set; }
    }
}
