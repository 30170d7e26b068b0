/*
 * Holds the managed-care configuration section that XmlSerializer binds to the "epic.managedcare"
 * root element: four profile ids, for incoming 270 and 276 and outgoing 271 and 277, plus two
 * switches. The file it persists to is supplied through the ConfigFile override. Equals and
 * GetHashCode define value equality. Profile ids match ignoring case and the flags must match
 * exactly, so two loaded copies of the same section compare equal.
 */
using System;
using System.Xml.Serialization;

using Epic.Release.Xml;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
	[XmlRoot( "epic.managedcare", IsNullable = false )]
	public class ManagedCareXmlConfig : InterconnectXmlConfigBase
	{
		/// <summary>
		/// Matches the XmlRoot element name so callers can find the section by the same string.
		/// </summary>
		public const string SectionName = "epic.managedcare";

		[XmlElement( "forceBatchResponseMinimumLength" )]
		public bool ForceBatchResponseMinimumLength = false;

		[XmlElement( "incoming270ProfileId" )]
		public string Incoming270ProfileId = String.Empty;

		[XmlElement( "outgoing271ProfileId" )]
		public string Outgoing271ProfileId = String.Empty;

		[XmlElement( "incoming276ProfileId" )]
		public string Incoming276ProfileId = String.Empty;

		[XmlElement( "outgoing277ProfileId" )]
		public string Outgoing277ProfileId = String.Empty;

		/// <summary>
		/// XmlSerializer runs the field initializers before reading, so this stays true when the
		/// element is absent from the file.
		/// </summary>
		[XmlElement( "applySoapPolicyToMime" )]
		public bool ApplySoapPolicyToMime = true;

		[XmlIgnore]
		public override string ConfigFile => "ManagedCare.config";

        /// <summary>
        /// The exact runtime type must match, so an instance of a derived class never equals an
        /// instance of this class even when all six values agree. Profile ids are compared
        /// ordinally ignoring case, so "ABC" and "abc" count as equal.
        /// </summary>
        public override bool  Equals(object other)
		{
			var that = other as ManagedCareXmlConfig;
			if(    that == null
				|| this.GetType() != that.GetType() )
			{
				 return false;
			}
            if(      !StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.Incoming270ProfileId, that.Incoming270ProfileId, true )
				  || !StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.Outgoing271ProfileId, that.Outgoing271ProfileId, true )
				  || !StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.Incoming276ProfileId, that.Incoming276ProfileId, true )
				  || !StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.Outgoing277ProfileId, that.Outgoing277ProfileId, true )
				  || this.ForceBatchResponseMinimumLength != that.ForceBatchResponseMinimumLength
			      || this.ApplySoapPolicyToMime != that.ApplySoapPolicyToMime )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses the same OrdinalIgnoreCase comparer as Equals, so ids differing only in case hash
		/// alike and equal objects keep equal hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			return EqualityHelper.CompositeHashCode( EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.Incoming270ProfileId )
				                                   , EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.Outgoing271ProfileId )
				                                   , EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.Incoming276ProfileId )
				                                   , EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.Outgoing277ProfileId )
			                                       , this.ForceBatchResponseMinimumLength.GetHashCode()
			                                       , this.ApplySoapPolicyToMime.GetHashCode() );
		}
	}
}
