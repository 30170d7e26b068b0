using System;
using DorroRio.Attributes;
using Epic.Release.Communication.OperationalDatabase;

namespace Epic.Release.Communication.OperationalDatabase.EcfCommands
{
	/// <summary>
	///  Response for those command which return empty.
	/// </summary>
	[Serializable]
	[DataSynchronizationContract(ClientSynchronizationMode.None, DatabaseSynchronizationMode.Always)]
	public class NoResponse
	{
	} // end public class - NoResponse
} // end namespace - Epic.Release.Communication.OperationalDatabase.EcfCommands
