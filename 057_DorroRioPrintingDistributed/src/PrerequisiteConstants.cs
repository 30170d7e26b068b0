using System;

namespace DorroRio.Printing.Distributed
{
    /// <summary>
    /// Class that contains prerequisite constants
    /// </summary>
    public class PrerequisiteConstants
    {
        /// <summary>
        /// The minimum version of PdfReactor that must be installed on the machine. 8.1 build 8613 officially introduced a named service.
        /// </summary>
        public static readonly Version PdfReactor818613ProductVersion = new Version(8, 1, 8613);

        /// <summary>
        /// The minimum version of PdfReactor that must be installed on the machine. 10.1 build 10722.11 supports all of our features
        /// </summary>
        public static readonly Version PdfReactor1011072211ProductVersion = new Version(10, 1, 10722, 11);
    }
}
