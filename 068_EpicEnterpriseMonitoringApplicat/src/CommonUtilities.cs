/*
 * Static helpers used across the application, grouped loosely by task. ID lists become XML strings
 * or single-column DataTables, and large tables are split into batches. DataTable rows are written
 * to and read from delimited text files, with "NULL" and "<NEWLINE>" tokens that the reader turns
 * back into DBNull and line breaks; a round trip only works when the export delimiter is a tab,
 * because the reader splits on tabs. Most properties read appSettings on every access and fall
 * back to a default when a value is missing, unparsable or out of range. The URI helpers build
 * addresses from the current HTTP request when there is one, and otherwise from configured base
 * URLs; the shared state is the lazily built weekend set, one Random instance and the read-only
 * flags that callers assign.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public static class CommonUtilities
    {
        /// <summary>
        /// Query string for the custom reports page, rooted at the application with "~".
        /// CustomReportsBaseUri exposes it, and CustomReportsExportBaseUri appends the export flag
        /// to it.
        /// </summary>
        private const string CustomReportsBase = "~/Reports/StandardReports.aspx?Custom=true&AreDatesRelative=False&RunNow=True";

        public const string ROAllowedFeaturesCache = "ROAllowedFeatures";

        /// <summary>
        /// Null until IsWeekendDay first runs, then reused for the life of the process, so later
        /// changes to the setting are not picked up.
        /// </summary>
        private static HashSet<DayOfWeek> s_isWeekend;

        /// <summary>
        /// Extension that returns the enum member's DescriptionAttribute text, or else the member
        /// name. A value that is not a single named member, such as combined flags that format as
        /// "A, B", matches no member, so ToString is returned.
        /// </summary>
        public static string GetEnumDescription(this Enum en)
        {
            Type type = en.GetType();

            MemberInfo[] memInfo = type.GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                // Inherited attributes are not searched; when several are present, the first one
                // is used.
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                    return ((DescriptionAttribute)attrs[0]).Description;
            }

            return en.ToString();
        }

        /// <summary>
        /// Produces a fragment such as &lt;head&gt;&lt;inner ID="1" /&gt;&lt;inner ID="2"
        /// /&gt;&lt;/head&gt; with no XML declaration, because WriteStartDocument is never called.
        /// An empty array gives an empty head element, and a null array throws in the foreach.
        /// </summary>
        public static string MakeIDsXML(int[] Ids, string headTag, string innerTag)
        {
            StringWriter swriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(swriter);
            xmlWriter.WriteStartElement(headTag);
            foreach (int id in Ids)
            {
                xmlWriter.WriteStartElement(innerTag);
                xmlWriter.WriteAttributeString("ID", id.ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            // XmlTextWriter buffers its output, so without Flush the StringWriter could be missing
            // the closing tags when ToString is read.
            xmlWriter.Flush();
            return swriter.ToString();
        }

        /// <summary>
        /// String overload. Values are written as given, and the writer escapes characters such as
        /// quotes and ampersands inside the attribute.
        /// </summary>
        public static string MakeIDsXML(string[] Ids, string headTag, string innerTag)
        {
            StringWriter swriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(swriter);
            xmlWriter.WriteStartElement(headTag);
            foreach (string id in Ids)
            {
                xmlWriter.WriteStartElement(innerTag);
                xmlWriter.WriteAttributeString("ID", id);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
            return swriter.ToString();
        }

        /// <summary>
        /// The result always has one Int32 column named "Value", with one row per id in enumeration
        /// order. A null sequence gives an empty table that still has the column.
        /// </summary>
        public static DataTable MakeIDsTable(IEnumerable<int> ids)
        {
            DataTable result = new DataTable();
            result.Columns.Add("Value", typeof(Int32));

            if (ids != null)
            {
                foreach (int id in ids)
                {
                    DataRow row = result.NewRow();
                    row["Value"] = id;
                    result.Rows.Add(row);
                }
            }

            return result;
        }

        /// <summary>
        /// All or nothing: if any string fails int.TryParse, the method returns null instead of a
        /// partial table. For example, {"3","x"} returns null, while a null array returns an empty
        /// table.
        /// </summary>
        public static DataTable MakeIDsTable(string[] Ids)
        {
            DataTable result = new DataTable();
            result.Columns.Add("Value", typeof(Int32));
            if (Ids != null)
            {
                foreach (string id in Ids)
                {
                    int idNum;
                    if (!int.TryParse(id, out idNum))
                    {
                        return null;
                    }
                    DataRow row = result.NewRow();
                    row["Value"] = idNum;
                    result.Rows.Add(row);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns independent copies holding at most batchSize rows each, keeping row order and
        /// schema; Clone copies only the schema. With 5 rows and a batchSize of 2, the loop flushes
        /// after rows 2 and 4 and at the last row, which gives batches of 2, 2 and 1. With a
        /// batchSize of zero or less, the batch counter never matches, so all rows end up in one
        /// table.
        /// </summary>
        public static List<DataTable> SplitDataTable(DataTable originalTable, int batchSize)
        {
            if (originalTable.Rows.Count <= batchSize)
            {
                return new List<DataTable>() {originalTable.Copy()};
            }

            List<DataTable> tableCollection = new List<DataTable>();
            DataTable tempTable = originalTable.Clone();
            int tempBatchSize = 0;

            for (int idx = 0; idx < originalTable.Rows.Count; idx++)
            {
                tempTable.NewRow();
                // ImportRow copies the row's values and row state into the schema-only clone.
                tempTable.ImportRow(originalTable.Rows[idx]);
                // The last-row check runs first so that the final partial batch is always emitted.
                // When the last row also completes a batch it is emitted only here, which is why
                // the counter does not need resetting.
                if ((idx + 1) == originalTable.Rows.Count) //last record
                {
                    // The copy is what goes into the list, because tempTable itself is cleared and
                    // reused for the next batch.
                    tableCollection.Add(tempTable.Copy());
                    tempTable.Rows.Clear();
                }
                else if ((tempBatchSize += 1) == batchSize)
                {
                    tableCollection.Add(tempTable.Copy());
                    tempTable.Rows.Clear();
                    tempBatchSize = 0;
                }
            }//for
            return tableCollection;
        }

        /// <summary>Turns an array into a comma-delimited string</summary>
        public static string ArrayToString(Array a)
        {
            return ArrayToString(a, ",");
        }

        /// <summary>Turns an array into a string delimited by the given separator string</summary>
        public static string ArrayToString(Array a, string separator)
        {
            // A null array gives an empty string instead of an exception.
            if (a == null) return "";

            string[] output = new string[a.Length];
            for (int i = 0; i < a.Length; i++)
                output[i] = (a.GetValue(i) != null ? TypeDescriptor.GetConverter(a.GetValue(i)).ConvertToString(a.GetValue(i)) : null);

            return string.Join(separator, output);
        }

        /// <remarks>Assumes ints are deliniated by the specified char</remarks>
        public static int[] StringToIntArray(string input, char separator)
        {
            // Any empty or non-numeric piece throws FormatException, such as in "1,,2" or a
            // trailing separator, and null input throws too. Spaces around numbers are accepted by
            // int.Parse, so "1, 2" works.
            return Array.ConvertAll(input.Split(separator), s => int.Parse(s));
        }

        /// <summary>Checks to see whether two arrays have matching values. Matches only for primitive types.</summary>
        public static bool MemberwiseEquals<T>(this T[] array1, T[] array2) where T : struct
        {
            // Two null arrays count as not equal. Otherwise elements are compared pairwise with
            // the struct's Equals, and the first mismatch ends the loop.
            if (array1 == null || array2 == null) return false;
            if (array1.Length != array2.Length) return false;
            for (int i = 0; i < array1.Length; i++)
                if (!array1[i].Equals(array2[i])) return false;
            return true;
        }

        /// <remarks>Returns >0 if version1 is more recent, <0 is version 2 is more recent, 0 if they're the same</remarks>
        public static int CompareVersions(string version1, string version2)
        {
            // A null or empty version ranks below any non-empty one. Otherwise the dot-separated
            // parts are compared as numbers, and the shorter version is padded with zeros. So
            // "1.2" equals "1.2.0", "1.10" is greater than "1.9", and a non-numeric part counts as
            // 0, making "1.a" equal to "1.0". The result is always -1, 0 or 1.
            bool v1empty = string.IsNullOrEmpty(version1);
            bool v2empty = string.IsNullOrEmpty(version2);

            if (v1empty && v2empty)
                return 0;
            else if (v1empty)
                return -1;
            else if (v2empty)
                return 1;

            int result = 0;

            string[] v1parts = version1.Split('.');
            string[] v2parts = version2.Split('.');

            // Both arrays take the length of the longer part list, so missing trailing parts stay
            // 0 and can be compared directly.
            int[] v1ints = new int[Math.Max(v1parts.Length, v2parts.Length)];
            int[] v2ints = new int[v1ints.Length ];
            for (int i = 0; i < v1ints.Length; i++)
            {
                int num = 0;
                if (i < v1parts.Length)
                    int.TryParse(v1parts[i], out num);
                v1ints[i] = num;

                num = 0;
                if (i < v2parts.Length)
                    int.TryParse(v2parts[i], out num);
                v2ints[i] = num;
            }

            // The first part that differs decides the result, and later parts are ignored.
            for (int i = 0; i < v1ints.Length; i++)
            {
                result = (v1ints[i] > v2ints[i]) ? 1 : (v1ints[i] < v2ints[i]) ? -1 : 0;
                if (result != 0)
                    break;
            }

            return result;
        }
        
        public static void ReadRecordsFromFile(string recordFileName, DataTable recordTable)
        {
            ReadRecordsFromFile(recordFileName, recordTable, null);
        }
        
        public static void ReadRecordsFromFile(string recordFileName, DataTable recordTable, List<int> autoIncrementColumns)
        {
            // Each line of the text file becomes one row through AddLineToTable. The finally block
            // closes the file even when adding a row throws, for example on a constraint or type
            // conversion error. Rows added before the failure stay in the table.
            var file = File.OpenText(recordFileName);

            try
            {
                string line = null;

                while ((line = file.ReadLine()) != null)
                {
                    AddLineToTable(recordTable, autoIncrementColumns, line);
                }
            }
            finally 
            {
                file.Close(); 
            }
        }

        /// <summary>
        /// Fields beyond the table's column count are ignored, and missing fields leave their
        /// columns at the row defaults. Read-only columns are skipped, so the fields still line up
        /// with column positions. An empty line splits into one empty field and still adds a row.
        /// </summary>
        internal static void AddLineToTable(
            DataTable recordTable, List<int> autoIncrementColumns, string line)
        {
            string[] bits = line.Split('\t');
            if (bits != null && bits.Length > 0)
            {
                DataRow newRow = recordTable.NewRow();

                for (int i = 0; i < bits.Length; i++)
                {
                    if (i >= recordTable.Columns.Count)
                    {
                        break;
                    }

                    if (!recordTable.Columns[i].ReadOnly)
                    {
                        // "NULL" in any letter case becomes DBNull. This is the token
                        // ExportRecordsToFile writes for columns listed in replaceNullColIDs.
                        if (bits[i].Equals("NULL", StringComparison.InvariantCultureIgnoreCase))
                        {
                            newRow[i] = DBNull.Value;
                        }
                        else if (autoIncrementColumns != null && autoIncrementColumns.Contains(i))
                        {
                            // Values in the listed columns are stored with a minus sign in front,
                            // so "12" becomes -12. A "NULL" in these columns is matched by the
                            // earlier branch and stays DBNull.
                            newRow[i] = "-" + bits[i];
                        }
                        else if (bits[i].Contains("<NEWLINE>"))
                        {
                            // Puts back the line breaks that the export replaced with the token.
                            // Double re-formatting is not applied to these fields.
                            newRow[i] = bits[i].Replace("<NEWLINE>", "\n");
                        }
                        else
                        {
                            string fieldValue = bits[i];
                            double fieldValueAsDouble;
                            // For a double column whose text the TryToDouble extension accepts,
                            // the parsed number is turned back into text with ToString() in the
                            // current culture before assignment. Any other value is assigned as
                            // raw text and converted by the column.
                            if (recordTable.Columns[i].DataType == typeof(double) && bits[i].TryToDouble(ValueLocation.Database, out fieldValueAsDouble))
                            {
                                fieldValue = fieldValueAsDouble.ToString();
                            }
                            newRow[i] = fieldValue;
                        }
                    }
                }

                // The row is added even when every column was read-only or skipped.
                recordTable.Rows.Add(newRow);
            }
        }

        public static void ExportRecordsToFile(
            DataTable recordTable, string recordFileName, char delimiter)
        {
            ExportRecordsToFile(recordTable, recordFileName, delimiter, null, null);
        }
        
        public static void ExportRecordsToFile(
            DataTable recordTable, 
            string recordFileName, char delimiter, 
            HashSet<int> replaceNullColIDs)
        {
            ExportRecordsToFile(recordTable, recordFileName, delimiter, replaceNullColIDs, null);
        }
        
        /// <summary>
        /// Overwrites the file and writes one line per row, with cells joined by the delimiter and
        /// no header line. Column indices in both sets refer to positions in ItemArray.
        /// </summary>
        public static void ExportRecordsToFile(
            DataTable recordTable, 
            string recordFileName, char delimiter, 
            HashSet<int> replaceNullColIDs, HashSet<int> skipColIDs)
        {
            using (StreamWriter writer = new StreamWriter(recordFileName))
            {
                StringBuilder lineBuilder = new StringBuilder();

                foreach (DataRow row in recordTable.Rows)
                {
                    lineBuilder.Clear();
                    int colNum = 0;
                    foreach (object cellValue in row.ItemArray)
                    {
                        // Skipped columns still advance colNum, so indices in replaceNullColIDs
                        // keep meaning the original column positions.
                        if (skipColIDs != null && skipColIDs.Contains(colNum))
                        {
                            ++colNum;
                            continue;
                        }

                        // DBNull gives an empty string here. In columns listed in
                        // replaceNullColIDs, an empty or null cell is written as "NULL", which
                        // AddLineToTable reads back as DBNull.
                        string str = cellValue.ToString();
                        if (string.IsNullOrEmpty(str) && 
                            replaceNullColIDs != null && replaceNullColIDs.Contains(colNum))
                        {
                            str = "NULL";
                        }

                        // Binary cells become fixed placeholder text, so their content is not kept
                        // in the file.
                        if (cellValue is byte[])
                        {
                            str = "<Binary data>";
                        }

                        // A DateTime cell is formatted with ToString and re-parsed, both in the
                        // current culture, then written in the invariant ExportDateTimeFormat with
                        // whole seconds and no zone. If the re-parse fails, DefaultDateTime is
                        // written instead.
                        if (cellValue is DateTime)
                        {
                            DateTime time;
                            if (DateTime.TryParse(str, out time))
                            {
                                str = time.ToString(CommonUtilities.ExportDateTimeFormat, CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                str = CommonUtilities.DefaultDateTime;
                            }
                        }

                        // Environment.NewLine is replaced first, so on Windows a CRLF pair becomes
                        // a single token instead of a CR followed by a token. Bare LFs are caught
                        // next, and lone CRs are left as they are.
                        str = str.Replace(Environment.NewLine, "<NEWLINE>");
                        str = str.Replace("\n", "<NEWLINE>");
                        lineBuilder.Append(str);
                        // Every cell is followed by the delimiter, and the last one is trimmed
                        // after the loop.
                        lineBuilder.Append(delimiter);
                        ++colNum;
                    }

                    //remove last extra delimiter
                    lineBuilder.Length--;

                    writer.WriteLine(lineBuilder);
                }
            }
        }

        /// <summary>
        /// Escapes text for a LIKE literal in a DataTable row filter. '*', '%' and '[' are wrapped
        /// in brackets, and a single quote is doubled, so "50%'s" becomes "50[%]''s". Null or empty
        /// input is returned unchanged.
        /// </summary>
        public static string FormatDataTableRowFilter(string filterText)
        {
            if (string.IsNullOrEmpty(filterText))
            {
                return filterText;
            }

            var escapeChars = new List<char>(new char[] { '[', '%', '*', '\'' });
            var escapeCharsTo = new List<string>(new string[] { "[[]", "[%]", "[*]", "''" });

            return EscapeChars(filterText, escapeChars, escapeCharsTo);
        }
        
        /// <summary>
        /// Makes one pass over the characters and never rescans replacements, so the "[[]" produced
        /// for '[' is not escaped again. A null or empty target string drops that character, and
        /// when a character is listed twice, IndexOf picks its first mapping. Empty input returns
        /// before the list-size check runs.
        /// </summary>
        public static string EscapeChars(string input, List<char> escapeChars, List<string> escapeCharsTo)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            if (escapeChars.Count != escapeCharsTo.Count)
            {
                throw new ArgumentException("Arguments escapeChars and escapeCharsTo must have the same size in EscapeChars");
            }

            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < input.Length; i++)
            {
                int index = escapeChars.IndexOf(input[i]);
                if (index >= 0)
                {
                    if (!string.IsNullOrEmpty(escapeCharsTo[index]))
                    {
                        builder.Append(escapeCharsTo[index]);
                    }
                }
                else
                {
                    builder.Append(input[i]);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// For each key in essentialDataKeys that is present, in array order, appends a CRLF and
        /// "key: value". Null values appear as "[NULL]", and missing keys are skipped. A null
        /// dictionary or key array returns the message unchanged.
        /// </summary>
        public static string AppendEssentialDataToMessage(string message, IDictionary dataCollection, string[] essentialDataKeys)
        {
            StringBuilder msgBuilder = new StringBuilder();
            msgBuilder.Append(message);
            if (dataCollection != null && essentialDataKeys != null)
            {
                foreach (string key in essentialDataKeys)
                {
                    if (dataCollection.Contains(key))
                    {
                        object value = dataCollection[key];
                        msgBuilder.Append("\r\n").Append(key).Append(": ").Append((value == null) ? "[NULL]" : value.ToString());
                    }
                }
            }
            return msgBuilder.ToString();
        }

        /// <remarks>Based on: http://www.codeproject.com/KB/recipes/wildcardtoregex.aspx</remarks>
        public static string WildcardToRegex(string wildcardString)
        {
            // Replace the \ in the wildcardString with ² (super2) so it won't be
            // affected by the escape process
            wildcardString = wildcardString.Replace('\\', '²');
            // These escapes turn regex metacharacters into literals. They run before ? and * are
            // expanded, so the dots and braces those expansions add stay active. Backslashes were
            // swapped out beforehand so that the escapes added here are not doubled when
            // backslashes are restored.
            wildcardString = wildcardString.Replace("[", @"\[");
            wildcardString = wildcardString.Replace("]", @"\]");
            wildcardString = wildcardString.Replace("{", @"\{");
            wildcardString = wildcardString.Replace("}", @"\}");
            wildcardString = wildcardString.Replace("^", @"\^");
            wildcardString = wildcardString.Replace("$", @"\$");
            wildcardString = wildcardString.Replace(".", @"\.");
            wildcardString = wildcardString.Replace("|", @"\|");
            wildcardString = wildcardString.Replace("+", @"\+");
            wildcardString = wildcardString.Replace("(", @"\(");
            wildcardString = wildcardString.Replace(")", @"\)");

            // ? is the wildcard for single char. So replace * with .{0,}
            // Replace ? with .{1,1}
            wildcardString = wildcardString.Replace("?", @".{1,1}");
            wildcardString = wildcardString.Replace("*", @".{0,}");

            // per the escape process initiated in the first line of the method
            // Put the \ back in
            wildcardString = wildcardString.Replace("²", @"\\");

            // The pattern is not anchored: "a*.log" becomes "a.{0,}\.log", which matches anywhere
            // inside a longer string unless the caller adds ^ and $.
            return wildcardString;
        }

        /// <summary>
        /// The pattern is tested by running it against an empty string. Regex reports syntax errors
        /// as ArgumentException, which maps to false, and null or empty patterns are rejected up
        /// front.
        /// </summary>
        public static bool IsValidRegex(string pattern)
        {
            if (string.IsNullOrEmpty(pattern))
                return false;

            try
            {
                Regex.Match("", pattern);
            }
            catch (ArgumentException)
            {
                // Syntax error in the regular expression
                return false;
            }

            return true;
        }

        /// <summary>
        /// The message includes the exception's full ToString, with its stack trace and inner
        /// exceptions. It is logged as a Warning under a fixed event source name.
        /// </summary>
        public static void WriteWebAppEventLogEntry(Exception ex, string userName, string url)
        {
            var webError = $"Web application error.\n\nError URL: {url}\nUser: {userName}\nError details: {ex}";
            WriteEventLogEntry(webError, EventLogEntryType.Warning, "Epic System Pulse");
        }

        /// <summary>
        /// Any exception from EventLog.WriteEntry is swallowed, for example when the source cannot
        /// be registered, so a logging failure never reaches the caller and leaves no trace.
        /// </summary>
        public static void WriteEventLogEntry(string message, EventLogEntryType entryType, string source)
        {
            try
            {
                EventLog.WriteEntry(source, message, entryType);
            }
            catch
            {
            }
        }

        #region Enterprise Monitoring Custom functions
        /// <summary>
        /// Invariant, sortable export format with a 24-hour clock, whole seconds and no time zone.
        /// </summary>
        public static string ExportDateTimeFormat
        {
            get
            {
                return "yyyy-MM-ddTHH:mm:ss";
            }
        }

        /// <summary>
        /// Written in place of DateTime cells that fail re-parsing during export, in the same
        /// format as ExportDateTimeFormat.
        /// </summary>
        public static string DefaultDateTime
        {
            get
            {
                return "2009-01-01T00:00:00";
            }
        }

        /// <summary>Returns whether or not this is an Epic install based on a setting in web.config</summary>
        public static bool IsEpicInstall
        {
            // A missing or unparsable setting yields false, because TryParse sets its out value to
            // false on failure.
            get
            {
                bool result;
                bool.TryParse(ConfigurationManager.AppSettings["IsEpicInstall"], out result);
                return result;
            }
        }

        /// <summary>Indicates whether the day is a weekend day, using the site's override list of weekend days if there is one</summary>
        public static bool IsWeekendDay(DayOfWeek Day)
        {
            // The setting is a comma-separated list of day names. Matching ignores case, because
            // both sides are upper-cased, but it does not allow spaces, so "Saturday, Sunday"
            // finds only Saturday. Unknown names are ignored, and an empty setting means Sunday
            // and Saturday.
            if (s_isWeekend == null)
            {
                string weekendDayList = ConfigurationManager.AppSettings["LocaleWeekendDays"];
                if (string.IsNullOrEmpty(weekendDayList))
                    weekendDayList = DayOfWeek.Sunday.ToString() + "," + DayOfWeek.Saturday.ToString();
                // The commas at both ends let each day match as a whole token; for example
                // ",SUNDAY,SATURDAY," contains ",SUNDAY,".
                weekendDayList = "," + weekendDayList.ToUpper() + ",";

                s_isWeekend = new HashSet<DayOfWeek>();
                foreach (DayOfWeek dayOfWeek in Enum.GetValues(typeof(DayOfWeek)))
                {
                    if (weekendDayList.Contains("," + dayOfWeek.ToString().ToUpper() + ","))
                    {
                        s_isWeekend.Add(dayOfWeek);
                    }
                }
            }

            return s_isWeekend.Contains(Day);
        }

        /// <summary>
        /// Works on a sorted copy. An odd count returns the middle value, and an even count returns
        /// the mean of the two middle values: {5,1,3,2} sorts to {1,2,3,5}, and with mid = 2 the
        /// result is (3+2)/2 = 2.5. Null or empty input returns 0, and a lazy sequence is
        /// enumerated twice, once by Count and once by OrderBy.
        /// </summary>
        public static double CalculateMedian(IEnumerable<double> sourceNumbers)
        {
            //Make sure the list is sorted, but use a new array
            if (sourceNumbers == null || sourceNumbers.Count() == 0)
                return 0;

            double[] sortedPNumbers = sourceNumbers.OrderBy(n => n).ToArray();

            //Get the median
            int size = sortedPNumbers.Length;
            int mid = size / 2;
            double median = (size % 2 != 0) ? (double)sortedPNumbers[mid] : ((double)sortedPNumbers[mid] + (double)sortedPNumbers[mid - 1]) / 2;
            return median;
        }

        /// <summary>
        /// Only used when full-day view is off. The value must lie in [0, 12), and anything else,
        /// including unparsable text, becomes 0: "6" gives 6, while "12" and "-1" give 0.
        /// </summary>
        public static double ResponseTimeGridOffsetHours
        {
            get
            {
                double rttGridOffsetHours = 0;
                if (!ResponseTimeGridViewFullDays)
                {
                    double.TryParse(ConfigurationManager.AppSettings["RTT-SummarizedDataOffsetHours"], out rttGridOffsetHours);
                    if (rttGridOffsetHours >= (TimeSpan.FromHours(12).TotalHours) || rttGridOffsetHours < 0)
                    {
                        rttGridOffsetHours = 0;
                    }
                }

                return rttGridOffsetHours;
            }
        }

        /// <summary>
        /// An unparsable, missing, zero or negative value falls back to 30.
        /// </summary>
        public static int ResponseTimeGridDaysToKeepInLatestValues
        {
            get
            {
                var result = 0;
                int.TryParse(ConfigurationManager.AppSettings["RTT-DaysToCacheDataInLatestValues"], out result);
                if (result <= 0)
                {
                    result = 30; // default
                }

                return result;
            }
        }

        /// <summary>
        /// The key name gives the unit as minutes. Values that do not parse or are not positive
        /// fall back to 30.
        /// </summary>
        public static int ResponseTimeCacheDeleteTimeLimit
        {
            get
            {
                var result = 0;
                int.TryParse(ConfigurationManager.AppSettings["RTT-CacheDeleteTimeLimit(minutes)"], out result);
                if (result <= 0)
                {
                    result = 30; // default
                }

                return result;
            }
        }

        /// <summary>
        /// Values that do not parse or are not positive fall back to 7.
        /// </summary>
        public static int ResponseTimeGridDaysToKeepGracePeriod
        {
            get
            {
                var result = 0;
                int.TryParse(ConfigurationManager.AppSettings["RTT-GracePeriodDaysForViewingOldData"], out result);
                if (result <= 0)
                {
                    result = 7; // default
                }

                return result;
            }
        }

        public static bool ResponseTimeExceptionsShowAdditionalInfo
        {
            get
            {
                var result = false;
                bool.TryParse(ConfigurationManager.AppSettings["ResponseTimeExceptions-ShowAdditionalInfo"], out result);
                return result;
            }
        }

        /// <summary>
        /// When not set, this defaults to the yellow threshold plus one, giving red 3 and yellow 2.
        /// Both thresholds are parsed with the invariant culture, so "2.5" reads the same under any
        /// server locale.
        /// </summary>
        public static double ResponseTimeTotalRedThresholdPct
        {
            get
            {
                double result = 0;
                double.TryParse(ConfigurationManager.AppSettings["RTT-TotalRedThresholdPct"], NumberStyles.Number, CultureInfo.InvariantCulture, out result);
                if (result <= 0)
                    result = ResponseTimeTotalYellowThresholdPct + 1;
                return result;
            }
        }

        /// <summary>
        /// Unset, unparsable or non-positive values default to 2.
        /// </summary>
        public static double ResponseTimeTotalYellowThresholdPct
        {
            get
            {
                double result = 0;
                double.TryParse(ConfigurationManager.AppSettings["RTT-TotalYellowThresholdPct"], NumberStyles.Number, CultureInfo.InvariantCulture, out result);
                if (result <= 0)
                    result = 2;
                return result;
            }
        }


        /// <summary>
        /// Enum.Parse is case-sensitive here and throws ArgumentException for an unknown name. An
        /// empty setting means ExceptionPercentage.
        /// </summary>
        public static ViewStyle ResponseTimeGridViewStyle
        {
            get
            {
                var viewStyleName = ConfigurationManager.AppSettings["RTTGrid-ViewStyle"];
                if (string.IsNullOrEmpty(viewStyleName))
                {
                    viewStyleName = ViewStyle.ExceptionPercentage.ToString();
                }

                return (ViewStyle)Enum.Parse(typeof(ViewStyle), viewStyleName);
            }
        }

        /// <summary>
        /// Defaults to true when missing or unparsable, whereas most boolean settings here default
        /// to false.
        /// </summary>
        public static bool ResponseTimeGridViewFullDays
        {
            get
            {
                bool result;
                if (!bool.TryParse(ConfigurationManager.AppSettings["RTTGrid-ViewFullDays"], out result))
                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// This and the next two properties each pass a setting name and a default relative path to
        /// GetServiceUri.
        /// </summary>
        public static Uri AsmxDataServiceUri
        {
            get
            {
                return GetServiceUri("AsmxDataServiceUrl", "Services/DataService.asmx");
            }
        }

        public static Uri WcfDataServiceUri
        {
            get
            {
                return GetServiceUri("WcfDataServiceUrl", "Services/DataFilerService.svc");
            }
        }

        public static Uri GetDataServiceUri
        {
            get
            {
                return GetServiceUri("GetDataServiceUrl", "Services/GetDataService.asmx");
            }
        }

        /// <summary>
        /// Page links from here on are built by GetPageUri from a path relative to the application
        /// root.
        /// </summary>
        public static Uri AlertViewOneUri
        {
            get
            {
                return GetPageUri("Utils/AlertViewOne.aspx");
            }
        }

        public static Uri vSphereConfigUri
        {
            get
            {
                return GetPageUri("Admin/SNMPConfig.aspx");
            }
        }

        public static Uri LoginUri
        {
            get
            {
                return GetPageUri(@"Login/Login.aspx");
            }
        }

        public static Uri UserEditUri
        {
            get
            {
                return GetPageUri("UserAndRoleAdmin/Users.aspx");
            }
        }

        public static Uri ErrorsPageUri
        {
            get
            {
                return GetPageUri("SPDiagnostics.aspx?view=Errors");
            }
        }

        /// <summary>
        /// Case-insensitive suffix match against the three default service paths and "api/data". A
        /// configured service URL with a different ending is not recognised, and a null path
        /// throws.
        /// </summary>
        public static bool IsDataServicePath(string path)
        {
            return path.EndsWith("Services/DataService.asmx", StringComparison.OrdinalIgnoreCase) || path.EndsWith("Services/DataFilerService.svc", StringComparison.OrdinalIgnoreCase) ||
                path.EndsWith("Services/GetDataService.asmx", StringComparison.OrdinalIgnoreCase) || path.EndsWith("api/data", StringComparison.OrdinalIgnoreCase);
        }

        private static Uri GetServiceUri(string settingName, string defaultPath)
        {
            // During a page request, the service URL is built from the current host and the app
            // root, and any configured setting is ignored. This works for any kind of handler, not
            // only a Page.
            if (HttpContext.Current != null && HttpContext.Current.Handler != null)
            {
                //Make the path relative to the server host (authority)
                return new Uri(string.Format("{0}{1}", HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority), VirtualPathUtility.ToAbsolute(string.Format("~/{0}", defaultPath))));
            }
            else
            {
                string serviceUrl = ConfigurationManager.AppSettings[settingName];
                if (string.IsNullOrEmpty(serviceUrl))
                    serviceUrl = defaultPath;

                //If it's an absolute URI then return as is, otherwise add the base value to the path
                var Result = new Uri(serviceUrl, UriKind.RelativeOrAbsolute);
                if (!Result.IsAbsoluteUri)
                {
                    string baseUrl = ConfigurationManager.AppSettings["ApplicationUrl"];
                    if (string.IsNullOrEmpty(baseUrl))
                        baseUrl = "http://localhost/SystemPulse/";

                    Result = new Uri(new Uri(baseUrl), Result);
                }
                return Result;
            }
        }

        /// <summary>This is used for generation of links to actual pages, not REST services</summary>
        public static Uri GetPageUri(string defaultPath)
        {
            // Resolution order: ExternalApplicationUrl wins even during a request; next comes the
            // current request's host and application path; last comes ApplicationUrl or a
            // machine-name default. In the last two cases "localhost" is swapped for the machine
            // name with a plain, case-sensitive substring replace.
            string machineName = System.Environment.MachineName;
            string externalUrl = ConfigurationManager.AppSettings["ExternalApplicationUrl"];
            if (!string.IsNullOrEmpty(externalUrl))
                return new Uri(new Uri(externalUrl), defaultPath);
            
            if (HttpContext.Current != null)
                return new Uri(string.Format("{0}{1}/{2}", HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority).Replace("localhost", machineName), HttpContext.Current.Request.ApplicationPath, defaultPath));
            
            string baseUrl = ConfigurationManager.AppSettings["ApplicationUrl"];
            if (string.IsNullOrEmpty(baseUrl))
                baseUrl = "http://" + machineName + "/SystemPulse/";
            // The same Uri combination rule as in GetServiceUri applies, so the configured base
            // needs a trailing slash to keep its last segment.
            return new Uri(new Uri(baseUrl.Replace("localhost", machineName)), defaultPath);
        }

        /// <summary>
        /// LDAP URLs (prefix "LDAP:" in any case) that parse as absolute are rebuilt from scheme,
        /// user info, host, path, query and fragment. The port is left out, so an explicit port is
        /// dropped. The lower-cased scheme Uri produces is then replaced by "LDAPS". Any other
        /// input is returned unchanged.
        /// </summary>
        public static string ReplaceLDAP(string url)
        {
            string result = url;
            if (IsLDAPUrl(url))
            {
                Uri outUri;
                if (Uri.TryCreate(url, UriKind.Absolute, out outUri))
                {
                    result = outUri.GetComponents(UriComponents.Scheme | UriComponents.Host | 
                        UriComponents.UserInfo | UriComponents.Path | UriComponents.Query | 
                        UriComponents.Fragment, UriFormat.UriEscaped).ToString();

                    result = string.Format("LDAPS{0}", result.Substring(4));

                    // Uri adds a slash when the path is empty, so the trailing slash is trimmed
                    // unless the input already ended with one.
                    result = url.EndsWith("/") ? result : result.TrimEnd('/');
                }
            }
            return result;
        }

        public static bool IsLDAPUrl(string url)
        {
            // Null input throws.
            return url.StartsWith("LDAP:", StringComparison.OrdinalIgnoreCase);
        }

        public static string CustomReportsBaseUri
        {
            get
            {
                return CommonUtilities.CustomReportsBase;
            }
        }

        public static string CustomReportsExportBaseUri
        {
            get
            {
                return CustomReportsBaseUri + "&ExportNow=True";
            }
        }

        /// <summary>
        /// Start and end dates and times use current-culture short patterns, so the link text
        /// depends on the server culture. Attribute IDs are joined with commas by ArrayToString,
        /// and a null array gives an empty AttrIDs value.
        /// </summary>
        public static string CustomReportsExportUri(int resID, int[] attrIDs, DateTime start, DateTime end)
        {
            return string.Format("{0}&ResID={1}&AttrIDs={2}&StartDate={3}&EndDate={4}&StartTime={5}&EndTime={6}",
                CommonUtilities.CustomReportsExportBaseUri,
                resID,
                CommonUtilities.ArrayToString(attrIDs),
                start.Date.ToShortDateString(),
                end.ToShortDateString(),
                start.ToShortTimeString(),
                end.ToShortTimeString()
                );
        }

        /// <summary>
        /// One shared instance, so calls in quick succession do not each create a new Random from
        /// the same time-based seed.
        /// </summary>
        private static readonly Random s_random = new Random();

        /// <summary>Chooses a random element in the dictionary based on how its keys are weighted</summary>
        // The keys are weights that add up to 100. A random number between 0-99 is drawn, and the keys are
        // summed in order until the running total exceeds it; the value of that key is returned. If the keys
        // add up to less than 100, the first value in the dictionary is the fall-back.
        public static T GetValueByDistribution<T>(this Dictionary<int, T> _distro)
        {
            int i = s_random.Next(100);
            int total = 0;
            foreach (int key in _distro.Keys)
            {
                // With keys 20, 30 and 50 in that order, draws 0–19 return the first value, 20–49
                // the second and 50–99 the third. Weights are dictionary keys, so two entries can
                // never share a weight. An empty dictionary throws at First().
                if (i < (total += key))
                    return _distro[key];
            }
            return _distro.First().Value;
        }

        /// <summary>
        /// Unset or unparsable means false.
        /// </summary>
        public static bool SystemPulsePaused
        {
            get
            {
                var result = false;
                bool.TryParse(ConfigurationManager.AppSettings["SystemPulsePaused"], out result);
                return result;
            }
        }

        public static bool NotificationDisabled
        {
            get
            {
                var result = false;
                bool.TryParse(ConfigurationManager.AppSettings["DataFiler-NotificationDisabled"], out result);
                return result;
            }
        }

        /// <summary>Returns whether or not the session affinity check is disabled based on a setting in web.config</summary>
        public static bool DisableSessionAffinityCheck
        {
            get
            {
                var result = false;
                // True only when the setting parses and its value is true.
                return bool.TryParse(ConfigurationManager.AppSettings["Web-DisableSessionAffinityCheck"], out result) && result;
            }
        }

        /// <summary>Returns affinity pages which are configured returned as array of string</summary>
        public static string[] SessionAffinityPageInclusions
        {
            get
            { 
                // Entries are split on commas without trimming, so " page.aspx" keeps its leading
                // space. An empty setting gives an empty array.
                var pages = ConfigurationManager.AppSettings["Web-SessionAffinityPageInclusions"];

                if (!string.IsNullOrEmpty(pages))
                {
                    IEnumerable<string> pagesArray = pages.Split(',');
                    return pagesArray.ToArray();
                }

                return new string[] { };
            }
        }
        
        /// <summary>
        /// Process-wide values assigned by callers; nothing in this class sets them.
        /// </summary>
        public static bool IsReadOnly { get; set; }

        public static Dictionary<int,List<int>> ReadOnlyLogTypes { get; set; }

        public static bool HasReadOnlyAllowedLogTypes { get; set; }

        /// <summary>
        /// A missing, unparsable or non-positive value falls back to 900, which the inline note
        /// equates to 15 minutes.
        /// </summary>
        public static int DiagnosticCheckExecutionLockTimeout
        {
            get
            {
                var result = 0;
                if (!int.TryParse(ConfigurationManager.AppSettings["DiagnosticCheckExecutionLockTimeout"], out result) || result <= 0)
                {
                    result = 900; //default value 15 mins
                }

                return result;
            }
        }

        /// <summary>
        /// The setting is in seconds, so "120" gives two minutes. Bad or non-positive values fall
        /// back to 600 seconds.
        /// </summary>
        public static TimeSpan ResponseTimeSummarizedDataTimeout
        {
            get
            {
                var result = 0;
                if (!int.TryParse(ConfigurationManager.AppSettings["RTT-SummarizedDataTimeoutSeconds"], out result) || result <= 0)
                {
                    result = 600; //default value 10 mins
                }

                return TimeSpan.FromSeconds(result);
            }
        }

        public static string SystemPulsePluginPath
        {
            get
            {
                // Returned as configured, or null when absent.
                string result = ConfigurationManager.AppSettings["SystemPulsePluginPath"];
                 
                return result;
            }
        }

        /// <summary>
        /// Whitespace-only values count as empty and get the default.
        /// </summary>
        public static string MumpsEngineName 
        { 
            get
            {
                // Default value is ODB if it's empty
                var result = ConfigurationManager.AppSettings["MumpsEngineName"];
                if (string.IsNullOrWhiteSpace(result))
                {
                    result = "ODB";
                }

                return result;
            }
        }

        public static bool IsGTM
        {
            get
            {
                // Exact, case-sensitive ordinal comparison, so other casing or surrounding spaces
                // give false.
                return MumpsEngineName == "GT.M";
            }
        }

        /// <summary>
        /// Format a resource's name from the display and full name according to a style
        /// </summary>
        public static string FormatResourceName(string displayName, string fullName, ResourceNameStyle style)
        {
            // FullNameOnly returns the full name. DisplayPlusFull adds the full name in
            // parentheses unless the two names match. Every other style, and the cases that hit
            // break, return the display name alone.
            switch (style)
            {
                case ResourceNameStyle.DisplayPlusFull:
                    //Append (full name) unless they're the same (nothing useful to gain)
                    if (displayName != fullName)
                        return string.Format("{0} ({1})", displayName, fullName);
                    break;
                case ResourceNameStyle.DisplayPlusPath:
                    // C++ only needs (resource path) appended to the display name because the full name and display name are always the same.
                    // .Net and Java both can have multiple instances of a resource, i.e. the same display name but different resource instances
                    // running in different places.  For that reason, they have a path string, whose last component is the same display name,
                    // and the full name is the display name + the first part of the path string.  In these cases (.Net and Java) we just want
                    // (resource path) appended to the display name, not the full name.
                    if (displayName != fullName)
                    {
                        // With full name "Pool > Host1 > Svc" and display name "Svc", the last '>'
                        // is found and the tail matches, giving "Svc (Pool > Host1)". With no '>',
                        // a '>' at index 0, or a tail that differs, the whole full name is
                        // appended.
                        int lastGreaterThanIndex = fullName.LastIndexOf('>');    // -1 if not found
                        if (lastGreaterThanIndex > 0 && 
                            fullName.Substring(lastGreaterThanIndex + 1).Trim() == displayName)
                            return string.Format("{0} ({1})", displayName, fullName.Substring(0, lastGreaterThanIndex).Trim());
                        else
                            return string.Format("{0} ({1})", displayName, fullName);
                    }
                    break;
                case ResourceNameStyle.FullNameOnly:
                    return fullName;
            }
            return displayName;
        }

        /// <summary>
        /// When both FQDNs are non-blank they alone decide; otherwise the hostnames are compared.
        /// Both comparisons are ordinal and case-insensitive, and two null hostnames count as a
        /// match.
        /// </summary>
        public static bool HostsMatch(string firstHostname, string firstFqdn, string secondHostname, string secondFqdn)
        {
            if (string.IsNullOrWhiteSpace(firstFqdn) ||
                string.IsNullOrWhiteSpace(secondFqdn))
            {
                return string.Equals(firstHostname, secondHostname, StringComparison.OrdinalIgnoreCase);
            }

            return string.Equals(firstFqdn, secondFqdn, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
        /// <summary>
        /// Converts number of days into a more readable timespan.
        /// Example: 800 days would be shown as 2 years!
        /// </summary>
        /// <param name="days">
        /// Which ever number of days you feel like converting!!
        /// </param>
        public static string ToReadableTimespanFromDays(this string days)
        {
            // Text that is not an integer is returned with " days" appended, so "abc" gives "abc
            // days".
            var output = 0;
            if (int.TryParse(days, out output))
            {
                return output.ToReadableTimespanFromDays();
            }

            return days + " days";
        }

        /// <summary>
        /// Converts number of days into a more readable timespan.
        /// Example: 800 days would be shown as 2 years!
        /// </summary>
        /// <param name="days">
        /// Which ever number of days you feel like converting!!
        /// Positive is in the future, negative in the past
        /// </param>
        public static string ToReadableTimespanFromDays(this int days)
        {
            // A negative count is formatted from its absolute value with " ago" appended, so -3
            // gives "3 days ago".
            if (days < 0)
            {
                return ToReadableTimespanFromDays(-days) + " ago";
            }

            // Over 730 days is shown in years (÷365) and over 60 in months (÷30); anything else
            // stays in days. So 800 gives 2.19, shown as "2 years", 61 gives "2 months", and 1
            // gives "1 day".
            if (days > 730)
                return ReadableTimeSpanFromDays(days, 365, "year");

            if (days > 60)
                return ReadableTimeSpanFromDays(days, 30, "month");

            return ReadableTimeSpanFromDays(days, 1, "day");
        }

        /// <summary>
        /// See if given string is valid username or username group name?.
        /// </summary>
        /// <param name="name">
        /// user or user group name
        /// </param>
        public static bool IsUserOrGroupNameAllowed(string name)
        {
            // Allows only ASCII letters, digits, underscore and dot. Because of '*' the empty
            // string passes, and null input throws.
            Regex rx = new Regex(@"^[a-zA-Z0-9_\.]*$", RegexOptions.Compiled);
            return rx.IsMatch(name);
        }

        /// <summary>
        /// Converts number of days into a more readable timespan.
        /// Example: 800 days would be shown as 2 years!
        /// </summary>
        /// <param name="value">
        /// The value of number of days
        /// </param>
        /// <param name="factor">
        /// The factor that we can get the timespan
        /// </param>
        /// <param name="unit">
        /// The unit of the timespan
        /// </param>
        private static string ReadableTimeSpanFromDays(int value, int factor, string unit)
        {
            // Math.Round defaults to banker's rounding, so 75/30 = 2.5 becomes "2 months" and
            // 105/30 = 3.5 becomes "4 months". The unit is singular only when the rounded value is
            // 1.
            value = (int)Math.Round((float)value / factor, 0);
            return String.Format(value == 1 ? "{0} {1}" : "{0} {1}s", value, unit);
        }

        /// <summary>
        /// Gets the peak response time across the RTT executables.
        /// </summary>
        public static int ResponseTimePRD
        {
            get
            {
                // A missing or unparsable setting gives 0.
                var resultString = ConfigurationManager.AppSettings["RTT-PRD"];
                int result;
                int.TryParse(resultString, out result);
                return result;
            }
        }

        public static bool ShowWebErrorDetails
        {
            get
            {
                bool result;
                // Unset or unparsable means false.
                bool.TryParse(ConfigurationManager.AppSettings["ShowWebErrorDetails"], out result);
                return result;
            }
        }

        public static bool DisableDangerousRestApis
        {
            get
            {
                bool result;
                // Defaults to true when the setting is missing or unparsable.
                if (!bool.TryParse(ConfigurationManager.AppSettings["DisableDangerousRestApis"], out result))
                {
                    result = true;
                }
                return result;
            }
        }
    }
}
