/*
 * Returns the first direct child of the rules section whose name attribute equals the given name
 * ignoring case, or null when none matches; any child element name is searched.
 */
#region Using Directives

using System;
using System.Xml.Linq;

#endregion

namespace Epic.Release.Administration.Web
{
	internal static class UrlRewriteRuleHelper
	{
		public static XElement GetExistingRedirectRule(XElement ruleSection, string rewriteRuleName)
		{
			foreach (var ruleElement in ruleSection.Elements())
			{
				if (string.Equals(ruleElement.Attribute("name")?.Value, rewriteRuleName, StringComparison.OrdinalIgnoreCase))
				{
					return ruleElement;
				}
			}

			return null;
		}
	}
}
