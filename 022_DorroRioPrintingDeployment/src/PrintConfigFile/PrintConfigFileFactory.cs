/*
 * Maps a configuration type name to its handler by asking each registered handler, in list order,
 * whether it supports the name, and returns the first match.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.Printing.Deployment.PrintConfigFile
{
    public class PrintConfigFileFactory
    {
        /// <summary>
        /// Created once per factory, so repeated Create calls with the same type return the same
        /// instance.
        /// </summary>
        private readonly IEnumerable<IPrintConfigFile> SupportedFiles =
            new List<IPrintConfigFile>()
            {
                new AuxiliaryPrintConfigFile(),
                new SystemPulsePrintConfigFile(),
                new EPSEPSPrintConfigFile(),
                new EPSEPS2018PrintConfigFile(),
                new EPSBCAPrintConfigFile(),
                new EventManagerEPSPrintConfigFile(),
                new EventManagerBCAPrintConfigFile(),
                new DiagnosticsPrintConfigFile()
            };

        public IPrintConfigFile Create(string configurationType)
        {
            foreach (var file in SupportedFiles)
            {
                if (file.IsSupported(configurationType))
                {
                    return file;
                }
            }
            // Unknown names throw NotImplementedException instead of returning null.
            throw new NotImplementedException(configurationType + " is not a supported configuration type");
        }
    }
}
