/*
 * Builds the Windows service name for a PDFreactor major version. Version 8 maps to PDFreactor
 * WebService, and any other number n maps to PDFreactor Web Service n, for example PDFreactor Web
 * Service 10.
 */
namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    public static class PdfReactorHelper
    {
        public static string GetServiceNameForMajorVersion(int pdfReactorMajorVersion)
        {
            if (pdfReactorMajorVersion == 8) return "PDFreactor WebService";

            return $"PDFreactor Web Service {pdfReactorMajorVersion}";
        }
    }
}
