using System;
using System.Management.Automation;
using System.Xml.Linq;
using Epic.Release.Remoting;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Contains web application template information.
    /// </summary>
    public sealed class WebApplicationTemplate
    {
        /// <summary>
        /// Throws ArgumentException when UID, Name or PayloadUID is missing or empty, or when
        /// Platform is present but cannot be parsed. A missing Platform falls back to Framework.
        /// </summary>
        internal WebApplicationTemplate(XElement element)
        {
            Identifier = GetId(element);
            NameTemplate = GetNameTemplate(element);
            PayloadIdentifier = GetPayloadId(element);
            Platform = GetPlatform(element);
        }

        #region Remoting support methods

        /// <summary>
        /// Used to deserialize a <see cref="WebApplicationTemplate"/>.
        /// </summary>
        /// <param name="deserializedObject">The result of deserializing a WebApplicationTemplate.</param>
        /// <returns>A new web application template rehydrated from the deserialized object.</returns>
        public static WebApplicationTemplate Rehydrate(PSObject deserializedObject)
        {
            // Rehydration skips the checks the XElement constructor makes, so empty or missing
            // values are accepted as they come.
            string identifier = RehydrationHelper.GetPropertyOrDefault<string>(deserializedObject, "Identifier");
            string nameTemplate = RehydrationHelper.GetPropertyOrDefault<string>(deserializedObject, "NameTemplate");
            string payloadIdentifier = RehydrationHelper.GetPropertyOrDefault<string>(deserializedObject, "PayloadIdentifier");
            // Platform travels as its integer value and is cast back. The cast does not check that
            // the number names a defined member.
            WebApplicationPlatformType platform = (WebApplicationPlatformType)RehydrationHelper.GetPropertyOrDefault<int>(deserializedObject, "Platform");

            // Create and return the web application template
            return new WebApplicationTemplate(identifier, nameTemplate, payloadIdentifier) { Platform = platform };
        }

        #endregion Remoting support methods

        #region Helper methods

        /// <summary>
        /// Gets the unique identifier from an element.
        /// </summary>
        private string GetId(XElement element)
        {
            var attribute = element.Attribute("UID");
            // An absent attribute and an empty one are treated alike.
            if (string.IsNullOrEmpty(attribute?.Value))
            {
                throw new ArgumentException("The web app template element does not contain a valid unique identifier.");
            }

            return attribute.Value;
        }

        /// <summary>
        /// Gets the name template specified by an element.
        /// </summary>
        private string GetNameTemplate(XElement element)
        {
            var attribute = element.Attribute("Name");
            if (string.IsNullOrEmpty(attribute?.Value))
            {
                throw new ArgumentException("The web app template element does not contain a valid name.");
            }

            return attribute.Value;
        }

        /// <summary>
        /// Gets the payload unique identifier from an element.
        /// </summary>
        private string GetPayloadId(XElement element)
        {
            var attribute = element.Attribute("PayloadUID");
            if (string.IsNullOrEmpty(attribute?.Value))
            {
                throw new ArgumentException("The web application template element does not contain a valid payload identifier.");
            }

            return attribute.Value;
        }

        /// <summary>
        /// Extracts the <see cref="WebApplicationPlatformType"/> from an element.
        /// </summary>
        private WebApplicationPlatformType GetPlatform(XElement element)
        {
            var attribute = element.Attribute("Platform");

            // It's acceptable to have no attribute specifying the Platform, in which case we default to .Net Framework.
            if (string.IsNullOrEmpty(attribute?.Value))
            {
                return WebApplicationPlatformType.Framework;
            }

            // Extract the platform from the element
            if (Enum.TryParse(attribute.Value, true, out WebApplicationPlatformType platform))
            {
                return platform;
            }

            throw new ArgumentException("The web application template element does not contain a valid platform.");
        }
        #endregion Helper methods


        /// <summary>
        /// Creates a new instance of <see cref="WebApplicationTemplate"/> with the specified <paramref name="identifier"/>.
        /// </summary>
        public WebApplicationTemplate(string identifier, string nameTemplate, string payloadIdentifier)
        {
            // Platform is not set here, so it holds the enum's default value unless an object
            // initializer sets it, as Rehydrate does.
            Identifier = identifier;
            NameTemplate = nameTemplate;
            PayloadIdentifier = payloadIdentifier;
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier. </value>
        public string Identifier { get; private set; }

        /// <summary>
        /// Gets or sets the name template.
        /// </summary>
        /// <value>The name template.</value>
        public string NameTemplate { get; private set; }

        /// <summary>
        /// Gets or sets the payload unique identifier.
        /// </summary>
        /// <value>The payload unique identifier.</value>
        public string PayloadIdentifier { get; private set; }

        /// <summary>
        /// Gets or sets the platform.
        /// </summary>
        /// <value>The platform.</value>
        public WebApplicationPlatformType Platform { get; private set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return $"Web app, ID: {Identifier}, Name template: {NameTemplate}, Payload ID: {PayloadIdentifier}, Platform: {Platform}";
        }
    }
}
