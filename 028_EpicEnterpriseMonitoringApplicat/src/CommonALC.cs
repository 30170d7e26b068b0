/*
 * Shared helpers for error logging, alert email, SNMP traps and alert text. Configuration values
 * are read from the app config every time a property is read, and most of them fall back to fixed
 * defaults when missing or out of range. LogError writes an exception to the error table through
 * MiscTableDAC and can pass it to SendErrorEmail. SendErrorEmail checks configured suppression, a
 * per-message hold period and a repeat snooze before it calls SendMail. Three static concurrent
 * dictionaries, keyed by the exception's key-data message, hold this throttling state for the life
 * of the process and are shared by all callers. ProcessMacros and SendAlertTrap build alert text
 * and SNMP traps from alert definition rows.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Net;
using System.Net.Configuration;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;

using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// Throttle times live only in process memory, so they start empty after every restart and each
    /// process keeps its own.
    /// </summary>
    public static class CommonALC
    {
        // Key: trap message, Value: time when snoozed due
        private static ConcurrentDictionary<string, DateTime> _dtErrSnoozedTill = new ConcurrentDictionary<string, DateTime>();

        // Key: trap message, Value: time when the trap message was thrown
        private static ConcurrentDictionary<string, DateTime> _dtErrDuration = new ConcurrentDictionary<string, DateTime>();

        // Key: trap message, Value: time when logs for same exceptions being suppressed
        private static ConcurrentDictionary<string, DateTime> _dtErrLogSnoozedTill = new ConcurrentDictionary<string, DateTime>();

        private static MiscTableDAC _miscTblDac;
        /// <summary>
        /// Fetches the MiscTableDAC instance on first use and keeps it in _miscTblDac; LogError
        /// uses it to insert error rows.
        /// </summary>
        private static MiscTableDAC MyMiscTableDAC
        {
            get
            {
                if (_miscTblDac == null)
                {
                    _miscTblDac = MiscTableDAC.GetInstance();
                }
                return _miscTblDac;
            }
        }

        private static LogTypeDAC _logTpDac;
        /// <summary>
        /// Same lazy pattern for LogTypeDAC; ProcessMacros reads the log type data set through it
        /// for qualifier values.
        /// </summary>
        private static LogTypeDAC MyLogTypeDAC
        {
            get
            {
                if (_logTpDac == null)
                {
                    _logTpDac = LogTypeDAC.GetInstance();
                }
                return _logTpDac;
            }
        }

        /// <summary>
        /// Get the SMTP host from the configuration file
        /// </summary>
        public static String SmtpHost
        {
            get
            {
                // Reads the system.net mailSettings smtp section on each call; a missing section
                // or host gives an empty string, which makes SendMail refuse to send unless a host
                // is passed in.
                var smtpCfg = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                string retVal = String.Empty;
                if (smtpCfg != null && smtpCfg.Network != null && smtpCfg.Network.Host != null)
                {
                    retVal = smtpCfg.Network.Host;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Get the SMTP port from the configuration file
        /// </summary>
        public static Int32 SmtpPort
        {
            get
            {
                var smtpCfg = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                // 25 is returned when the section is absent or the configured port is not
                // positive, so SendMail always gets a port above zero from here.
                Int32 retVal = 25;
                if (smtpCfg != null && smtpCfg.Network != null && smtpCfg.Network.Port > 0)
                {
                    retVal = smtpCfg.Network.Port;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Get whether SSL is enabled for SMTP from the configuration file
        /// </summary>
        public static Boolean SmtpEnableSsl
        {
            get
            {
                var smtpCfg = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                Boolean retVal = false;
                // SSL stays off unless the smtp network element exists and enables it.
                if (smtpCfg != null && smtpCfg.Network != null)
                {
                    retVal = smtpCfg.Network.EnableSsl;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Get the sender's email address from the configuration file
        /// </summary>
        public static String SenderEmailAddress
        {
            get
            {
                var smtpCfg = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                // An empty sender makes SendMail return false unless the caller supplies a from
                // address.
                string retVal = String.Empty;
                if (smtpCfg != null && smtpCfg.From != null)
                {
                    retVal = smtpCfg.From;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Multiplier of the average message interval, parsed with invariant culture so a dot is
        /// always the decimal separator.
        /// </summary>
        public static double StatAlertBuffer
        {
            get
            {
                double statAlertBuf;
                double.TryParse(ConfigurationManager.AppSettings["DataFiler-StatisticsAlertBuffer(FactorOfAverageMsgInterval)"], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out statAlertBuf);

                // A missing or unparsable value leaves 0, so it falls back here like any value
                // under 2: "1.5" gives 3, while "2.5" stays 2.5.
                if (statAlertBuf < 2d)
                {
                    statAlertBuf = 3d;
                }
                return statAlertBuf;
            }
        }

        public static int EventAlertBuffer
        {
            get
            {
                int eventAlertBuffer;
                int.TryParse(ConfigurationManager.AppSettings["DataFiler-EventAlertBuffer(Minutes)"], out eventAlertBuffer);
                // Minutes; a missing or unparsable value parses as 0 and, like anything under 10,
                // becomes 60, while "15" stays 15.
                if (eventAlertBuffer < 10)
                {
                    eventAlertBuffer = 60;
                }
                return eventAlertBuffer;
            }
        }

        public static Int32 FilerQueueStatusServicePort
        {
            get
            {
                Int32 port;
                // Only an unparsable or missing value falls back to 8828; any parsed number,
                // including zero or a negative, is returned unchanged.
                if (!Int32.TryParse(ConfigurationManager.AppSettings["DataFiler-QueueStatusServicePort"], out port))
                {
                    port = 8828;
                }
                return port;
            }
        }

        /// <summary>
        /// Template properties return the raw appSettings text with no default, so a missing key
        /// yields null.
        /// </summary>
        public static String RedAlertEmailSubjectTemplate
        {
            get
            {
                return ConfigurationManager.AppSettings["LogAlert-AlertEmailMsgSubject"];
            }
        }

        public static String RedAlertEmailBodyTemplate
        {
            get
            {
                return ConfigurationManager.AppSettings["LogAlert-AlertEmailMsgBody"];
            }
        }

        public static String RedAlertPagerSubjectTemplate
        {
            get
            {
                return ConfigurationManager.AppSettings["LogAlert-AlertPagerMsgSubject"];
            }
        }

        public static String RedAlertPagerBodyTemplate
        {
            get
            {
                return ConfigurationManager.AppSettings["LogAlert-AlertPagerMsgBody"];
            }
        }

        /// <summary>
        /// Data filer counterparts of the log-alert templates above, read the same way.
        /// </summary>
        public static String EmailSubjectTemplate
        {
            get
            {
                return ConfigurationManager.AppSettings["DataFiler-AlertEmailMsgSubject"];
            }
        }

        public static String EmailBodyTemplate
        {
            get
            {
                return ConfigurationManager.AppSettings["DataFiler-AlertEmailMsgBody"];
            }
        }

        public static String PagerSubjectTemplate
        {
            get
            {
                return ConfigurationManager.AppSettings["DataFiler-AlertPagerMsgSubject"];
            }
        }

        public static String PagerBodyTemplate
        {
            get
            {
                return ConfigurationManager.AppSettings["DataFiler-AlertPagerMsgBody"];
            }
        }

        /// <summary>
        /// Logs the exception to the table ERR.
        /// </summary>
        /// <param name="ex"></param>
        public static void LogError(Exception ex)
        {
            // By default log and notify about traps errors
            LogError(ex, true);
        }

        /// <summary>
        /// Passes false for skipIfPaused, so this overload still writes the row while the system is
        /// paused; sendEmail false only skips the email.
        /// </summary>
        public static void LogError(Exception ex, bool sendEmail)
        {
            // By default skip logging to the ERR table when system is paused.
            LogError(ex, sendEmail, false);
        }

        /// <summary>
        /// Common errors, as listed in IsCommonError, are written at most once per snooze window
        /// for each key message, while other exceptions are written on every call. When a row is
        /// written and sendEmail is set, SendErrorEmail applies its own separate throttling.
        /// </summary>
        public static void LogError(Exception ex, bool sendEmail, bool skipIfPaused)
        {
            // A null exception writes nothing and sends nothing.
            if (ex == null) return;

            // Bypass log when Pulse is paused and not specified otherwise
            if (skipIfPaused && CommonUtilities.SystemPulsePaused)
            {
                return;
            }

            bool skipInsertError = false;
            if (IsCommonError(ex))
            {
                // The same key string is used by SendErrorEmail, but the log snooze and the email
                // throttle live in different dictionaries.
                string hashKey = ex.GetMessageWithKeyData(true);

                // MinValue makes a key seen for the first time pass the window check below.
                DateTime dtSnoozedTill = DateTime.MinValue;
                if (_dtErrLogSnoozedTill.ContainsKey(hashKey))
                {
                    dtSnoozedTill = _dtErrLogSnoozedTill[hashKey];
                }

                // While the window is open, the insert and the email are both skipped.
                if (DateTime.Now < dtSnoozedTill)
                {
                    // Drop this exception if repeat intervel is not yet complete
                    skipInsertError = true;
                }
                else
                {
                    // Opens a new window. A missing, unparsable or negative setting gives 1440
                    // minutes, and zero lets every occurrence through. Example with 60: an error
                    // logged at 09:00 drops repeats until 10:00, and the first one after that is
                    // logged and opens a window until 11:00.
                    int snoozeDuration;
                    if (!int.TryParse(ConfigurationManager.AppSettings["CommonErrorLogSnoozeDuration"], out snoozeDuration)) snoozeDuration = 1440;
                    if (snoozeDuration < 0) snoozeDuration = 1440;
                    _dtErrLogSnoozedTill[hashKey] = DateTime.Now.AddMinutes(snoozeDuration);
                }
            }

            if (!skipInsertError)
            {
                // Falls back to the inner exception's trace when the outer has none, as with an
                // exception that was created but never thrown; a trace still null is stored as an
                // empty string.
                string stackTrace = ex.StackTrace;
                if (string.IsNullOrEmpty(stackTrace) && ex.InnerException != null)
                {
                    stackTrace = ex.InnerException.StackTrace;
                }

                // Log Error
                MyMiscTableDAC.InsertError(ex.GetMessageVerbose(false, false, false), ex.GetPayload(), stackTrace == null ? "" : stackTrace);

                if (sendEmail)
                {
                    SendErrorEmail(ex);
                }
            }
        }

        /// <summary>
        /// The is checks also match subclasses of these exception types.
        /// </summary>
        private static bool IsCommonError(Exception ex)
        {
            return ex is UnmonitoredResourceException ||
                ex is UndefinedResourceException ||
                ex is UndefinedLogTypeException ||
                ex is UndefinedAttributeException ||
                ex is VSphereException ||
                ex is DBServerException ||
                ex is InvalidAlertDefinitionException ||
                ex is DuplicateResourceException ||
                ex is DuplicateAttributesException ||
                ex is InvalidAttributeValuesException;
        }

        /// <summary>
        /// Sends an email notification when an exception occurs
        /// </summary>
        /// <param name="ex"></param>
        public static void SendErrorEmail(Exception ex)
        {
            // Wrapping everything in a try/catch for situations where sending mail might be misconfigured.
            try
            {
                // A matching suppression rule returns before any throttle state is touched, so
                // suppressed errors never start a hold period. Any failure in this method,
                // including misconfigured mail, is swallowed by the outer catch and never reaches
                // the caller.
                if (IsExceptionSuppressed(ex))
                    return;

                string hashKey = ex.GetMessageWithKeyData(true);

                // Email subject and body
                string subject = "System Pulse Error: " + hashKey;

                // Trap repeating exceptions, email once for every repeat snooze period.
                DateTime dtErrSnoozedTill = DateTime.MinValue;
                // MinValue as the hold time means no hold, so the DateTime.Now >= check below
                // passes.
                DateTime dtErrDuration = DateTime.MinValue;

                if (_dtErrDuration.ContainsKey(hashKey))
                {
                    dtErrDuration = _dtErrDuration[hashKey];
                }
                else
                {
                    // Hold period: the first time a key is seen, now plus ErrorEmailStartDuration
                    // is stored, and later occurrences reuse it. Nothing in this class removes
                    // entries, so the hold applies once per key per process. A missing or
                    // non-positive setting stores nothing and lets the email through.
                    int duration;
                    int.TryParse(ConfigurationManager.AppSettings["ErrorEmailStartDuration"], out duration);
                    if (duration > 0)
                    {
                        dtErrDuration = DateTime.Now.AddMinutes(duration);
                        _dtErrDuration[hashKey] = dtErrDuration;
                    }
                }

                // Example with start 5 and snooze 30: a first error at 10:00 holds until 10:05, a
                // repeat at 10:03 is dropped, and one at 10:06 is emailed and snoozes the key
                // until 10:36.
                if (_dtErrSnoozedTill.ContainsKey(hashKey))
                {
                    dtErrSnoozedTill = _dtErrSnoozedTill[hashKey];
                }

                // Drop this exception if HOLD duration is not yet complete
                if (DateTime.Now >= dtErrDuration)
                {
                    // Drop this exception if repeat intervel is not yet complete
                    if (DateTime.Now > dtErrSnoozedTill)
                    {
                        string body = "System Pulse Error:\r\n" + CommonUtilities.ErrorsPageUri + "\n\n" + ex.GetMessageVerbose(true, true, true, true);
                        // The snooze advances only when SendMail returns true, so a reported
                        // failure lets the next occurrence try again. On the default async path,
                        // true comes back once the task wait ends without an exception.
                        if (CommonALC.SendMail(ConfigurationManager.AppSettings["ErrorEmailRecipients"], subject, body, true))
                        {
                            int repeatDuration;
                            // A missing, unparsable or negative setting gives 30 minutes between
                            // repeat emails.
                            if (!int.TryParse(ConfigurationManager.AppSettings["ErrorEmailSnoozeDuration"], out repeatDuration)) repeatDuration = 30;
                            if (repeatDuration < 0) repeatDuration = 30;
                            dtErrSnoozedTill = DateTime.Now.AddMinutes(repeatDuration);
                            _dtErrSnoozedTill[hashKey] = dtErrSnoozedTill;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Async send using the configured host, sender, port and SSL; the error text is discarded.
        /// </summary>
        public static bool SendMail(string to, string subject, string body, bool appendOriginatingSystemPulseInfo)
        {
            string errorMessage;
            return SendMail(host: null, from: null, to: to, subject: subject, body: body, appendOriginatingSystemPulseInfo: appendOriginatingSystemPulseInfo, sendAsync: true, useSsl: null, errorMessage: out errorMessage);
        }

        public static bool SendMail(string to, string subject, string body, bool appendOriginatingSystemPulseInfo, out string errorMessage)
        {
            return SendMail(host: null, from: null, to: to, subject: subject, body: body, appendOriginatingSystemPulseInfo: appendOriginatingSystemPulseInfo, sendAsync: true, useSsl: null, errorMessage: out errorMessage);
        }

        /// <summary>
        /// Lets the caller choose a synchronous send and read the error text; host, sender, port
        /// and SSL still come from configuration.
        /// </summary>
        public static bool SendMail(string to, string subject, string body, bool appendOriginatingSystemPulseInfo, bool sendAsync, out string errorMessage)
        {
            return SendMail(host: null, from: null, to: to, subject: subject, body: body, appendOriginatingSystemPulseInfo: appendOriginatingSystemPulseInfo, sendAsync: sendAsync, useSsl: null, errorMessage: out errorMessage);
        }

        /// <summary>
        /// A null port is later replaced by SmtpPort.
        /// </summary>
        public static bool SendMail(string host, string from, string to, string subject, string body, bool appendOriginatingSystemPulseInfo, bool sendAsync, bool? useSsl, out string errorMessage)
        {
            return SendMail(host, port: null, from: from, to: to, subject: subject, body: body, appendOriginatingSystemPulseInfo: appendOriginatingSystemPulseInfo, sendAsync: sendAsync, useSsl: useSsl, errorMessage: out errorMessage);
        }

        /// <summary>
        /// Each overload above ends here. It returns true on a send or a hand-off, and false with
        /// errorMessage set when required values are missing or the send throws.
        /// </summary>
        public static bool SendMail(string host, int? port, string from, string to, string subject, string body, bool appendOriginatingSystemPulseInfo, bool sendAsync, bool? useSsl, out string errorMessage)
        {
            // Starts empty so that success paths leave no error text.
            errorMessage = "";

            // A null or empty argument takes its configured default; to has no default and must be
            // supplied.
            if (string.IsNullOrEmpty(host)) host = SmtpHost;
            if (string.IsNullOrEmpty(from)) from = SenderEmailAddress;
            if (useSsl == null) useSsl = SmtpEnableSsl;
            if (port == null) port = SmtpPort;

            if (string.IsNullOrEmpty(host) || string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to))
            {
                errorMessage = "Missing SMTP host, sender address or recipient address";
                return false;
            }

            try
            {
                // Sending smtp mail.
                var smtpClient = new SmtpClient(host);

                // The async path disposes the client when SendCompleted fires, and the sync path
                // disposes it right after Send.
                smtpClient.SendCompleted += (s, e) =>
                {
                    smtpClient.Dispose();
                };

                // A caller-supplied zero or negative port is not applied, and the client keeps the
                // port it was created with.
                if (port != null && port > 0)
                {
                    smtpClient.Port = port.Value;
                }

                // useSsl always has a value here because a null was replaced from SmtpEnableSsl
                // above.
                smtpClient.EnableSsl = useSsl.Value;

                bool includeAppServerNameInEmails;
                // The machine name is appended only when the caller asks for it and the setting
                // parses as true, and the database name only inside that branch. For example,
                // "Disk full" gets a blank line, a server label line, the machine name and then ",
                // Database: " with the name.
                if (bool.TryParse(ConfigurationManager.AppSettings["DataFiler-IncludeSPServerNameInEmails"], out includeAppServerNameInEmails) && appendOriginatingSystemPulseInfo && includeAppServerNameInEmails)
                {
                    var emailBody = new StringBuilder(body);
                    emailBody.Append("\r\n\r\n");
                    emailBody.Append("System Pulse server:\r\n");
                    emailBody.Append(Environment.MachineName);
                    bool includeDatabaseNameInEmails;
                    if (bool.TryParse(ConfigurationManager.AppSettings["DataFiler-IncludeDatabaseNameInEmails"], out includeDatabaseNameInEmails) && includeDatabaseNameInEmails)
                    {
                        emailBody.Append(", Database: ");
                        emailBody.Append(DataAccessBase.DatabaseName);
                    }
                    body = emailBody.ToString();
                }

                /*
                 * Simplest implementation in a not-in-a-web-context way is not trival.
                 * MailMessage and related classes are IDisposable and should be disposed after an async send
                 * is complete, but we don't know when it is complete. This works, but includes the overhead of a task per send.
                 */
                if (sendAsync)
                {
                    // Task.Run only starts SendAsync. Wait(10000) rethrows as an
                    // AggregateException if that start faulted, and this is caught below. After 10
                    // seconds it returns and the method reports true without knowing the result.
                    // Delivery errors from SendAsync arrive later through SendCompleted, whose
                    // handler only disposes.
                    var t = Task.Run(() => { smtpClient.SendAsync(from, to, subject, body, null); });
                    try
                    {
                        // Wait for the task to run, so that we detect exceptions. But, give up after 10 seconds and check later.
                        t.Wait(10000);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.GetExceptionPath();
                        return false;
                    }
                }
                else
                {
                    // A failing synchronous Send throws, and the outer catch turns that into false
                    // with the exception message.
                    smtpClient.Send(from, to, subject, body);
                    smtpClient.Dispose();
                    return true;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }

        public static string ProcessMacros(string input, ApplicationData.InternalLogDS.LogRow logRecord, string attrValue, ApplicationData.AlertDefinitionDS.AlertUserRow alertUser, int alertId)
        {
            // Finds the attribute by walking the alert user's severity, time slot, context and
            // attribute rows to the attribute ID.
            ApplicationData.LogTypeDS.AttributeRow attr = LogTypeDAC.GetInstance().GetAttributes().FindByID(alertUser.AlertSeverityRow.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow.AttrID);

            // The resource comes from the resource cache by the log row's resource ID, and the
            // severity code row from the alert severity value.
            ApplicationData.ResourceDS.ResourceRow res = Epic.EnterpriseMonitoring.DataAccessLayer.DataCache.ResourceCacheAccessor.By(logRecord.ResID);
            ApplicationData.StandAloneTables.SeverityCodeRow severityCode = Epic.EnterpriseMonitoring.DataAccessLayer.AlertDAC.GetInstance().GetSeverityCodes().FindBySeverity(alertUser.AlertSeverityRow.Severity);


            // Take care of the whatToDo first, because there may be macros defined within the whatToDo which need to
            // be processed before we send out
            string whatToDo = alertUser.AlertSeverityRow.WhatToDo;
            MacroValues macroValues = new MacroValues()
            {
                AlertID = alertId,
                ResourceID = res.ID,
                AttributeID = attr.ID,
                ResourceName = res.DisplayName,
                LongResourceName = res.LongName,
                LogTypeName = attr.LogTypeRow.DisplayName,
                LogTypeDescription = attr.LogTypeRow.Description,
                AttributeName = attr.DisplayName,
                AttributeDescription = attr.HelpText,
                AttributeValue = attrValue,
                Context = logRecord.Context,
                OtherAlertedUsers = alertUser.BuddyUsers,
                Severity = severityCode.ColorCode,
                Threshold = alertUser.AlertSeverityRow.ThresholdForDisplay,
                QualifierValues = logRecord.GetQualifierValues(MyLogTypeDAC.GetLogTypeDS())
            };

            // What-to-do text is expanded with the same values first and then stored as the
            // WhatToDo macro value. Macros inside it are therefore already resolved when the input
            // refers to it. A null or empty value is stored as is.
            if (!string.IsNullOrEmpty(whatToDo))
            {
                whatToDo = macroValues.ProcessMacros(whatToDo);
            }

            macroValues.WhatToDo = whatToDo;

            return macroValues.ProcessMacros(input);
        }

        public static void SendAlertTrap(SNMPTrapSettings trapSettings, int alertId, string severityColor, int severityCode, string alertDateTime, string context, string host, string instance, string environment, string resName, int resId, string logType, int logtypeId, string attrName, int attrId, string val, string threshold, string helpText, string whatToDo, string link)
        {
            // Each string argument is null-coalesced to empty. Log type, attribute name, help text
            // and what-to-do also pass through FormatSnmpString.
            Integer32 snmpAlertId = new Integer32(alertId);
            OctetString snmpSeverityColor = new OctetString(severityColor ?? string.Empty);
            Integer32 snmpSeverityCode = new Integer32(severityCode);
            OctetString snmpAlertDateTime = new OctetString(alertDateTime ?? string.Empty);
            OctetString snmpContext = new OctetString(context ?? string.Empty);
            OctetString snmpHost = new OctetString(host ?? string.Empty);
            OctetString snmpInstance = new OctetString(instance ?? string.Empty);
            OctetString snmpEnvironment = new OctetString(environment ?? string.Empty);
            OctetString snmpResName = new OctetString(resName ?? string.Empty);
            Integer32 snmpResId = new Integer32(resId);
            OctetString snmpLogType = new OctetString(FormatSnmpString(logType ?? string.Empty));
            Integer32 snmpLogTypeId = new Integer32(logtypeId);
            OctetString snmpAttrName = new OctetString(FormatSnmpString(attrName ?? string.Empty));
            Integer32 snmpAttrId = new Integer32(attrId);
            OctetString snmpVal = new OctetString(val ?? string.Empty);
            OctetString snmpThreshold = new OctetString(threshold ?? string.Empty);
            OctetString snmpHelpText = new OctetString(FormatSnmpString(helpText ?? string.Empty));
            OctetString snmpWhatToDo = new OctetString(FormatSnmpString(whatToDo ?? string.Empty));
            OctetString snmpInstanceLink = new OctetString(link ?? string.Empty);

            string sDestination;
            int destPort;
            // Splits an optional port from the destination, then sends to the first address DNS
            // returns for the host part.
            GetSNMPIPandPort(trapSettings.Destination, out sDestination, out destPort);
            System.Net.IPAddress[] ipDestination = Dns.GetHostAddresses(sDestination);

            // SharpSnmpLib SNMPv2 trap with request ID 0, the configured community string, a fixed
            // trap OID and timestamp 0. The variable OIDs end in .1 to .19, and that suffix, not
            // the parameter order, tells receivers which value is which.
            Messenger.SendTrapV2
            (
                0,
                VersionCode.V2,
                new IPEndPoint(ipDestination[0], destPort),
                new OctetString(trapSettings.CommString),
                new ObjectIdentifier("1.3.6.1.4.1.18567.1.0.1"),
                0,
                new List<Variable>
                {
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.1"), snmpAlertId),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.2"), snmpSeverityColor),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.3"), snmpSeverityCode),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.4"), snmpAlertDateTime),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.5"), snmpResName),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.6"), snmpResId),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.7"), snmpHost),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.8"), snmpInstance),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.9"), snmpEnvironment),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.10"), snmpContext),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.11"), snmpLogType),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.12"), snmpLogTypeId),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.13"), snmpAttrName),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.14"), snmpAttrId),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.15"), snmpVal),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.16"), snmpThreshold),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.17"), snmpHelpText),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.18"), snmpWhatToDo),
                    new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.19"), snmpInstanceLink),
                }
            );
        }

        /// <summary>
        /// Only "é" is replaced, so "Café" becomes "Cafe", while other accented characters pass
        /// through unchanged; null and empty are returned as is.
        /// </summary>
        public static string FormatSnmpString(string value)
        {
            if (value != null && value.Length > 0)
            {
                return value.Replace("é", "e");
            }
            return value;
        }

        public static void GetSNMPIPandPort(string destination, out string ip, out int port)
        {

            // "host:1162" gives ip "host" and port 1162, while "host" or "host:x" keeps the
            // default 162; parts after the second are ignored.
            string[] parts = destination.Split(':');
            port = 162;

            int portTemp;
            if (parts.Length > 1 && Int32.TryParse(parts[1], out portTemp))
            {
                port = portTemp;
            }
            ip = parts[0];
        }

        /// <summary>
        /// Uses the "exceptionSuppression" config section.
        /// </summary>
        public static bool IsExceptionSuppressed(Exception ex)
        {
            return IsExceptionSuppressed(ex, null);
        }

        public static bool IsExceptionSuppressed(Exception ex, SuppressExceptionConfig exceptionSuppressionConfig)
        {
            // A null exception counts as suppressed, so SendErrorEmail sends nothing for it.
            if (ex == null) return true; // It isnt an exception, it is null, drop it
            try
            {
                // Get configured list of exceptions
                if (exceptionSuppressionConfig == null)
                    exceptionSuppressionConfig = (SuppressExceptionConfig)ConfigurationManager.GetSection("exceptionSuppression");
                if (exceptionSuppressionConfig == null) return false;

                // First look for exception with matching type and message
                var exceptionElement = exceptionSuppressionConfig.Exceptions[ex.GetType().FullName + "|" + ex.GetMessageWithKeyData(true)];
                if (exceptionElement == null)
                {
                    // If not found, look for exception with just the matching type
                    exceptionElement = exceptionSuppressionConfig.Exceptions[ex.GetType().FullName];
                }
                // If exception is not found return false
                if (exceptionElement == null) return false;
                return exceptionElement.Suppress;
            }
            catch
            {
                // A missing section, a missing entry or any error while reading the config all
                // mean not suppressed.
                return false;
            }
        }

        public static bool ShouldSendEmail(Exception ex)
        {
            // Returns false for connection and timeout exception types and for SQL exceptions that
            // IsDataFilerRetryException flags; every other exception returns true.
            var ret = true; //default to true
                            //do not send specific exceptions
            if (ex is DBConnectionException || ex is TimeoutException ||
                (ex is SqlException && ex.IsDataFilerRetryException()) ||
                ex is SqlTimeoutException)
            {
                ret = false;
            }

            return ret;
        }

        public static string ExceptionMessage(Exception ex)
        {
            // Prefers the inner exception's message when it is non-empty, looking only one level
            // deep.
            if (!string.IsNullOrEmpty(ex.InnerException?.Message))
            {
                return ex.InnerException.Message;
            }
            else
            {
                return ex.Message;
            }
        }
    }
}
