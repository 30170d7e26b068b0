/*
 * Serializable exception type that takes only a message.
 */
using System;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
	[Serializable]
	public class OAuth2LoginException : Exception
	{
		public OAuth2LoginException(string message) : base(message) { }
	}
}
