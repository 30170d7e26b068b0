/*
 * Data contract for a CDN resource list that carries its expiration as text.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.Nebula
{
	[DataContract]
	public class GetListResponse
	{
		[DataMember]
		public string ExpirationString { get; set; }
		/// <summary>
		/// Parsed on every read and converted to UTC; text that cannot be parsed throws.
		/// </summary>
		public DateTime Expiration
		{
			get { return DateTime.Parse(ExpirationString).ToUniversalTime(); }
		}

		[DataMember]
		public CdnEntry[] Entries { get; set; }
	}
}
