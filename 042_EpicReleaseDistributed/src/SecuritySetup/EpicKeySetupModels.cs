using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Epic.Release.Data;

namespace Epic.Release.Distributed.SecuritySetup
{
    /// <summary>
    /// Container index that provides information about the Environment 
    /// for which a key pair change is required.
    /// </summary>
    public class EpicKeySetupInformation : IEquatable<EpicKeySetupInformation>
    {
        /// <summary>
        /// An ID for an Environment.
        /// </summary>
        public int EnvironmentId { get; set; }

        /// <summary>
        /// An Environment name.
        /// </summary>
        public string EnvironmentName { get; set; }

        /// <summary>
        /// The operation that must be performed within the Environment.
        /// </summary>
        public EpicKeySetupOperation Operation { get; set; }

        /// <summary>
        /// An associated list of time zones for the Environment.
        /// </summary>
        public List<string> TimeZones { get; set; }

        /// <summary>
        /// A registered identifier for the Environment, if any.
        /// </summary>
        public Guid? RegisteredGuid { get; set; }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Any argument that is not an EpicKeySetupInformation becomes null and compares
            // unequal.
            return this.Equals(obj as EpicKeySetupInformation);
        }

        /// <inheritdoc/>
        public bool Equals(EpicKeySetupInformation other)
        {
            // Names compare case-sensitively, but time zones compare ignoring case and with
            // exactMatch off. Lists that differ only in letter case still match.
            return other != null
                && this.EnvironmentId == other.EnvironmentId
                && string.Equals(this.EnvironmentName, other.EnvironmentName, StringComparison.Ordinal)
                && this.Operation == other.Operation
                && this.RegisteredGuid == other.RegisteredGuid
                && EqualityHelper.AreEnumerablesEqual(StringComparer.OrdinalIgnoreCase,
                    this.TimeZones, other.TimeZones, exactMatch: false);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Hash the time zones by content with the same case-insensitive comparer that Equals
            // uses, so equal lists held in different instances give the same hash.
            var timeZonesComparer = new CollectionContentEqualityComparer<List<string>, string>(StringComparer.OrdinalIgnoreCase);

            // The name is hashed ignoring case although Equals is case-sensitive. Names equal
            // under Ordinal are also equal ignoring case, so equal instances still hash alike.
            return EqualityHelper.CompositeHashCode(
                this.EnvironmentId.GetHashCode(),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.EnvironmentName),
                this.Operation.GetHashCode(),
                this.RegisteredGuid.GetHashCode(),
                EqualityHelper.SafeGetHashCode(timeZonesComparer, this.TimeZones));
        }
    }

    /// <summary>
    /// Lists the Environments that require key pair changes,
    /// through <see cref="EnvironmentsNeedKeyChanges"/>.
    /// </summary>
    [DataContract]
    public class EpicKeySetupResponse
    {
        /// <summary>
        /// The list of <see cref="EpicKeySetupInformation"/>.
        /// </summary>
        [DataMember]
        public IEnumerable<EpicKeySetupInformation> EnvironmentsNeedKeyChanges { get; set; }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as EpicKeySetupResponse);
        }

        /// <summary>
        /// Determines whether the specified response lists the same Environments.
        /// </summary>
        public bool Equals(EpicKeySetupResponse other)
        {
            // A null response is never equal, even when this response's list is null.
            if (other == null)
            {
                return false;
            }

            // The environment list is the only member, so it alone decides equality, with
            // exactMatch off.
            return EqualityHelper.AreEnumerablesEqual(this.EnvironmentsNeedKeyChanges, other.EnvironmentsNeedKeyChanges, exactMatch: false);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Hash only the list so the hash stays in step with Equals, which looks at nothing
            // else. The list is hashed by content, as Equals compares it.
            var environmentsComparer = new CollectionContentEqualityComparer<IEnumerable<EpicKeySetupInformation>, EpicKeySetupInformation>(EqualityComparer<EpicKeySetupInformation>.Default);
            return EqualityHelper.SafeGetHashCode(environmentsComparer, this.EnvironmentsNeedKeyChanges);
        }
    }
}
