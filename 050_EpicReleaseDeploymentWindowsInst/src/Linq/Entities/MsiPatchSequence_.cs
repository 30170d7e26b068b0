/*
 * Maps rows of the MsiPatchSequence table onto typed properties, each reading and writing one
 * column of the underlying record by position: family name at 0, product code at 1, sequence at 2
 * and attributes at 3. Getters turn the stored text into Guid, Version or flag values, and setters
 * turn those values back into the text the record holds.
 */
using System;
using Microsoft.Deployment.WindowsInstaller.Linq;

namespace Epic.Release.Deployment.WindowsInstaller.Linq.Entities
{
    /// <summary>
    /// Linq class for accessing MSI database's MsiPatchSequence table.
    /// </summary>
    [DatabaseTable("MsiPatchSequence")]
    public class MsiPatchSequence_ : QRecord
    {
        /// <summary>
        /// MsiPatchSequence.PatchFamily column.
        /// </summary>
        [DatabaseColumn("PatchFamily")]
        public String PatchFamily
        {
            get
            {
                return this[0];
            }
            set
            {
                this[0] = value;
            }
        }

        /// <summary>
        /// MsiPatchSequence.ProductCode column as a <see cref="Guid"/>.
        /// </summary>
        [DatabaseColumn("ProductCode")]
        public Guid ProductCode
        {
            get
            {
                // Guid's string constructor throws when the column text is null or is not a GUID,
                // so this getter fails instead of returning Guid.Empty.
                return new Guid(this[1]);
            }
            set
            {
                this[1] = WindowsInstallerHelper.ToBracketedString(value);
            }
        }

        /// <summary>
        /// MsiPatchSequence.Sequence column as a <see cref="Version" />.
        /// </summary>
        [DatabaseColumn("Sequence")]
        public Version Sequence
        {
            get
            {
                String sequenceString;

                sequenceString = this[2];

                // Empty text reads as version 0.0. Text without a dot gets ".0" appended because
                // Version needs at least two parts, so "5" reads as 5.0.
                if (String.IsNullOrEmpty(sequenceString))
                    return new Version();
                else if (sequenceString.Contains("."))
                    return new Version(sequenceString);
                else
                    return new Version(sequenceString + ".0");
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this[2] = value.ToString();
            }
        }

        /// <summary>
        /// MsiPatchSequence.Attributes column as a <see cref="PatchSequenceAttributes"/>.
        /// </summary>
        [DatabaseColumn("Attributes")]
        public PatchSequenceAttributes Attributes
        {
            get
            {
                // A null column reads as 0, which is Normal.
                return (PatchSequenceAttributes)(this.NI(3) ?? 0);
            }
            set
            {
                this[3] = ((int)value).ToString("D");
            }
        }
    }
}
