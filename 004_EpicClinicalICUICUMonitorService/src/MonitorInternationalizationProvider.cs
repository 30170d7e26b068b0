using System;
using System.Globalization;
using DorroRio.Internationalization;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Hands the monitor's session to GlobalCultureInfoManager: the locale of the machine's
    /// culture, the monitor's clock, and the country and locale settings files the server holds
    /// (commands LoadCountryInfo and LoadLocaleInfo).
    /// </summary>
    public class MonitorInternationalizationProvider : IInternationalizationProvider
    {
        public int CountryVersion { get; set; }

        public int LocaleVersion { get; set; }

        public string Locale { get; private set; }

        public void LookUpAndSetLocale()
        {
            Locale = CultureInfo.CurrentCulture.Name;
        }

        public DateTime GetCurrentTime()
        {
            return TimeUtilities.Now;
        }

        public string LoadCountryInfo(string countryId)
        {
            return (ServiceLayer.Instance.ExecuteCommand("LoadCountryInfo", "^CountryID=" + countryId) as LoadSettingsFileResponse)?.SettingsXml;
        }

        public string LoadLocaleInfo(string localeId)
        {
            return (ServiceLayer.Instance.ExecuteCommand("LoadLocaleInfo", "^LocaleID=" + localeId) as LoadSettingsFileResponse)?.SettingsXml;
        }

        public GlobalCultureInfoManager.InitializationData Initialize()
        {
            LookUpAndSetLocale();
            var data = new GlobalCultureInfoManager.InitializationData { CountryInfo = LoadCountryInfo(string.Empty) };
            string localeId = CultureInfo.CurrentCulture.LCID.ToString(CultureInfo.InvariantCulture);
            data.LocaleInfo.Add(localeId, LoadLocaleInfo(localeId));
            return data;
        }
    }
}
