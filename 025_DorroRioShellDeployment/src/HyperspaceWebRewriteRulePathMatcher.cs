/*
 * Decides whether an IIS URL rewrite rule matches an application path: the rule needs a Redirect
 * or Rewrite action type, compared case-insensitively, and a non-empty match url. That url is
 * compiled as a case-insensitive regex and tested against the path without its leading slash, and
 * against that path's health handler subpath.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Epic.Release.Administration.Web;

namespace DorroRio.Shell.Deployment
{
	/// <summary>
	/// Path matcher for Hyperspace web rewrite rules.
	/// </summary>
	public class HyperspaceWebRewriteRulePathMatcher : IRewriteRulePathMatcher
	{
		private static readonly IReadOnlyCollection<string> s_matchedActionTypes = new List<string> { "Redirect", "Rewrite" }.AsReadOnly();

		/// <inheritdoc />
		public bool RuleMatchesPath(RewriteRulePathMatchInput input)
		{
			var actionType = input.Rule.Element("action")?.Attribute("type")?.Value;
			if (actionType == null
				|| !ActionTypeMatches(actionType))
			{
				return false;
			}

			var matchElement = input.Rule.Element("match");
			if (matchElement == null)
			{
				return false;
			}

			var urlValue = matchElement.Attribute("url")?.Value;
			if (string.IsNullOrEmpty(urlValue))
			{
				return false;
			}

			try
			{
				var urlRegex = new Regex(urlValue, RegexOptions.IgnoreCase);
				// For "/Hyperspace/Redirector" the variants are "Hyperspace/Redirector" and
				// "Hyperspace/Redirector/health/healthHandler.ashx"; the first one that matches
				// returns true.
				foreach (var variant in GetSubpathVariantsToTest(input.NormalizedAppPath))
				{
					if (urlRegex.IsMatch(variant))
					{
						return true;
					}
				}
				return false;
			}
			catch
			{ // ignore regex issues; assume that the rule doesn't match the path
				// A malformed pattern makes the Regex constructor throw, and that is reported as
				// no match instead of failing the caller.
				return false;
			}
		}

		private static bool ActionTypeMatches(string actionType)
		{
			foreach (var filteredType in s_matchedActionTypes)
			{
				if (string.Equals(filteredType, actionType, System.StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		private static IEnumerable<string> GetSubpathVariantsToTest(string normalizedAppPath)
		{
			var basePathToTest = normalizedAppPath.TrimStart('/');
			yield return basePathToTest;
			// the old redirector rule could also have gotten .../health/healthHandler.ashx subpaths
			yield return $"{basePathToTest}/health/healthHandler.ashx";
		}
	}
}
