namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
    using System.Xml.Serialization;

    /// <summary>
	/// Represents the EPS configuration data for Third party output integrations
	/// </summary>
	[Serializable]
	public class ThirdPartyOutputSettings
	{
		/// <summary>
		/// Defines EPS's settings for a third party output integration
		/// </summary>
		public ThirdPartyOutputSettings()
		{
		}

		/// <summary>
		/// Flag indicating whether the third party output integration is enabled.
		/// </summary>
		[XmlElement]
		public bool Enabled { get; set; }

		/// <summary>
		/// Represents the E0ID of the SendJob stored procedure.
		/// </summary>
		[XmlElement]
		public int? SendJobE0AID { get; set; }

		/// <summary>
		/// Represents the E0ID of the BatchOpen stored procedure.
		/// </summary>
		[XmlElement]
		public int? BatchOpenE0AID { get; set; }

		/// <summary>
		/// Represents the E0ID of the BatchClose stored procedure.
		/// </summary>
		[XmlElement]
		public int? BatchCloseE0AID { get; set; }

		/// <summary>
		/// Flag indicating support for status feedback.
		/// </summary>
		[XmlElement]
		public bool SupportsStatusFeedback { get; set; }
	}
}
