/*
 * Defines an internal serializable exception holding a message and, optionally, the exception
 * behind it; both constructors pass their arguments straight to the base Exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Runtime.Versioning;
using System.ServiceProcess;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.RuntimeExecution;
using Epic.Release.Monitoring;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.RuntimeExecution
{
	[Serializable]
	internal class PostActionResultsException : Exception
	{
		public PostActionResultsException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Wraps a caught error as InnerException, keeping its original stack trace.
		/// </summary>
		public PostActionResultsException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
