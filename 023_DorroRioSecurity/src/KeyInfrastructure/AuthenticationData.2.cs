/*
 * Holds a distributed GUID string and a Base64 signature, both set once in the constructor and
 * exposed only through read-only properties.
 */
namespace DorroRio.Security.KeyInfrastructure
{
	public class AuthenticationData
	{
		private string _distributedGUID;
		private string _base64EncodedSignature;
		
		public AuthenticationData(string distributedGuid, string base64EncodedSignature)
		{
			this._distributedGUID = distributedGuid;
			this._base64EncodedSignature = base64EncodedSignature;
		}

		public string DistributedGuid
		{
			get
			{
				return this._distributedGUID;
			}
		}

		public string Base64EncodedSignature
		{
			get
			{
				return this._base64EncodedSignature;
			}
		}
	}
}
