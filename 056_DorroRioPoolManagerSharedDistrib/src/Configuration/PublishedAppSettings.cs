/*
 * Published-application subsection of the pool configuration. ApplicationEnumerationMethod decides
 * which connection fields apply: Dependency attributes tie StoreUrl, StoreBrowseUrl,
 * NetscalerGateway and RdshServer to specific method values, and the constructor starts the method
 * at StoreBrowseLocal. Equals and GetHashCode cover seven properties but leave out StoreName, so
 * two instances that differ only in StoreName are equal.
 */
using System;
using Epic.Release.Data;
using Epic.Release.Generation;
using Epic.Release.Generation.Attributes;
using LabelDisplayNameAttribute = Epic.Release.Generation.Attributes.LabelDisplayNameAttribute;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
	[Subsection("Published Application Settings"), HelpLink("3869028"), Serializable]
	public class PublishedAppSettings : IPublishedAppSettings
	{
		[LabelDisplayName("Application enumeration method"), InputType(InputType.Select), 
		 Options(typeof(ApplicationEnumerationMethod), OptionsValueType.Values)]
		public ApplicationEnumerationMethod ApplicationEnumerationMethod { get; set; }

		/// <summary>
		/// StoreUrl's Dependency passes false with Rdsh. StoreBrowseUrl and NetscalerGateway pass
		/// true with their own method. RdshServer omits the flag.
		/// </summary>
		[LabelDisplayName("Store URL"), InputType(InputType.Text), Dependency("ApplicationEnumerationMethod", false, ApplicationEnumerationMethod.Rdsh, DependencyBehaviorType.ToEnable)]
		public string StoreUrl { get; set; }

		[LabelDisplayName("Discovery URL"), InputType(InputType.Text), Dependency("ApplicationEnumerationMethod", true, ApplicationEnumerationMethod.StoreBrowse, DependencyBehaviorType.ToEnable)]
		public string StoreBrowseUrl { get; set; }

		[LabelDisplayName("NSG FQDN"), InputType(InputType.Text), Dependency("ApplicationEnumerationMethod", true, ApplicationEnumerationMethod.Netscaler, DependencyBehaviorType.ToEnable)]
		public string NetscalerGateway { get; set; }

		[LabelDisplayName("Server"), InputType(InputType.Text), Dependency("ApplicationEnumerationMethod", ApplicationEnumerationMethod.Rdsh, DependencyBehaviorType.ToEnable)]
		public string RdshServer { get; set; }

		/// <summary>
		/// The only property marked Validation(Required).
		/// </summary>
		[LabelDisplayName("Application name"), InputType(InputType.Text), Validation(ValidationType.Required)]
		public string ApplicationName { get; set; }

		[LabelDisplayName("Application display name"), InputType(InputType.Text), 
		 HelpText("User-friendly name for the Warp Drive login screen")]
		public string ApplicationDisplayName { get; set; }

		[LabelDisplayName("Store name"), InputType(InputType.Text)]
		public string StoreName { get; set; }

		public PublishedAppSettings()
		{
			// A new instance starts at StoreBrowseLocal rather than at whatever the enum's zero
			// value is.
			ApplicationEnumerationMethod = ApplicationEnumerationMethod.StoreBrowseLocal;
		}

		public override bool Equals(object obj)
		{
			// Null, or any object not assignable to PublishedAppSettings, returns false.
			var other = obj as PublishedAppSettings;

			if (other == null)
			{
				return false;
			}

			// URLs, the gateway and the server compare case-insensitively, while both application
			// names compare exactly. Example: RdshServer "SRV01" matches "srv01", but
			// ApplicationName "Report" does not match "report".
			return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, StoreUrl, other.StoreUrl) &&
				   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, StoreBrowseUrl, other.StoreBrowseUrl) &&
				   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, NetscalerGateway,
					   other.NetscalerGateway) &&
				   EqualityHelper.AreStringsEqual(StringComparer.Ordinal, ApplicationDisplayName,
					   other.ApplicationDisplayName) &&
				   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, RdshServer,
					   other.RdshServer) &&
				   EqualityHelper.AreStringsEqual(StringComparer.Ordinal, ApplicationName, other.ApplicationName) &&
				   ApplicationEnumerationMethod == other.ApplicationEnumerationMethod;
		}

		public override int GetHashCode()
		{
			// Pairs each string with the same comparer Equals uses for it, and StoreName is left
			// out here as well, keeping hashing in line with equality.
			return
				EqualityHelper.CompositeHashCode(new[]
				{
					EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, StoreUrl),
					EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, StoreBrowseUrl),
					EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, NetscalerGateway),
					EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, ApplicationDisplayName),
					EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, RdshServer),
					EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, ApplicationName),
					ApplicationEnumerationMethod.GetHashCode()
				});
		}
	}
}
