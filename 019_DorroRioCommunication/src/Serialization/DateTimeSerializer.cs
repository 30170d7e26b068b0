namespace DorroRio.Communication.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using DorroRio.Communication.Properties;
    using DorroRio.TimeZone;

    /// <summary>
    /// Handles serialization and deserialization of System.DateTime.
    /// </summary>
    internal sealed class DateTimeSerializer : IValueSerializer
    {
        /// <summary>
        /// Serializing DateTime with month / day only will have the context value DateOnly assigned to true.
        /// </summary>
        internal const string DateOnlyContextKey = "DateOnly";

        /// <summary>
        /// Serializing DateTime for RequiresUtc will have the context value RequiresUtc assigned to true.
        /// </summary>
        internal const string RequiresUtcContextKey = "RequiresUtc";

        /// <summary>
        /// Serializing datetime will have the context value ServerTimeZone containing the time zone ID
        /// of the time to be serialized.
        /// </summary>
        internal const string ServerTimeZoneKey = "ServerTimeZone";

        /// <summary>
        /// The date that all in-cache server serializations use as their base date.
        /// Used to minimize memory footprint by reducing how many bytes are needed to store
        /// all the dates being sent/received.
        /// </summary>
        private static readonly DateTime InitialCacheDateTime = new DateTime(1840, 12, 31, 0, 0, 0);

        /// <summary>
        /// The date that all in-cache serializations use as their base date when requiring UTC DateTimes.
        /// Used to minimize memory footprint by reducing how many bytes are needed to store
        /// all the dates being sent/received.
        /// </summary>
        private static readonly DateTime InitialCacheDateTimeUTC = new DateTime(1840, 12, 31, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Initializes a new instance of the System.DateTime serializer.
        /// </summary>
        internal DateTimeSerializer()
        {
        }

        /// <summary>
        /// Serializes an object into a string.
        /// </summary>
        /// <param name="valueToSerialize">Object to serialize.</param>
        /// <param name="contextValues">Optional extra information about the serialization request.</param>
        /// <returns>The serialized object.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            // An empty string stands for both null and the default DateTime of zero ticks, and
            // both read back as DateTime.MinValue for a DateTime target.
            if (valueToSerialize == null)
            {
                return string.Empty;
            }

            DateTime dateTime = (DateTime)valueToSerialize;

            if (dateTime.Ticks == 0)
            {
                return string.Empty;
            }

            // Dates before the base date are rejected because the day count written must never be
            // negative.
            if (dateTime.Ticks < InitialCacheDateTime.Ticks)
            {
                throw new EcfSerializerException(string.Format(Resources.Serializer_DateTime_InvalidDate, InitialCacheDateTime.ToShortDateString()));
            }

            // When UTC is required, a Local or Unspecified kind is rejected instead of being
            // converted.
            if (IsUtcRequired(contextValues) && dateTime.Kind != DateTimeKind.Utc)
            {
                throw new EcfSerializerException(Resources.Serializer_DateTime_InvalidDateKind);
            }

            if (IsDateOnly(contextValues))
            {
                // The date-only form is the whole number of days since the base date, with the
                // time of day dropped; for example 1841-01-02 12:00 is written as "2".
                TimeSpan timeSpan = new TimeSpan(dateTime.Ticks - InitialCacheDateTime.Ticks);
                int serializationDim = timeSpan.Days;
                return serializationDim.ToString();
            }
            else
            {
                TimeSpan timeSpanBase;
                // Only a Utc kind skips conversion; Local and Unspecified are both treated as
                // times in the server zone given in the context.
                if (dateTime.Kind == DateTimeKind.Utc)
                {
                    timeSpanBase = new TimeSpan(dateTime.Ticks - InitialCacheDateTime.Ticks);
                }
                else
                {
                    DateTime universalDateTime = ToUTCFromLocal(dateTime, TimeZoneName(contextValues));
                    timeSpanBase = new TimeSpan(universalDateTime.Ticks - InitialCacheDateTime.Ticks);
                }

                int serializationDim = timeSpanBase.Days;
                string serializationString = serializationDim + ",";
                // The full form is days, a comma, then whole seconds into that day, tagged UTC;
                // for example 1 day and 3,661 seconds is written as "1,3661[UTC".
                serializationDim = (int)((long)timeSpanBase.TotalSeconds - (86400 * timeSpanBase.Days));
                serializationString += serializationDim;
                return serializationString + "[UTC";
            }
        }

        /// <summary>
        /// Deserializes the provided serialized value.
        /// </summary>
        /// <param name="serializedValue">String representation of the value. </param>
        /// <param name="valueType">The type of the value being deserialized.</param>
        /// <param name="contextValues">Optional extra information about the deserialization request.</param>
        /// <param name="value">Where to place the deserialized value. </param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            // Empty input gives DateTime.MinValue for a DateTime target and null for DateTime?,
            // matching what the serializer writes for null and zero.
            if (string.IsNullOrEmpty(serializedValue))
            {
                if (valueType == typeof(DateTime))
                {
                    value = DateTime.MinValue;
                }
                else
                {
                    value = null;
                }

                return;
            }

            bool utcRequired = IsUtcRequired(contextValues);
            if (IsDateOnly(contextValues))
            {
                Int64 days = 0;
                try
                {
                    days = Convert.ToInt64(serializedValue);
                }
                catch (FormatException formatException)
                {
                    // A registered suppression hook may turn a bad value for a given command,
                    // class and property into the default value instead of an error.
                    if (SerializerExtension.ShouldSuppressDeserializingException != null)
                    {
                        string command = SerializerExtension.CommandName(contextValues);
                        string parent = SerializerExtension.ParentClassName(contextValues);
                        string property = SerializerExtension.PropertyName(contextValues);
                        if (SerializerExtension.ShouldSuppressDeserializingException(command, parent, property, serializedValue))
                        {
                            if (valueType == typeof(DateTime))
                            {
                                value = DateTime.MinValue;
                            }
                            else
                            {
                                value = null;
                            }

                            return;
                        }
                        else
                        {
                            throw new EcfSerializerException(serializedValue, typeof(DateTime), formatException);
                        }
                    }
                    else
                    {
                        throw new EcfSerializerException(serializedValue, typeof(DateTime), formatException);
                    }
                }

                if (utcRequired)
                {
                    // The date-only result has Utc kind only when UTC is required; otherwise its
                    // kind is Unspecified and no time-zone conversion is done.
                    value = InitialCacheDateTimeUTC.AddDays(days);
                }
                else
                {
                    value = InitialCacheDateTime.AddDays(days);
                }
            }
            else
            {
                string[] splitZone = serializedValue.Split('[');
                // Any text after '[' must be empty or exactly "UTC"; a value with no bracket at
                // all is accepted too.
                if (splitZone.Length > 1 && !string.IsNullOrEmpty(splitZone[1]) && splitZone[1] != "UTC")
                {
                    throw new EcfSerializerException("Deserialization of instant with time zone other than UTC is not supported");
                }

                string[] splitString = splitZone[0].Split(',');
                Double totalSeconds = 0;
                Int64 secondsIntoDay = 0;

                try
                {
                    try
                    {
                        // A missing or empty seconds part counts as zero; a fractional seconds
                        // value falls back to the floor, so "0,5.9" becomes 5 seconds.
                        secondsIntoDay = splitString.Length > 1 ? Convert.ToInt64(string.IsNullOrEmpty(splitString[1]) ? "0" : splitString[1]) : 0;
                    }
                    catch
                    {
                        secondsIntoDay = Convert.ToInt64(Math.Floor(Convert.ToDouble(splitString[1])));
                    }

                    // Total seconds = days * 86400 + seconds; for example "2,30" gives 172,830
                    // seconds after the base date.
                    totalSeconds = (Convert.ToInt64(string.IsNullOrEmpty(splitString[0]) ? "0" : splitString[0]) * 86400) + secondsIntoDay;
                }
                catch (FormatException formatException)
                {
                    if (SerializerExtension.ShouldSuppressDeserializingException != null)
                    {
                        string command = SerializerExtension.CommandName(contextValues);
                        string parent = SerializerExtension.ParentClassName(contextValues);
                        string property = SerializerExtension.PropertyName(contextValues);
                        if (SerializerExtension.ShouldSuppressDeserializingException(command, parent, property, serializedValue))
                        {
                            if (valueType == typeof(DateTime))
                            {
                                value = DateTime.MinValue;
                            }
                            else
                            {
                                value = null;
                            }

                            return;
                        }
                        else
                        {
                            throw new EcfSerializerException(serializedValue, typeof(DateTime), formatException);
                        }
                    }
                    else
                    {
                        throw new EcfSerializerException(serializedValue, typeof(DateTime), formatException);
                    }
                }

                // The base date is UTC here, so the parsed value is always UTC before any
                // conversion back to local time.
                DateTime utcTime = InitialCacheDateTimeUTC.AddSeconds(totalSeconds);

                // We always store in Utc, but the getter may require that we convert back to local time.
                if (splitString.Length == 1 || utcRequired)
                {
                    value = utcTime;
                }
                else
                {
                    value = ToLocalFromUTC(utcTime, TimeZoneName(contextValues));
                }
            }
        }

        /// <summary>
        /// Gets whether or not this serializer supports serializing assignable types
        /// (e.g., a request containing typeof(int?) and the value 5 would be able to use
        ///  Int32Serializer if SupportsAssignableTypes is true for it).
        /// </summary>
        public bool SupportsAssignableTypes
        {
            get
            {
                return false;
            }
        }

        private static string TimeZoneName(Dictionary<string, object> contextValues)
        {
            if (contextValues == null)
            {
                // With no context or no zone entry an empty name is returned, which the conversion
                // helpers reject.
                return "";
            }

            object localValue;
            if (contextValues.TryGetValue(ServerTimeZoneKey, out localValue))
            {
                return (string)localValue;
            }

            return "";
        }

        private static bool IsDateOnly(Dictionary<string, object> contextValues)
        {
            if (contextValues == null)
            {
                return false;
            }

            // The flag is on only when the key is present and true; a non-bool value under the key
            // throws InvalidCastException.
            return contextValues.TryGetValue(DateOnlyContextKey, out object localValue) && (bool)localValue;
        }

        private static bool IsUtcRequired(Dictionary<string, object> contextValues)
        {
            if (contextValues == null)
            {
                return false;
            }

            return contextValues.TryGetValue(RequiresUtcContextKey, out object localValue) && (bool)localValue;
        }

        /// <summary>
        /// Converts a given DateTime from a given timezone to UTC.
        /// </summary>
        /// <param name="localTime">The DateTime to convert.</param>
        /// <param name="timeZone">The timezone from which to convert.</param>
        /// <returns>The given DateTime after the conversion.</returns>
        internal static DateTime ToUTCFromLocal(DateTime localTime, string timeZone)
        {
            // A blank zone name throws, so a non-UTC DateTime cannot be written without a
            // ServerTimeZone entry in the context.
            if (string.IsNullOrWhiteSpace(timeZone))
            {
                throw new EcfSerializerException("Time zone information is not passed.");
            }

            ITimeConverter converter = null;
            try
            {
                // A failure to find a converter is wrapped so that callers only see the
                // serializer's own exception type.
                converter = ConverterCache.GetConverter(timeZone);
            }
            catch (Exception e)
            {
                throw new EcfSerializerException("Unable to locate time zone converter for " + timeZone + ".", e);
            }

            return converter.LocalToUtc(localTime);
        }

        /// <summary>
        /// Converts a given UTC DateTime to the specified timezone.
        /// </summary>
        /// <param name="utcTime">A UTC DateTime.</param>
        /// <param name="timeZone">The timezone to convert the given DateTime to.</param>
        /// <returns>The DateTime in the specified timezone.</returns>
        internal static DateTime ToLocalFromUTC(DateTime utcTime, string timeZone)
        {
            if (string.IsNullOrWhiteSpace(timeZone))
            {
                throw new EcfSerializerException("Time zone information is not passed.");
            }

            ITimeConverter converter = null;
            try
            {
                converter = ConverterCache.GetConverter(timeZone);
            }
            catch (Exception e)
            {
                throw new EcfSerializerException("Unable to locate time zone converter for " + timeZone + ".", e);
            }

            return converter.UtcToLocal(utcTime);
        }
    }
}
