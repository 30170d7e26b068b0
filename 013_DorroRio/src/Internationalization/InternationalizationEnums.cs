using System.ComponentModel;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Relative date shortcuts ("t+1", "mb", ...). The numbers are the line numbers of the
    /// shortcut group (1000) in the locale settings file.
    /// </summary>
    public enum DateShortcuts
    {
        Invalid = 0,
        Today = 1,
        Week = 2,
        Month = 3,
        MonthBegin = 4,
        MonthEnd = 5,
        Year = 6,
        Start = 7,
        YearBegin = 8,
        YearEnd = 9,
        WeekBegin = 10,
        WeekEnd = 11,
        GestationalAge = 12,
    }

    /// <summary>
    /// Relative time shortcuts ("n", "h"). The numbers are the line numbers of the shortcut
    /// group (1200) in the locale settings file.
    /// </summary>
    public enum TimeShortcuts
    {
        Invalid = 0,
        Minute = 1,
        Hour = 2,
    }

    /// <summary>
    /// Date display types (DATE_DISPTYP of group 2050 in the country settings file).
    /// </summary>
    public enum DateFormats
    {
        defaultFormat = 1,
    }

    /// <summary>
    /// Time display types (TIME_DISPTYP of group 2060 in the country settings file). The
    /// names spell the pattern: "colon" for ':', "_ampm" for a full and "_ap" for a one letter
    /// AM/PM designator.
    /// </summary>
    public enum TimeFormats
    {
        defaultFormat = 1,
        HHcolonMM,
        HHcolonMM_ampm,
        HHcolonMM_ap,
        HcolonMM_ampm,
        HcolonMM_ap,
        HHcolonMMcolonSS,
        HHcolonMMcolonSS_ampm,
        HHcolonMMcolonSS_ap,
        HcolonMMcolonSS_ampm,
        HcolonMMcolonSS_ap,
        HHMM,
        HHMM_ampm,
        HHMM_ap,
        HMM_ampm,
        HMM_ap,
        HH,
        HH_ampm,
        HH_ap,
        H_ampm,
        H_ap,
    }

    /// <summary>
    /// Time duration formats (TMD_US_FMT of group 1160 in the locale settings file).
    /// Hcolon_MMcolonSS is not read from the file: it is built from HcolonMMcolonSS with the
    /// hours in brackets ("[H:]mm:ss").
    /// </summary>
    public enum TimeDurationFormats
    {
        Hcolon_MMcolonSS = 0,
        HcolonMMcolonSS = 1,
    }

    /// <summary>
    /// Address fields, by their field number in the address layouts of the settings files.
    /// </summary>
    public enum AddressLabels
    {
    }

    /// <summary>
    /// Name format ids (NAME_FORMAT in group 19000 of the country settings file).
    /// </summary>
    public enum NameFormatID
    {
    }

    /// <summary>
    /// Conjunction rule types (CONJRULE in the locale settings file).
    /// </summary>
    public enum ConjunctionRuleType
    {
    }

    /// <summary>
    /// Categories of conjunction rules (ENGLISHCONJ in the locale settings file).
    /// </summary>
    public enum ConjunctionRuleEnglishName
    {
    }

    /// <summary>
    /// Negative number patterns; the values are those of NumberFormatInfo.NumberNegativePattern,
    /// the descriptions the pattern text the country settings file holds.
    /// </summary>
    public enum NumberNegativePattern
    {
        [Description("(n)")] InParenthesesNumber = 0,
        [Description("-n")] MinusNumber = 1,
        [Description("- n")] MinusSpaceNumber = 2,
        [Description("n-")] NumberMinus = 3,
        [Description("n -")] NumberSpaceMinus = 4,
    }

    /// <summary>
    /// Negative currency patterns; the values are those of NumberFormatInfo.CurrencyNegativePattern.
    /// </summary>
    public enum CurrencyNegativePattern
    {
        [Description("($n)")] InParenthesesSymbolNumber = 0,
        [Description("-$n")] MinusSymbolNumber = 1,
        [Description("$-n")] SymbolMinusNumber = 2,
        [Description("$n-")] SymbolNumberMinus = 3,
        [Description("(n$)")] InParenthesesNumberSymbol = 4,
        [Description("-n$")] MinusNumberSymbol = 5,
        [Description("n-$")] NumberMinusSymbol = 6,
        [Description("n$-")] NumberSymbolMinus = 7,
        [Description("-n $")] MinusNumberSpaceSymbol = 8,
        [Description("-$ n")] MinusSymbolSpaceNumber = 9,
        [Description("n $-")] NumberSpaceSymbolMinus = 10,
        [Description("$ n-")] SymbolSpaceNumberMinus = 11,
        [Description("$ -n")] SymbolSpaceMinusNumber = 12,
        [Description("n- $")] NumberMinusSpaceSymbol = 13,
        [Description("($ n)")] InParenthesesSymbolSpaceNumber = 14,
        [Description("(n $)")] InParenthesesNumberSpaceSymbol = 15,
    }

    /// <summary>
    /// Positive currency patterns; the values are those of NumberFormatInfo.CurrencyPositivePattern.
    /// </summary>
    public enum CurrencyPositivePattern
    {
        [Description("$n")] SymbolNumber = 0,
        [Description("n$")] NumberSymbol = 1,
        [Description("$ n")] SymbolSpaceNumber = 2,
        [Description("n $")] NumberSpaceSymbol = 3,
    }

    /// <summary>
    /// Negative percent patterns; the values are those of NumberFormatInfo.PercentNegativePattern.
    /// </summary>
    public enum PercentNegativePattern
    {
        [Description("-n %")] MinusNumberSpacePercent = 0,
        [Description("-n%")] MinusNumberPercent = 1,
        [Description("-%n")] MinusPercentNumber = 2,
        [Description("%-n")] PercentMinusNumber = 3,
        [Description("%n-")] PercentNumberMinus = 4,
        [Description("n-%")] NumberMinusPercent = 5,
        [Description("n%-")] NumberPercentMinus = 6,
        [Description("-% n")] MinusPercentSpaceNumber = 7,
        [Description("n %-")] NumberSpacePercentMinus = 8,
        [Description("% n-")] PercentSpaceNumberMinus = 9,
        [Description("% -n")] PercentSpaceMinusNumber = 10,
        [Description("n- %")] NumberMinusSpacePercent = 11,
    }

    /// <summary>
    /// Positive percent patterns; the values are those of NumberFormatInfo.PercentPositivePattern.
    /// </summary>
    public enum PercentPositivePattern
    {
        [Description("n %")] NumberSpacePercent = 0,
        [Description("n%")] NumberPercent = 1,
        [Description("%n")] PercentNumber = 2,
        [Description("% n")] PercentSpaceNumber = 3,
    }
}
