/*
 * Converts values implementing IOffsetInstantEcfValue to and from one string of three parts joined
 * by char1: the M instant, the time zone marker and the offset from UTC. Deserializing first
 * checks that valueType implements the interface and that the context does not disable instant
 * types. It then looks up and caches a non-public static factory on valueType, splits and
 * validates the string, and passes the three parts to the factory. A null value serializes to an
 * empty string, and an empty string deserializes to null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace DorroRio.Communication.Serialization {
    /// <summary>
    /// Supports serializing and deserializing the OffsetInstant type.
    /// </summary>
    internal sealed class OffsetInstantSerializer : IValueSerializer {
        /// <summary>
        /// Factory for the most recent valueType. It is rebuilt whenever the cached method's
        /// declaring type differs from the requested valueType.
        /// </summary>
        private FactoryDelegate _factoryDelegate;

        /// <summary>
        /// Separator placed between the serialized parts, used both when joining and when
        /// splitting.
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
        /// Deserializes the specified value for an OffsetInstant.
        /// </summary>
        /// <param name="serializedValue">The serialized value</param>
        /// <param name="valueType">Type of the value.</param>
        /// <param name="contextValues">The context values.</param>
        /// <param name="value">The value.</param>
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value) {
            if (!typeof(IOffsetInstantEcfValue).IsAssignableFrom(valueType)) {
                throw new EcfSerializerException(string.Format("The {0} cannot deserialize the type {1} because it does not implement {2}.", 
                    nameof(OffsetInstantSerializer), valueType, typeof(IOffsetInstantEcfValue)));
            }

            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("OffsetInstant serialization isn't supported on the database"));
            }

            FactoryDelegate factory = _factoryDelegate;
            if (factory == null || factory.Method.DeclaringType != valueType) {
                // The search covers only non-public static methods whose parameter types are
                // exactly (long, string, int). If valueType has no such method, GetMethod returns
                // null and creating the delegate fails.
                var factoryStaticMethod = valueType.GetMethod(s_factoryMethod, BindingFlags.Static | BindingFlags.NonPublic, null, new Type[] { typeof(Int64), typeof(string), typeof(Int32) }, null);
                factory = (FactoryDelegate)Delegate.CreateDelegate(typeof(FactoryDelegate), null, factoryStaticMethod);
                _factoryDelegate = factory;
            }
            // Returns null only for a null or empty string. Any other malformed input throws
            // instead.
            var parsedParts = ParseSerializedValue(serializedValue);
            if (parsedParts == null) {
                value = null;
            } else {
                value = factory(parsedParts.MInstant, parsedParts.TimeZoneMarker, parsedParts.OffsetFromUtc);
            }
        }

        /// <summary>
        /// Serializes the specified value for an OffsetInstant.
        /// </summary>
        /// <param name="valueToSerialize">The value to serialize.</param>
        /// <param name="contextValues">The context values.</param>
        /// <returns>The serialized value.</returns>
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues) {
            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("OffsetInstant serialization isn't supported on the database"));
            }

            if (valueToSerialize == null) {
                return String.Empty;
            }

            IOffsetInstantEcfValue offsetInstant = (IOffsetInstantEcfValue)valueToSerialize;
            // A value with M instant 5000, marker "E" and offset -300 becomes "5000", char1, "E",
            // char1, "-300". The factory receives these parts in the same order.
            return
                offsetInstant.ToMInstant().ToString() + char1 +
                offsetInstant.GetTimeZoneMarker() + char1 +
                offsetInstant.GetOffsetFromUtc().ToString();
        }

        private static ParsedParts ParseSerializedValue(string serializedValue) {
            if (String.IsNullOrEmpty(serializedValue)) {
                return null;
            }

            const int MInstantPieceNum = 0;
            const int TZMarkerPieceNum = 1;
            const int OffsetFromUtcPieceNum = 2;

            // A marker that contains char1 would split into extra parts and fail the count check
            // below.
            var splitByChar1 = serializedValue.Split(new char[] { char1 });
            if (splitByChar1.Length != 3) {
                throw new EcfSerializerException(string.Format("Error deserializing OffsetInstant from {0}. The number of delimited parts is different from expected.", serializedValue));
            }

            long mInstant;
            // A whole number parses directly. Otherwise a decimal form such as "123.7" is floored,
            // giving 123, and "-1.5" gives -2.
            if (!Int64.TryParse(splitByChar1[MInstantPieceNum], out mInstant)) {
                double doubleValue;
                if (!Double.TryParse(splitByChar1[MInstantPieceNum], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleValue)) {
                    throw new EcfSerializerException(string.Format("Error deserializing OffsetInstant from {0}.  Unable to parse M instant.", serializedValue));
                } else {
                    mInstant = Convert.ToInt64(Math.Floor(doubleValue));
                }
            }

            int offsetFromUtc;
            // The offset has no decimal fallback and must be a plain integer.
            if (!Int32.TryParse(splitByChar1[OffsetFromUtcPieceNum], out offsetFromUtc)) {
                throw new EcfSerializerException(string.Format("Error deserializing OffsetInstant from {0}. Unable to parse offset.", serializedValue));
            }

            // These checks run in order, so when several parts are bad, the message reports the
            // first failing part.
            if (String.IsNullOrEmpty(splitByChar1[TZMarkerPieceNum])) {
                throw new EcfSerializerException(string.Format("Error deserializing OffsetInstant from {0}. Missing time zone marker.", serializedValue));
            }

            return new ParsedParts() {
                MInstant = mInstant,
                TimeZoneMarker = splitByChar1[TZMarkerPieceNum],
                OffsetFromUtc = offsetFromUtc
            };
        }

        public delegate IOffsetInstantEcfValue FactoryDelegate(long mInstant, string timeZoneMarker, int offsetFromUtc);

        /// <summary>
        /// Carries the three validated parts from parsing to the factory call.
        /// </summary>
        private class ParsedParts {
            public long MInstant;
            public string TimeZoneMarker;
            public Int32 OffsetFromUtc;
        }
    }
}
