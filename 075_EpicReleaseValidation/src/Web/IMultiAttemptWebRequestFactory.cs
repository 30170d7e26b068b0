/*
 * Produces observable operations whose result is a requested HTTP web response.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Validation.Web
{
    internal interface IMultiAttemptWebRequestFactory
    {
        IObservableOperation<RequestedHttpWebResponse> Create();
    }
}
