/*
 * Data contract holding a path, an encryption key and a file-log path returned by a command.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.DumpTruckInformation
{
	[Serializable, DataContract]
	public class GetDumpTruckInformationResponse
	{
		[DataMember]
		public string Path { get; set; }
		[DataMember]
		public string EncryptionKey { get; set; }
		[DataMember]
		public string FilelogPath { get; set; }
    }
}
