/*
 * Files service health results through DataFiler. Each environment result yields a summary entry
 * and two detail entries; entries sharing host, instance, environment and entry type are merged
 * into one, and each merged entry is logged in its own call, with one retry on a connection or
 * timeout failure.
 */
using System;
using System.Collections.Generic;

using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    internal class ServiceHealthFiler : IServiceHealthFiler
    {
        private const String UnableToFile = "Unable to file service health data";

        private readonly IDataFilerAmbassadorFactory _dataFilerAmbassadorFactory;

        public ServiceHealthFiler() : this(new DataFilerAmbassadorFactory())
        {
        }

        internal ServiceHealthFiler(IDataFilerAmbassadorFactory dataFilerAmbassadorFactory)
        {
            _dataFilerAmbassadorFactory = dataFilerAmbassadorFactory ?? throw new ArgumentNullException(nameof(dataFilerAmbassadorFactory));
        }

        public void FileServiceMetrics(IReadOnlyList<IEnvironmentHealthResult> envHealthResults)
        {
            // Tuple keys compare by value, so results for the same host, instance and environment
            // merge per log type; e.g. two services on one environment give three keys, and on two
            // environments six.
            Dictionary<Tuple<String, String, String, String>, Entry> codifiedEntries = new Dictionary<Tuple<String, String, String, String>, Entry>();
            foreach (IEnvironmentHealthResult envHealthResult in envHealthResults)
            {
                Entry[] entries =
                {
                    envHealthResult.ServiceResult.GetSummaryEntry(envHealthResult.Message),
                    envHealthResult.ServiceResult.GetDetailsEntry("ServiceHealthByResource"),
                    envHealthResult.ServiceResult.GetDetailsEntry("ServiceHealthByAttribute")
                };

                foreach (Entry entry in entries)
                {
                    // entries are grouped by host, instance, environment and log type
                    Tuple<String, String, String, String> key = new Tuple<String, String, String, String>(envHealthResult.HostName, envHealthResult.Instance, envHealthResult.Environment, entry.EntryType);
                    // The first entry seen for a key is kept and later entries only add their
                    // contexts, so the later entries' own timestamps are not filed.
                    if (codifiedEntries.ContainsKey(key))
                    {
                        foreach (Context context in entry.Contexts)
                            codifiedEntries[key].Contexts.Add(context);
                    }
                    else
                    {
                        codifiedEntries.Add(key, entry);
                    }
                }
            }

            foreach (KeyValuePair<Tuple<string, string, string, string>, Entry> codifiedEntry in codifiedEntries)
            {
                EntryList entryList = new EntryList();
                entryList.Entries.Add(codifiedEntry.Value);

                // Item1 to Item3 are host, instance and environment; the entry type travels inside
                // the entry.
                LogDataResultCode result = DataFiler.InternalLogData(codifiedEntry.Key.Item1, codifiedEntry.Key.Item2, codifiedEntry.Key.Item3, entryList, true);
                // Exactly one retry, and only for connection or timeout failures.
                if (result == LogDataResultCode.FailedConnectionIssueOrTimeout)
                    result = DataFiler.InternalLogData(codifiedEntry.Key.Item1, codifiedEntry.Key.Item2, codifiedEntry.Key.Item3, entryList, true);

                // Result codes other than the three failures listed fall through and the loop goes
                // on; a throw stops filing, so the remaining groups are not filed while earlier
                // groups stay filed.
                switch (result)
                {
                    case LogDataResultCode.FailedConnectionIssueOrTimeout:
                        throw new ServiceHealthException("Unable to file service health data due to database connection or timeout error");
                    case LogDataResultCode.Failed:
                    case LogDataResultCode.FailedQueue:
                        throw new ServiceHealthException(UnableToFile);
                }
            }
        }
    }
}
