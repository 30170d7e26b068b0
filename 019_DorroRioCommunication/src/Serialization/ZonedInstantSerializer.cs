/*
 * Converts values implementing IZonedInstantEcfValue to and from one string of four parts joined
 * by char1: the M instant, the time zone marker, the offset from UTC and the time zone ID.
 * Deserializing first confirms that valueType implements the interface and that the context does
 * not disable instant types. It then resolves a non-public static factory on valueType and keeps
 * it for reuse. The string is split and each part checked before all four go to the factory. A
 * null value serializes to an empty string, and an empty string deserializes to null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace DorroRio.Communication.Serialization {
    /// <summary>
    /// Supports serializing and deserializing the ZonedInstant type.
    /// </summary>
    internal sealed class ZonedInstantSerializer : IValueSerializer {
        /// <summary>
        /// Factory cached across calls. It is replaced when the cached method is declared on a type
        /// other than the requested valueType.
        /// </summary>
        private FactoryDelegate _factoryDelegate;

        /// <summary>
        /// Separator between the four serialized parts, used by both the join in SerializeValue and
        /// the split in parsing.
        /// </summary>
        private static readonly char char1 = (char)1;
        internal static readonly String s_factoryMethod = "CreateFromECFSerializedValue";

        /// <summary>
        /// This serializer supports the serialization of a type or its assignable types.
        /// </summary>
        public bool SupportsAssignableTypes {
            get { return true; }
        }

        /// <summary>
        /// Deserializes the specified value for a ZonedInstant.
        /// </summary>
        /// <param name="serializedValue">The serialized value</param>
        /// <param name="valueType">Type of the value.</param>
        /// <param name="contextValues">The context values.</param>
        /// <param name="value">The value.</param>
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value) {
            if (!typeof(IZonedInstantEcfValue).IsAssignableFrom(valueType)) {
                throw new EcfSerializerException(string.Format("The {0} cannot deserialize the type {1} because it does not implement {2}.", 
                    nameof(ZonedInstantSerializer), valueType, typeof(IZonedInstantEcfValue)));
            }

            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("ZonedInstant serialization isn't supported on the database"));
            }

            FactoryDelegate factory = _factoryDelegate;
            if (factory == null || factory.Method.DeclaringType != valueType) {
                // Only non-public static methods with exactly (long, string, int, string)
                // parameters match. If none exists, GetMethod returns null and creating the
                // delegate fails.
                var factoryStaticMethod = valueType.GetMethod(s_factoryMethod, BindingFlags.Static | BindingFlags.NonPublic, null, new Type[] { typeof(Int64), typeof(string), typeof(Int32), typeof(string) }, null);
                factory = (FactoryDelegate)Delegate.CreateDelegate(typeof(FactoryDelegate), null, factoryStaticMethod);
                _factoryDelegate = factory;
            }
            // Null here means the input was null or empty. Any other bad input throws while
            // parsing.
            var parsedParts = ParseSerializedValue(serializedValue);
            if (parsedParts == null) {
                value = null;
            } else {
                value = factory(parsedParts.MInstant, parsedParts.TimeZoneMarker, parsedParts.OffsetFromUtc, parsedParts.TimeZoneId);
            }
        }

        /// <summary>
        /// Serializes the specified value for a ZonedInstant.
        /// </summary>
        /// <param name="valueToSerialize">The value to serialize.</param>
        /// <param name="contextValues">The context values.</param>
        /// <returns>The serialized value.</returns>
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues) {
            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("ZonedInstant serialization isn't supported on the database"));
            }

            if (valueToSerialize == null) {
                return String.Empty;
            }

            IZonedInstantEcfValue zonedInstant = (IZonedInstantEcfValue)valueToSerialize;
            // A value with M instant 5000, marker "E", offset -300 and zone ID "Z" becomes "5000",
            // char1, "E", char1, "-300", char1, "Z". Parsing reads these parts back by position.
            return
                zonedInstant.ToMInstant().ToString() + char1 +
                zonedInstant.GetTimeZoneMarker() + char1 +
                zonedInstant.GetOffsetFromUtc().ToString() + char1 +
                zonedInstant.GetTimeZoneId();
        }

        private static ParsedParts ParseSerializedValue(string serializedValue) {
            if (String.IsNullOrEmpty(serializedValue)) {
                return null;
            }

            const int MInstantPieceNum = 0;
            const int TZMarkerPieceNum = 1;
            const int OffsetFromUTCPieceNum = 2;
            const int TimeZoneIdPieceNum = 3;

            // Exactly four parts are required. A marker or zone ID that itself contains char1
            // makes the count wrong and is rejected.
            var splitByChar1 = serializedValue.Split(new char[] { char1 });
            if (splitByChar1.Length != 4) {
                throw new EcfSerializerException(string.Format("Error deserializing ZonedInstant from {0}. The number of delimited parts is different from expected.", serializedValue));
            }

            long mInstant;
            // The instant parses as a whole number first. Failing that, a decimal is accepted and
            // floored, so "123.7" gives 123 and "-1.5" gives -2.
            if (!Int64.TryParse(splitByChar1[MInstantPieceNum], out mInstant)) {
                double doubleValue;
                if (!Double.TryParse(splitByChar1[MInstantPieceNum], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleValue)) {
                    throw new EcfSerializerException(string.Format("Error deserializing ZonedInstant from {0}. Unable to parse M instant.", serializedValue));
                } else {
                    mInstant = Convert.ToInt64(Math.Floor(doubleValue));
                }
            }

            int offsetFromUtc;
            // The offset has no decimal fallback, so "60.5" is rejected.
            if (!Int32.TryParse(splitByChar1[OffsetFromUTCPieceNum], out offsetFromUtc)) {
                throw new EcfSerializerException(string.Format("Error deserializing ZonedInstant from {0}. Unable to parse offset.", serializedValue));
            }

            // The marker and the zone ID must both be non-empty. The checks run in order, so the
            // first bad part decides the error message.
            if (String.IsNullOrEmpty(splitByChar1[TZMarkerPieceNum])) {
                throw new EcfSerializerException(string.Format("Error deserializing ZonedInstant from {0}. Missing time zone marker.", serializedValue));
            }

            if (String.IsNullOrEmpty(splitByChar1[TimeZoneIdPieceNum])) {
                throw new EcfSerializerException(string.Format("Error deserializing ZonedInstant from {0}. Missing time zone ID.", serializedValue));
            }

            return new ParsedParts() {
                MInstant = mInstant,
                TimeZoneMarker = splitByChar1[TZMarkerPieceNum],
                OffsetFromUtc = offsetFromUtc,
                TimeZoneId = splitByChar1[TimeZoneIdPieceNum]
            };
        }

        public delegate IZonedInstantEcfValue FactoryDelegate(long mInstant, string timeZoneMarker, int offsetFromUtc, string timeZoneId);

        /// <summary>
        /// Holds the four validated parts between parsing and the factory call.
        /// </summary>
        private class ParsedParts {
            public long MInstant;
            public string TimeZoneMarker;
            public Int32 OffsetFromUtc;
            public string TimeZoneId;
        }
    }
}
