/*
 * Runs each configured validation set and reports the outcome as monitoring metrics. Parameters
 * come from the injected factory, and each set is run through ValidationSetRunner. Results are
 * written into one EntryList as an overall status per application context plus a status,
 * description and messages per check, keyed by "^"-joined context strings. The whole list is sent
 * once, after all sets have run, so an unhandled failure in any set sends nothing. Begin and End
 * performance traces surround each stage, timed by one stopwatch that is restarted per call.
 */
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;
using Epic.Release.Diagnostics;
using Epic.Release.Monitoring.Validation;
using Epic.Release.Validation;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Monitoring
{
    internal class ValidationDataProvider : IMonitoringDataProvider
    {
        /// <summary>
        /// Two log types are used: an overall status per application context, and per-check
        /// attributes whose contexts extend that overall context with a further "^" segment.
        /// </summary>
        private const string OverallLogType = "ApplicationValidationResults";
        private const string OverallStatusAttribute = "Status";
        private const string CheckLogType = "ApplicationValidationCheckResults";
        private const string StatusAttribute = "Status";
        private const string DescriptionAttribute = "Description";
        private const string MessagesAttribute = "Messages";

        private readonly IValidationParameterFactory _validationParameterFactory;
        private readonly ILogger _logger;
        private readonly ICurrentTime _currentTime;
        /// <summary>
        /// One stopwatch per instance, restarted at the start of each collection, so trace elapsed
        /// values are offsets from that restart.
        /// </summary>
        private readonly Stopwatch _stopwatch;

        public ValidationDataProvider(
            IValidationParameterFactory validationParameterFactory,
            ILogger logger)
            :this(validationParameterFactory, logger, CurrentTimeProxy.Get())
        {
        }

        internal ValidationDataProvider(
            IValidationParameterFactory validationParameterFactory,
            ILogger logger,
            ICurrentTime currentTime)
        {
            _validationParameterFactory = validationParameterFactory ?? throw new ArgumentNullException(nameof(validationParameterFactory));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _currentTime = currentTime ?? throw new ArgumentNullException(nameof(currentTime));
            _stopwatch = new Stopwatch();
        }

        /// <summary>
        /// Cancellation is checked only before each parameter set, so a set already running and the
        /// final send are not interrupted by it. Only missing or unloadable assemblies are absorbed
        /// per set. Any other exception, including a conflicting-attribute
        /// InvalidOperationException, leaves the loop and is logged, and nothing is sent. The bool
        /// returned by SendMetrics is not examined.
        /// </summary>
        public async Task CollectAndSendDataAsync(ISystemPulseReporter systemPulseReporter, CancellationToken cancellationToken)
        {
            EntryList metrics = new EntryList();

            try
            {
                _stopwatch.Restart();
                TraceBegin(nameof(_validationParameterFactory.GetLatestValidationParametersAsync));
                var validationParameters = await _validationParameterFactory.GetLatestValidationParametersAsync(_logger);
                TraceEnd(nameof(_validationParameterFactory.GetLatestValidationParametersAsync));

                TraceBegin("RunValidations");

                foreach (var param in validationParameters)
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    // Computed outside the inner try, so a null group name throws and ends the
                    // whole run rather than only this set.
                    string context = GetOverallContext(param);

                    try
                    {
                        TraceBegin("RunValidationSet " + context);
                        ValidationSetRunner validationSetRunner = new ValidationSetRunner(param);
                        ValidationResultSet result = validationSetRunner.Run();
                        TraceEnd("RunValidationSet " + context);
                        AddValidationResultsToEntryList(metrics, context, result);
                    }
                    catch (Exception ex) when (ex is FileLoadException || ex is FileNotFoundException)
                    {
                        // The AGENT (Kuiper) assembly failed to load or was un-available.
                        // Report an unknown validation result for this application and carry on with the rest.
                        AddUnknownValidationToEntryList(metrics, context, ex);
                    }
                }

                TraceEnd("RunValidations");

                TraceBegin("SendValidationMetrics");
                // Called even when no sets were returned; SystemPulseReporter treats an empty list
                // as nothing to send and returns true.
                systemPulseReporter.SendMetrics(nameof(ValidationDataProvider), metrics);
                TraceEnd("SendValidationMetrics");
            }
            catch (OperationCanceledException ex)
            {
                // A cancellation requested by the caller needs no action; any other cancellation is logged as an error.
                if (!cancellationToken.IsCancellationRequested)
                {
                    _logger.WriteError($"Error collecting validation results: {ex}");
                }
            }
            catch (Exception ex)
            {
                _logger.WriteError($"Error collecting validation results: {ex}");
            }
        }

        /// <summary>
        /// Example: ApplicationName "App", GroupName "Web^Group" and PackageVersion "1.0" give
        /// "App^WebGroup^1.0". Only the group name is stripped of "^" here.
        /// </summary>
        static string GetOverallContext(NamedValidationParameters param)
        {
            string groupName = RemoveDelimiters(param.GroupName);

            return $"{param.ApplicationName}^{groupName}^{param.PackageVersion}";
        }

        /// <summary>
        /// Writes the overall status, then one check context per inner result, named
        /// overallContext^Category:Item. Before adding, it reads the attributes already stored for
        /// that check context, so a repeated Category:Item is merged instead of duplicated. This
        /// covers repeats within this set or from an earlier set with the same overall context. A
        /// matching status or description is skipped, a different one throws, and new message text
        /// is appended.
        /// </summary>
        void AddValidationResultsToEntryList(EntryList metrics, string overallContext, ValidationResultSet validationResult)
        {
            TraceBegin("AddValidationResultsToEntryList " + overallContext);
            
            metrics.AddAttribute(OverallLogType, overallContext, OverallStatusAttribute, validationResult.OverallStatus.ToString());

            Entry validationCheckResults = null;

            foreach (ExtendedValidationResult innerResult in validationResult.InnerResults)
            {
                string itemName = RemoveDelimiters(innerResult.ItemName);
                string checkContext = $"{overallContext}^{innerResult.CategoryName}:{itemName}";
                
                // The check-type entry is searched for only until it is found, then reused for the
                // later items of this result set.
                if (validationCheckResults == null)
                {
                    validationCheckResults = metrics.Entries.FirstOrDefault(e => e.EntryType.Equals(CheckLogType));
                }

                Context validationCheckResultsContext = null;
                if (validationCheckResults != null)
                {
                    validationCheckResultsContext = validationCheckResults.Contexts.FirstOrDefault(c => c.Name.Equals(checkContext));
                }

                // A check context seen for the first time gets an empty dictionary, so every
                // attribute is added for it.
                var existingAttributes = validationCheckResultsContext?.GetDictionary() ?? new System.Collections.Generic.Dictionary<string, string>();

                AddAttributeIfNotExist(metrics, existingAttributes, checkContext, StatusAttribute, innerResult.SimpleResult.Status.ToString());
                AddAttributeIfNotExist(metrics, existingAttributes, checkContext, DescriptionAttribute, RemoveDelimiters(innerResult.SimpleResult.Description));

                // Messages are joined with newlines before "^" is stripped, so "a" and "b^c"
                // become "a", a newline, and "bc".
                if (innerResult.Messages.Any())
                {
                    string messages = string.Join(Environment.NewLine, innerResult.Messages.Select(msg => msg.Text));
                    AddMessages(metrics, existingAttributes, checkContext, RemoveDelimiters(messages));
                }
            }

            TraceEnd("AddValidationResultsToEntryList " + overallContext);
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive string Equals, so a stored description "Disk ok" and a
        /// new "disk ok" for the same check context throw.
        /// </summary>
        static void AddAttributeIfNotExist(EntryList metrics, System.Collections.Generic.Dictionary<string, string> attributes, string checkContext, string attribute, string value)
        {
            if (!attributes.ContainsKey(attribute))
            {
                metrics.AddAttribute(CheckLogType, checkContext, attribute, value);
            }
            else if (!attributes[attribute].Equals(value))
            {
                throw new InvalidOperationException($"Conflicting {attribute} values, {attributes[attribute]} and {value}, were reported.");
            }
        }

        /// <summary>
        /// Searches the existing text for the new text as a substring. If the stored messages are
        /// "disk low, retry" and the new value is "disk low", nothing is added. Otherwise the new
        /// text is appended after a newline to the stored attribute, which First and Single require
        /// to exist exactly once.
        /// </summary>
        static void AddMessages(EntryList metrics, System.Collections.Generic.Dictionary<string, string> attributes, string checkContext, string value)
        {
            if (!attributes.ContainsKey(MessagesAttribute))
            {
                metrics.AddAttribute(CheckLogType, checkContext, MessagesAttribute, value);
            }
            else if (!attributes[MessagesAttribute].Contains(value))
            {
                var validationCheckResults = metrics.Entries.First(e => e.EntryType.Equals(CheckLogType));
                var validationCheckResultsContext = validationCheckResults.Contexts.First(c => c.Name.Equals(checkContext));
                var existingMessagesAttributeValue = validationCheckResultsContext.Attributes.Single(a => a.Name.Equals(MessagesAttribute));
                existingMessagesAttributeValue.Value = string.Join(Environment.NewLine, existingMessagesAttributeValue.Value, value);
            }
        }

        /// <summary>
        /// Records an Unknown overall status and a synthetic AgentUpdate:Needed check that carries
        /// the exception message. Attributes are added directly, without the duplicate checks used
        /// for real results.
        /// </summary>
        void AddUnknownValidationToEntryList(EntryList metrics, string context, Exception ex)
        {
            TraceBegin("AddUnknownValidationToEntryList " + context);
            metrics.AddAttribute(OverallLogType, context, OverallStatusAttribute, ValidationStatus.Unknown.ToString());

            string checkContext = context + "^AgentUpdate:Needed";
            metrics.AddAttribute(CheckLogType, checkContext, StatusAttribute, ValidationStatus.Unknown.ToString());
            metrics.AddAttribute(CheckLogType, checkContext, DescriptionAttribute, "Unable to validate the application. Publish the latest Satellite and try again.");
            metrics.AddAttribute(CheckLogType, checkContext, MessagesAttribute, RemoveDelimiters(ex.Message));

            TraceEnd("AddUnknownValidationToEntryList " + context);
        }

        /// <summary>
        /// Strips "^", the separator used in every context string, so the text cannot add context
        /// segments. A null input throws NullReferenceException.
        /// </summary>
        static string RemoveDelimiters(string userInput)
        {
            return userInput.Replace("^", string.Empty);
        }
        /// <summary>
        /// Traces here are unconditional, unlike the reporter's option-gated tracing. Both Begin
        /// and End carry the stopwatch's running total, not a per-stage duration.
        /// </summary>
        void TraceBegin(string eventName)
        {
            PerformanceCounterDataProvider.TraceWdp(eventName + " Begin", _currentTime.Now, _stopwatch.Elapsed);
        }

        void TraceEnd(string eventName)
        {
            PerformanceCounterDataProvider.TraceWdp(eventName + " End", _currentTime.Now, _stopwatch.Elapsed);
        }
    }
}
