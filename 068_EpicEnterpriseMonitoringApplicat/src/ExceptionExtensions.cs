using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Extension methods for exceptions that are generic and may be useful.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Suffixes are appended to the exception type's GUID so that these internal Data keys are
        /// unique per type. GetMessageVerbose skips them when it dumps Data.
        /// </summary>
        private const String DataNameSuffixKeys = "-Keys";
        private const String DataNameSuffixPayload = "-Payload";

        /// <summary>
        /// Sets exception's data to the provided key values. This is used mainly by
        /// our data processors to log the keys of the incoming data that was being processed when the issue happened.
        /// </summary>
        /// <param name="ex">Inner exception caused while processing incoming data.</param>
        /// <param name="keyData">Key value pairs.</param>
        public static void SetKeyData(this Exception ex, Dictionary<String, Object> keyData)
        {
            // The key depends on the runtime type, so only reads on an exception of the same type
            // find this entry; a wrapper exception will not.
            ex.Data[ex.GetType().GUID + DataNameSuffixKeys] = keyData;
        }

        /// <summary>
        /// Gets just the first line of the exception message.
        /// </summary>
        /// <param name="ex">Exception with multi line message.</param>
        /// <returns>Substring.</returns>
        public static String GetMessageFirstLineOnly(this Exception ex)
        {
            // Only CRLF counts as a line break. A message using bare LF is returned whole.
            int firstBreak = ex.Message.IndexOf("\r\n");
            return firstBreak < 0 ? ex.Message : ex.Message.Substring(0, firstBreak);
        }

        /// <summary>
        /// Gets exception message along with dump of exception specific keys, one per line.
        /// </summary>
        /// <param name="ex">Exception object.</param>
        /// <param name="singleLine">Indicates whether to simply concatenate or break each into separate lines</param>
        /// <returns>Exception message along with exception specific key data appended.</returns>
        public static String GetMessageWithKeyData(this Exception ex, Boolean singleLine)
        {
            // Stays null if the entry is missing or is not the expected dictionary type; the empty
            // catch swallows the failed cast.
            Dictionary<String, Object> keys = null;
            try
            {
                keys = (Dictionary<String, Object>)ex.Data[ex.GetType().GUID + DataNameSuffixKeys];
            }
            catch
            {
            }

            StringBuilder sb = new StringBuilder();
            if (singleLine)
            {
                sb.Append(GetMessageFirstLineOnly(ex));
                // The separator is added only when keys exist. If every value is null or empty,
                // the trailing removal cuts two characters of the " - " instead.
                if (keys != null && keys.Count > 0)
                {
                    sb.Append(" - ");
                    foreach (String keyName in keys.Keys)
                    {
                        Object value = keys[keyName];
                        if (value != null)
                        {
                            String value2 = value.ToString();
                            if (!String.IsNullOrEmpty(value2))
                            {
                                sb.Append(value2).Append(", ");
                            }
                        }
                    }
                    // Removes the trailing ", " left after the last appended value.
                    sb.Remove(sb.Length - 2, 2);
                }
            }
            else
            {
                // Multi-line form keeps the full message and lists null values as [NULL], unlike
                // the single-line form, which omits them.
                sb.Append(ex.Message);
                if (keys != null && keys.Count > 0)
                {
                    foreach (String keyName in keys.Keys)
                    {
                        Object value = keys[keyName];
                        sb.Append("\r\n").Append(keyName).Append(": ").Append(value == null ? "[NULL]" : value.ToString());
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets exception path recursively.
        /// </summary>
        /// <param name="ex">Exception object.</param>
        /// <param name="level">The level to start with.</param>
        /// <returns>Path of 2nd thru last exception in the form: parent -> child -> grandchild ... </returns>
        private static String GetExceptionPath(this Exception ex, int level)
        {
            // Each nesting level is prefixed with one dash per depth, e.g. "-Inner" at level 1 and
            // "--Inner" at level 2.
            StringBuilder sb = new StringBuilder("");

            for (int i = 0; i < level; i++)
            {
                sb.Append("-");
            }
            sb.Append(ex.GetType().FullName).Append(": ").Append(ex.Message);
            if (ex.InnerException != null)
            {
                // Recursion follows the InnerException chain with no cycle check.
                sb.Append("\r\n").Append(GetExceptionPath(ex.InnerException, level + 1));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Gets exception path recursively.
        /// </summary>
        /// <param name="ex">Exception object.</param>
        /// <returns>Path of 2nd thru last exception in the form: parent -> child -> grandchild ... </returns>
        public static String GetExceptionPath(this Exception ex)
        {
            return ex.GetExceptionPath(0);
        }

        /// <summary>
        /// Sets resource identity info related to where this exception was thrown at so we can capture payload for debugging later.
        /// </summary>
        /// <param name="ex">Exception object.</param>
        /// <param name="host">Host name.</param>
        /// <param name="instance">Instance name.</param>
        /// <param name="environment">Environment name.</param>
        public static void SetResource(this Exception ex, String host, String instance, String environment)
        {
            // Plain keys, not GUID-prefixed, so GetMessageVerbose prints them with the other Data
            // entries.
            ex.Data["Host"] = host;
            ex.Data["Instance"] = instance;
            ex.Data["Environment"] = environment;
        }

        /// <summary>
        /// Sets resource identity info related to where this exception was thrown at so we can capture payload for debugging later.
        /// </summary>
        /// <param name="ex">Exception object.</param>
        /// <param name="fqdn">Fully Quallified Domain Name</param>
        /// <param name="host">Host name.</param>
        /// <param name="instance">Instance name.</param>
        /// <param name="environment">Environment name.</param>
        public static void SetResource(this Exception ex, String fqdn, String host, String instance, String environment)
        {
            ex.Data["Fqdn"] = fqdn;
            ex.Data["Host"] = host;
            ex.Data["Instance"] = instance;
            ex.Data["Environment"] = environment;
        }

        /// <summary>
        /// Sets the payload data into a generic data dictionary collection of system pulse exceptions
        /// so we can generically log all the information into a file for debugging later.
        /// </summary>
        /// <param name="ex">Exception object.</param>
        /// <param name="entryList">Payload.</param>
        public static void SetPayload(this Exception ex, EntryList entryList)
        {
            // A null payload is stored as an empty string, which GetMessageVerbose then omits.
            String str = "";
            if (entryList != null)
            {
                str = entryList.ToString();
            }
            ex.SetPayload(str);
        }

        /// <summary>
        /// Sets the resource properties data into a generic data dictionary collection of system pulse exceptions
        /// so we can generically log all the information into a file for debugging later.
        /// </summary>
        /// <param name="ex">Exception object.</param>
        /// <param name="resourceDetails">Payload.</param>
        public static void SetPayload(this Exception ex, ResourceProperties resourceDetails)
        {
            String str = "";
            if (resourceDetails != null)
            {
                str = resourceDetails.ToString();
            }
            ex.SetPayload(str);
        }

        /// <summary>
        /// Sets the payload data into a generic data dictionary collection of system pulse exceptions
        /// so we can generically log all the information into a file for debugging later.
        /// </summary>
        /// <param name="ex">Exception object.</param>
        /// <param name="payload">Payload.</param>
        public static void SetPayload(this Exception ex, String payload)
        {
            // This overwrites any earlier payload set for the same exception type.
            ex.Data[ex.GetType().GUID + DataNameSuffixPayload] = payload;
        }

        /// <summary>
        /// Gets exception's payload data string.
        /// </summary>
        /// <param name="ex">Exception object.</param>
        /// <returns>Empty string if payload data property is not set.</returns>
        public static String GetPayload(this Exception ex)
        {
            Object obj = ex.Data[ex.GetType().GUID + DataNameSuffixPayload];
            if (obj == null)
            {
                return "";
            }
            return obj.ToString();
        }

        /// <summary>
        /// Gets exception message with certain level of details.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <param name="includeAssemblyName">Whether to include assembly name info.</param>
        /// <param name="includeExceptionPath">Whether to include exception path info.</param>
        /// <param name="includeStackTrace">Whether to include stack trace info.</param>
        /// <returns>String containing message details specified with the params.</returns>
        public static String GetMessageVerbose(this Exception ex, bool includeAssemblyName, bool includeExceptionPath,
            bool includeStackTrace)
        {
            return ex.GetMessageVerbose(includeAssemblyName, includeExceptionPath, includeStackTrace, false);
        }

        /// <summary>
        /// Gets exception message with certain level of details.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <param name="includeAssemblyName">Whether to include assembly name info.</param>
        /// <param name="includeExceptionPath">Whether to include exception path info.</param>
        /// <param name="includeStackTrace">Whether to include stack trace info.</param>
        /// <param name="includePayload">Whether to include payload information in the message</param>
        /// <returns>String containing message details specified with the params.</returns>
        public static String GetMessageVerbose(this Exception ex, bool includeAssemblyName, bool includeExceptionPath,
            bool includeStackTrace, bool includePayload)
        {
            // Starts with the multi-line message and its key data. The remaining sections follow
            // in a fixed order: Data, payload, assembly, path, stack, SQL code.
            StringBuilder sb = new StringBuilder(ex.GetMessageWithKeyData(false));
            sb.Append("\r\n\r\n");

            if (ex.Data != null)
            {
                foreach (DictionaryEntry entry in ex.Data)
                {
                    //Ignore internal keys we primarily use to keep and use keys/payload data, or pass state info
                    //internally.
                    if (!entry.Key.ToString().StartsWith(ex.GetType().GUID.ToString()))
                    {
                        sb.Append(entry.Key.ToString());
                        sb.Append(":\r\n");
                        sb.Append(entry.Value == null ? "[NULL]" : entry.Value.ToString());
                        sb.Append("\r\n\r\n");
                    }
                }
            }

            String payload = ex.GetPayload();
            if (includePayload && !String.IsNullOrEmpty(payload))
            {
                sb.Append("Payload:\r\n").Append(payload).Append("\r\n\r\n");
            }

            if (includeAssemblyName)
            {
                sb.Append("Assembly:\r\n").Append(ex.GetType().Assembly.FullName).Append("\r\n\r\n");
            }

            if (includeExceptionPath)
            {
                sb.Append("Exception path:\r\n")
                    .Append(ex.GetExceptionPath())
                    .Append("\r\n\r\n");
            }

            if (includeStackTrace)
            {
                String stackTrace = ex.StackTrace;
                // A rethrown or never-thrown wrapper may have no trace; in that case the first
                // inner exception's trace is used. Only one level is checked.
                if (String.IsNullOrEmpty(stackTrace) && ex.InnerException != null)
                {
                    stackTrace = ex.InnerException.StackTrace;
                }
                sb.Append("Stack trace:\r\n").Append(stackTrace).Append("\r\n\r\n");
            }

            // Only the exception itself and its direct inner exception are checked for a SQL error
            // number.
            if (ex is SqlException)
            {
                sb.Append("SQL error code: ").Append(((SqlException)ex).Number).Append("\r\n\r\n");
            }
            else if (ex.InnerException != null && ex.InnerException is SqlException)
            {
                sb.Append("SQL error code: ").Append(((SqlException)ex.InnerException).Number).Append("\r\n\r\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets list of all exception message in the topmost down to the innermost exception.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <returns>Exception messages.</returns>
        public static List<String> GetAllExceptionMessages(this Exception ex)
        {
            List<String> msgs = new List<string>();
            msgs.Add(ex.Message);
            // Stops if an exception lists itself as its inner exception. Longer cycles are not
            // detected.
            if (ex.InnerException != null && ex.InnerException != ex)
            {
                msgs.AddRange(ex.InnerException.GetAllExceptionMessages());
            }

            return msgs;
        }

        /// <summary>
        /// Gets all exception messages all the way down to inner-most exception.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <param name="separator">String that separates each message.</param>
        /// <returns>Concatenated string.</returns>
        public static String GetAllExceptionMessages(this Exception ex, String separator)
        {
            return String.Join(separator, ex.GetAllExceptionMessages().ToArray());
        }

        /// <summary>
        /// Gets whether the exception is a SQL Server connection issue or a primary key violation by looking at SqlException error number.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <returns>True if SQL Exception of interest.</returns>
        /// <remarks>
        /// All known/sqlQuery SqlException error number: http://support.microsoft.com/default.aspx/kb/271509
        /// </remarks>
        public static bool IsDataFilerRetryException(this Exception ex)
        {
            if (ex is SqlException)
            {
                SqlException sqlEx = (SqlException)ex;
                // Retry covers connection-type errors plus one extra error number.
                return (ex.IsSqlConnectionException() || sqlEx.Number == 2627);
            }

            return false;
        }

        /// <summary>
        /// Gets whether the exception is a SQL Server connection issue by looking at SqlException error number.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <returns>True if SQL Exception of interest.</returns>
        /// <remarks>
        /// All known/sqlQuery SqlException error number: http://support.microsoft.com/default.aspx/kb/271509
        /// </remarks>
        public static bool IsSqlConnectionException(this Exception ex)
        {
            if (ex is SqlException)
            {
                SqlException sqlEx = (SqlException)ex;
                // A fixed set of SqlException numbers is treated as connection-related. Any other
                // number returns false.
                return (sqlEx.Number == 1205
                        || sqlEx.Number == -2
                        || sqlEx.Number == 10053
                        || sqlEx.Number == 10054
                        || sqlEx.Number == 10060
                        || sqlEx.Number == 233
                        || sqlEx.Number == 64
                        || sqlEx.Number == 109
                        || sqlEx.Number == 596
                        || sqlEx.Number == 3980
                        );
            }
            return false;
        }
    }
}
