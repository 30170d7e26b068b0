/*
 * Serializable exception type that takes only a message.
 */
using System;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
	[Serializable]
	public class OAuth2ConnectionException : Exception
	{
		public OAuth2ConnectionException(string message) : base(message) { }
	}
}
