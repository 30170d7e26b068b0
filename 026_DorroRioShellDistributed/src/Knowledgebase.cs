/*
 * Builds the two error records the kiosk setup action reports, each through
 * KnowledgebaseProviderBase.CreateErrorData with a fixed code, name and file error type.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Threading.Processes;


namespace DorroRio.Shell.Distributed
{
    public static class Knowledgebase
    {
        public static ErrorData GetInvokeKioskSetupExecutableError(StatusCodeException statusCodeException,
            IAutomationObservable target)
        {
            // Passes the caught StatusCodeException as the error's exception.
            return KnowledgebaseProviderBase.CreateErrorData(statusCodeException, "49091",
                "InvokeKioskSetupExecutableError", ErrorDataType.File, target);
        }

        public static ErrorData GetCouldNotFindKioskSetupExecutableError(IAutomationObservable target)
        {
            // No exception was caught here, so a new InvalidOperationException carries the
            // message; Execute uses this record both for an unresolved registry entry and for a
            // missing file.
            return KnowledgebaseProviderBase.CreateErrorData(
                new InvalidOperationException("Could not run the Kiosk setup executable, the file could not be located or it does not exist."),
                "49092", "CouldNotFindKioskSetupExecutableError", ErrorDataType.File, target);
        }
    }
}
