/*
 * Plain result of a bulk registration: success flag, error message, client GUID and expiration
 * time.
 */
using System;

namespace Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure
{
	public class BulkRegisterResult
	{
		public bool Succeed { get; set; }
		public string ErrorMessage { get; set; }
		public Guid ClientGuid { get; set; }
		public DateTime ExpirationTime { get; set; }
	}
}
