using System;
using System.ComponentModel;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// What GlobalCultureInfoManager needs from the program that hosts it: the settings files of
    /// the countries and locales, the session's locale and the current time.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface IInternationalizationProviderBase
    {
        /// <summary>Index of the country settings version the session uses.</summary>
        int CountryVersion { get; set; }

        /// <summary>Index of the locale settings version the session uses.</summary>
        int LocaleVersion { get; set; }

        /// <summary>The session's locale name (for example "en-US").</summary>
        string Locale { get; }

        /// <summary>Looks up the session's locale and sets <see cref="Locale"/>.</summary>
        void LookUpAndSetLocale();

        /// <summary>The current time of the session.</summary>
        DateTime GetCurrentTime();

        /// <summary>Returns the country settings XML of a country.</summary>
        string LoadCountryInfo(string countryId);

        /// <summary>Returns the locale settings XML of a locale.</summary>
        string LoadLocaleInfo(string localeId);
    }

    /// <summary>
    /// A provider that hands over all locales and the system country at initialization.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface IInternationalizationProvider : IInternationalizationProviderBase
    {
        GlobalCultureInfoManager.InitializationData Initialize();
    }

    /// <summary>
    /// A provider whose initialization takes arguments (whether to load the XML directly).
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface IInternationalizationProvider2 : IInternationalizationProviderBase
    {
        GlobalCultureInfoManager.InitializationData Initialize(InternationalizationProviderArgs args);
    }
}
