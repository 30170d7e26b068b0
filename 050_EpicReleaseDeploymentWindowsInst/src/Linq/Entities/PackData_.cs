using System;
using Microsoft.Deployment.WindowsInstaller.Linq;


namespace Epic.Release.Deployment.WindowsInstaller.Linq.Entities
{
    /// <summary>
    /// Linq class for accessing MSI database's PackData table.
    /// </summary>
    [DatabaseTable("PackData")]
    public sealed class PackData_ : QRecord
    {
        /// <summary>
        /// PackData.Name column.
        /// </summary>
        [DatabaseColumn("Name")]
        public String Name
        {
            get
            {
                // Index 0 is the Name column and index 1 is Property. The order must match the
                // PackData table.
                return this[0];
            }
            set
            {
                this[0] = value;
            }
        }

        /// <summary>
        /// PackData.Property column.
        /// </summary>
        [DatabaseColumn("Property")]
        public String Property
        {
            get
            {
                // Holds the property name tied to this PackData entry, as raw text.
                return this[1];
            }
            set
            {
                this[1] = value;
            }
        }
    }
}
