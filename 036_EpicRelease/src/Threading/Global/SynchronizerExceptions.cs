using System;

namespace Epic.Release.Threading.Global
{
	[Serializable]
	public class OpenSynchronizerException : Exception
	{
		public OpenSynchronizerException(string message) : base(message)
		{
		}

		public OpenSynchronizerException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	[Serializable]
	public class ObtainSynchronizerException : Exception
	{
		public ObtainSynchronizerException(string message) : base(message)
		{
		}

		public ObtainSynchronizerException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// The wait for the synchronizer ran out.
	/// </summary>
	[Serializable]
	public class ObtainSynchronizerTimeoutException : ObtainSynchronizerException
	{
		public ObtainSynchronizerTimeoutException(string name, int timeoutMilliseconds)
			: base("Timed out after " + timeoutMilliseconds + " ms waiting for synchronization structure \"" + name + "\".")
		{
			SynchronizerName = name;
			TimeoutMilliseconds = timeoutMilliseconds;
		}

		public string SynchronizerName { get; }

		public int TimeoutMilliseconds { get; }
	}

	[Serializable]
	public class ReleaseSynchronizerException : Exception
	{
		public ReleaseSynchronizerException(string message) : base(message)
		{
		}

		public ReleaseSynchronizerException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
