/*
 * Describes a conflict where a custom redirector rule already covers the IIS application path that
 * an install wants to use. The two public constructors differ only in their message: one reports a
 * target that breaks conventions, the other names a target still serving traffic. Both forward to
 * a private constructor that fixes the knowledge-base number, telemetry tag and conflict category.
 */
using System;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment.KnowledgebaseEx
{
	internal class HSWebConflictingRedirectorRuleErrorData : KnowledgebaseErrorData
	{
		public HSWebConflictingRedirectorRuleErrorData(string iisApplicationPath, string ruleName, HyperspaceWebRedirectorInstaller target)
			: this(new InvalidOperationException($"Cannot install Hyperspace Web redirector application at '{iisApplicationPath}'. A custom redirector rule '{ruleName}' already redirects this path to a target that doesn't match Kuiper conventions. " +
			"If this redirector is no longer needed, remove it and retry the action."), target)
		{
		}

		public HSWebConflictingRedirectorRuleErrorData(string iisApplicationPath, string ruleName, string ruleTarget, HyperspaceWebRedirectorInstaller target)
			: this(new InvalidOperationException($"Cannot install Hyperspace Web redirector application at '{iisApplicationPath}'. A custom redirector rule '{ruleName}' already redirects this path to '{ruleTarget}', which appears to still be serving traffic. " +
				"If this redirector is no longer needed, remove it and retry the action."), target)
		{
		}

		/// <summary>
		/// Private so that every instance carries the same number, tag and category, with only the
		/// message varying.
		/// </summary>
		private HSWebConflictingRedirectorRuleErrorData(InvalidOperationException exception, HyperspaceWebRedirectorInstaller target)
			: base(exception,
				"25069", // kbNumber
				"HSWebConflictingRedirectorRule", // telemetryTag
				ErrorDataType.ConfigurationConflict, // errorDataType
				target)
		{
		}
	}
}
