using System;

namespace DorroRio.Security.KeyInfrastructure
{
	public interface IKeyInfrastructure
	{
		/// <summary>
		/// Identifies the distributed key behind a signature and is returned with it in
		/// AuthenticationData.
		/// </summary>
		String DistributedGuid
		{
			get;
		}

		/// <summary>
		/// returns a copy of the raw byte[] of the Distributed Private Key.
		/// </summary>
		/// <returns></returns>
		byte[] GetDistributedPrivateKey();

		/// <summary>
		/// Method to retrieve the standard signed authentication data.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		AuthenticationData GetAuthenticationData(string data);
	}
}
