using System;
using System.Linq;
using System.Xml.Linq;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Encapsulates the <c>epic.sessionProvider</c> pipe name setting
    /// </summary>
    internal class EpicSessionProviderPipeNameSetting : AutomationObservableBase, IWebConfigurationSetting
    {
        /// <summary>
        ///  Epic session provider XPath element in the config.
        /// </summary>
        internal const string EpicSessionProviderElementXPath = "/configuration/epic.sessionProvider";

        /// <summary>
        ///  Epic session attribute name
        /// </summary>
        internal const string PipeAttributeName = "pipe";

        /// <summary>
        ///  App `modules` config XPath
        /// </summary>
        internal const string ModulesXPath = "/configuration/system.webServer/modules";

        /// <summary>
        ///  Remove element name
        /// </summary>
        internal const string RemoveElementName = "remove";

        /// <summary>
        ///  Name attribute name
        /// </summary>
        internal const string NameAttributeName = "name";

        /// <summary>
        ///  Add element name
        /// </summary>
        internal const string AddElementName = "add";

        /// <summary>
        /// Session name attribute value
        /// </summary>
        internal const string SessionNameAttributeValue = "Session";

        /// <summary>
        ///  Children elements (i.e. "`add` and `remove` elements") of `modules` in app config XPath
        /// </summary>
        internal static readonly string ModulesChildrenXPath = "/configuration/system.webServer/modules/*";

        /// <summary>
        ///  Type attribute name
        /// </summary>
        private const string TypeAttriubteName = "type";

        /// <summary>
        ///  Type name attribute value
        /// </summary>
        private const string TypeNameAttributeValue =
            "DorroRio.SessionStore.AspNetIntegration.EpicSessionStateModule, " +
            "DorroRio.SessionStore.AspNetIntegration";

        /// <summary>
        ///  App `sessionState` config XPath
        /// </summary>
        internal const string SessionStateXPath = "/configuration/system.web/sessionState";

        /// <summary>
        ///  ASP.NET session state `mode` attribute name
        /// </summary>
        internal const string AspNetSessionStateModeAttributeName = "mode";

        /// <summary>
        ///  ASP.NET session state `mode` attribute value (off).
        /// </summary>
        internal const string AspNetSessionStateModeOffAttributeValue = "Off";

        /// <summary>
        ///  Pipe name
        /// </summary>
        private readonly string _pipeName;

        /// <summary>
        ///  Instantiate a new instance of <see cref="EpicSessionProviderPipeNameSetting"/>.
        /// </summary>
        /// <param name="pipeName">
        ///  The name of the pipe to use for the Epic custom session provider.
        /// </param>
        public EpicSessionProviderPipeNameSetting(string pipeName)
        {
            // A blank name is rejected here, so the ordinal comparison in IsSessionPipeNameSet
            // always has a real expected value. An empty "pipe" attribute in the config can
            // therefore never count as configured.
            if (string.IsNullOrWhiteSpace(pipeName)) throw new ArgumentException("'pipeName' cannot be null or whitespace", nameof(pipeName));

            _pipeName = pipeName;
        }

        /// <summary>
        ///  Checks if the config setting has been correctly configured.
        /// </summary>
        /// <returns>True if configured, false otherwise.</returns>
        public bool CheckConfiguration(IWebConfigurationDocument webConfig)
        {
            if (webConfig == null) throw new ArgumentNullException(nameof(webConfig));

            // Each result goes into its own local before they are combined, so all three checks
            // run and log on every call, not only the first that fails.
            bool isPipeSet = IsSessionPipeNameSet(webConfig, logMessages: true);
            bool isModuleSet = IsSessionModuleSet(webConfig, logMessages: true);
            bool isAspNetSessionStateModeOff = IsAspNetSessionStateModeOff(webConfig, logMessages: true);

            // Non-short-circuit boolean and on purpose, we want to log all errors
            return isPipeSet & isModuleSet & isAspNetSessionStateModeOff;
        }

        /// <summary>
        ///  Checks if the session pipe name has been correctly configured in the application config.
        /// </summary>
        /// <param name="webConfig">The component to check the configuration in.</param>
        /// <param name="logMessages">Whether to log messages. Useful to silence messages if needed to be ensured configured elsewhere..</param>
        /// <returns>True if configured, false otherwise.</returns>
        private bool IsSessionPipeNameSet(IWebConfigurationDocument webConfig, bool logMessages)
        {
            // Ensure attribute is present and set correctly
            string pipe = webConfig.GetElementAttribute(EpicSessionProviderElementXPath, PipeAttributeName);
            // A null result is treated as the attribute being absent. An attribute that exists but
            // is empty falls to the next branch and is reported as a mismatch.
            if (pipe == null)
            {
                if(logMessages) OnVerbose($"Unable to find attribute '{PipeAttributeName}' for the Epic session provider element");
                return false;
            }
            else if (!string.Equals(pipe, _pipeName))
            {
                // The comparison is ordinal and case-sensitive, so "Pipe1" against "pipe1" is a
                // mismatch. An empty value is logged as "empty" so the message does not show ''.
                if (string.IsNullOrEmpty(pipe)) pipe = "empty";
                if (logMessages) OnVerbose($"The value of attribute '{PipeAttributeName}' is '{pipe}', which is different from the expected value '{_pipeName}'");
                return false;
            }
            return true;
        }

        /// <summary>
        ///  Checks if the session module has been correctly configured in the application config.
        /// </summary>
        /// <param name="webConfig">The component to check the configuration in.</param>
        /// <param name="logMessages">Whether to log messages. Useful to silence messages if needed to be ensured configured elsewhere..</param>
        /// <returns>True if configured, false otherwise.</returns>
        private bool IsSessionModuleSet(IWebConfigurationDocument webConfig, bool logMessages)
        {
            // Ensure the "remove" element comes before the "add" element in the `modules` section.
            const string incorrectSessionModuleError = "Session module elements are not configured correctly";
            // Becomes true only for the first "remove" named "Session" seen before any matching
            // "add". Later removes go through the "add" test below and are ignored.
            bool isRemoveElem = false;
            foreach (var elem in webConfig.GetElements(ModulesChildrenXPath).ToList())
            {
                // Children with other names, including removes and adds for other modules, are
                // skipped. Only the Session remove and the first Session add decide the order. For
                // example, remove Session, add Foo, add Session gives true, while add Session,
                // remove Session gives false.
                if (!isRemoveElem && string.Equals(RemoveElementName, elem.Name.ToString()))
                {
                    if (elem.Attributes().Any(attr => string.Equals(attr.Name.ToString(), NameAttributeName) && string.Equals(attr.Value, SessionNameAttributeValue)))
                    {
                        isRemoveElem = true;
                        continue;
                    }
                }

                // The first "add" named "Session" ends the scan. Any Session elements after it are
                // never looked at.
                if (string.Equals(AddElementName, elem.Name.ToString()))
                {
                    if (elem.Attributes().Any(attr => string.Equals(attr.Name.ToString(), NameAttributeName) && string.Equals(attr.Value, SessionNameAttributeValue)))
                    {
                        if (!isRemoveElem && logMessages) OnVerbose(incorrectSessionModuleError);
                        return isRemoveElem;
                    }
                }
            }

            // We haven't found an `add` element, we are definitely not configured correctly
            if (logMessages) OnVerbose(incorrectSessionModuleError);
            // Reached only when no "add" named "Session" is among the children.
            return false;
        }

        /// <summary>
        ///  Checks if the ASP.NET session state `mode` has been correctly set to `off` in the application config.
        /// </summary>
        /// <param name="webConfig">The component to check the configuration in.</param>
        /// <param name="logMessages">Whether to log messages. Useful to silence messages if needed to be ensured configured elsewhere..</param>
        /// <returns>True if configured, false otherwise.</returns>
        private bool IsAspNetSessionStateModeOff(IWebConfigurationDocument webConfig, bool logMessages)
        {
            // Ensure attribute is present and set correctly
            string mode = webConfig.GetElementAttribute(SessionStateXPath, AspNetSessionStateModeAttributeName);
            // The match against "Off" is ordinal and case-sensitive, so a value of "off" counts as
            // wrong and is rewritten.
            if (mode == null)
            {
                if (logMessages) OnVerbose($"Unable to find attribute '{AspNetSessionStateModeAttributeName}' for the ASP.NET session state element");
                return false;
            }
            else if (!string.Equals(mode, AspNetSessionStateModeOffAttributeValue))
            {
                if (string.IsNullOrEmpty(mode)) mode = "empty";
                if (logMessages) OnVerbose($"The value of attribute '{AspNetSessionStateModeAttributeName}' is '{mode}', which is different from the expected value '{AspNetSessionStateModeOffAttributeValue}'");
                return false;
            }
            return true;
        }

        /// <summary>
        ///  Sets the correct configuration in the application configuration.
        /// </summary>
        /// <param name="webConfig">The component to set the configuration in.</param>
        /// <param name="applicationName">The application name.</param>
        /// <param name="whatIf">Whether to perform the real actions or only log messages.</param>
        public void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
        {
            if (webConfig == null) throw new ArgumentNullException(nameof(webConfig));

            // An exception from any of the three steps or from Commit is logged as a warning and
            // not rethrown, so the caller carries on. The warning text names the pipe attribute
            // whichever step failed.
            try
            {
                // Each step re-checks its own part silently and returns early if it is already
                // correct. A second run therefore changes nothing.
                SetSessionPipeName(webConfig, whatIf);
                SetSessionModule(webConfig, whatIf);
                SetAspNetSessionStateModeOff(webConfig, whatIf);

                // There is one commit after all three steps. Nothing is written under whatIf, and
                // nothing is committed if an earlier step throws.
                if (!whatIf) webConfig.Commit();
            }
            catch (Exception ex)
            {
                OnWarning($"An error occurred when attempting to set the attribute '{PipeAttributeName}' for the Epic session provider element: {ex.Message}");
                OnDebug(ex);
            }
        }

        /// <summary>
        ///  Sets the correct session pipe name configuration in the application configuration.
        /// </summary>
        /// <param name="webConfig">Where to set the config elements.</param>
        /// <param name="whatIf">Whether to perform the real actions or only log messages.</param>
        private void SetSessionPipeName(IWebConfigurationDocument webConfig, bool whatIf)
        {
            // The check runs with logging off, so the verbose line below reports only the change
            // about to be made.
            if (IsSessionPipeNameSet(webConfig, logMessages: false)) return;

            OnVerbose($"Setting attribute '{PipeAttributeName}' for the Epic session provider element to '{_pipeName}'");

            // Under whatIf the intended change is logged but the document is not touched.
            if (whatIf) return;

            // Add the element if not present
            webConfig.EnsureConfigSection(EpicSessionProviderElementXPath);

            // Set configured value for the attribute
            webConfig.SetElementAttribute(EpicSessionProviderElementXPath, PipeAttributeName, _pipeName);
        }

        /// <summary>
        ///  Sets the correct session module configuration in the application configuration.
        /// </summary>
        /// <param name="webConfig">Where to set the config elements.</param>
        /// <param name="whatIf">Whether to perform the real actions (ie. writing messages to the config) or only log messages.</param>
        private void SetSessionModule(IWebConfigurationDocument webConfig, bool whatIf)
        {
            if (IsSessionModuleSet(webConfig, logMessages: false)) return;

            OnVerbose($"Configuring the Session module elements");

            if (whatIf) return;

            // Add the element if not present
            webConfig.EnsureConfigSection(ModulesXPath);

            // If these remove/add elements already exist, their type or their order may be wrong.
            // Remove them now and create new ones with the right attribute values.
            const string existingRemoveSession = ModulesXPath + $"/{RemoveElementName}[@{NameAttributeName}='{SessionNameAttributeValue}']";
            // Both existing Session entries are deleted first. The new pair then replaces any copy
            // with a wrong type or wrong order, and no duplicate is left behind.
            webConfig.RemoveElement(existingRemoveSession);

            const string existingAddSession = ModulesXPath + $"/{AddElementName}[@{NameAttributeName}='{SessionNameAttributeValue}']";
            webConfig.RemoveElement(existingAddSession);

            // The remove/add elements should be the first configured children of the "modules" element.
            XElement addSessionElem = webConfig.PrependChildElement(ModulesXPath, AddElementName, null); // The add element is prepended first so the remove element ends up before it
            addSessionElem.SetAttributeValue(NameAttributeName, SessionNameAttributeValue);
            addSessionElem.SetAttributeValue(TypeAttriubteName, TypeNameAttributeValue);

            // This is prepended after the add so it lands in front of it. Swapping these two calls
            // would make the next IsSessionModuleSet check return false.
            XElement removeElem = webConfig.PrependChildElement(ModulesXPath, RemoveElementName, null);
            removeElem.SetAttributeValue(NameAttributeName, SessionNameAttributeValue);
        }

        /// <summary>
        ///  Sets the ASP.NET session state `mode` to `Off` (sometimes referred to as "turning the pipe off").
        /// </summary>
        /// <param name="webConfig">Where to set the config elements.</param>
        /// <param name="whatIf">Whether to perform the real actions or only log messages.</param>
        private void SetAspNetSessionStateModeOff(IWebConfigurationDocument webConfig, bool whatIf)
        {
            // As with the other setters, nothing is logged or written when the mode is already
            // "Off".
            if (IsAspNetSessionStateModeOff(webConfig, logMessages: false)) return;

            OnVerbose($"Setting attribute '{AspNetSessionStateModeAttributeName}' for the ASP.NET session state element to '{AspNetSessionStateModeOffAttributeValue}'");

            if (whatIf) return;

            // Add the element if not present
            webConfig.EnsureConfigSection(SessionStateXPath);

            // Set value for the attribute
            webConfig.SetElementAttribute(SessionStateXPath, AspNetSessionStateModeAttributeName, AspNetSessionStateModeOffAttributeValue);
        }
    }
}
