/*
 * Exposes a row of the Upgrade table as typed properties, binding each one to a fixed column index
 * named by the constants at the top of the class. The version columns accept single-part values,
 * the upgrade code converts between a Guid and its bracketed text, and Attributes is an
 * UpgradeAttributes value stored as its decimal integer.
 */
using System;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Linq;

namespace Epic.Release.Deployment.WindowsInstaller.Linq.Entities
{
    /// <summary>
    /// Linq class for accessing MSI database's Upgrade table.
    /// </summary>
    [DatabaseTable("Upgrade")]
    public class Upgrade_ : QRecord
    {
        /// <summary>
        /// Column positions in the order of the Upgrade table record. Every getter and setter below
        /// indexes through these, so reordering them would remap the columns.
        /// </summary>
        private const int UpgradeCodeIndex = 0;
        private const int VersionMinIndex = 1;
        private const int VersionMaxIndex = 2;
        private const int LanguageIndex = 3;
        private const int AttributesIndex = 4;
        private const int RemoveIndex = 5;
        private const int ActionPropertyIndex = 6;

        /// <summary>
        /// Upgrade.UpgradeCode column, as a <see cref="Guid" />.
        /// </summary>
        [DatabaseColumn("UpgradeCode")]
        public Guid UpgradeCode
        {
            get
            {
                // Throws when the stored upgrade code is null or is not GUID text, since Guid's
                // string constructor has no fallback.
                return new Guid(this[UpgradeCodeIndex]);
            }
            set
            {
                this[UpgradeCodeIndex] = WindowsInstallerHelper.ToBracketedString(value);
            }
        }

        /// <summary>
        /// Upgrade.VersionMin column, as a <see cref="Version" />.
        /// </summary>
        [DatabaseColumn("VersionMin")]
        public Version VersionMin
        {
            get
            {
                Version version;
                // Tries the text as it is, then with ".0" appended so a bare major number such as
                // "5" parses as 5.0. If both attempts fail, which includes null or empty text, the
                // getter returns null.
                if (Version.TryParse(this[VersionMinIndex], out version)
                    || Version.TryParse(this[VersionMinIndex] + ".0", out version))
                {
                    return version;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // A null version clears the column; otherwise Version.ToString writes the
                // components it holds, so 5.0 is stored as "5.0".
                this[VersionMinIndex] = (value == null ? null : value.ToString());
            }
        }

        /// <summary>
        /// Upgrade.VersionMax column, as a <see cref="Version" />.
        /// </summary>
        [DatabaseColumn("VersionMax")]
        public Version VersionMax
        {
            get
            {
                Version version;
                // Uses the same two-step parse as VersionMin, so a null result means the column is
                // empty or cannot be parsed.
                if (Version.TryParse(this[VersionMaxIndex], out version)
                    || Version.TryParse(this[VersionMaxIndex] + ".0", out version))
                {
                    return version;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this[VersionMaxIndex] = (value == null ? null : value.ToString());
            }
        }

        /// <summary>
        /// Upgrade.Language column.
        /// </summary>
        [DatabaseColumn("Language")]
        public string Language
        {
            get
            {
                return this[LanguageIndex];
            }
            set
            {
                this[LanguageIndex] = value;
            }
        }

        /// <summary>
        /// Upgrade.Attributes column.
        /// </summary>
        [DatabaseColumn("Attributes")]
        public UpgradeAttributes Attributes
        {
            get
            {
                return (UpgradeAttributes)this.I(AttributesIndex);
            }
            set
            {
                // Stores the flags as a decimal integer string, the form the getter reads back
                // through I.
                this[AttributesIndex] = ((int)value).ToString("D");
            }
        }

        /// <summary>
        /// Upgrade.Remove column.
        /// </summary>
        [DatabaseColumn("Remove")]
        public string Remove
        {
            get
            {
                return this[RemoveIndex];
            }
            set
            {
                this[RemoveIndex] = value;
            }
        }

        /// <summary>
        /// Upgrade.ActionProperty column.
        /// </summary>
        [DatabaseColumn("ActionProperty")]
        public string ActionProperty
        {
            get
            {
                return this[ActionPropertyIndex];
            }
            set
            {
                this[ActionPropertyIndex] = value;
            }
        }
    }
}
