/*
 * One health check entry from the health page response, with its outcome.
 */
namespace Epic.Kiosk.Distributed
{
	public class WelcomeWebHealthCheckItem
	{
		public int Id { get; set; }

		public string Description { get; set; }

		public WelcomeWebHealthCheckItemStatus Status { get; set; }

		public string StatusMessage { get; set; }
	}
}
