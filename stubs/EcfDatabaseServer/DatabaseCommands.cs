// Stand-in for the system's database server: the record search of DorroRio.Database (DorroRio.Database.RecordSearch),
// answered from the stand-in's master file records, page by page.
using System;
using System.Collections.Generic;
using System.Linq;

namespace EcfDatabaseServer
{
    public sealed partial class EcfServer
    {
        private sealed partial class Session
        {
            /// <summary>RecordState flags of the request: which records besides active ones it wants.</summary>
            private static readonly Dictionary<string, int> StateFlags = new Dictionary<string, int>
            {
                ["active"] = 0, ["inactive"] = 1, ["deleted"] = 2, ["lost"] = 4
            };

            private bool AnswerDatabase(Request request)
            {
                if (request.Command == "DorroRio.Database.Search.CategorySearch" || request.Command == "DorroRio.Database.Search.CategorySearchMore")
                {
                    CategorySearch(ReadObject(request));
                    return true;
                }

                if (request.Command != "DorroRio.Database.RecordSearch")
                {
                    return false;
                }

                EcfNode body = ReadObject(request);
                string ini = body.Get("Ini");
                if (string.IsNullOrEmpty(ini) || !_data.Records.Any(r => string.Equals(r.Ini, ini, StringComparison.OrdinalIgnoreCase)))
                {
                    WriteError("Master file " + ini + " is not searchable on " + _data.Environment);
                    return true;
                }

                // Item .1 matches the record id exactly; otherwise the name starts with the search text.
                string text = body.Get("SearchString") ?? string.Empty;
                bool byId = body.Get("Item") == ".1";
                int.TryParse(body.Get("RecordState"), out int states);
                int.TryParse(body.Get("MaximumRecords"), out int maximum);
                int.TryParse(body.Get("ContinueAfter"), out int skip);
                List<DataSet.Record> found = _data.Records
                    .Where(r => string.Equals(r.Ini, ini, StringComparison.OrdinalIgnoreCase))
                    .Where(r => StateFlags.TryGetValue(r.State, out int flag) && (flag == 0 || (states & flag) != 0))
                    .Where(r => byId ? r.Id == text : (r.Name ?? string.Empty).StartsWith(text, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase)
                    .ToList();
                List<DataSet.Record> page = found.Skip(skip).Take(maximum > 0 ? maximum : found.Count).ToList();
                bool more = skip + page.Count < found.Count;
                WriteObject(new[]
                {
                    EcfNode.List("Records", page.Select(r => EcfNode.Object(null,
                        new EcfNode("Id", r.Id), new EcfNode("ExternalId", r.ExternalId), new EcfNode("DisplayName", r.Name)))),
                    new EcfNode("MoreToFetch", more ? "1" : "0"),
                    new EcfNode("ContinueAfter", (skip + page.Count).ToString())
                });
                return true;
            }
        
            /// <summary>
            /// The categories of Database (INI) and Item whose title starts with SearchText or whose number is it, in
            /// number order, NumberPerFetch at a time; TempGlobal carries how many were handed out (the More command
            /// goes on from there).
            /// </summary>
            private void CategorySearch(EcfNode body)
            {
                string ini = body.Get("Database"), item = body.Get("Item"), text = body.Get("SearchText") ?? string.Empty;
                List<DataSet.Category> list = _data.Categories
                    .Where(c => string.Equals(c.Ini, ini, StringComparison.OrdinalIgnoreCase) && c.Item == item).ToList();
                if (list.Count == 0)
                {
                    WriteError("There is no category list " + ini + " " + item + " on " + _data.Environment);
                    return;
                }

                List<DataSet.Category> found = list
                    .Where(c => c.Number == text || (c.Title ?? string.Empty).StartsWith(text, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(c => int.TryParse(c.Number, out int n) ? n : int.MaxValue).ToList();
                int.TryParse(body.Get("TempGlobal"), out int skip);
                int.TryParse(body.Get("NumberPerFetch"), out int size);
                List<DataSet.Category> page = found.Skip(skip).Take(size > 0 ? size : found.Count).ToList();
                WriteObject(new[]
                {
                    EcfNode.List("Categories", page.Select(c => EcfNode.Object(null, EcfNode.Object("Category",
                        new EcfNode("Title", c.Title), new EcfNode("Number", c.Number), new EcfNode("Abbr", c.Abbr))))),
                    new EcfNode("NumberOfMatches", found.Count.ToString()),
                    new EcfNode("TempGlobal", (skip + page.Count).ToString())
                });
            }
        }
    }
}
