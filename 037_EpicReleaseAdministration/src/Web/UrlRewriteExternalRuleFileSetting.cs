/*
 * Points the rewrite rules section at an external file through its configSource attribute, in
 * place of rules defined inline. CheckConfiguration passes only when the rules element exists, has
 * no child elements and names the desired file. SetConfiguration runs that check first, and on a
 * real run it ensures the section exists, deletes inline rule elements, sets configSource and
 * commits.
 */
#region Using Directives

using Epic.Release.Data;
using Epic.Release.Diagnostics;
using System;

#endregion

namespace Epic.Release.Administration.Web
{
	public class UrlRewriteExternalRuleFileSetting : AutomationObservableBase, IWebConfigurationSetting<IWebConfigurationDocument>
	{
		#region Private Attributes

		internal const string ConfigSourceAttributeName = "configSource";
		/// <summary>
		/// XPath of the individual inline rule elements that are deleted before the external file
		/// is referenced.
		/// </summary>
		internal const string RuleElementXPath = "configuration/system.webServer/rewrite/rules/rule";

		private readonly string _fileName;

		#endregion

		public UrlRewriteExternalRuleFileSetting(string fileName)
		{
			if (string.IsNullOrWhiteSpace(fileName))
			{
				throw new ArgumentException($"'{nameof(fileName)}' cannot be null or whitespace.", nameof(fileName));
			}

			_fileName = fileName;
		}

		public bool CheckConfiguration(IWebConfigurationDocument webConfig)
		{
			var ruleSection = webConfig.GetElement("configuration/system.webServer/rewrite/rules");
			if (ruleSection == null)
			{
				OnVerbose($"Rewrite rules element does not exist.");
				return false;
			}

			// Any child element fails the check, not only rule elements.
			if (ruleSection.HasElements)
			{
				OnVerbose($"Rewrite rules element has locally defined rules.");
				return false;
			}

			var existingFileName = ruleSection.Attribute(ConfigSourceAttributeName)?.Value;
			// File names are compared ignoring case, so "Rules.config" and "rules.config" count as
			// the same source.
			if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, existingFileName, _fileName, false))
			{
				OnVerbose($"Rewrite rules element uses config source \"{existingFileName}\" when \"{_fileName}\" is desired.");
				return false;
			}

			OnVerbose($"Rewrite rules element uses config source \"{_fileName}\".");
			return true;
		}

		public void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
		{
			if (CheckConfiguration(webConfig))
			{
				OnDebug("Redirect rule config source already configured.  No web.config changes made.");
				return;
			}

			OnVerbose($"Setting rewrite rule config source to \"{_fileName}\".");
			// In what-if mode the intended change is logged and the method returns before the
			// document is modified.
			if (whatIf)
			{
				return;
			}

			// The section must exist before the removal and the attribute write that follow; the
			// commit comes only after all three steps.
			webConfig.EnsureConfigSection("configuration/system.webServer/rewrite/rules");
			webConfig.RemoveElements(RuleElementXPath);
			webConfig.SetElementAttribute("configuration/system.webServer/rewrite/rules", ConfigSourceAttributeName, _fileName);
			webConfig.Commit();
		}
	}
}
