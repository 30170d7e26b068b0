using System;
using System.Globalization;
using Microsoft.Deployment.WindowsInstaller.Linq;


namespace Epic.Release.Deployment.WindowsInstaller.Linq.Entities
{
    /// <summary>
    /// Linq class for accessing MSI database's EpicSUInstalled table.
    /// </summary>
    [DatabaseTable("EpicSUInstalled")]
    public class EpicSUInstalled_ : QRecord
    {
        /// <summary>
        /// EpicSUInstalled.UpdateID column.
        /// </summary>
        [DatabaseColumn("UpdateID")]
        public String UpdateID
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
        /// EpicSUInstalled.IU column, as an <see cref="Int32" />.
        /// </summary>
        [DatabaseColumn("IU")]
        public Int32 IUVersion
        {
            get
            {
                // The IU column is read as an integer. The property is named IUVersion, while the
                // column it reads is still IU.
                return this.I(1);
            }
            set
            {
                // Formatted with the invariant culture so the stored text never depends on the
                // machine's locale.
                this[1] = value.ToString(CultureInfo.InvariantCulture);
            }
        }        
    }
}
