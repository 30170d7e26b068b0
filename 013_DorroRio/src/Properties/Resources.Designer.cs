#pragma warning disable 1591

namespace DorroRio.Properties {
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DorroRio.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AddressInfoBase_DuplicateAddressLabel {
            get {
                return ResourceManager.GetString("AddressInfoBase_DuplicateAddressLabel", resourceCulture);
            }
        }
        
        internal static string CondensedAddNotFound {
            get {
                return ResourceManager.GetString("CondensedAddNotFound", resourceCulture);
            }
        }
        
        internal static string CountryInfo_CountryInfoUnavailable {
            get {
                return ResourceManager.GetString("CountryInfo_CountryInfoUnavailable", resourceCulture);
            }
        }
        
        internal static string CountryInfo_UndefinedAddressCountry {
            get {
                return ResourceManager.GetString("CountryInfo_UndefinedAddressCountry", resourceCulture);
            }
        }
        
        internal static string CountryInfo_UndefinedSystemAddressCountry {
            get {
                return ResourceManager.GetString("CountryInfo_UndefinedSystemAddressCountry", resourceCulture);
            }
        }
        
        internal static string DatePatternsNotSet {
            get {
                return ResourceManager.GetString("DatePatternsNotSet", resourceCulture);
            }
        }
        
        internal static string DiscreteCondensedAddNotFound {
            get {
                return ResourceManager.GetString("DiscreteCondensedAddNotFound", resourceCulture);
            }
        }
        
        internal static string DiscreteFullAddressInfoNotFound {
            get {
                return ResourceManager.GetString("DiscreteFullAddressInfoNotFound", resourceCulture);
            }
        }
        
        internal static string FieldCannotBeNullE4KXml {
            get {
                return ResourceManager.GetString("FieldCannotBeNullE4KXml", resourceCulture);
            }
        }
        
        internal static string FormalAddNotFound {
            get {
                return ResourceManager.GetString("FormalAddNotFound", resourceCulture);
            }
        }
        
        internal static string FullAddressInfoNotFound {
            get {
                return ResourceManager.GetString("FullAddressInfoNotFound", resourceCulture);
            }
        }
        
        internal static string FullAddressInvalid {
            get {
                return ResourceManager.GetString("FullAddressInvalid", resourceCulture);
            }
        }
        
        internal static string GlobalCultureInfoManager_CountryInfoNotAvailable {
            get {
                return ResourceManager.GetString("GlobalCultureInfoManager_CountryInfoNotAvailable", resourceCulture);
            }
        }
        
        internal static string GlobalCultureInfoManager_LocaleNotSupported {
            get {
                return ResourceManager.GetString("GlobalCultureInfoManager_LocaleNotSupported", resourceCulture);
            }
        }
        
        internal static string GlobalCultureInfoManager_NoSupportedLocales {
            get {
                return ResourceManager.GetString("GlobalCultureInfoManager_NoSupportedLocales", resourceCulture);
            }
        }
        
        internal static string GlobalCultureInfoManager_UnknownLocaleID {
            get {
                return ResourceManager.GetString("GlobalCultureInfoManager_UnknownLocaleID", resourceCulture);
            }
        }
        
        internal static string InformalAddressInfoNotFound {
            get {
                return ResourceManager.GetString("InformalAddressInfoNotFound", resourceCulture);
            }
        }
        
        internal static string InvalidCountryCode {
            get {
                return ResourceManager.GetString("InvalidCountryCode", resourceCulture);
            }
        }
        
        internal static string InvalidDatePattern {
            get {
                return ResourceManager.GetString("InvalidDatePattern", resourceCulture);
            }
        }
        
        internal static string InvalidDateShortcutEnum {
            get {
                return ResourceManager.GetString("InvalidDateShortcutEnum", resourceCulture);
            }
        }
        
        internal static string InvalidDayOfWeek {
            get {
                return ResourceManager.GetString("InvalidDayOfWeek", resourceCulture);
            }
        }
        
        internal static string InvalidDecimalPlaces {
            get {
                return ResourceManager.GetString("InvalidDecimalPlaces", resourceCulture);
            }
        }
        
        internal static string InvalidDefaultBhvr {
            get {
                return ResourceManager.GetString("InvalidDefaultBhvr", resourceCulture);
            }
        }
        
        internal static string InvalidElement {
            get {
                return ResourceManager.GetString("InvalidElement", resourceCulture);
            }
        }
        
        internal static string InvalidElementInFormalAddInE4KXml {
            get {
                return ResourceManager.GetString("InvalidElementInFormalAddInE4KXml", resourceCulture);
            }
        }
        
        internal static string InvalidElementInformalAddressE4KXml {
            get {
                return ResourceManager.GetString("InvalidElementInformalAddressE4KXml", resourceCulture);
            }
        }
        
        internal static string InvalidElementInFullAddress {
            get {
                return ResourceManager.GetString("InvalidElementInFullAddress", resourceCulture);
            }
        }
        
        internal static string InvalidLocaleId {
            get {
                return ResourceManager.GetString("InvalidLocaleId", resourceCulture);
            }
        }
        
        internal static string InvalidLocaleshortcut {
            get {
                return ResourceManager.GetString("InvalidLocaleshortcut", resourceCulture);
            }
        }
        
        internal static string InvalidLocaleTimeShortcut {
            get {
                return ResourceManager.GetString("InvalidLocaleTimeShortcut", resourceCulture);
            }
        }
        
        internal static string InvalidMDay {
            get {
                return ResourceManager.GetString("InvalidMDay", resourceCulture);
            }
        }
        
        internal static string InvalidMonth {
            get {
                return ResourceManager.GetString("InvalidMonth", resourceCulture);
            }
        }
        
        internal static string InvalidNormalizedShortcut {
            get {
                return ResourceManager.GetString("InvalidNormalizedShortcut", resourceCulture);
            }
        }
        
        internal static string InvalidNumberSetup {
            get {
                return ResourceManager.GetString("InvalidNumberSetup", resourceCulture);
            }
        }
        
        internal static string InvalidPhoneInfo {
            get {
                return ResourceManager.GetString("InvalidPhoneInfo", resourceCulture);
            }
        }
        
        internal static string InvalidRangeFormat {
            get {
                return ResourceManager.GetString("InvalidRangeFormat", resourceCulture);
            }
        }
        
        internal static string InvalidRangeParams {
            get {
                return ResourceManager.GetString("InvalidRangeParams", resourceCulture);
            }
        }
        
        internal static string InvalidShortcut {
            get {
                return ResourceManager.GetString("InvalidShortcut", resourceCulture);
            }
        }
        
        internal static string InvalidTimeDurationSetup {
            get {
                return ResourceManager.GetString("InvalidTimeDurationSetup", resourceCulture);
            }
        }
        
        internal static string InvalidTimeFormat {
            get {
                return ResourceManager.GetString("InvalidTimeFormat", resourceCulture);
            }
        }
        
        internal static string InvalidTimePattern {
            get {
                return ResourceManager.GetString("InvalidTimePattern", resourceCulture);
            }
        }
        
        internal static string InvalidTimeShortcutEnum {
            get {
                return ResourceManager.GetString("InvalidTimeShortcutEnum", resourceCulture);
            }
        }
        
        internal static string InvalidWorkWeekday {
            get {
                return ResourceManager.GetString("InvalidWorkWeekday", resourceCulture);
            }
        }
        
        internal static string InvalidXMLNodeRG5000 {
            get {
                return ResourceManager.GetString("InvalidXMLNodeRG5000", resourceCulture);
            }
        }
        
        internal static string LocaleInfo_LocaleInfoUnavailable {
            get {
                return ResourceManager.GetString("LocaleInfo_LocaleInfoUnavailable", resourceCulture);
            }
        }
        
        internal static string NonNumericCountryId {
            get {
                return ResourceManager.GetString("NonNumericCountryId", resourceCulture);
            }
        }
        
        internal static string NonNumericInCondensedAddressE4KXml {
            get {
                return ResourceManager.GetString("NonNumericInCondensedAddressE4KXml", resourceCulture);
            }
        }
        
        internal static string NonNumericInfoInE4KXml {
            get {
                return ResourceManager.GetString("NonNumericInfoInE4KXml", resourceCulture);
            }
        }
        
        internal static string NonNumericInFormalAddInE4KXml {
            get {
                return ResourceManager.GetString("NonNumericInFormalAddInE4KXml", resourceCulture);
            }
        }
        
        internal static string NonNumericInInformalAddInE4KXml {
            get {
                return ResourceManager.GetString("NonNumericInInformalAddInE4KXml", resourceCulture);
            }
        }
        
        internal static string NonNumericSourceLocaleId {
            get {
                return ResourceManager.GetString("NonNumericSourceLocaleId", resourceCulture);
            }
        }
        
        internal static string NonNumericTargetLocaleId {
            get {
                return ResourceManager.GetString("NonNumericTargetLocaleId", resourceCulture);
            }
        }
        
        internal static string NoRangeSeparator {
            get {
                return ResourceManager.GetString("NoRangeSeparator", resourceCulture);
            }
        }
        
        internal static string OncePerDayTraceMessage {
            get {
                return ResourceManager.GetString("OncePerDayTraceMessage", resourceCulture);
            }
        }
        
        internal static string PhoneNonNumeric {
            get {
                return ResourceManager.GetString("PhoneNonNumeric", resourceCulture);
            }
        }
        
        internal static string PhoneNumberInfoNotSet {
            get {
                return ResourceManager.GetString("PhoneNumberInfoNotSet", resourceCulture);
            }
        }
        
        internal static string ReadLockError {
            get {
                return ResourceManager.GetString("ReadLockError", resourceCulture);
            }
        }
        
        internal static string RelativeDate_InvalidDatehortcut {
            get {
                return ResourceManager.GetString("RelativeDate_InvalidDatehortcut", resourceCulture);
            }
        }
        
        internal static string RelativeTime_InvalidTimeShortcut {
            get {
                return ResourceManager.GetString("RelativeTime_InvalidTimeShortcut", resourceCulture);
            }
        }
        
        internal static string ShortcutsIncorrectlyConfigured {
            get {
                return ResourceManager.GetString("ShortcutsIncorrectlyConfigured", resourceCulture);
            }
        }
        
        internal static string TimeDurationInvalid {
            get {
                return ResourceManager.GetString("TimeDurationInvalid", resourceCulture);
            }
        }
        
        internal static string TimePatternsNotSet {
            get {
                return ResourceManager.GetString("TimePatternsNotSet", resourceCulture);
            }
        }
        
        internal static string UncaughtCultureError {
            get {
                return ResourceManager.GetString("UncaughtCultureError", resourceCulture);
            }
        }
        
        internal static string VersionNumberNotInitialized {
            get {
                return ResourceManager.GetString("VersionNumberNotInitialized", resourceCulture);
            }
        }
        
        internal static string WriteLockError {
            get {
                return ResourceManager.GetString("WriteLockError", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
