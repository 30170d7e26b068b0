/*
 * Indexes latest-value rows by resource ID, then attribute ID, then context, so a caller can fetch
 * the latest row for every context of one resource and attribute. The base constructor feeds each
 * table row to MutateLookupItem, which grows the nested dictionaries for that row's resource, and
 * GetContextToLatestValueDictionary reads them back.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    using System.Collections.Generic;

    public class LatestValuesSeverityLookup : LookupByIdBase<LatestValuesDS.LatestValueDataTable, LatestValuesDS.LatestValueRow, int, Dictionary<int, Dictionary<string, LatestValuesDS.LatestValueRow>>>
    {
        public LatestValuesSeverityLookup(LatestValuesDS.LatestValueDataTable rows) : base(r => r.ResID, rows) { }

        protected override Dictionary<int, Dictionary<string, LatestValuesDS.LatestValueRow>> MutateLookupItem(LatestValuesDS.LatestValueRow row, Dictionary<int, Dictionary<string, LatestValuesDS.LatestValueRow>> attrToContextToLatest)
        {
            // AddToLookup always passes a new or previously returned dictionary, so this guard
            // only matters for a direct caller passing null.
            if (attrToContextToLatest == null)
            {
                attrToContextToLatest = new Dictionary<int, Dictionary<string, LatestValuesDS.LatestValueRow>>();
            }

            Dictionary<string, LatestValuesDS.LatestValueRow> contextToLatest;
            if (!attrToContextToLatest.TryGetValue(row.AttrID, out contextToLatest))
            {
                contextToLatest = new Dictionary<string, LatestValuesDS.LatestValueRow>();
            }

            // A null context is stored under the empty string, so rows with null and empty
            // contexts share one slot.
            var context = string.Empty;
            if (row.Context != null)
            {
                context = row.Context;
            }

            // The cache stopped distinguishing null contexts from empty contexts inexplicably.
            // So we need to return the LatestValue with the empty context if it's there, because
            // It will actually be the latest value for BOTH.
            if (!contextToLatest.ContainsKey(context))
            {
                // Only the first row seen for a resource, attribute and context is kept; later
                // rows with the same keys are ignored, so table order decides which one is
                // returned.
                contextToLatest[context] = row;
            }

            // Writing the inner dictionary back is needed when it was just created above; for an
            // existing one it changes nothing.
            attrToContextToLatest[row.AttrID] = contextToLatest;
            return attrToContextToLatest;
        }

        public Dictionary<string, LatestValuesDS.LatestValueRow> GetContextToLatestValueDictionary(int resId, int attrId)
        {
            var attrToContextToLatest = GetInternal(resId);

            Dictionary<string, LatestValuesDS.LatestValueRow> contextToLatest;
            // A missing resource or attribute yields a new empty dictionary that is not stored, so
            // callers can enumerate the result without a null check.
            if (attrToContextToLatest == null || !attrToContextToLatest.TryGetValue(attrId, out contextToLatest))
            {
                contextToLatest = new Dictionary<string, LatestValuesDS.LatestValueRow>();
            }

            return contextToLatest;
        }
    }
}
