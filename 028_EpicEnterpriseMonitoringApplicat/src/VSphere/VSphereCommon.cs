using System;
using System.Web.Services.Protocols;
 
namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	internal static class VSphereCommon
	{
		public static VSphereException BuildVSphereException(Exception ex, string url)
		{
			// With a URL the message reads "Error in vSphere data collection from <url>:
			// <message>". A null or empty URL leaves out the " from" part.
			return new VSphereException("Error in vSphere data collection" +
				(string.IsNullOrEmpty(url) ? string.Empty : " from " + url) + ": " +
				CommonALC.ExceptionMessage(ex), ex);
		}
 
		private const string DeletedSoapExceptionMessage = "has already been deleted or has not been completely created"; //Example: "The object 'vim.VirtualMachine:4471' has already been deleted or has not been completely created"
		private static bool IsBenignException(Exception ex)
		{
			// Only a SoapException whose message ends with exactly this text counts as benign. Any
			// trailing text makes it a real failure.
			if (ex is SoapException && CommonALC.ExceptionMessage(ex).EndsWith(DeletedSoapExceptionMessage))
			{
				//Sample error text: Server was unable to process request. ---> The object 'vim.VirtualMachine:4579' has already been deleted or has not been completely created
				return true;
			}
			return false;
		}
 
		/// <summary>
		/// Handles an exception that occurred during data collection from vSphere in a manner appropriate for logging, 
		/// reporting, and transport via WCF. Benign exceptions are ignored.
		/// </summary>
		/// <param name="ex">The exception.</param>
		/// <param name="url">The vSphere URL where the exception occurred.</param>
		public static void HandleVSphereException(Exception ex, string url)
		{
			// A benign error returns without throwing, so the caller's collection keeps going.
			// Anything else is wrapped with the URL and thrown.
			if (!IsBenignException(ex))			
				throw BuildVSphereException(ex, url);
		}
	}
}
