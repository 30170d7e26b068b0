/*
 * A named group of health check items; the health page returns an array of these.
 */
using System.Collections.Generic;

namespace Epic.Kiosk.Distributed
{
	public class WelcomeWebHealthCheckResult
	{
		public int GroupType { get; set; }

		public string GroupName { get; set; }

		public IReadOnlyCollection<WelcomeWebHealthCheckItem> Items { get; set; }
	}
}
