/*
 * Serializable record of one update's name, product name and level, as held in RegisterRequest's
 * client dependency list.
 */
using System;
using System.Runtime.Serialization;
using Epic.Release.Versioning;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
	[Serializable]
	[DataContract]
	public sealed class UpdateData
	{
		public UpdateData()
		{

		}

		/// <summary>
		/// The level comes from the minor part of the update's parent version; for example, a
		/// parent version of 8.4 gives IULevel 4.
		/// </summary>
		public UpdateData(Update update) : this(update.Name, update.ProductName, update.ParentVersion.Minor)
		{

		}

		public UpdateData(string name, string productName, int iuLevel)
		{
			this.Name = name;
			this.ProductName = productName;
			this.IULevel = iuLevel;
		}

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string ProductName { get; set; }

		[DataMember]
		public int IULevel { get; set; }
	}
}
