using System;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Model class for consumers of SignalR events; stores identifier and source (which is defaulted to "None")
    /// </summary>
    public class SignalRConsumer : IEquatable<SignalRConsumer>
    {
        /// <summary>
        /// Unique identifier for this object when used to distinguish among consumers (defaults to user ID currently)
        /// </summary>
        public string Identifier { get; }

        /// <summary>
        /// Used to distinguish instances of this object if needed; a consumer identifier among one source is not the same as a consumer
        /// identifier among another source
        /// </summary>
        public SubscriptionSource Source { get; }

        /// <summary>
        /// Construct a consumer object using just the idnetifier; convenience method for code cleanliness
        /// </summary>
        /// <param name="identifier">Consumer identifier</param>
        public SignalRConsumer(string identifier) : this(identifier, SubscriptionSource.None)
        {
        }

        /// <summary>
        /// Construct a consumer object using both the identifier and the source
        /// </summary>
        /// <param name="identifier">Consumer identifier</param>
        /// <param name="source">Consumer source</param>
        public SignalRConsumer(string identifier, SubscriptionSource source)
        {
            Identifier = identifier;
            Source = source;
        }

        /// <summary>
        /// Create a deep copy of this object
        /// </summary>
        /// <returns>Deep copy of this object</returns>
        public SignalRConsumer Clone()
        {
            // Strings are immutable and Source is a value, so copying both fields yields an
            // independent object.
            return new SignalRConsumer(Identifier, Source);
        }

        /// <summary>
        /// Create an easy to read representation of this object's contents
        /// </summary>
        /// <returns>String representing this object's contents</returns>
        public override string ToString()
        {
            // An empty or blank identifier is the workstation-level consumer, so it is labelled
            // rather than printed blank.
            string usedIdentifier = string.IsNullOrWhiteSpace(Identifier) ? "No screen" : Identifier;
            return $"Identifier: {usedIdentifier} - Source {Enum.GetName(typeof(SubscriptionSource), Source)}";
        }

        #region Comparator Functions

        /// <summary>
        /// Used as default consumer equality comparator
        /// </summary>
        /// <param name="other">Other object to check against</param>
        /// <returns>True if this object is an exact match; false otherwise</returns>
        public bool Equals(SignalRConsumer other)
        {
            if (other == null)
            {
                return false;
            }

            // The identifier comparison is ordinal and case-sensitive. The same identifier under a
            // different Source counts as a different consumer.
            if (Identifier == other.Identifier && Source == other.Source)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Override object class equals to ensure pattern matching works in all cases
        /// </summary>
        /// <param name="obj">Object to be compared with</param>
        /// <returns>True if this object is an exact match; false otherwise</returns>
        public override bool Equals(object obj)
        {
            // Handles a null argument before the cast below.
            if (obj == null)
            {
                return false;
            }

            var consumer = obj as SignalRConsumer;

            if (consumer == null)
            {
                return false;
            }

            return Equals(consumer);
        }

        /// <summary>
        /// Hash code used as a standin for this object when putting an object in a collection
        /// </summary>
        /// <returns>A hash of all object fields for uniqueness of each object in collections</returns>
        public override int GetHashCode()
        {
            // The anonymous-type hash combines the same two fields that Equals compares, so equal
            // consumers always hash equally.
            return new { Identifier, Source }.GetHashCode();
        }

        /// <summary>
        /// Equals comparator operator override
        /// </summary>
        /// <param name="consumer1">First consumer to be compared</param>
        /// <param name="consumer2">Second consumer to be compared</param>
        /// <returns>True if both objects are exact matches, false if not</returns>
        public static bool operator ==(SignalRConsumer consumer1, SignalRConsumer consumer2)
        {
            // ReferenceEquals avoids recursing into this operator. Two nulls compare equal, and
            // one null compares unequal.
            if (ReferenceEquals(consumer1, null) || ReferenceEquals(consumer2, null))
            {
                return object.Equals(consumer1, consumer2);
            }

            return consumer1.Equals(consumer2);
        }

        /// <summary>
        /// Not equals comparator operator override
        /// </summary>
        /// <param name="consumer1">First consumer to be compared</param>
        /// <param name="consumer2">Second consumer to be compared</param>
        /// <returns>True if both objects are not exact matches, false if they are</returns>
        public static bool operator !=(SignalRConsumer consumer1, SignalRConsumer consumer2)
        {
            // Mirrors operator == so the two operators never disagree.
            if (ReferenceEquals(consumer1, null) || ReferenceEquals(consumer2, null))
            {
                return !object.Equals(consumer1, consumer2);
            }

            return !consumer1.Equals(consumer2);
        }
        #endregion Comparator Functions
    }
}
