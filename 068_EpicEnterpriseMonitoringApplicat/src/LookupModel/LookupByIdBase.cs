/*
 * Base for in-memory indexes over a typed data table: the constructor runs every row through
 * AddToLookup, which groups rows by the key from getId and lets the subclass build each key's item
 * in MutateLookupItem.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public abstract class LookupByIdBase<TTable, TRow, TKey, TLookupItem> where TTable : TypedTableBase<TRow> where TRow : DataRow where TLookupItem : new ()
    {
        private readonly Func<TRow, TKey> _getId;
        private readonly Dictionary<TKey, TLookupItem> _lookup;

        protected abstract TLookupItem MutateLookupItem(TRow row, TLookupItem lookupItem);

        public LookupByIdBase(Func<TRow, TKey> getId, TTable rows)
        {
            _getId = getId ?? throw new ArgumentNullException(nameof(_getId));
            _lookup = new Dictionary<TKey, TLookupItem>();

            DataTable = rows ?? throw new ArgumentNullException(nameof(rows));

            // This runs inside the base constructor, so subclass state used by MutateLookupItem
            // must come from field initializers, not subclass constructors.
            foreach (var row in DataTable)
            {
                AddToLookup(row, false);
            }
        }

        protected void AddToLookup(TRow row, bool replace)
        {
            var key = _getId(row);
            TLookupItem lookupItem;
            // With replace set, any item already built for the key is discarded and rebuilt from
            // this row alone.
            if (replace || !_lookup.TryGetValue(key, out lookupItem))
            {
                lookupItem = new TLookupItem();
            }

            _lookup[key] = MutateLookupItem(row, lookupItem);
        }

        public TTable DataTable { get; set; }
        
        protected TLookupItem GetInternal(TKey id) 
        {
            TLookupItem toReturn;
            if (!_lookup.TryGetValue(id, out toReturn))
            {
                // A missing key gives the default value, null for reference items.
                return default(TLookupItem);
            }

            return toReturn;
        }
    }
}
