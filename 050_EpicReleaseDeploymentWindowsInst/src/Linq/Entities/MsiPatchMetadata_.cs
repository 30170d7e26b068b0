using System;
using Microsoft.Deployment.WindowsInstaller.Linq;

namespace Epic.Release.Deployment.WindowsInstaller.Linq.Entities
{
    /// <summary>
    /// Linq class for accessing MSI database's MsiPatchMetadata table.
    /// </summary>
    public class MsiPatchMetadata_ : QRecord
    {
        /// <summary>
        /// MsiPatchMetadata.Company column.
        /// </summary>
        public String Company
        {
            // This class has no DatabaseTable or DatabaseColumn attributes, so the column mapping
            // depends only on the index order Company, Property, Value.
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
        /// MsiPatchMetadata.Property column.
        /// </summary>
        public String Property
        {
            get
            {
                // Column 1 is Property. Together with Company it names one metadata entry, and
                // Value holds its text.
                return this[1];
            }
            set
            {
                this[1] = value;
            }
        }

        /// <summary>
        /// MsiPatchMetadata.Value column.
        /// </summary>
        public String Value
        {
            get
            {
                return this[2];
            }
            set
            {
                this[2] = value;
            }
        }
    }
}
