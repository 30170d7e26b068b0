/*
 * Indexes attribute rows by attribute ID and keeps two side indexes: one from a log type and
 * case-insensitive attribute name to an attribute ID, and one from a log type to its attribute
 * IDs. Both are filled while the base constructor passes each row through MutateLookupItem.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.LookupModel
{
    using System.Collections.Generic;

    public class LogTypeAttributeLookup : LookupBySingleId<LogTypeDS.AttributeDataTable, LogTypeDS.AttributeRow>
    {
        /// <summary>
        /// These field initializers run before the base constructor, so the dictionaries already
        /// exist when it calls MutateLookupItem.
        /// </summary>
        private readonly Dictionary<int, int> _compositeToId = new Dictionary<int, int>();
        private readonly Dictionary<int, List<int>> _logTypeToAttributes = new Dictionary<int, List<int>>();

        public LogTypeAttributeLookup(LogTypeDS.AttributeDataTable rows) : base(r => r.ID, rows) { }

        public LogTypeDS.AttributeRow FindById(int attributeId)
        {
            return Get(attributeId);
        }

        public List<LogTypeDS.AttributeRow> FindRowsByLogId(int logTypeId)
        {
            List<LogTypeDS.AttributeRow> toReturn = new List<LogTypeDS.AttributeRow>();
            List<int> attributeIds;
            if (!_logTypeToAttributes.TryGetValue(logTypeId, out attributeIds))
            {
                return toReturn;
            }

            foreach (var attributeId in attributeIds)
            {
                // IDs come back in table order, each resolved through the ID lookup.
                toReturn.Add(FindById(attributeId));
            }

            return toReturn;
        }

        public LogTypeDS.AttributeRow FindByLogTypeIdAndName(int logTypeId, string name)
        {
            int attributeId;
            if (_compositeToId.TryGetValue(EqualityHelper.GetCaseInsensitiveComposite(logTypeId, name), out attributeId))
            {
                return Get(attributeId);
            }

            return null;
        }

        protected override List<LogTypeDS.AttributeRow> MutateLookupItem(LogTypeDS.AttributeRow row, List<LogTypeDS.AttributeRow> item)
        {
            // For a repeated log type and name, the later row's ID replaces the earlier one.
            _compositeToId[EqualityHelper.GetCaseInsensitiveComposite(row.LogTypeID, row.Name)] = row.ID;

            List<int> logTypeIds;
            if (!_logTypeToAttributes.TryGetValue(row.LogTypeID, out logTypeIds))
            {
                logTypeIds = new List<int>();
            }

            logTypeIds.Add(row.ID);
            _logTypeToAttributes[row.LogTypeID] = logTypeIds;

            // The base call stores the row under its own ID.
            return base.MutateLookupItem(row, item);
        }
    }
}
