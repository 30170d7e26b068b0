using System;
using System.Globalization;
using System.Threading;


namespace DorroRio.Communication.Internal
{
    class EpicCultureInfo
    {
        /// <summary>
        /// Used to Build the culture information from the client
        /// from its properties.
        /// </summary>
        public String Name { get; set; }
        public String NumberDecimalSeparator { get; set; }
        public String NumberGroupSeparator { get; set; }
        public String CurrencySymbol { get; set; }
        public int FirstDayOfWeek { get; set; }
        /// <summary>
        /// Index of the Day position in the date format
        /// </summary>
        public int DayPosition { get; set; }
        /// <summary>
        /// Index of the Month position in the date format
        /// </summary>
        public int MonthPosition { get; set; }
        /// <summary>
        /// Build from the current Thread CultureInfo
        /// </summary>
        /// <returns></returns>
        public static EpicCultureInfo CalculateCulture()
        {
            EpicCultureInfo culture = new EpicCultureInfo();
            var clientThreadCulture = Thread.CurrentThread.CurrentCulture;

            // ToUpper uses the current culture's casing rules, so the same name can be upper-cased
            // differently on different machines.
            culture.Name = clientThreadCulture.Name.ToUpper();
            culture.NumberDecimalSeparator = clientThreadCulture.NumberFormat.NumberDecimalSeparator;
            culture.NumberGroupSeparator = clientThreadCulture.NumberFormat.NumberGroupSeparator;
            culture.CurrencySymbol = clientThreadCulture.NumberFormat.CurrencySymbol;
            // DayOfWeek runs from Sunday = 0 to Saturday = 6, so this stores 1 to 7. For example,
            // a Monday-first culture gives 2.
            culture.FirstDayOfWeek = 1 + (int)clientThreadCulture.DateTimeFormat.FirstDayOfWeek;
            
            //get short date format and split it, so time sensitive members can skip day/month translation/processing
            string[] dateFormatArray = clientThreadCulture.DateTimeFormat.ShortDatePattern.Split(clientThreadCulture.DateTimeFormat.DateSeparator.ToCharArray());
            // Positions are 1-based. If no part of the pattern starts with that letter, the value
            // stays 0.
            int dayPosition = 0;
            int monthPosition = 0;
            for (int i = 0; i < dateFormatArray.Length; i++)
            {
                // Parts are lowercased, so "MM" and "dd" match as well as "M" and "d". For
                // example, "M/d/yyyy" splits to ["M","d","yyyy"], which gives MonthPosition 1 and
                // DayPosition 2. If a later part starts with the same letter, it overwrites the
                // earlier index.
                if (dateFormatArray[i].ToLower().StartsWith("d", StringComparison.Ordinal))
                {
                    dayPosition = i + 1;
                }
                else if (dateFormatArray[i].ToLower().StartsWith("m", StringComparison.Ordinal))
                {
                    monthPosition = i + 1;
                }
            }
            culture.DayPosition = dayPosition;
            culture.MonthPosition = monthPosition;

            return culture;
        }
    }
}
