/*
 * Observable contract for finding installed EPS versions, returned as EpsVersionInformation.
 */
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    internal interface IEpsVersionFinder : IAutomationObservable
    {
        EpsVersionInformation FindEpsVersions();
    }
}
