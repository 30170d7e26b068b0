/*
 * Outcome of one health check; when results are combined, Error outranks Warning.
 */
namespace Epic.Kiosk.Distributed
{
	public enum WelcomeWebHealthCheckItemStatus
	{
		Success,
		Skipped,
		Warning,
		Error
	}
}
