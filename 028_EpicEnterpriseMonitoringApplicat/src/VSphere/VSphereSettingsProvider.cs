/*
 * Reads the vSphere SSO settings XML stored under a fixed key through MiscTableDAC, deserializes
 * it into a settings list and returns that list's entries. If the stored value is null or empty,
 * or the deserialized list has no entries array, the result is an empty array. A parse failure is
 * rethrown as a VSphereException with no URL.
 */
using System;
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
 
namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	internal class VSphereSettingsProvider : IVSphereSettingsProvider
	{
		private const string vSphereSettingsKey = "vSphereSettings";
		private readonly Func<MiscTableDAC> _miscTableDac;
 
		public VSphereSettingsProvider() : this(MiscTableDAC.GetInstance)
		{
		}
 
		internal VSphereSettingsProvider(Func<MiscTableDAC> miscTableDac)
		{
			_miscTableDac = miscTableDac ?? throw new ArgumentNullException(nameof(miscTableDac));
		}
 
		public IReadOnlyList<vSphereSSOSettings> GetSettings()
		{
			string settingsXml;
			// The DAC is disposed before deserialization, so it is not held while the XML is
			// parsed.
			using (var miscTableDac = _miscTableDac())
			{
				settingsXml = miscTableDac.SelectKeyValue(vSphereSettingsKey);
			}
 
			vSphereSSOSettingsList result = null;
			if (!string.IsNullOrEmpty(settingsXml))
			{
				try
				{
					result = settingsXml.Deserialize<vSphereSSOSettingsList>();
				}
				catch (Exception ex)
				{
					throw VSphereCommon.BuildVSphereException(ex, null);
				}
			}
 
			return result?.settingsList ?? new vSphereSSOSettings[0];
		}
	}
}
