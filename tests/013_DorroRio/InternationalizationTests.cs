using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorroRio;
using DorroRio.Internationalization.NameEdit;
using DorroRio.Extensions;
using DorroRio.Internationalization;
using Xunit;

namespace Proofs.Tests.DorroRioCore
{
    /// <summary>The session provider a host program implements: here it hands over one country and one locale file.</summary>
    internal sealed class SettingsProvider : IInternationalizationProvider
    {
        public static readonly DateTime Now = new DateTime(2021, 7, 15, 10, 30, 0);

        public int CountryVersion { get; set; }
        public int LocaleVersion { get; set; }
        public string Locale { get; private set; }
        public void LookUpAndSetLocale() => Locale = "en-US";
        public DateTime GetCurrentTime() => Now;
        public string LoadCountryInfo(string countryId) => Country;
        public string LoadLocaleInfo(string localeId) => LocaleFile;

        public GlobalCultureInfoManager.InitializationData Initialize()
        {
            var data = new GlobalCultureInfoManager.InitializationData { CountryInfo = Country };
            data.LocaleInfo.Add("1033", LocaleFile);
            return data;
        }

        private static string V(string name, string value) => $"<{name} value=\"{value}\"/>";
        private static string Group(int number, params string[] lines)
        {
            var sb = new StringBuilder($"<RELATED_GROUP number=\"{number}\">");
            for (int i = 0; i < lines.Length; i++) sb.Append($"<line number=\"{i + 1}\">{lines[i]}</line>");
            return sb.Append("</RELATED_GROUP>").ToString();
        }

        private static readonly string[] Months = { "Januar", "Februar", "März", "April", "Mai", "Juni", "Juli", "August", "September", "Oktober", "November", "Dezember" };
        private static readonly string[] Days = { "Sonntag", "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag" };

        public static readonly string Country = "<COUNTRY>" + V("COUNTRY_NAME", "Testland") + V("CC_PTR", "TST") +
            Group(120, V("LOCALE_ID", "1033")) +
            V("DEC_SEP", ",") + V("GROUP_SEP", ".") + V("NUM_DECIMAL", "2") + V("NUM_GROUPSIZ", "3") + V("NEG_PATTERN", "-n") +
            V("CURR_SYMBOL", "€") + V("CURR_DECIMAL", "2") + V("CUR_MINUS", "-n $") + V("CURR_NEG_FMT", "($ n)") + V("CURR_POS_FMT", "n $") +
            V("PERC_SYMBOL", "%") + V("PERC_DECIMAL", "1") + V("PERC_GROUPSZ", "3") + V("PERC_NEG_FMT", "-n %") + V("PERC_POS_FMT", "n %") +
            V("LIST_SEP", ",") + V("LIST_SPACES", "1") + V("RANGE_SEP", "-") + V("RANGE_SPACES", "0") +
            V("WKEND_FIRST", "7") + V("FDOW", "1") + V("TIME_SEP", ":") + V("DATE_SEP", "/") + V("DATE_GHSTXT", "mm/dd/yyyy") +
            Group(1040, V("DATE_DISPTYP", "1") + V("DATE_CTRYPAT", "d.M.yyyy")) +
            Group(2060, V("TIME_DISPTYP", "1") + V("TIME_CTRYPAT", "h:mm tt")) +
            Group(7100) + Group(7200) + Group(7300) + Group(7400) +
            Group(19000, V("NAME_FORMAT", "1") + V("NAME_FMT_SEG", "1-3") + V("NAME_FMT_MD1", "1-9")) +
            Group(19100, V("NAME_FIELD", "3") + V("NAME_FLD_REQ", "1"), V("NAME_FIELD", "1") + V("NAME_FLD_REQ", "2")) +
            "</COUNTRY>";

        public static readonly string LocaleFile = "<LOCALE>" + V("SUBSCRIPT", "EN-US") +
            Group(1000, V("DATE_KEYS", "T"), V("DATE_KEYS", "W"), V("DATE_KEYS", "M"), V("DATE_KEYS", "MB"), V("DATE_KEYS", "ME"), V("DATE_KEYS", "Y"),
                V("DATE_KEYS", "S"), V("DATE_KEYS", "YB"), V("DATE_KEYS", "YE"), V("DATE_KEYS", "WB"), V("DATE_KEYS", "WE"), V("DATE_KEYS", "GA")) +
            Group(1200, V("TIME_KEYS", "N"), V("TIME_KEYS", "H")) +
            Group(1160, V("TMD_US_FMT", "1") + V("TMD_LOCALE", "H:mm:ss")) +
            Group(5000) + V("TIME_AM", "AM") + V("TIME_PM", "PM") +
            Group(2000, Months.Select((m, i) => V("MONTH_NUMBER", (i + 1).ToString()) + V("MONTH_NAME", m) + V("MONTH_ABBR", m.Substring(0, 3))).ToArray()) +
            Group(3000, Days.Select((d, i) => V("DAY_NUMBER", (i + 1).ToString()) + V("DAY_NAME", d) + V("DAY_ABBR", d.Substring(0, 2))).ToArray()) +
            "</LOCALE>";
    }

    public class InternationalizationTests
    {
        private static readonly object InitLock = new object();

        internal static void EnsureInitialized()
        {
            lock (InitLock)
            {
                if (!GlobalCultureInfoManager.IsInitialized())
                {
                    GlobalCultureInfoManager.Initialize(new SettingsProvider());
                    if (GlobalCultureInfoManager.InitializationException != null) throw GlobalCultureInfoManager.InitializationException;
                }
                GlobalCultureInfoManager.InitializeSession();
            }
        }

        [Fact]
        public void Initialize_LoadsTheCountryAndLocaleOfTheSession()
        {
            EnsureInitialized();
            Assert.Equal("EN-US", LocaleInfo.Current.LocaleName);
            Assert.Equal("Testland", CountryInfo.Current.CountryName);
            Assert.Equal("Juli", LocaleInfo.Current.MonthNames[6]);
        }

        [Fact]
        public void Dates_FormatWithTheCountryPattern_AndRelativeDatesParse()
        {
            EnsureInitialized();
            Assert.Equal("15.7.2021", SettingsProvider.Now.ToString(CountryInfo.Current.GetDateFormat(), UserCultureInfo.Current));
            Assert.Equal("Donnerstag", SettingsProvider.Now.ToString("dddd", UserCultureInfo.Current));
            Assert.Equal("Juli 2021", SettingsProvider.Now.ToString("MMMM yyyy", UserCultureInfo.Current));

            Assert.Equal(new DateTime(2021, 7, 16), RelativeDate.FromLocaleString("t+1").ToDateTime());
            Assert.Equal(new DateTime(2021, 7, 1), RelativeDate.FromLocaleString("mb").ToDateTime());
            Assert.Equal(new DateTime(2021, 8, 31), RelativeDate.FromLocaleString("me+1").ToDateTime());
            Assert.Equal(new DateTime(2020, 7, 15), RelativeDate.FromLocaleString("y-1").ToDateTime());
            Assert.Equal("Y-1", RelativeDate.FromLocaleString("y-1").ToLocaleString());
            Assert.Throws<ArgumentException>(() => RelativeDate.FromLocaleString("zz+1"));

            Assert.Equal(new DateTime(2021, 7, 15, 12, 30, 0), RelativeTime.FromLocaleString("h+2").ToDateTime(false));
            Assert.Equal(new DateTime(2021, 7, 15, 11, 0, 0), RelativeTime.FromLocaleString("n+30").ToDateTime(false));
            Assert.Throws<ArgumentException>(() => RelativeTime.FromLocaleString("h+1.5"));
            Assert.Throws<ArgumentException>(() => RelativeTime.FromLocaleString("q+1"));
        }

        [Fact]
        public void Numbers_FormatAndParseWithTheCountrySettings()
        {
            EnsureInitialized();
            Assert.Equal("1.234,57 €", 1234.567m.ToCurrencyString());
            Assert.Equal("-1.234,50 €", (-1234.5m).ToCurrencyString());
            Assert.Equal("(€ 1.234,50)", (-1234.5m).ToCurrencyString(true, true, true, false));
            Assert.Equal("25,6 %", 0.256.ToPercentString());
            Assert.Equal(1234.5m, decimal.Parse("1.234,5", UserCultureInfo.Current));
        }

        [Fact]
        public void CurrencyRound_OffsetIsTakenFromTheAmountAtCurrencyDigits()
        {
            EnsureInitialized();
            Assert.Equal(1.20m, 1.236m.CurrencyRound(RoundOption.RoundDown, 0.05m, out decimal down));
            Assert.Equal(-0.03m, down);
            Assert.Equal(1.25m, 1.236m.CurrencyRound(RoundOption.RoundUp, 0.05m, out decimal up));
            Assert.Equal(0.01m, up);
        }

        [Fact]
        public void NameEditLabel_WithoutNameLabels_GivesTheFieldName()
        {
            EnsureInitialized();
            Assert.Equal("LastName", LocaleInfo.Current.NameEditLabel(NameItems.LastName, false));
        }

        [Fact]
        public void Durations_ShowHoursOnlyWhenThereAreAny()
        {
            EnsureInitialized();
            Assert.Equal("1:02:03", new TimeSpan(1, 2, 3).FormatTimeDuration());
            Assert.Equal("02:03", new TimeSpan(0, 2, 3).FormatTimeDuration());
            Assert.Equal("0:02:03", new TimeSpan(0, 2, 3).FormatTimeDuration(TimeDurationFormats.HcolonMMcolonSS));
        }

        [Fact]
        public void Names_FollowTheCountryNameFormatAndFields()
        {
            EnsureInitialized();
            var nameEdit = CountryInfo.Current.NameEdit;
            var format = nameEdit.FormatInfo.Values.Single();
            var parts = new Dictionary<NameItems, string> { { NameItems.LastName, "Smith" }, { NameItems.FirstName, "John" } };
            var name = string.Concat(format.FormatInfoDict.Select(p => p.Value.Aggregate(parts[p.Key], (piece, m) => NameFormat.ApplyModifier(piece, m, 1))));
            Assert.Equal("SMITH, John", name);

            Assert.Equal(new[] { NameItems.FirstName, NameItems.LastName }, nameEdit.NameFieldElements.Select(f => f.NameItem).ToArray());
            Assert.Equal(FieldRequirement.Required, nameEdit.NameFieldElements[0].Requirement);
            Assert.Equal(FieldRequirement.Recommended, nameEdit.NameFieldElements[1].Requirement);
            Assert.Equal(NameEditFieldType.SingleLineText, nameEdit.NameFieldElements[0].GetNameFieldType());
        }
    }
}
