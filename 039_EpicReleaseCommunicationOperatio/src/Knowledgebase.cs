/*
 * Builds the errors raised when an operational database login, connection or environment lookup
 * fails, and when exporting a configuration file fails. Each error carries a fixed knowledgebase
 * id. The login and connection overloads funnel into one method per failure, which formats the
 * message and passes it, with any inner exception, to KnowledgebaseProviderBase.GenerateError. The
 * two export methods instead wrap the inner exception in an ApplicationException and return
 * ErrorData with an error id, an error type and a target object.
 */
using System;
using System.Globalization;
using Epic.Release.Diagnostics;

namespace Epic.Release.Communication.OperationalDatabase
{
    static class Knowledgebase
    {
        /// <summary>
        /// ex must not be null, because its Message becomes the error text.
        /// </summary>
        public static ApplicationException OdbLoginFailed(Exception ex)
        {
            return OdbLoginFailed(ex.Message, ex);
        }

        /// <summary>
        /// Passes a null inner exception, so the result wraps no cause.
        /// </summary>
        public static ApplicationException OdbLoginFailed(string error)
        {
            return OdbLoginFailed(error, null);
        }

        public static ApplicationException OdbLoginFailed(string error, Exception ex)
        {
            const string KbId = "23239";

            var msg = string.Format("Login failed with error: {0}", error);
            return KnowledgebaseProviderBase.GenerateError(msg, KbId, ex);
        }

        public static ApplicationException OdbConnectionFailed()
        {
            return OdbConnectionFailed(null);
        }

        /// <summary>
        /// ex may be null: the text then stays "Connection failed", while an ex with message
        /// "timeout" gives "Connection failed with error timeout".
        /// </summary>
        public static ApplicationException OdbConnectionFailed(Exception ex)
        {
            var msg = "Connection failed";
            const string KbId = "23241";

            if (ex != null)
                msg += string.Format(" with error {0}", ex.Message);

            return KnowledgebaseProviderBase.GenerateError(msg, KbId, ex);
        }

        /// <summary>
        /// Both values are put into the message, and no inner exception is attached.
        /// </summary>
        public static ApplicationException InvalidOdbEnvironmentId(string environmentId, string envConfigFile)
        {
            const string KbId = "23285";
            return KnowledgebaseProviderBase.GenerateError(
                String.Format("Could not find environment {0} within file {1}", environmentId, envConfigFile), KbId);
        }

        /// <summary>
        /// innerException must not be null, since its Message goes into the text and it becomes the
        /// wrapped cause; the message is formatted with the current culture.
        /// </summary>
        public static ErrorData ExportingEcfConfigFailed(string filename, Exception innerException, object target)
        {
            const string KbId = "24250";
            var exception =
                new ApplicationException(
                    String.Format(CultureInfo.CurrentCulture, "Failure while exporting ECF configuration to {0}: {1}",
                        filename, innerException.Message), innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, KbId, "ExportingEcfConfigFailedError", ErrorDataType.Error, target);
        }

        /// <summary>
        /// Same shape as the ECF export error, with its own knowledgebase id and error id and an
        /// "EpicComm configuration" message.
        /// </summary>
        public static ErrorData ExportingEnvConfigFailed(string filename, Exception innerException, object target)
        {
            const string KbId = "24251";
            var exception =
                new ApplicationException(
                    String.Format(CultureInfo.CurrentCulture, "Failure while exporting EpicComm configuration to {0}: {1}",
                        filename, innerException.Message), innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, KbId, "ExportingEnvConfigFailedError",
                ErrorDataType.Error, target);
        }
    }
}
