/*
 * Finds a log type row by name regardless of case, lowercasing names both when indexing and when
 * looking up.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    using System;
    
    public class LogTypeNameLookup
    {
        private readonly LookupBySingleName<LogTypeDS.LogTypeDataTable, LogTypeDS.LogTypeRow> _lookup;

        public LogTypeNameLookup(LogTypeDS.LogTypeDataTable rows)
        {
            _lookup = new LookupBySingleName<LogTypeDS.LogTypeDataTable, LogTypeDS.LogTypeRow>(
                r => Convert(r.Name),
                rows);
        }

        private static string Convert(string input)
        {
            // Null maps to the empty string; "Errors" and "ERRORS" both map to "errors".
            return input?.ToLower() ?? string.Empty;
        }

        public LogTypeDS.LogTypeRow FindByName(string logTypeName)
        {
            // Gives null when no name matches.
            return _lookup.Get(Convert(logTypeName));
        }
    }
}
