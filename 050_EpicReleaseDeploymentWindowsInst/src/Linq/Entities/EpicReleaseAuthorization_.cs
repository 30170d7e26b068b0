using Microsoft.Deployment.WindowsInstaller.Linq;

namespace Epic.Release.Deployment.WindowsInstaller.Linq.Entities {
    /// <summary>Represents a record in the installer database's EpicReleaseAuthorization table.</summary>
    [DatabaseTable("EpicReleaseAuthorization")]
    public class EpicReleaseAuthorization_ : QRecord {
        /// <summary>Accesses the Release Authorization number.</summary>
        /// <remarks>Must be a string.</remarks>
        [DatabaseColumn("RANumber")]
        public string RANumber {
            // Column order follows the table's column order; RANumber is column 0 and XPGID column
            // 1.
            get => this[0];
            set => this[0] = value;
        }

        /// <summary>Accesses the XPG ID.</summary>
        /// <remarks>Must be a string.</remarks>
        [DatabaseColumn("XPGID")]
        public string XpgId {
            get => this[1];
            set => this[1] = value;
        }
    }
}
