using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Attribute used on a page object to specify which client control to create.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ClientControlAttribute : Attribute
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ClientControlAttribute()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="moduleClientTypeName">The module client URL and type name</param>
        /// <example>
        ///  [ClientControl("/CX_Rx_PR_PharmacyRoute:PharmacyRoute.PharmacyRouteControl")]
        /// </example>
        public ClientControlAttribute(string moduleClientTypeName) : this()
        {
            // Example: "/CX_Rx_PR_PharmacyRoute:PharmacyRoute.PharmacyRouteControl" gives
            // ScriptPath "~/CX_Rx_PR_PharmacyRoute", and ScriptTypeName gets the whole argument.
            // The colon check runs first, so a string that fails both checks reports the missing
            // colon.
            if (!moduleClientTypeName.Contains(":"))
            {
                throw new ArgumentException("Expected format for moduleClientTypeName is /ModuleUrl:ClientTypeName but a colon was not found.");
            }

            if (!moduleClientTypeName.StartsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Module URLs must start with a forward slash.");
            }

            // Only the text before the first colon forms the path. ScriptTypeName keeps the URL
            // prefix and the colon.
            ScriptPath = "~" + moduleClientTypeName.Split(':')[0];  // ModuleURL is everything before the colon
            ScriptTypeName = moduleClientTypeName;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="scriptPath">The script path.</param>
        /// <param name="scriptTypeName">Name of the script type.</param>
        public ClientControlAttribute(string scriptPath, string scriptTypeName) : this()
        {
            // This overload stores both values as given, without the format checks.
            ScriptPath = scriptPath;
            ScriptTypeName = scriptTypeName;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="scriptPath">The script path.</param>
        /// <param name="scriptTypeName">Name of the script type.</param>
        /// <param name="xmlNamespace">The name of xml namespace associated with the control.</param>
        public ClientControlAttribute(string scriptPath, string scriptTypeName, string xmlNamespace) : this(scriptPath, scriptTypeName)
        {
            XmlNamespace = xmlNamespace;
        }

        /// <summary>
        /// Gets the Script Path.
        /// </summary>
        /// <value>The script path.</value>
        public string ScriptPath { get; private set; }

        /// <summary>
        /// Gets the script type name.
        /// </summary>
        /// <value>The script type name.</value>
        public string ScriptTypeName { get; private set; }

        /// <summary>
        /// Gets the name of the xml namespace.
        /// </summary>
        /// <value>The name of the xml namespace.</value>
        public string XmlNamespace { get; private set; }
    }
}
