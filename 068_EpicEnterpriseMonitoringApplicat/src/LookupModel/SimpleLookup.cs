/*
 * Keeps at most one row per key on top of the shared lookup base.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class SimpleLookup<TTable, TRow, TKey> : LookupByIdBase<TTable, TRow, TKey, List<TRow>>
        where TTable : TypedTableBase<TRow>
        where TRow : DataRow
    {
        public SimpleLookup(Func<TRow, TKey> getId, TTable rows) : base(getId, rows) { }

        protected override List<TRow> MutateLookupItem(TRow row, List<TRow> item)
        {
            // The incoming list is ignored, so for a repeated key the last row wins: rows with IDs
            // 5, 7, 5 leave the second 5 row under key 5.
            item = new List<TRow>();
            item.Add(row);
            return item;
        }
        
        public List<TRow> GetMultiple(TKey id) => GetInternal(id) ?? null;

        public TRow Get(TKey id) => GetMultiple(id)?.FirstOrDefault() ?? null;
    }
}
