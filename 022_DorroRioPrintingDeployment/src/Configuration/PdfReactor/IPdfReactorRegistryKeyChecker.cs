/*
 * Observable contract that reports whether the PdfReactor registry key has been set properly.
 */
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    internal interface IPdfReactorRegistryKeyChecker : IAutomationObservable
    {
        bool HasRegistryKeyBeenSetProperly();
    }
}
