/*
 * Exception type that carries a message and, optionally, the exception that caused it.
 */
using System;

namespace Epic.Release.Distributed.ActionWorkers
{
	[Serializable]
	public class InstallationException : Exception
	{
		public InstallationException(string message) : base(message)
		{
		}

		public InstallationException(string message, Exception innerException) 
			: base(message, innerException)
		{
		}
	}
}
