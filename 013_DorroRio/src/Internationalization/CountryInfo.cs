namespace DorroRio.Internationalization
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using System.Threading;
	using System.Xml.Linq;
	using System.Xml.XPath;

	using DorroRio.Diagnostics;
	using DorroRio.Extensions;
	using DorroRio.Internationalization.Address;
	using DorroRio.Internationalization.NameEdit;
	using DorroRio.Properties;

	using NameEditInfo = DorroRio.Internationalization.NameEdit.NameEditInfo;

	/// <summary>
	/// Provides the primary country-specific formatting and access
	/// to country-specific resources for the current UI culture.
	/// </summary>
	public sealed class CountryInfo : CountryInfoBase, IDisposable
	{
		/// <summary>
		/// The name of the XML attribute that contains the
		/// text or numeric value of the element.
		/// </summary>
		private const string XmlValue = "value";

		/// <summary>
		/// Whether or not an error has already been logged about a missing address country
		/// for a country ID.
		/// </summary>
		private static bool s_missingAddressCountryErrorLogged;

		// This is where cached CultureInfo objects are stored
		// 		Keys are locales, values are CultureInfo instances
		private readonly Dictionary<string, CultureInfo> _cultureInfoByLocale = new Dictionary<string, CultureInfo>();
		private readonly ReaderWriterLockSlim _cultureInfoLock = new ReaderWriterLockSlim();

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CountryInfo"/> class for the specified
		/// <paramref name="countryId"/>.
		/// Creates a CountryInfo instance with data based upon given id.
		/// </summary>
		/// <param name="countryId">The language and country ID for which to get formatting information.</param>
		/// <param name="xmlCountrySettingsDoc">The XML document containing the formatting information.</param>
		/// <exception cref="ApplicationException">An application exception if valid information is not found in the file.</exception>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This class inherently deals with lots of properties of the child classes, and its the main globalization API, so this base class must contain all the globalization functionality.")]
		public CountryInfo(string countryId, XDocument xmlCountrySettingsDoc)
			: base(countryId, xmlCountrySettingsDoc, new PhoneInfo(countryId, xmlCountrySettingsDoc), new DorroRio.Internationalization.Address.AddressInfo(countryId, xmlCountrySettingsDoc))
		{
			using (TraceWriter.StartBlock(typeof(CountryInfo), "CountryInfo"))
			{
				if (xmlCountrySettingsDoc == null)
				{
					var exception = new NullReferenceException(Resources.CountryInfo_CountryInfoUnavailable);
					exception.Data["ExceptionReason"] = "16049";
					throw exception;
				}

				// SRC_REC and CC_PTR are optional, but a matching element without a value
				// attribute throws NullReferenceException.
				XElement element = xmlCountrySettingsDoc.XPathSelectElement("//SRC_REC");
				if (element != null)
				{
					SourceRecord = element.Attribute(XmlValue).Value;
				}

				element = xmlCountrySettingsDoc.XPathSelectElement("//CC_PTR");
				if (element != null)
				{
					AddressCountry = element.Attribute(XmlValue).Value;
				}

				// A missing address country is only logged and raised as an alert. Construction
				// goes on, and GetAddressCountry may then return null for the country with ID "1".
				if (string.IsNullOrEmpty(AddressCountry))
				{
					TraceWriter.WriteError(string.Format(CultureInfo.CurrentCulture, Resources.CountryInfo_UndefinedSystemAddressCountry, countryId));
					TraceWriter.TriggerAlert(AlertType.Warning);
				}

				element = xmlCountrySettingsDoc.XPathSelectElement("//TIME_USE_24");
				if (element != null && element.Attribute(XmlValue).Value == "1")
				{
					Use24Hour = true;
				}

				// CC_METRIC
				element = xmlCountrySettingsDoc.XPathSelectElement("//USE_METRIC");
				if (element != null && element.Attribute(XmlValue).Value == "1")
				{
					UseMetricUnits = true;
				}

				// default_lb_to_kg
				element = xmlCountrySettingsDoc.XPathSelectElement("//DEFAULT_KG");
				if (element != null && element.Attribute(XmlValue).Value == "1")
				{
					Defaultkg = true;
				}

				// The number info has to load before the currency info, because the default
				// currency round factor depends on CurrencyDecimalPlaces, which is read inside
				// LoadCurrencyInfo. Each loader throws if its required data is absent, which
				// aborts construction.
				LoadSupportedLocales(xmlCountrySettingsDoc);
				LoadNumberInfo(xmlCountrySettingsDoc);
				LoadCurrencyInfo(xmlCountrySettingsDoc);
				LoadPercentInfo(xmlCountrySettingsDoc);
				LoadListRangeInfo(xmlCountrySettingsDoc);
				NationalId = new NationalIdInfo(xmlCountrySettingsDoc);
				LoadWeekendInfo(xmlCountrySettingsDoc);
				LoadDateTimeSettings(xmlCountrySettingsDoc);
				// These properties hide the base versions, so they are copied from base here. The
				// casts give null if the base holds some other type.
				Address = base.Address as AddressInfo;
				Phone = base.Phone as PhoneInfo;
				NameEdit = new NameEditInfo(xmlCountrySettingsDoc);
			}
		}

		#endregion

		/// <summary>
		/// Gets the current country information based on the user's culture.
		/// </summary>
		/// <value>The current country information based on the user's culture.</value>
		public static CountryInfo Current
		{
			get { return GlobalCultureInfoManager.GetSessionCountryInfo(); }
		}

		/// <summary>
		/// Gets the list of supported locales for a given country.
		/// </summary>
		/// <value>The list of supported locales.</value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public List<string> LocalesSupported { get; private set; }

		#region Not Used
		internal string HtmlEncoding { get; private set; }
		#endregion

		#region Properties

		/// <summary>
		/// The source record for this country info object.
		/// </summary>
		private String SourceRecord { get; set; }

		/// <summary>
		/// Gets the address country ID for this country (used for constructing a <see cref="AddressInfo" /> instance).
		/// </summary>
		private string AddressCountry { get; set; }

		#region Date/Time Information

		/// <summary>
		/// The separator for the date
		/// </summary>
		public string DateSeparator { get; private set; }
		/// <summary>
		/// The separator for the time
		/// </summary>
		public String TimeSeparator { get; private set; }

		#endregion

		#region Number Formatting Information
		/// <summary>
		/// Character that separates the whole from the decimal portion,a.k.a the radix point
		/// </summary>
		internal String DecimalSeparator { get; private set; }
		/// <summary>
		/// Character that separates the grouping, a.k.a. thousands separator
		/// </summary>
		internal String GroupSeparator { get; private set; }
		/// <summary>
		/// The numbers of visible digits displayed after the radix point
		/// </summary>
		internal Int32 NumberDecimalPlaces { get; private set; }
		/// <summary>
		/// The number of digits in a group separated by the thousands separator
		/// </summary>
		internal Int32 NumberGroupSize { get; private set; }
		/// <summary>
		/// The pattern used for displaying negative numbers
		/// </summary>
		internal NumberNegativePattern NumberNegativePattern { get; private set; }
		/// <summary>
		/// The currency symbol
		/// </summary>
		internal String CurrencySymbol { get; private set; }
		/// <summary>
		/// The numbers of visible digits displayed after the radix point for a currency pattern
		/// </summary>
		internal Int32 CurrencyDecimalPlaces { get; private set; }
		/// <summary>
		/// The minus symbol
		/// </summary>
		internal String CurrencyMinus { get; private set; }

		/// <summary>
		/// Symbol for the currency negative pattern
		/// </summary>
		internal CurrencyNegativePattern CurrencyNegative { get; private set; }

		/// <summary>
		/// Gets the currency negative format.
		/// </summary>
		/// <value>The currency negative format.</value>
		internal CurrencyNegativePattern CurrencyNegativeFormat { get; private set; }

		/// <summary>
		/// Gets the currency positive format.
		/// </summary>
		/// <value>The currency positive format.</value>
		internal CurrencyPositivePattern CurrencyPositiveFormat { get; private set; }

		/// <summary>
		/// Gets the percent symbol.
		/// </summary>
		/// <value>The percent symbol.</value>
		internal String PercentSymbol { get; private set; }

		/// <summary>
		/// Gets the percent decimal places.
		/// </summary>
		/// <value>The percent decimal places.</value>
		internal Int32 PercentDecimalPlaces { get; private set; }

		/// <summary>
		/// Gets the percent group size.
		/// </summary>
		/// <value>The percent group size.</value>
		internal Int32 PercentGroupSize { get; private set; }

		/// <summary>
		/// Gets the percent negative format.
		/// </summary>
		/// <value>The percent negative format.</value>
		internal PercentNegativePattern PercentNegativeFormat { get; private set; }

		/// <summary>
		/// Gets the percent positive format.
		/// </summary>
		/// <value>The percent positive format.</value>
		internal PercentPositivePattern PercentPositiveFormat { get; private set; }

		/// <summary>
		/// Gets the first day of week. e.g. Sunday, Monday
		/// </summary>
		public DayOfWeek FirstDayOfWeek { get; private set; }

		/// <summary>
		/// Gets whether the ui should display the week number
		/// </summary>
		public bool DisplayWeekNumber { get; private set; }

		/// <summary>
		/// Gets the week end day. e.g. Saturday, Sunday
		/// </summary>
		public DayOfWeek PrimaryWeekendDay { get; private set; }

		/// <summary>
		/// Gets the first day of Weekend. e.g. Saturday
		/// </summary>
		public DayOfWeek FirstWeekendDay { get; private set; }

		/// <summary>
		/// Gets the second day of Weekend.
		/// </summary>
		public DayOfWeek SecondWeekendDay { get; private set; }

		/// <summary>
		/// Gets whether to enable ghosttext mask for date field
		/// </summary>
		public bool DisplayDateFormatGhostText { get; private set; }

		/// <summary>
		/// Gets whether 24 hour time format should be used as default
		/// </summary>
		public bool Use24Hour { get; private set; }

		/// <summary>
		/// Gets whether to use metric units as ccenebt
		/// </summary>
		public bool UseMetricUnits { get; private set; }

		/// <summary>
		/// Gets whether kg is the default unit for weights.
		/// </summary>
		public bool Defaultkg { get; private set; }

		/// <summary>
		/// Unit to round currency to. e.g. .05
		/// </summary>
		/// <value>The currency round factor.</value>
		internal decimal CurrencyRoundFactor { get; private set; }

		internal string ListSeparator { get; private set; }

		internal int ListSpaces { get; private set; }
		internal string RangeSeparator { get; private set; }

		internal int RangeSpaces { get; private set; }



		#endregion

		#region NationalId Settings

		/// <summary>
		/// Gets the National ID Settings for this Country.
		/// </summary>
		public NationalIdInfo NationalId { get; private set; }

		/// <summary>
		/// Gets the DateFormat MAP that contains the DateFormat .NET classes that correspond
		/// to the settings stored in the database.  For each possible value in the database
		/// there is a corresponding .NET DateFormat class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Dictionary<DateFormats, String> DateFormatsMap { get; private set; }

		/// <summary>
		/// Gets the TimeFormat MAP that contains the TimeFormat .NET enums that correspond
		/// to the settings stored in the database.  For each possible value in the database
		/// there is a corresponding .NET TimeFormat enum.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Dictionary<TimeFormats, String> TimeFormatsMap { get; private set; }

		/// <summary>
		/// Gets the name editing settings for this Country.
		/// </summary>
		public NameEditInfo NameEdit { get; private set; }

		#endregion

		/// <summary>
		/// Gets the default date format for this Country.
		/// </summary>
		public string GetDateFormat()
		{
			// Throws KeyNotFoundException if the document did not define the defaultFormat entry.
			return DateFormatsMap[DateFormats.defaultFormat];
		}

		/// <summary>
		/// Gets the date format which corresponds to the given enum format id.
		/// If the enum id is not found in the Country map, then the default form will be used.
		/// </summary>
		/// <param name="format">The date format id for querying for a format string.</param>
		/// <returns>The date format string that corresponds to the given enum id.</returns>
		/// <remarks>When possible, use the GetDateFormatBySysConstant() method instead of this one.
		/// That method returns the format from the User's Selected Country's file.</remarks>
		public string GetDateFormat(DateFormats format)
		{
			string returnDateFormat;

			if (DateFormatsMap.TryGetValue(format, out returnDateFormat))
			{
				return returnDateFormat;
			}

			return GetDateFormat();
		}

		/// <summary>
		/// Gets the default time format for this Country.
		/// </summary>
		public string GetTimeFormat()
		{
			// Throws KeyNotFoundException if the document did not define the defaultFormat entry.
			return TimeFormatsMap[TimeFormats.defaultFormat];
		}

		/// <summary>
		/// Gets the time format which corresponds to the given enum format id.
		/// If the enum id is not found in the Country map, then the default form will be used.
		/// </summary>
		/// <param name="format">The time format id for querying for a format string.</param>
		/// <returns>The time format string that corresponds to the given enum d.</returns>
		/// <remarks>When possible, use the GetTimeFormatBySysConstant() method instead of this one.
		/// That method returns the format from the User's Selected Country's file.</remarks>
		public string GetTimeFormat(TimeFormats format)
		{
			string returnDateFormat;

			if (TimeFormatsMap.TryGetValue(format, out returnDateFormat))
			{
				return returnDateFormat;
			}

			return GetTimeFormat();
		}

		/// <summary>
		/// Loads all the supported locales for this country.
		/// </summary>
		private void LoadSupportedLocales(XDocument xmlCountrySettingsDoc)
		{
			// Collects LOCALE_ID values from the children of each row in group 120. Empty values
			// are skipped and duplicates are kept. Finding none throws, so LocalesSupported is
			// never null after construction.
			XElement element = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='120']");

			if (element != null)
			{
				foreach (XElement rootElement in element.Elements())
				{
					foreach (XElement e in rootElement.Elements())
					{
						if (e.Name.LocalName.Equals("LOCALE_ID"))
						{
							var localeString = e.Attribute(XmlValue).Value;

							if (!string.IsNullOrEmpty(localeString))
							{
								if (LocalesSupported == null)
								{
									LocalesSupported = new List<string>();
								}

								LocalesSupported.Add(localeString);
							}
						}
					}
				}
			}

			if (LocalesSupported == null)
			{
				var exception = new ApplicationException(Resources.GlobalCultureInfoManager_NoSupportedLocales);
				exception.Data["ExceptionReason"] = "16052";
				throw exception;
			}
		}

		/// <summary>
		/// Loads date and time formats for this country
		/// </summary>
		private void LoadDateTimeSettings(XDocument xmlCountrySettingsDoc)
		{
			// Time Separator
			XElement element = xmlCountrySettingsDoc.XPathSelectElement("//TIME_SEP");
			if (element != null)
			{
				TimeSeparator = (string)element.Attribute(XmlValue);
			}

			// Date Separator
			element = xmlCountrySettingsDoc.XPathSelectElement("//DATE_SEP");
			if (element != null)
			{
				DateSeparator = (string)element.Attribute(XmlValue);
			}

			// Display Date Ghost Text
			element = xmlCountrySettingsDoc.XPathSelectElement("//DATE_GHSTXT");
			if (element != null && element.Attribute(XmlValue).Value == "1")
			{
				DisplayDateFormatGhostText = true;
			}

			// Load DateFormats
			LoadDateFormats(xmlCountrySettingsDoc);

			// Load TimeFormats
			LoadTimeFormats(xmlCountrySettingsDoc);
		}

		private void LoadTimeFormats(XDocument xmlCountrySettingsDoc)
		{
			XElement timeformatElement = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='2060']");

			if (timeformatElement != null)
			{
				foreach (XElement rootElement in timeformatElement.Elements())
				{
					//Intitialize the necessary componants for a dateformat.
					int? count;
					string pattern;
					count = null;
					pattern = null;

					foreach (XElement e in rootElement.Elements())
					{
						//The value of the element for the three types.
						string value = e.Attribute(XmlValue).Value;

						// If the element had something there, then save it o for assignment, if still null, then throw error.
						if (!string.IsNullOrEmpty(value))
						{
							int intFormat;

							switch (e.Name.LocalName)
							{
								case "TIME_DISPTYP":
									// This is a int32, so it is the key and needs to be parsable.
									if (int.TryParse(value, out intFormat))
									{
										count = intFormat;
									}
									else
									{
										var exception = new ApplicationException(Resources.InvalidTimePattern);
										exception.Data["ExceptionReason"] = "16076";
										throw exception;
									}

									break;
								case "TIME_CTRYPAT":
									// This is the .NET format pattern for the datetime.
									pattern = e.Attribute(XmlValue).Value;
									break;
							}
						}
					}

					// ReSharper disable PossibleInvalidOperationException
					if (count != null && !string.IsNullOrEmpty(pattern))
					{
						if (TimeFormatsMap == null)
						{
							TimeFormatsMap = new Dictionary<TimeFormats, string>();
						}

						// Add throws ArgumentException when two groups carry the same TIME_DISPTYP
						// key. Groups that lack a key or a pattern are skipped silently, unlike
						// date formats.
						TimeFormatsMap.Add((TimeFormats)count, SpecifyAsDateTimePattern(pattern));
					}
					// ReSharper restore PossibleInvalidOperationException
				}
			}

			// At least one time format must be loaded. GetTimeFormat() also needs the
			// defaultFormat key, otherwise it throws KeyNotFoundException.
			if (TimeFormatsMap == null)
			{
				var exception = new ApplicationException(Resources.TimePatternsNotSet);
				exception.Data["ExceptionReason"] = "16079";
				throw exception;
			}
		}

		/// <summary>
		/// A pattern of one character is read by .NET as a standard format specifier such as "d" or
		/// "t", not as a custom one. The "%" prefix forces the custom meaning, so "H" becomes "%H"
		/// and formats as the bare hour. Longer patterns are returned unchanged.
		/// </summary>
		private static string SpecifyAsDateTimePattern(string pattern)
		{
			if (pattern.Length == 1)
			{
				pattern = "%" + pattern;
			}

			return pattern;
		}

		private void LoadDateFormats(XDocument xmlCountrySettingsDoc)
		{
			XElement dateformatElement = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='1040']");

			if (dateformatElement != null)
			{
				foreach (XElement rootElement in dateformatElement.Elements())
				{
					//Intitialize the necessary componants for a dateformat.
					int? count;
					string pattern;
					count = null;
					pattern = null;

					foreach (XElement e in rootElement.Elements())
					{
						//The value of the element for the three types.
						var value = e.Attribute(XmlValue).Value;

						// If the element had a value filled in, then save it o for assignment, if still null, then throw error.
						if (!string.IsNullOrEmpty(value))
						{
							int intFormat;

							switch (e.Name.LocalName)
							{
								case "DATE_DISPTYP":
									// This is a int32, so it is the key and needs to be parsable.
									if (int.TryParse(value, out intFormat))
									{
										count = intFormat;
									}
									else
									{
										var exception = new ApplicationException(Resources.InvalidDatePattern);
										exception.Data["ExceptionReason"] = "16067";
										throw exception;
									}

									break;
								case "DATE_CTRYPAT":
									// This is the .NET format pattern for the datetime.
									pattern = value;
									break;
							}
						}
					}

					if (count != null && !string.IsNullOrEmpty(pattern))
					{
						if (DateFormatsMap == null)
						{
							DateFormatsMap = new Dictionary<DateFormats, string>();
						}

						// ReSharper disable PossibleInvalidOperationException
						DateFormatsMap.Add((DateFormats)count, SpecifyAsDateTimePattern(pattern));
						// ReSharper restore PossibleInvalidOperationException
					}
					else
					{
						var exception = new ApplicationException(Resources.InvalidDatePattern);
						exception.Data["ExceptionReason"] = "16070";
						throw exception;
					}
				}
			}

			// At least one date format must be loaded. GetDateFormat() also needs the
			// defaultFormat key, otherwise it throws KeyNotFoundException.
			if (DateFormatsMap == null)
			{
				var exception = new ApplicationException(Resources.DatePatternsNotSet);
				exception.Data["ExceptionReason"] = "16073";
				throw exception;
			}
		}

		/// <summary>
		/// Day values in the document are 1-based (1 = Sunday), while DayOfWeek is 0-based. A
		/// stored 7 therefore maps to Saturday. Values outside 1..7 are cast without any check.
		/// </summary>
		private void LoadWeekendInfo(XDocument xmlCountrySettingsDoc)
		{
			// First Day of Weekend, e.g. Saturday
			XElement element = xmlCountrySettingsDoc.XPathSelectElement("//WKEND_FIRST");
			int value;
			if (element != null && int.TryParse((string)element.Attribute(XmlValue), out value))
			{
				FirstWeekendDay = (DayOfWeek)(value - 1);
			}
			else
			{
				FirstWeekendDay = DayOfWeek.Saturday;
			}

			// The second weekend day is always the day after the first one. It is never read from
			// the document.
			SecondWeekendDay = FirstWeekendDay.ToNextDay();

			// Primary Day of Weekend, e.g. Sunday
			element = xmlCountrySettingsDoc.XPathSelectElement("//WKEND_PRIMAR");
			if (element != null && int.TryParse((string)element.Attribute(XmlValue), out value))
			{
				PrimaryWeekendDay = (DayOfWeek)(value - 1);
			}
			else
			{
				PrimaryWeekendDay = DayOfWeek.Sunday;
			}

			// First Day of Week - Must setup before loading names
			element = xmlCountrySettingsDoc.XPathSelectElement("//FDOW");
			if (element != null && int.TryParse((string)element.Attribute(XmlValue), out value))
			{
				FirstDayOfWeek = (DayOfWeek)(value - 1);
			}
			else
			{
				FirstDayOfWeek = DayOfWeek.Sunday;
			}

			// Display Week Number
			element = xmlCountrySettingsDoc.XPathSelectElement("//DISPWKNUM");
			if (element != null && element.Attribute(XmlValue).Value == "1")
			{
				DisplayWeekNumber = true;
			}
			else
			{
				DisplayWeekNumber = false;
			}
		}

		private void LoadListRangeInfo(XDocument xmlCountrySettingsDoc)
		{
			// Any missing element or missing value attribute surfaces as a NullReferenceException
			// and is rethrown with reason code 16055. A non-numeric spaces value leaves the count
			// at 0 without throwing.
			try
			{
				var element = xmlCountrySettingsDoc.XPathSelectElement("//LIST_SEP");
				ListSeparator = (string)element.Attribute(XmlValue);
				element = xmlCountrySettingsDoc.XPathSelectElement("//LIST_SPACES");
				int tempSpace;
				if (int.TryParse((string)element.Attribute(XmlValue), out tempSpace))
				{
					ListSpaces = tempSpace;
				}

				element = xmlCountrySettingsDoc.XPathSelectElement("//RANGE_SEP");
				RangeSeparator = (string)element.Attribute(XmlValue);
				element = xmlCountrySettingsDoc.XPathSelectElement("//RANGE_SPACES");
				int rangeTmp;
				if (int.TryParse((string)element.Attribute(XmlValue), out rangeTmp))
				{
					RangeSpaces = rangeTmp;
				}
			}
			catch (NullReferenceException e)
			{
				var exception = new NullReferenceException(Resources.InvalidNumberSetup, e);
				exception.Data["ExceptionReason"] = "16055";
				throw exception;
			}
		}

		private void LoadPercentInfo(XDocument xmlCountrySettingsDoc)
		{
			// A missing element is rethrown as a NullReferenceException with code 16058. A
			// non-numeric count leaves it at 0. An unknown format description falls back to the
			// supplied default.
			try
			{
				var element = xmlCountrySettingsDoc.XPathSelectElement("//PERC_SYMBOL");
				PercentSymbol = (string)element.Attribute(XmlValue);
				element = xmlCountrySettingsDoc.XPathSelectElement("//PERC_DECIMAL");
				int tempPerc;
				if (int.TryParse((string)element.Attribute(XmlValue), out tempPerc))
				{
					PercentDecimalPlaces = tempPerc;
				}

				element = xmlCountrySettingsDoc.XPathSelectElement("//PERC_GROUPSZ");
				int tempGroup;
				if (int.TryParse((string)element.Attribute(XmlValue), out tempGroup))
				{
					PercentGroupSize = tempGroup;
				}

				element = xmlCountrySettingsDoc.XPathSelectElement("//PERC_NEG_FMT");
				var description = (string)element.Attribute(XmlValue);
				PercentNegativeFormat = (PercentNegativePattern)EnumUtils.FromDescription(description, typeof(PercentNegativePattern), PercentNegativePattern.MinusNumberSpacePercent);

				element = xmlCountrySettingsDoc.XPathSelectElement("//PERC_POS_FMT");
				description = (string)element.Attribute(XmlValue);
				PercentPositiveFormat = (PercentPositivePattern)EnumUtils.FromDescription(description, typeof(PercentPositivePattern), PercentPositivePattern.NumberSpacePercent);
			}
			catch (NullReferenceException e)
			{
				var exception = new NullReferenceException(Resources.InvalidNumberSetup, e);
				exception.Data["ExceptionReason"] = "16058";
				throw exception;
			}
		}

		private void LoadCurrencyInfo(XDocument xmlCountrySettingsDoc)
		{
			try
			{
				// Symbol
				var element = xmlCountrySettingsDoc.XPathSelectElement("//CURR_SYMBOL");
				CurrencySymbol = (string)element.Attribute(XmlValue);

				// CURR_DECIMAL
				element = xmlCountrySettingsDoc.XPathSelectElement("//CURR_DECIMAL");
				int temp;
				if (int.TryParse((string)element.Attribute(XmlValue), out temp))
				{
					CurrencyDecimalPlaces = temp;
				}

				// Negative pattern
				element = xmlCountrySettingsDoc.XPathSelectElement("//CUR_MINUS");
				var description = (string)element.Attribute(XmlValue);
				// CUR_MINUS feeds CurrencyNegativeFormat, which is the value applied to cultures.
				// CURR_NEG_FMT below fills CurrencyNegative instead.
				CurrencyNegativeFormat = (CurrencyNegativePattern)EnumUtils.FromDescription(description, typeof(CurrencyNegativePattern), CurrencyNegativePattern.InParenthesesSymbolNumber);

				// Negative currency format
				element = xmlCountrySettingsDoc.XPathSelectElement("//CURR_NEG_FMT");
				description = (string)element.Attribute(XmlValue);
				CurrencyNegative = (CurrencyNegativePattern)EnumUtils.FromDescription(description, typeof(CurrencyNegativePattern), CurrencyNegativePattern.InParenthesesSymbolNumber);

				element = xmlCountrySettingsDoc.XPathSelectElement("//CURR_POS_FMT");
				description = (string)element.Attribute(XmlValue);
				CurrencyPositiveFormat = (CurrencyPositivePattern)EnumUtils.FromDescription(description, typeof(CurrencyPositivePattern), CurrencyPositivePattern.SymbolNumber);

				element = xmlCountrySettingsDoc.XPathSelectElement("//CURR_RND_FAC");
				decimal currencyRoundFactor;
				// This is the only element in LoadCurrencyInfo that is checked for null. All the
				// others throw NullReferenceException when absent, and the catch block rethrows it
				// with code 16061.
				if (element != null && decimal.TryParse((string)element.Attribute(XmlValue), out currencyRoundFactor))
				{
					CurrencyRoundFactor = currencyRoundFactor;
				}
				else
				{
					// Without an explicit factor, rounding goes to the smallest currency unit. Two
					// decimal places give 10^-2 = 0.01, and zero places give 1. Math.Pow goes
					// through double, so the cast to decimal is taken from the double value.
					CurrencyRoundFactor = (decimal)Math.Pow(10, -CurrencyDecimalPlaces);
				}
			}
			catch (NullReferenceException e)
			{
				var exception = new NullReferenceException(Resources.InvalidNumberSetup, e);
				exception.Data["ExceptionReason"] = "16061";
				throw exception;
			}
		}

		private void LoadNumberInfo(XDocument xmlCountrySettingsDoc)
		{
			// DEC_SEP is required, and its absence is rethrown with code 16064. GROUP_SEP is
			// optional and stays null when absent.
			try
			{
				var element = xmlCountrySettingsDoc.XPathSelectElement("//DEC_SEP");
				DecimalSeparator = (string)element.Attribute(XmlValue);
				element = xmlCountrySettingsDoc.XPathSelectElement("//GROUP_SEP");
				if (element != null)
				{
					GroupSeparator = (string)element.Attribute(XmlValue);
				}

				element = xmlCountrySettingsDoc.XPathSelectElement("//NUM_DECIMAL");
				int temp;
				if (int.TryParse((string)element.Attribute(XmlValue), out temp))
				{
					NumberDecimalPlaces = temp;
				}

				element = xmlCountrySettingsDoc.XPathSelectElement("//NUM_GROUPSIZ");
				int temp2;
				if (int.TryParse((string)element.Attribute(XmlValue), out temp2))
				{
					NumberGroupSize = temp2;
				}

				element = xmlCountrySettingsDoc.XPathSelectElement("//NEG_PATTERN");
				var description = (string)element.Attribute(XmlValue);
				NumberNegativePattern = (NumberNegativePattern)EnumUtils.FromDescription(description, typeof(NumberNegativePattern), NumberNegativePattern.MinusNumber);
			}
			catch (NullReferenceException e)
			{
				var exception = new NullReferenceException(Resources.InvalidNumberSetup, e);
				exception.Data["ExceptionReason"] = "16064";
				throw exception;
			}
		}

		/// <summary>Gets the address information.</summary>
		/// <value>The address.</value>
		public AddressInfo Address { get; internal set; }

		/// <summary>Gets the phone information.</summary>
		/// <value>The phone.</value>
		public PhoneInfo Phone { get; private set; }

		#endregion

		#region Internal methods

		/// <summary>
		/// Country "1" uses the current info's own AddressCountry. Other countries are looked up in
		/// the current address map. A miss returns null and is logged only once per process. The
		/// flag is not synchronized, so concurrent first misses may log more than once.
		/// </summary>
		internal static string GetAddressCountry(string countryId)
		{
			var currentInfo = Current;
			// NOTE: If the current UI culture is US/English (country ID == "1"), return the
			//	address country value in the current country info
			if (countryId == "1")
			{
				return currentInfo.AddressCountry;
			}

			string addressCountry;
			bool fromCountryIDTest = currentInfo.Address.AddressCountryFromCountryID.TryGetValue(countryId, out addressCountry);
			if (fromCountryIDTest)
			{
				return addressCountry;
			}

			// ELSE: Use the current country's value to get the secondary one.
			// Would not get it here in most cases because current culture is guaranteed to have the needed info.
			if (!s_missingAddressCountryErrorLogged)
			{
				s_missingAddressCountryErrorLogged = true;
				TraceWriter.WriteError(string.Format(CultureInfo.CurrentCulture, Resources.CountryInfo_UndefinedAddressCountry, countryId));
				TraceWriter.TriggerAlert(AlertType.Warning);
			}

			return null;
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Returns a CultureInfo for the locale, built once per locale and then reused, with this
		/// country's number, currency, percent, date, time and list settings applied. Callers share
		/// the cached instance, so changing it changes what every later caller gets.
		/// </summary>
		internal CultureInfo GetCultureInfo(String localeName)
		{
			CultureInfo cultureInfo;

			// Use a read lock in case the CultureInfo already exists for this locale
			_cultureInfoLock.EnterReadLock();
			try
			{
				if (_cultureInfoByLocale.TryGetValue(localeName, out cultureInfo))
				{
					return cultureInfo;
				}
			}
			finally
			{
				_cultureInfoLock.ExitReadLock();
			}

			// Else use a write lock because we are creating a new CultureInfo
			_cultureInfoLock.EnterWriteLock();
			try
			{
				// This needs to be checked again, in case the CultureInfo was created between
				// when this thread released the read lock and acquired the write lock
				if (_cultureInfoByLocale.TryGetValue(localeName, out cultureInfo))
				{
					return cultureInfo;
				}

				// The culture is built and fully initialized while the write lock is held, and
				// only then stored in the cache. Other threads therefore never see a
				// half-configured instance. A locale name that CultureInfo does not recognize
				// throws here, and nothing is cached for it.
				cultureInfo = new CultureInfo(localeName);

				InitializeCultureInfo(this, cultureInfo);

				_cultureInfoByLocale[localeName] = cultureInfo;
				return cultureInfo;
			}
			finally
			{
				_cultureInfoLock.ExitWriteLock();
			}
		}

		/// <summary>
		/// Copies this country's settings onto a culture that was just created and is not
		/// read-only. These setters would throw on a read-only culture such as
		/// CultureInfo.InvariantCulture or one from GetCultureInfo. The group separator is applied
		/// to numbers only when it is non-empty. Currency and percent get it whenever it is not
		/// null, which it is when GROUP_SEP is absent.
		/// </summary>
		private static void InitializeCultureInfo(CountryInfo userCountryInfo, CultureInfo cultureInfo)
		{
			// Set the number and currency formatting information
			if (!String.IsNullOrEmpty(userCountryInfo.GroupSeparator))
			{
				cultureInfo.NumberFormat.NumberGroupSeparator = userCountryInfo.GroupSeparator;
			}

			cultureInfo.NumberFormat.NumberDecimalSeparator = userCountryInfo.DecimalSeparator;
			cultureInfo.NumberFormat.NumberDecimalDigits = userCountryInfo.NumberDecimalPlaces;
			cultureInfo.NumberFormat.NumberGroupSizes = new[] { userCountryInfo.NumberGroupSize };
			cultureInfo.NumberFormat.NumberNegativePattern = (int)userCountryInfo.NumberNegativePattern;
			cultureInfo.NumberFormat.CurrencyDecimalSeparator = userCountryInfo.DecimalSeparator;
			if (userCountryInfo.GroupSeparator != null)
			{
				cultureInfo.NumberFormat.CurrencyGroupSeparator = userCountryInfo.GroupSeparator;
			}

			cultureInfo.NumberFormat.CurrencySymbol = userCountryInfo.CurrencySymbol;
			cultureInfo.NumberFormat.CurrencyDecimalDigits = userCountryInfo.CurrencyDecimalPlaces;
			cultureInfo.NumberFormat.CurrencyNegativePattern = (int)userCountryInfo.CurrencyNegativeFormat;
			cultureInfo.NumberFormat.CurrencyPositivePattern = (int)userCountryInfo.CurrencyPositiveFormat;
			// Currency reuses the number group size, because no separate currency group size is
			// read from the document.
			cultureInfo.NumberFormat.CurrencyGroupSizes = new[] { userCountryInfo.NumberGroupSize };

			// Percent formatting information
			cultureInfo.NumberFormat.PercentSymbol = userCountryInfo.PercentSymbol;
			cultureInfo.NumberFormat.PercentDecimalDigits = userCountryInfo.PercentDecimalPlaces;
			cultureInfo.NumberFormat.PercentDecimalSeparator = userCountryInfo.DecimalSeparator;
			if (userCountryInfo.GroupSeparator != null)
			{
				cultureInfo.NumberFormat.PercentGroupSeparator = userCountryInfo.GroupSeparator;
			}

			cultureInfo.NumberFormat.PercentGroupSizes = new[] { userCountryInfo.PercentGroupSize };
			cultureInfo.NumberFormat.PercentNegativePattern = (int)userCountryInfo.PercentNegativeFormat;
			cultureInfo.NumberFormat.PercentPositivePattern = (int)userCountryInfo.PercentPositiveFormat;

			//
			// Use latest country setting for separators
			//
			var dateTimeCulture = cultureInfo.DateTimeFormat;
			if (userCountryInfo.TimeSeparator != null && dateTimeCulture.TimeSeparator != userCountryInfo.TimeSeparator)
			{
				dateTimeCulture.ShortTimePattern = dateTimeCulture.ShortTimePattern.Replace(
					dateTimeCulture.TimeSeparator, userCountryInfo.TimeSeparator);
				dateTimeCulture.LongTimePattern = dateTimeCulture.LongTimePattern.Replace(
					dateTimeCulture.TimeSeparator, userCountryInfo.TimeSeparator);
				dateTimeCulture.FullDateTimePattern = dateTimeCulture.FullDateTimePattern.Replace(
					dateTimeCulture.TimeSeparator, userCountryInfo.TimeSeparator);
				dateTimeCulture.TimeSeparator = userCountryInfo.TimeSeparator;
			}

			// Same order as for time: every date pattern is rewritten using the culture's current
			// DateSeparator, and only then is that separator overwritten. Replace is a plain text
			// swap, so a separator character that also appears as a literal inside a pattern is
			// changed there too.
			if (userCountryInfo.DateSeparator != null && dateTimeCulture.DateSeparator != userCountryInfo.DateSeparator)
			{
				dateTimeCulture.ShortDatePattern = dateTimeCulture.ShortDatePattern.Replace(
					dateTimeCulture.DateSeparator, userCountryInfo.DateSeparator);
				dateTimeCulture.LongDatePattern = dateTimeCulture.LongDatePattern.Replace(
					dateTimeCulture.DateSeparator, userCountryInfo.DateSeparator);
				dateTimeCulture.YearMonthPattern = dateTimeCulture.YearMonthPattern.Replace(
					dateTimeCulture.DateSeparator, userCountryInfo.DateSeparator);
				dateTimeCulture.MonthDayPattern = dateTimeCulture.MonthDayPattern.Replace(
					dateTimeCulture.DateSeparator, userCountryInfo.DateSeparator);
				dateTimeCulture.FullDateTimePattern = dateTimeCulture.FullDateTimePattern.Replace(
					dateTimeCulture.DateSeparator, userCountryInfo.DateSeparator);
				dateTimeCulture.DateSeparator = userCountryInfo.DateSeparator;
			}

			// Set the first day of week.
			dateTimeCulture.FirstDayOfWeek = userCountryInfo.FirstDayOfWeek;

			//  Purpose: In SmartCulture, the month and shortmonth arrays are formatted to be one larger to
			//	hold blank values, so that the values can be accessed based on the month number corresponding
			//	to the index in the array.  Because the arrays are 13 items long, we must expand them so that
			//	we avoid exceptions when the ConvertToShortDateString() method is called.

			// only modify the default culture
			var localeInfo = LocaleInfo.Current;
			// Day and month names are replaced only when a current LocaleInfo exists. Otherwise
			// the names of the locale passed to new CultureInfo remain.
			if (localeInfo != null)
			{
				dateTimeCulture.DayNames = localeInfo.DayNames.ToArray();
				dateTimeCulture.AbbreviatedDayNames = localeInfo.ShortDayNames.ToArray();

				IList<string> monthValues = localeInfo.MonthNames.ConvertToList();
				dateTimeCulture.MonthNames = PadMonthListToArray(monthValues);

				IList<string> shortMonthValues = localeInfo.ShortMonthNames.ConvertToList();
				dateTimeCulture.AbbreviatedMonthNames = PadMonthListToArray(shortMonthValues);
			}

			cultureInfo.TextInfo.ListSeparator = userCountryInfo.ListSeparator;
		}

		/// <summary>
		/// Pads the list in place up to 13 entries, which DateTimeFormatInfo requires for month
		/// name arrays. Twelve names yield twelve names plus one empty string. A list that already
		/// holds 13 or more is returned unchanged, so any extra entries are passed through as they
		/// are.
		/// </summary>
		private static string[] PadMonthListToArray(IList<string> monthValues)
		{
			while (monthValues.Count < 13)
			{
				monthValues.Add(string.Empty);
			}

			return monthValues.ToArray();
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Disposes only the lock. Calling GetCultureInfo afterwards throws
		/// ObjectDisposedException.
		/// </summary>
		void IDisposable.Dispose()
		{
			_cultureInfoLock.Dispose();
		}

		#endregion
	}
}
