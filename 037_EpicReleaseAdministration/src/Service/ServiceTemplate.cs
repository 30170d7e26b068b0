using System;
using System.Xml.Linq;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Contains information on an administrable service from the configuration file.
    /// </summary>
    public sealed class ServiceTemplate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceTemplate"/> class.
        /// </summary>
        /// <param name="element">XML element containing service information.</param>
        internal ServiceTemplate(XElement element)
        {
            // UID, Name, PayloadUID, DisplayName and RelativePath are required and must not be
            // empty. They are checked in this order, and the first failure throws. Attribute names
            // are case-sensitive, and whitespace-only values pass.
            XAttribute uidAttribute = element.Attribute("UID");
            if (uidAttribute == null || string.IsNullOrEmpty(uidAttribute.Value))
            {
                throw new ArgumentException("The service template element does not contain a valid unique identifier.");
            }

            this.Identifier = uidAttribute.Value;

            XAttribute nameAttribute = element.Attribute("Name");
            if (nameAttribute == null || string.IsNullOrEmpty(nameAttribute.Value))
            {
                throw new ArgumentException("The service template element does not contain a valid name.");
            }

            // Name and DisplayName are stored unchanged as templates and are not resolved here.
            this.NameTemplate = nameAttribute.Value;

            XAttribute payloadUidAttribute = element.Attribute("PayloadUID");
            if (payloadUidAttribute == null || string.IsNullOrEmpty(payloadUidAttribute.Value))
            {
                throw new ArgumentException("The service template element does not contain a valid payload identifier.");
            }

            this.PayloadIdentifier = payloadUidAttribute.Value;

            XAttribute displayNameAttribute = element.Attribute("DisplayName");
            if (displayNameAttribute == null || string.IsNullOrEmpty(displayNameAttribute.Value))
            {
                throw new ArgumentException("The service template element does not contain a valid displayName.");
            }

            this.DisplayNameTemplate = displayNameAttribute.Value;

            XAttribute paramsAttribute = element.Attribute("Params");
            // Params is optional. When it is absent, Parameters stays null. When it is present but
            // empty, Parameters becomes an empty string.
            if (paramsAttribute != null)
            {
                this.Parameters = paramsAttribute.Value;
            }

            XAttribute relativePathAttribute = element.Attribute("RelativePath");
            if (relativePathAttribute == null || string.IsNullOrEmpty(relativePathAttribute.Value))
            {
                throw new ArgumentException("The service template element does not contain a valid relative path.");
            }

            this.ExecutableRelativePath = relativePathAttribute.Value;
        }

        /// <summary>
        /// Gets the unique identifier for this service.
        /// </summary>
        public string Identifier { get; private set; }

        /// <summary>
        /// Gets the name of this service.
        /// </summary>
        public string NameTemplate { get; private set; }

        /// <summary>
        /// Gets the payload unique identifier for this service's host executable.
        /// </summary>
        public string PayloadIdentifier { get; private set; }

        /// <summary>
        /// Gets the display name for this service.
        /// </summary>
        public string DisplayNameTemplate { get; private set; }

        /// <summary>
        /// Gets the service parameter list, if any.
        /// </summary>
        public string Parameters { get; private set; }

        /// <summary>
        /// Gets the relative path from payload root to this service's host executable.
        /// </summary>
        public string ExecutableRelativePath { get; private set; }
        
        /// <summary>
        /// Gets information from this instance as a string.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString()
        {
            // Parameters is left out of this summary.
            return "Service, ID: " + this.Identifier
                + ", Name template: " + this.NameTemplate
                + ", Display name template: " + this.DisplayNameTemplate
                + ", Payload ID: " + this.PayloadIdentifier
                + ", Executable: " + this.ExecutableRelativePath;
        }
    }
}
