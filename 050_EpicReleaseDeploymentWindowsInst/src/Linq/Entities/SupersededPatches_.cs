using System;
using System.Globalization;
using Microsoft.Deployment.WindowsInstaller.Linq;

namespace Epic.Release.Deployment.WindowsInstaller.Linq.Entities
{
    /// <summary>
    /// Linq class for accessing MSI database's SupersededPatches table.
    /// </summary>
    [DatabaseTable("SupersededPatches")]
    public sealed class SupersededPatches_ : QRecord
    {
        /// <summary>
        /// SupersededPatches.Patch column.
        /// </summary>
        [DatabaseColumn("Patch")]
        public String Patch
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
        /// SupersededPatches.Locale column.
        /// </summary>
        [DatabaseColumn("Locale")]
        public String Locale
        {
            get
            {
                return this[1];
            }
            set
            {
                this[1] = value;
            }
        }

        /// <summary>
        /// SupersededPatches.MaxIU column.
        /// </summary>
        [DatabaseColumn("MaxIU")]
        public Int32 MaxIU
        {
            get
            {
                return this.I(2);
            }
            set
            {
                // Writes the number with the invariant culture so the stored text, such as "12"
                // for 12, does not vary with the current culture.
                this[2] = value.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
