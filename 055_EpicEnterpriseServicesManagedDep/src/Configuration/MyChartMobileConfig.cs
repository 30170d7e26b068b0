/*
 * Configuration section for the "epic.mychartmobile" root element. Only the device timeout, ticket
 * timeout and default locale are read from or written to XML. The validation and decryption keys
 * and methods are XmlIgnore, so the serializer never touches them, yet Equals and GetHashCode
 * still include them. That means two instances loaded from the same XML can differ once those
 * properties are set some other way.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;
using Epic.Release.Xml;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
	[Serializable]
	[XmlRoot( "epic.mychartmobile", IsNullable = false )]
	public class MyChartMobileConfig : InterconnectXmlConfigBase
	{
        /// <summary>
        /// Fixed list of locale codes kept out of the serialized XML by XmlIgnore.
        /// </summary>
        [XmlIgnore]
        public readonly string[] AvailableLocales = new string[] { "ar-AE", "da-DK", "en-AE", "en-AU", "en-CA", "en-GB", "en-MX",  "en-SA", "en-SG", "en-US", "en-ZA", "es-ES", "es-US", "fi-FI", "fr-FR", "hmn-US", "ht-US", "hy-US", "ko-US", "nl-NL", "pt-BR", "ru-US", "sv-SE", "tl-US", "vi-US", "zh-US-HANS", "zh-US-HANT" };
        
        /// <summary>
        /// XmlSerializer calls this constructor first, so these values remain whenever the matching
        /// element is missing from the file.
        /// </summary>
        public MyChartMobileConfig()
		{
			this.DeviceTimeout = 10;
			this.TicketTimeout = 30;
            // Takes the culture name of the running thread, for example "en-US" on a machine set
            // to that culture, rather than a fixed default.
            this.DefaultLocale = CultureInfo.CurrentCulture.ToString();
        }

        [XmlElement( "deviceTimeout" )]
		public int DeviceTimeout { get; set; }

		[XmlElement( "ticketTimeout" )]
		public int TicketTimeout { get; set; }

        [XmlElement( "defaultLocale" )]
        public string DefaultLocale { get; set; }

        /// <summary>
        /// Marked sensitive and excluded from XML, so it never appears in the written config file.
        /// </summary>
        [XmlIgnore]
		[SensitiveConfigurationData()]
		public string ValidationKey { get; set; }

		[XmlIgnore]
		[SensitiveConfigurationData()]
		public string DecryptionKey { get; set; }

		[XmlIgnore]
		public string ValidationMethod { get; set; }

		[XmlIgnore]
		public string DecryptionMethod { get; set; }

		[XmlIgnore]
		public override string ConfigFile => "MyChartMobile.config";
		
        /// <summary>
        /// The `as` cast accepts any MyChartMobileConfig, derived types included, and returns false
        /// for null or other types. Keys and methods are compared ignoring case, like the locale.
        /// </summary>
        public override bool Equals( object obj )
		{
			var that = obj as MyChartMobileConfig;

			if( that == null )
			{
				return false;
			}

			return    this.DeviceTimeout == that.DeviceTimeout
				   && this.TicketTimeout == that.TicketTimeout
				   && StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.DefaultLocale, that.DefaultLocale, true )
				   && StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.ValidationKey, that.ValidationKey, true )
				   && StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.DecryptionKey, that.DecryptionKey, true )
				   && StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.ValidationMethod, that.ValidationMethod, true )
				   && StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.DecryptionMethod, that.DecryptionMethod, true );
		}

		/// <summary>
		/// Hashes the same seven members that Equals compares, with the same case-insensitive
		/// comparer for the strings.
		/// </summary>
		public override int GetHashCode()
		{
			return EqualityHelper.CompositeHashCode(
                 this.DeviceTimeout.GetHashCode()
			   , this.TicketTimeout.GetHashCode()
			   , EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.DefaultLocale )
			   , EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.ValidationKey )
			   , EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.DecryptionKey )
			   , EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.ValidationMethod )
			   , EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.DecryptionMethod )
			   );
		}
	}
}
