using System;
using System.Globalization;
using Microsoft.Deployment.WindowsInstaller.Linq;


namespace Epic.Release.Deployment.WindowsInstaller.Linq.Entities
{
    /// <summary>
    /// Linq class for accessing MSI database's Registry table.
    /// </summary>
    [DatabaseTable("Registry")]
    public class Registry_ : QRecord
    {
        /// <summary>
        /// Registry.Registry column.
        /// </summary>
        [DatabaseColumn("Registry")]
        public String RegistryVal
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
        /// Registry.Root column.
        /// </summary>
        [DatabaseColumn("Root")]
        public Int32 Root
        {
            get
            {
                return this.I(1);
            }
            set
            {
                // Formats with the invariant culture so the stored text does not depend on the
                // current culture; for example, -1 is written as "-1".
                this[1] = value.ToString(CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Registry.Key column.
        /// </summary>
        [DatabaseColumn("Key")]
        public String Key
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
        /// <summary>
        /// Registry.Name column.
        /// </summary>
        [DatabaseColumn("Name")]
        public String Name
        {
            get
            {
                return this[3];
            }
            set
            {
                this[3] = value;
            }
        }
        /// <summary>
        /// Registry.Value column.
        /// </summary>
        [DatabaseColumn("Value")]
        public String Value
        {
            get
            {
                return this[4];
            }
            set
            {
                this[4] = value;
            }
        }
        /// <summary>
        /// Registry.Component_ column.
        /// </summary>
        [DatabaseColumn("Component_")]
        public String Component
        {
            get
            {
                // Component_ is the last column, at index 5; the property drops the trailing
                // underscore from the column name.
                return this[5];
            }
            set
            {
                this[5] = value;
            }
        }
    }
}
