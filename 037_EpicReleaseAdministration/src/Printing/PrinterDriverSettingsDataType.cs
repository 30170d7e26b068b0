using System.ComponentModel;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// The printer driver settings data type
    /// </summary>
    [Description("Printer Driver Settings Data Type")]
    public enum PrinterDriverSettingsDataType
    {
        /// <summary>
        /// A DAT file
        /// </summary>
        [Description("DAT File")]
        DAT = 1
    }
}
