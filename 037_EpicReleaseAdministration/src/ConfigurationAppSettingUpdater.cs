/*
 * Checks and sets a single appSettings entry in an XML configuration document and reports progress
 * through the observable base. The key and value are fixed at construction, and the key is built
 * into an XPath that selects the add element carrying that key. CheckConfiguration only compares
 * the stored value with the expected one. SetConfiguration creates or updates the entry and
 * commits it, unless whatIf is set.
 */
using System;
using System.Xml.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Xml;

namespace Epic.Release.Administration
{
    public class ConfigurationAppSettingUpdater : AutomationObservableBase
    {
        private const string AppSettingsSectionXPath = "configuration/appSettings";

        private readonly string _appSettingsElementXPath;

        /// <summary>
        /// Both arguments must be non-empty, and an empty string also raises ArgumentNullException.
        /// This means the class cannot be used to set a setting to an empty value.
        /// </summary>
        public ConfigurationAppSettingUpdater(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException(nameof(value));
            }

            Key = key;
            Value = value;

            _appSettingsElementXPath = string.Format("configuration/appSettings/add[@key='{0}']", Key);
        }

        internal string Key { get; }

        internal string Value { get; }

        /// <summary>
        /// Returns false when the attribute lookup yields null, which covers a missing entry, and
        /// also when the value differs by case-sensitive ordinal comparison. A present but empty
        /// value is shown as "empty" in the verbose message.
        /// </summary>
        public bool CheckConfiguration(IXmlConfigurationDocument xmlDocument)
        {
            string settingValue = xmlDocument.GetElementAttribute(_appSettingsElementXPath, "value");

            if (settingValue == null)
            {
                OnVerbose($"Unable to find setting '{Key}' in path 'configuration/appSettings'");
                return false;
            }

            if (!settingValue.Equals(Value))
            {
                if (string.IsNullOrEmpty(settingValue))
                {
                    settingValue = "empty";
                }

                OnVerbose($"The value of setting '{Key}' is '{settingValue}', which is different from the expected value '{Value}'");
                return false;
            }

            return true;
        }

        /// <summary>
        /// With whatIf only the verbose message is emitted. Otherwise the appSettings section is
        /// ensured first so that a new add element has a parent, then the existing entry is updated
        /// or a new one appended. Exceptions are reported through OnError and are not rethrown.
        /// </summary>
        public void SetConfiguration(IXmlConfigurationDocument xmlDocument, bool whatIf)
        {
            OnVerbose($"Setting '{Key}' in 'configuration/appSettings' to '{Value}'");

            if (!whatIf)
            {
                try
                {
                    xmlDocument.EnsureConfigSection(AppSettingsSectionXPath);
                    XElement appSettingsXml = xmlDocument.GetElement(_appSettingsElementXPath);

                    if (appSettingsXml == null)
                    {
                        XElement newElement = xmlDocument.AppendChildElement(AppSettingsSectionXPath, "add", null);
                        newElement.SetAttributeValue("key", Key);
                        newElement.SetAttributeValue("value", Value);
                    }
                    else
                    {
                        xmlDocument.SetElementAttribute(_appSettingsElementXPath, "value", Value);
                    }

                    // The edits are persisted only by Commit, so a failure in an earlier step
                    // leaves the file unchanged.
                    xmlDocument.Commit();
                }
                catch (Exception e)
                {
                    OnDebug(e);
                    OnError(Knowledgebase.GetWebConfigAppSettingFailed(e, this));
                }
            }
        }
    }
}
