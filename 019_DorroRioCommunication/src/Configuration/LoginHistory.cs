using System;
using System.Runtime.Serialization;
using DorroRio.Communication;
using DorroRio.Serialization;

namespace DorroRio.Communication.Configuration
{
	/// <summary>
	/// Stores login history information received from the server during log-in.
	/// </summary>
	[DataContract]
    [Serializable]
    public sealed class LoginHistory
	{

		/// <summary>
		/// The date of the user's last successful login
		/// </summary>
		[DataMember]
		public string LoginDate { get; internal set; }

		/// <summary>
		/// The number of failed logins since the user's last successful login
		/// </summary>
		[DataMember]
		public int FailedLoginAttempts { get; internal set; }

        /// <summary>
        /// Constructs a new LoginHistory class.
        /// </summary>
        public LoginHistory()
        {
        }
    }
}
