using System;
using System.IO;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Indicates the ON objects to be used on the client.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ClientObjectAttribute : Attribute
    {
        /// <summary>
        /// Indicates the ON objects to be used on the client.
        /// </summary>
        /// <param name="javaScriptType">The JavaScript class to be instantiated on the client.</param>
        /// <remarks>
        /// <paramref name="javaScriptType"/> acceptable values are /ModuleUrl:ObjectType or ObjectType.<br />
        /// Use <see cref="ClientObjectAttribute(string,string)"/> with 2 strings if the javascript lives outside the module.
        /// </remarks>
        /// <exception cref="ArgumentException">
        /// 1) <paramref name="javaScriptType"/> is null or empty, or 2) second format is used without a colon or format does not begin with forward slash.
        /// </exception>
        public ClientObjectAttribute(String javaScriptType)
        {
            // Unlike the other overloads, this one gives SupportDynamicLoading no value, so it
            // stays false.
            if (string.IsNullOrEmpty(javaScriptType))
            { throw new ArgumentException("'javaScriptType' cannot be null or empty.", "javaScriptType"); }

            // Without a colon the value is taken as a bare type name, and JavaScriptPath stays
            // null.
            if (javaScriptType.Contains(":"))
            {
                // Example: "/Mod:Obj" sets JavaScriptPath to "~/Mod.js", because ".js" is appended
                // when the path has no extension.
                if (javaScriptType[0] != '/')
                { throw new ArgumentException("Module URLs must start with a forward slash."); }
                this.SetJavaScriptPath("~" + javaScriptType.Split(':')[0]);
            }

            //could have been a module name, we'll let it be in the event it doesn't contain the . javascript extension
            this.JavaScriptType = javaScriptType; 
        }

        /// <summary>
        /// Indicates the ON objects to be used on the client.
        /// </summary>
        /// <param name="javaScriptPath">Path to a javascript file containing the class to be downloaded to the client.</param>
        /// <param name="javaScriptType">The javascript class to be instantiated on the client.</param>
        public ClientObjectAttribute(String javaScriptPath, String javaScriptType) : this(javaScriptPath, javaScriptType, false)
        { }

        /// <summary>
        /// Indicates the ON objects to be used on the client.
        /// </summary>
        /// <param name="javaScriptPath">Path to a javascript file containing the class to be downloaded to the client.</param>
        /// <param name="javaScriptType">The javascript class to be instantiated on the client.</param>
        /// <param name="supportDynamicLoading">Whether a script should be dynamically loaded into a site that doesn't normally load the script.</param>
        /// <exception cref="ArgumentException"><paramref name="javaScriptPath"/> or <paramref name="javaScriptType"/> is null or empty.</exception>
        public ClientObjectAttribute(String javaScriptPath, String javaScriptType, Boolean supportDynamicLoading)
        {
            if (string.IsNullOrEmpty(javaScriptPath))
            { throw new ArgumentException("'javaScriptPath' cannot be null or empty.", "javaScriptPath"); }

            if (string.IsNullOrEmpty(javaScriptType))
            { throw new ArgumentException("'javaScriptType' cannot be null or empty.", "javaScriptType"); }

            this.SetJavaScriptPath(javaScriptPath);
            this.JavaScriptType = javaScriptType;
            this.SupportDynamicLoading = supportDynamicLoading;
        }

        private void SetJavaScriptPath(String javaScriptPath)
        {
            // Path.HasExtension is true for any dot segment, so "~/a.b" gets no ".js" appended.
            if(!Path.HasExtension(javaScriptPath)) { javaScriptPath += ".js"; }
            this.JavaScriptPath = javaScriptPath;
       }

        /// <summary>
        /// Specifies the type of ON object to be instantiated on the client side.
        /// </summary>
        public String JavaScriptType { get; private set; }

        /// <summary>
        /// Specifies the path to the script containing the ON object to instantiated on the client side.
        /// </summary>
        public String JavaScriptPath { get; private set; }

        /// <summary>
        /// Whether a script should be dynamically loaded into a site that doesn't normally load the script.
        /// </summary>
        public Boolean SupportDynamicLoading { get; set; }
    }
}
