using System;
using System.Collections.Generic;
using Epic.Release.Data;

namespace Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure
{
	/// <summary>
	/// Represents the information needed to bulk register a client with the communication framework.
	/// </summary>
	public class BulkRegisterInfo : IEquatable<BulkRegisterInfo>
	{
		/// <summary>
		/// The client's unique identifier.
		/// </summary>
		public Guid ClientGuid { get; set; }

		/// <summary>
		/// This is the client's public key info.
		/// </summary>
		public string PublicKey { get; set; }

		/// <summary>
		/// This value indicates whether or not this client should be in the rotation group.
		/// </summary>
		public bool ShouldRotate { get; set; }

		/// <summary>
		/// The optional descriptor.
		/// </summary>
		public string Descriptor { get; set; }

		/// <summary>
		/// The application mnemonics.
		/// Entries on this are environment specific.
		/// </summary>
		public ICollection<EnvironmentCommandRestrictionMnemonic> ApplicationMnemonics { get; set; }

		/// <summary>
		/// This value indicates whether or not the Epic Key Infrastructure should automatically rotate the ECF key.
		/// </summary>
		public bool PreventEcfAutoKeyRotation { get; set; }

		/// <inheritdoc />
		public override bool Equals(object other)
		{
			// An object that is not a BulkRegisterInfo becomes null through "as" and so compares
			// unequal.
			return this.Equals(other as BulkRegisterInfo);
		}

		/// <inheritdoc />
		public bool Equals(BulkRegisterInfo other)
		{
			// Strings compare ordinally, so case and culture differences count as unequal. A null
			// other is never equal.
			return other != null
				   && this.ClientGuid == other.ClientGuid
				   && string.Equals(this.Descriptor, other.Descriptor, StringComparison.Ordinal)
				   && this.ShouldRotate == other.ShouldRotate
				   && string.Equals(this.PublicKey, other.PublicKey, StringComparison.Ordinal)
				   && this.PreventEcfAutoKeyRotation == other.PreventEcfAutoKeyRotation
				   && EqualityHelper.AreEnumerablesEqual(this.ApplicationMnemonics, other.ApplicationMnemonics);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// PublicKey is not hashed, so descriptions that differ only in key share a hash. This
			// still agrees with Equals, because every hashed field is also compared there. A null
			// Descriptor contributes 0, and the mnemonics use the default comparer.
			return EqualityHelper.CompositeHashCode(
				this.ClientGuid.GetHashCode(),
				this.Descriptor?.GetHashCode() ?? 0,
				this.ShouldRotate.GetHashCode(),
				this.PreventEcfAutoKeyRotation.GetHashCode(),
				EqualityHelper.SafeGetCollectionHashCode(EqualityComparer<EnvironmentCommandRestrictionMnemonic>.Default, this.ApplicationMnemonics));
		}

	}
}
