using System;
using System.Xml.Linq;

namespace Epic.Release.Administration.Shortcuts
{
    /// <summary>
    /// Contains the options required to deploy a shortcut.
    /// </summary>
    public sealed class ShortcutTemplate
    {
        /// <summary>
        /// Constructs a new ShortcutTemplate using parameters stored in an XElement.
        /// </summary>
        /// <param name="element">The XElement containing parameters.</param>
        /// <remarks>
        /// Expected format of a taskbar pin XElement (All attributes are required):
        /// <Shortcut UID="foo" Name="foo" PayloadUID="foo" Path="%PROGRAMDATA%\Microsoft\Windows\Start Menu\Programs" 
        ///     Params="-Taskbar" RelativePath="./DeploymentAutomation.exe" />
        /// </remarks>
        internal ShortcutTemplate(XElement element)
        {
            // Each required attribute must exist and be non-empty. The first one missing throws
            // and stops construction, so the check order decides which message is reported: UID,
            // Name, PayloadUID, Path, then RelativePath.
            XAttribute uidAttribute = element.Attribute("UID");
            if (uidAttribute == null || String.IsNullOrEmpty(uidAttribute.Value))
            {
                throw new ArgumentException("The shortcut template element does not contain a valid unique identifier.");
            }
            // Values are stored as read, without trimming. A whitespace-only attribute passes the
            // IsNullOrEmpty check.
            Identifier = uidAttribute.Value;
            
            XAttribute nameAttribute  = element.Attribute("Name");
            if (nameAttribute == null || String.IsNullOrEmpty(nameAttribute.Value))
            {
                throw new ArgumentException("The shortcut template element does not contain a valid name.");
            }
            NameTemplate = nameAttribute.Value;
            
            XAttribute payloadUidAttribute  = element.Attribute("PayloadUID");
            if (payloadUidAttribute == null || String.IsNullOrEmpty(payloadUidAttribute.Value))
            {
                throw new ArgumentException("The shortcut template element does not contain a valid payload identifier.");
            }
            PayloadIdentifier = payloadUidAttribute.Value;
            
            XAttribute pathAttribute  = element.Attribute("Path");
            if (pathAttribute == null || String.IsNullOrEmpty(pathAttribute.Value))
            {
                throw new ArgumentException("The shortcut template element does not contain a valid path.");
            }
            ShortcutPathTemplate = pathAttribute.Value;
            
            XAttribute paramsAttribute  = element.Attribute("Params");
            // Params is optional. When the attribute is absent, Parameters stays null, unlike
            // ShortcutInstallerInput, which turns null into empty. An empty attribute gives an
            // empty string.
            if (paramsAttribute != null)
            {
                Parameters = paramsAttribute.Value;
            }
            
            XAttribute pathRelativeAttribute  = element.Attribute("RelativePath");
            if (pathRelativeAttribute == null || String.IsNullOrEmpty(pathRelativeAttribute.Value))
            {
                throw new ArgumentException("The shortcut template element does not contain a valid relative path.");
            }
            ExecutableRelativePath = pathRelativeAttribute.Value;
        }

        /// <summary>
        /// Gets the unique identifier from the template.
        /// </summary>
        public string Identifier { get; private set; }

        /// <summary>
        /// Gets a template string describing the name of the shortcut.
        /// </summary>
        public string NameTemplate { get; private set; }

        /// <summary>
        /// Gets the unique payload identifier, or an empty string for none, specified in the template.
        /// </summary>
        public string PayloadIdentifier { get; private set; }

        /// <summary>
        /// Gets a template string describing the path of the shortcut.
        /// </summary>
        public string ShortcutPathTemplate { get; private set; }

        /// <summary>
        /// Gets a list of optional parameters for the shortcut.
        /// </summary>
        public string Parameters { get; private set; }

        /// <summary>
        /// Gets the relative path of the executable the shortcut represents.
        /// </summary>
        public string ExecutableRelativePath { get; private set; }

        /// <summary>
        /// Gets the string representation of the object.
        /// </summary>
        /// <returns>A string represeting the shortcut template.</returns>
        public override string ToString()
        {
            // Parameters is not part of this text. A null property contributes nothing to the
            // concatenation.
            return "Shortcut, ID: " + Identifier +
                   ", Name template: " + NameTemplate +
                   ", Shortcut path template: " + ShortcutPathTemplate +
                   ", Payload ID: " + PayloadIdentifier +
                   ", Executable: " + ExecutableRelativePath;
        }
    }
}
