/*
 * Builds growth projection rows for the cache growth monitor from a resource's latest log values,
 * which come back as one wide row per context. GetProjectionMetrics keeps rows whose context
 * starts with the requested look-back range and splits each context on the delimiter to get
 * FileSystem and DataSet. It copies the shared columns, ranks AvgDailyGrowth within two rollup
 * groups through ComputePercentiles and GetPercentiles, and pins the ALL/ALL row at 100.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// Business logic centered around cache growth monitor objects
    /// </summary>
    public sealed class CacheGrowthMonitorALC
    {
        /// <summary>
        /// Separator between the parts of a context string; the string is split on it with empty
        /// parts kept, so part positions stay fixed.
        /// </summary>
        public const string ContextDelimiter = "^";

        #region Fields/Properties

        public static readonly int CacheGrowthMonitorLogType = 302;
        private static readonly int[] CacheGrowthMonitorAttrs = new int[] { 30200, 30201, 30202, 30203, 30204, 30205, 30206, 30207, 30208, 30209 };
        /// <summary>
        /// Only these exact strings are accepted; any other look-back range yields an empty table.
        /// </summary>
        private static readonly string[] ValidLookBackRanges = new string[] {"1 Week", "1 Month", "3 Months"};

        public static double GroupComponentsLessThanPercent
        {
            get
            {
                double threshold;
                // Read from configuration on every access and parsed with the invariant culture; a
                // missing or unparsable setting gives 2.
                if (!double.TryParse(ConfigurationManager.AppSettings["CGMPiecesGroupingThreshold"], NumberStyles.Number, CultureInfo.InvariantCulture, out threshold))
                {
                    threshold = 2;
                }

                return threshold;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the DataSet and FileSystem projection metrics for the cache growth monitor.
        /// </summary>
        /// <remarks>The source data is horizontal, so the context names strings are parsed and returned as vertical CacheGrowthMonitorMetrics rows</remarks>
        /// <param name="resID">The resource ID to get the projection metrics for</param>
        /// <param name="lookBackRange">The look-back range to get the projections for</param>
        /// <returns>CacheGrowthMonitorMetricsDataTable</returns>
        public static CacheGrowthMonitorMetricsDataTable GetProjectionMetrics(int resID, string lookBackRange)
        {
            CacheGrowthMonitorMetricsDataTable metricsDataTable = new CacheGrowthMonitorMetricsDataTable();

            // A non-positive resource ID or an unlisted range skips all work and returns the new,
            // empty table.
            if (resID > 0 && ValidLookBackRanges.Contains(lookBackRange))
            {
                DataTable rawLatestValues = LogDataDAC.GetInstance().GetLatestValuesHorizontal(resID, CacheGrowthMonitorAttrs, CacheGrowthMonitorLogType);

                // The context column name comes from the log type of the first attribute whose ID
                // is in the list; First throws if none match.
                string contextName = LogTypeDAC.GetInstance().GetAttributes().First(a => CacheGrowthMonitorAttrs.Contains(a.ID)).LogTypeRow.ContextName;

                IEnumerable<DataRow> rowsToParse = rawLatestValues.AsEnumerable().Where(r => r[contextName].ToString().StartsWith(lookBackRange));
                string[] parser = new string[] { ContextDelimiter };
                foreach (DataRow row in rowsToParse)
                {
                    CacheGrowthMonitorMetricsRow metricsRow = metricsDataTable.NewCacheGrowthMonitorMetricsRow();
                    // For example, "a^b^c^d^e" gives FileSystem c and DataSet e, while "a^b^c"
                    // gives FileSystem b and DataSet c.
                    string[] unpackedContext = row[contextName].ToString().Split(parser, StringSplitOptions.None);
                    // Longer contexts take the file system and data set from parts 2 and 4.
                    // Three- and four-part contexts take them from parts 1 and 2. Shorter ones
                    // leave both unset.
                    if(unpackedContext.Length > 4)
                    {
                        metricsRow.FileSystem = unpackedContext[2];
                        metricsRow.DataSet = unpackedContext[4];
                    }
                    else if (unpackedContext.Length > 2)
                    {
                        metricsRow.FileSystem = unpackedContext[1];
                        metricsRow.DataSet = unpackedContext[2];
                    }
                    // Only columns present in both tables under the same name are copied; any
                    // other metric column keeps its default.
                    foreach (DataColumn column in metricsDataTable.Columns)
                    {
                        if(rawLatestValues.Columns.Contains(column.ColumnName))
                        {
                            metricsRow[column.ColumnName] = row[column.ColumnName];
                        }
                    }

                    metricsDataTable.AddCacheGrowthMonitorMetricsRow(metricsRow);
                }

                // Rows that total one file system across all data sets are ranked only against
                // each other.
                var dataSetRollups = metricsDataTable.Where(r => r.DataSet == "ALL" && r.FileSystem != "ALL");
                if (dataSetRollups.Any())
                {
                    ComputePercentiles(dataSetRollups);
                }

                // Individual data set rows form a separate ranking group; rows with FileSystem ALL
                // and a specific data set get no percentile.
                var filesystemRollups = metricsDataTable.Where(r => r.DataSet != "ALL" && r.FileSystem != "ALL");
                if (filesystemRollups.Any())
                {
                    ComputePercentiles(filesystemRollups);
                }

                // The overall ALL/ALL row is set to 100 without ranking; if there are several,
                // only the first is set.
                var drawPointRow = metricsDataTable.Where(r => r.DataSet == "ALL" && r.FileSystem == "ALL");
                if (drawPointRow.Any())
                {
                    drawPointRow.First().GrowthPercentile = 100;
                }
            }

            return metricsDataTable;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// A null AvgDailyGrowth counts as 0 both when the table is built and when it is looked up,
        /// so every lookup finds its key.
        /// </summary>
        private static void ComputePercentiles(IEnumerable<CacheGrowthMonitorMetricsRow> rows)
        {
            Dictionary<double, double> percentiles = GetPercentiles(rows.Select(v => v.IsAvgDailyGrowthNull() ? 0 : v.AvgDailyGrowth).ToList());
            foreach (var row in rows)
            {
                row.GrowthPercentile = percentiles[row.IsAvgDailyGrowthNull() ? 0 : row.AvgDailyGrowth];
            }
        }

        private static Dictionary<double, double> GetPercentiles(List<double> values)
        {
            
            Dictionary<double, double> valueToPercentage = new Dictionary<double, double>();

            if (values != null)
            {
                // A value's percentile is the share of all values strictly below it, so equal
                // values share a rank. For [5, 10, 10, 20]: 5 gets 0, 10 gets 25 and 20 gets 75.
                // The lowest value always gets 0 and the highest never reaches 100.
                var percentiles = values.Distinct().OrderBy(a => a).Select(v => new { Value = v, Count = values.Count(v1 => v1 < v) }).ToArray();
                for (int i = 0; i < percentiles.Length; i++)
                {
                    // Distinct keeps keys unique so Add cannot throw; an empty list skips the loop
                    // and never divides by zero.
                    valueToPercentage.Add(percentiles[i].Value, ((double)percentiles[i].Count / (double)values.Count) * 100);
                }
            }

            return valueToPercentage;
        }

        #endregion
    }
}
