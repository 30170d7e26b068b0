/*
 * Simple lookup with integer keys such as row or resource IDs; it adds nothing to its base.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    using System;
    using System.Data;

    public class LookupBySingleId<TTable, TRow> : SimpleLookup<TTable, TRow, int>
        where TTable : TypedTableBase<TRow>
        where TRow : DataRow
    {
        public LookupBySingleId(Func<TRow, int> getId, TTable rows) : base(getId, rows) { }
    }
}
