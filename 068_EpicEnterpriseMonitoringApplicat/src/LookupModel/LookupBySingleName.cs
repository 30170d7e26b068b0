/*
 * Simple lookup with string keys; any key normalisation is up to the getId function supplied.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    using System;
    using System.Data;

    public class LookupBySingleName<TTable, TRow> : SimpleLookup<TTable, TRow, string>
        where TTable : TypedTableBase<TRow>
        where TRow : DataRow
    {
        public LookupBySingleName(Func<TRow, string> getId, TTable rows) : base(getId, rows) { }
    }
}
