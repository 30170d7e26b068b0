/*
 * Keeps a web.config from granting access to the standalone login page by making sure no allow
 * rule exists under the Default.aspx location. CheckConfiguration counts the page as denied when
 * that location holds no allow element. SetConfiguration calls CheckConfiguration first and
 * returns if the page is already denied. Otherwise, unless whatIf is set, it removes the allow
 * elements. It then removes the authorization, system.web and location elements in turn, climbing
 * only while each one is left empty, and commits once at whichever level it stops.
 */
using System.Linq;

using Epic.Release.Diagnostics;
using Epic.Release.Administration.Web;

namespace DorroRio.Shell.Deployment
{
	internal class DeniedStandaloneLoginAccessSetting:AutomationObservableBase, IWebConfigurationSetting<IWebConfigurationDocument>
	{
		public bool CheckConfiguration(IWebConfigurationDocument webConfig)
		{
			if (webConfig == null)
				throw new System.ArgumentNullException(nameof(webConfig));

			// Any allow element found here counts as allowed, whatever users or roles it names.
			var currentlyAllowed = webConfig.GetElements(
				"/configuration/location[@path='Default.aspx']/system.web/authorization/allow").Any();
			if (!currentlyAllowed)
			{
				OnVerbose("Access to standalone login page is denied.");
				return true;
			}
			OnVerbose("Access to standalone login page is allowed, but is requested to be denied.");
			return false;
		}

		public void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
		{
			OnVerbose("Denying access to standalone login page.");

			if (CheckConfiguration(webConfig))
			{
				OnDebug("Standalone login access page is already denied. No web.config changes made.");
				return;
			}

			if (!whatIf)
			{
				// CheckConfiguration has just reported an allow beneath this authorization
				// element, so the GetElement call below can find it.
				webConfig.RemoveElements("/configuration/location[@path='Default.aspx']/system.web/authorization/allow");

				var authorizationElement = webConfig.GetElement("/configuration/location[@path='Default.aspx']/system.web/authorization");
				// A deny rule or any other child left inside authorization keeps it, so only the
				// allow lines are removed.
				if (authorizationElement.HasElements)
				{
					webConfig.Commit();
					return;
				}

				// If system.web still holds another child, such as a compilation element, pruning
				// stops here and the location element stays.
				var systemWebElement = RemoveAndReturnParent(authorizationElement);
				if (systemWebElement.HasElements)
				{
					webConfig.Commit();
					return;
				}

				var locationElement = RemoveAndReturnParent(systemWebElement);
				if (locationElement.HasElements)
				{
					webConfig.Commit();
					return;
				}

				// Reached only when the location element is left empty, so removing it leaves no
				// empty Default.aspx block.
				locationElement.Remove();

				webConfig.Commit();
			}
		}

		/// <summary>
		/// The parent is read before Remove so the caller can continue with the next level up.
		/// </summary>
		private static System.Xml.Linq.XElement RemoveAndReturnParent(System.Xml.Linq.XElement element)
		{
			var parent = element.Parent;
			element.Remove();
			return parent;
		}
	}
}
