/*
 * Holds a list of painter overrides, each pairing a record id with a format, and gives both the
 * list and its entries value equality. Entries compare their two strings case-insensitively, and
 * the wrapper compares its lists through the shared equality helper, calling each entry's Equals.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using Epic.Release.Data;

	[Serializable]
	public class PainterPluginOverrideSettings
	{
		public PainterPluginOverrideSettings()
		{
			PainterOverrides = new List<PainterOverrides>();
		}

		[XmlArray("PainterOverrides")]
		[XmlArrayItem("Override")]
		public List<PainterOverrides> PainterOverrides { get; set; }

		public override bool Equals(object obj)
		{
			var other = obj as PainterPluginOverrideSettings;
			if (other == null)
			{
				return false;
			}

			// The default comparer calls PainterOverrides.Equals, so lists whose entries differ
			// only in letter case count as equal.
			return EqualityHelper.AreEnumerablesEqual(EqualityComparer<PainterOverrides>.Default, PainterOverrides, other.PainterOverrides, false);
		}

		public override int GetHashCode()
		{
			return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetCollectionHashCode(null, PainterOverrides));
		}
	}

	[Serializable]
	public class PainterOverrides
	{
		[XmlAttribute("RecordId")]
		public string RecordId { get; set; }

		[XmlAttribute("Format")]
		public string Format { get; set; }

		public override bool Equals(object obj)
		{
			var other = obj as PainterOverrides;
			if (other == null)
			{
				return false;
			}

			return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, RecordId, other.RecordId, false) && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Format, other.Format, false);
		}

		public override int GetHashCode()
		{
			// Both parts use the same ordinal ignore-case comparer as Equals, so "PDF" and "pdf"
			// hash the same.
			return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, RecordId),
				EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Format));
		}
	}
}
