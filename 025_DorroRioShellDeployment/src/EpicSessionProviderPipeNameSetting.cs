/*
 * Checks and writes the web.config parts that point an application at the Epic session provider
 * pipe. The first part is the pipe attribute on epic.sessionProvider. For non-.NET Core packages,
 * two more follow: a remove/add pair for the Session module and a sessionState mode of Off.
 * CheckConfiguration combines the Is* checks with logging turned on. SetConfiguration runs each
 * Set* step, which re-checks silently and returns early when its part already matches, so only
 * parts that differ are rewritten. With whatIf set, the steps only log. Commit runs only when
 * whatIf is off and no step threw. Any exception is logged as a warning and not rethrown.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using JetBrains.Annotations;

using Epic.Release.Diagnostics;
using Epic.Release.Administration.Web;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
	/// <summary>
	/// Provides methods for checking whether a pipe name for the Epic session provider exists in a web.config file,
	/// and for setting it in the file.
	/// </summary>
	/// <typeparam name="T">The type of XML configuration document this setting works for</typeparam>
	internal class EpicSessionProviderPipeNameSetting<T> : AutomationObservableBase, IWebConfigurationSetting<T> where T : IXmlConfigurationDocument
	{
		/// <summary>
		/// When true, only the pipe attribute is checked and set, and the module and sessionState
		/// steps are skipped.
		/// </summary>
		private readonly bool _isNetCore;

		internal const string EpicSessionProviderElementXPath = "/configuration/epic.sessionProvider";
		internal const string PipeAttributeName = "pipe";

		internal const string ModulesXPath = "/configuration/system.webServer/modules";
		/// <summary>
		/// Matches every child of modules in document order, which the remove-before-add check
		/// depends on.
		/// </summary>
		internal static readonly string ModulesChildrenXPath = $"{ModulesXPath}/*";
		internal const string RemoveElementName = "remove";
		internal const string NameAttributeName = "name";
		internal const string AddElementName = "add";
		internal const string SessionNameAttributeValue = "Session";
		private const string TypeAttriubteName = "type";
		private const string TypeNameAttributeValue = "DorroRio.SessionStore.AspNetIntegration.EpicSessionStateModule, DorroRio.SessionStore.AspNetIntegration";

		internal const string SessionStateXPath = "/configuration/system.web/sessionState";
		internal const string AspNetSessionStateModeAttributeName = "mode";
		internal const string AspNetSessionStateModeOffAttributeValue = "Off";

		private readonly string _pipeName;

		/// <summary>
		/// Rejects null, empty or whitespace names, so a blank pipe attribute can never count as a
		/// match.
		/// </summary>
		public EpicSessionProviderPipeNameSetting([NotNull] string pipeName, bool isNetCore)
		{
			if (string.IsNullOrWhiteSpace(pipeName))
				throw new ArgumentException("'pipeName' cannot be null or whitespace", nameof(pipeName));

			_pipeName = pipeName;
			_isNetCore = isNetCore;
		}

		/// <summary>
		/// Defaults to the non-.NET Core path, which needs all three parts.
		/// </summary>
		public EpicSessionProviderPipeNameSetting([NotNull] string pipeName)
		: this(pipeName, false)
		{
		}

		/// <summary>
		/// Used by the deployment module to check whether the setting exists in a given web.config.
		/// </summary>
		/// <param name="config">The document to check the configuration on</param>
		/// <returns>Indication of whether the named setting exists in the web.config</returns>
		public bool CheckConfiguration(T config)
		{
			if (config == null)
				throw new ArgumentNullException(nameof(config));

			var pipeNameSet = IsSessionPipeNameSet(config, true);
			if (_isNetCore)
				return pipeNameSet;

			// All three checks run before they are combined, so each mismatch is logged instead of
			// only the first.
			var sessionModuleSet = IsSessionModuleSet(config, true);
			var aspNetSessionStateModeOff = IsAspNetSessionStateModeOff(config, true);

			return pipeNameSet && sessionModuleSet && aspNetSessionStateModeOff;
		}

		/// <summary>
		/// Accepts an XmlConfigurationDocument and applies a named configuration to it.
		/// </summary>
		/// <param name="config">The web.config to be updated</param>
		/// <param name="whatIf">A value indicating whether or not the changes should be written to disk</param>
		public void SetConfiguration(T config, string applicationName, bool whatIf)
		{
			if (config == null)
				throw new ArgumentNullException(nameof(config));

			try
			{
				// The steps are independent; if one throws, the later steps and Commit are
				// skipped.
				SetSessionPipeName(config, whatIf);
				if (!_isNetCore)
				{
					SetSessionModule(config, whatIf);
					SetAspNetSessionStateModeOff(config, whatIf);
				}

				if (!whatIf)
					config.Commit();
			}
			catch (Exception e)
			{
				// The message names the pipe attribute even when the failure came from the module
				// or sessionState step.
				OnWarning("An error occurred when attempting to set the attribute 'pipe' for the Epic session provider element: " + e.Message);
				OnDebug(e);
			}
		}

		private bool IsSessionPipeNameSet(IXmlConfigurationDocument webConfig, bool logMessages)
		{
			var pipeName = webConfig.GetElementAttribute(EpicSessionProviderElementXPath, PipeAttributeName);

			if (pipeName == null)
			{
				if (logMessages)
					OnVerbose("Unable to find attribute 'pipe' for the Epic session provider element");

				return false;
			}

			// The comparison is ordinal and case-sensitive, so 'Pipe1' against an expected 'pipe1'
			// counts as different and is rewritten.
			if (!string.Equals(pipeName, _pipeName))
			{
				// An empty attribute is shown as 'empty' so the log line does not read as two bare
				// quotes.
				if (string.IsNullOrEmpty(pipeName))
					pipeName = "empty";

				if (logMessages)
					OnVerbose("The value of attribute 'pipe' is '" + pipeName + "', which is different from the expected value '" + _pipeName + "'");

				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true only if a remove name="Session" appears before the first add name="Session"
		/// among the modules children. For example, [remove Session, add Session] gives true, [add
		/// Session, remove Session] gives false at the add, and a remove with no add gives false
		/// after the loop.
		/// </summary>
		private bool IsSessionModuleSet(IXmlConfigurationDocument webConfig, bool logMessages)
		{
			const string outputMessage = "Session module elements are not configured correctly";
			var removed = false;

			var moduleElements = webConfig.GetElements(ModulesChildrenXPath).ToList();
			foreach (var element in moduleElements)
			{
				// Once a Session remove has been seen, later remove elements skip this check and
				// fall through harmlessly.
				if (!removed && string.Equals(RemoveElementName, element.Name.ToString()))
				{
					var sessionElementRemoved = element.Attributes().Any(attr => string.Equals(attr.Name.ToString(), NameAttributeName)
						&& string.Equals(attr.Value, SessionNameAttributeValue));

					if (sessionElementRemoved)
					{
						removed = true;
						continue;
					}
				}

				if (string.Equals(AddElementName, element.Name.ToString()))
				{
					var sessionElementAdded = element.Attributes().Any(attr => string.Equals(attr.Name.ToString(), NameAttributeName)
						&& string.Equals(attr.Value, SessionNameAttributeValue));

					if (sessionElementAdded)
					{
						if (!removed && logMessages)
							OnVerbose(outputMessage);
						// Only the first Session add decides the result; anything after it is
						// ignored.
						return removed;
					}
				}
			}

			if (logMessages)
				OnVerbose(outputMessage);

			return false;
		}

		private bool IsAspNetSessionStateModeOff(IXmlConfigurationDocument webConfig, bool logMessages)
		{
			var mode = webConfig.GetElementAttribute(SessionStateXPath, AspNetSessionStateModeAttributeName);

			if (mode == null)
			{
				if (logMessages)
					OnVerbose("Unable to find attribute 'mode' for the ASP.NET session state element");

				return false;
			}

			// The match is case-sensitive, so a mode of 'off' fails and is rewritten to 'Off'.
			if (!string.Equals(mode, AspNetSessionStateModeOffAttributeValue))
			{
				if (string.IsNullOrEmpty(mode))
					mode = "empty";

				if (logMessages)
					OnVerbose("The value of attribute 'mode' is '" + mode + "', which is different from the expected value 'Off'");

				return false;
			}

			return true;
		}

		private void SetSessionPipeName(IXmlConfigurationDocument webConfig, bool whatIf)
		{
			if (IsSessionPipeNameSet(webConfig, false))
				return;

			OnVerbose("Setting attribute 'pipe' for the Epic session provider element to '" + _pipeName + "'");

			if (whatIf)
				return;

			webConfig.EnsureConfigSection(EpicSessionProviderElementXPath);
			webConfig.SetElementAttribute(EpicSessionProviderElementXPath, PipeAttributeName, _pipeName);
		}

		private void SetSessionModule(IXmlConfigurationDocument webConfig, bool whatIf)
		{
			if (IsSessionModuleSet(webConfig, false))
				return;

			OnVerbose("Configuring the Session module elements");

			if (whatIf)
				return;

			webConfig.EnsureConfigSection(ModulesXPath);

			// Existing Session remove and add entries that match these paths are deleted first, so
			// the entries inserted below are the ones that count.
			var removeXPath = $"{ModulesXPath}/{RemoveElementName}[@{NameAttributeName}='{SessionNameAttributeValue}']";
			webConfig.RemoveElement(removeXPath);

			var addXPath = $"{ModulesXPath}/{AddElementName}[@{NameAttributeName}='{SessionNameAttributeValue}']";
			webConfig.RemoveElement(addXPath);

			var addElement = webConfig.PrependChildElement(ModulesXPath, AddElementName, null);
			addElement.SetAttributeValue(NameAttributeName, SessionNameAttributeValue);
			addElement.SetAttributeValue(TypeAttriubteName, TypeNameAttributeValue);

			// Remove is prepended after add, so it ends up first, giving <remove
			// name="Session"/><add name="Session" .../> at the top of modules, which is the order
			// IsSessionModuleSet requires.
			var removeElement = webConfig.PrependChildElement(ModulesXPath, RemoveElementName, null);
			removeElement.SetAttributeValue(NameAttributeName, SessionNameAttributeValue);
		}

		private void SetAspNetSessionStateModeOff(IXmlConfigurationDocument webConfig, bool whatIf)
		{
			if (IsAspNetSessionStateModeOff(webConfig, false))
				return;

			OnVerbose("Setting attribute 'mode' for the ASP.NET session state element to 'Off'");

			if (whatIf)
				return;

			webConfig.EnsureConfigSection(SessionStateXPath);
			webConfig.SetElementAttribute(SessionStateXPath, AspNetSessionStateModeAttributeName, AspNetSessionStateModeOffAttributeValue);
		}
	}
}
