namespace DorroRio.Communication.Security
{
    using System;
    using System.Xml;

    /// <summary>
    /// Information about an application specified in web.config or app.config.
    /// </summary>
    internal class ApplicationSpec
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSpec"/> class.
        /// </summary>
        /// <param name="configNode">
        /// Config node.
        /// </param>
        internal ApplicationSpec(XmlNode configNode)
        {
            // A null node is rejected outright instead of yielding an unnamed spec.
            if (configNode == null)
            {
                throw new ArgumentNullException("configNode");
            }

            // A missing Name attribute throws, but an empty Name value is accepted as the
            // application name.
            XmlAttribute attrName = configNode.Attributes["Name"];
            if (attrName == null)
            {
                throw new ArgumentException("The Application node is missing the required attribute Name.");
            }

            this.Name = attrName.Value;
        }

        /// <summary>
        /// Gets name of application.
        /// </summary>
        /// <value>
        /// Name.
        /// </value>
        internal string Name { get; private set; }
    }
}
