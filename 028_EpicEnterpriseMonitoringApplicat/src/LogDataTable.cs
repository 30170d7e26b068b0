/*
 * Converts one log entry into a DataTable with one row per context. The columns are fixed log
 * fields followed, for each attribute of the log type in ascending ID order, by a value column
 * AttrVal<ID> and a severity column Sev<ID>. The constructor adds all columns before any row
 * because rows are filled by column name. Context IDs come from the LogDataDAC, and LogCount and
 * AttributeValueCount tally the rows and the attribute values written.
 */
using System;
using System.Data;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
	public class LogDataTable: DataTable
	{
		private const string DataLogIdCol = "DataLogID";
		private const string TimeStampCol = "TimeStamp";
		private const string ResIdCol = "ResID";
		private const string ContextIdCol = "ContextID";
		private const string ContextNameCol = "ContextName";
		private const string DescriptionCol = "Description";
		private const string XmlDataCol = "XMLData";
		private const string IsPulledDataCol = "IsPulledData";
		private const string DateTimeFiledCol = "DateTimeFiled";
		private const string AttrValCol = "AttrVal";
		private const string SevCol = "Sev";

		private readonly LogDataDAC _logDataDAC;
		private readonly LogTypeDS.LogTypeRow _logTypeRow;
		private readonly Entry _entry;
		private readonly int _resourceId;
		private readonly bool _isPulledData;
		private readonly DateTime _timeFiled;
		/// <summary>
		/// Sorted by ID and used by both column creation and row filling, so both steps visit the
		/// attributes in the same order.
		/// </summary>
		private readonly IOrderedEnumerable<LogTypeDS.AttributeRow> _orderedAttributes;

		/// <summary>
		/// Both counters start at 0 and only grow as rows are added; the parameterless constructor
		/// leaves them at 0 with no columns.
		/// </summary>
		public int LogCount { get; set; }
		public int AttributeValueCount { get; set; }

		public LogDataTable()
		{
		}

		public LogDataTable(Entry entry, LogDataDAC logDataDAC, LogTypeDS.LogTypeRow logType, DateTime timeFiled, int resourceId, bool isPulledData)
		{
			if (logDataDAC == null) throw new ArgumentNullException("logDataDAC");
			if (logType == null) throw new ArgumentNullException("logType");
			if (entry == null) throw new ArgumentNullException("entry");
			_logDataDAC = logDataDAC;
			_logTypeRow = logType;
			_entry = entry;
			_resourceId = resourceId;
		    _isPulledData = isPulledData;
			_timeFiled = timeFiled;
			// For example, attributes with IDs 7 and 3 add AttrVal3, Sev3, AttrVal7 and Sev7, in
			// that order, after the static columns.
			_orderedAttributes = logType.GetAttributeRows().OrderBy(a => a.ID);
			AddStaticColumns();
			AddAttributeColumns();
		    AddRows();
		}

		private void AddStaticColumns()
		{
			Columns.Add(DataLogIdCol, typeof(Int64));
			Columns.Add(TimeStampCol, typeof(DateTime));
			Columns.Add(ResIdCol, typeof(int));
			Columns.Add(ContextIdCol, typeof(int));
			// The ContextName column exists only for log types with unique contexts. Rows of those
			// types fill the name instead of ContextID.
			if (_logTypeRow.UniqueContext)
			{
				Columns.Add(ContextNameCol, typeof(string));
			}
			Columns.Add(DescriptionCol, typeof(string));
			Columns.Add(XmlDataCol, typeof(string));
			Columns.Add(IsPulledDataCol, typeof(bool));
			Columns.Add(DateTimeFiledCol, typeof(DateTime));
		}

		private void AddAttributeColumns()
		{
			foreach (LogTypeDS.AttributeRow attrRow in _orderedAttributes)
			{
				string columnName = string.Format("{0}{1}", AttrValCol, attrRow.ID);
				// Only Double, DateTime and String attributes get a typed value column, but every
				// attribute gets a Sev column of type short.
				switch (attrRow.DataTypeEnum)
				{
					case AttributeDataType.Double:
						Columns.Add(columnName, typeof(double));
						break;
					case AttributeDataType.DateTime:
						Columns.Add(columnName, typeof(DateTime));
						break;
					case AttributeDataType.String:
						Columns.Add(columnName, typeof(string));
						break;
				}
				columnName = string.Format("{0}{1}", SevCol, attrRow.ID);
				Columns.Add(columnName, typeof(short));
			}
		}

		private void AddRows()
		{
			for (int i = 0; i < _entry.Contexts.Count; i++)
			{
				Context c = _entry.Contexts[i];
				DataRow dr = NewRow();
				SetStaticColumns(dr, c, i);
				foreach (LogTypeDS.AttributeRow attrRow in _orderedAttributes)
				{
					if (SetAttributeColumn(dr, attrRow, c))
					{
						AttributeValueCount++;
					}
				}
				Rows.Add(dr);
				LogCount++;
			}
		}

		private void SetStaticColumns(DataRow dataRow, Context context, int rowId)
		{
			// The context's position in the entry, 0 for the first, serves as DataLogID.
			dataRow[DataLogIdCol] = rowId;
			dataRow[TimeStampCol] = _entry.TimeStamp.ToDateTime(ValueLocation.RightAligned, ValueLocation.LeftAligned, DateTime.UtcNow);
			dataRow[ResIdCol] = _resourceId;
			// With unique contexts only the name is stored and ContextID stays DBNull. Otherwise
			// SelsertContext supplies the ID, called with the name alone for Overwrite log types
			// and with the name plus the log type ID for any other store type.
			if (_logTypeRow.UniqueContext)
			{
				dataRow[ContextNameCol] = context.Name;
			} else 
			if (_logTypeRow.StoreTypeEnum == LogStoreType.Overwrite)
			{
				dataRow[ContextIdCol] = _logDataDAC.SelsertContext(context.Name).CntxID;
			}
			else
			{
				dataRow[ContextIdCol] = _logDataDAC.SelsertContext(context.Name, _logTypeRow.ID).CntxID;
			}
			dataRow[DescriptionCol] = _entry.Description;
			dataRow[XmlDataCol] = _entry.Data;
			dataRow[IsPulledDataCol] = _isPulledData;
			dataRow[DateTimeFiledCol] = _timeFiled;
		}

        private bool SetAttributeColumn(DataRow dataRow, LogTypeDS.AttributeRow attrRow, Context context)
		{
            // Returns false and leaves both of the attribute's columns DBNull when the attribute
            // has EffectiveStatus 1 or the context has no attribute with exactly that name; the
            // comparison is case-sensitive.
            if (attrRow.EffectiveStatus == 1)
            {
                return false;
            }

			AttributeValue attrVal = context.Attributes.FirstOrDefault(a => a.Name == attrRow.Name);
			if (attrVal == null)
			{
				return false;
			}

			string columnName = string.Format("{0}{1}", AttrValCol, attrRow.ID);
			// A null value, or one equal to the attribute's configured NullValue, is stored as
			// DBNull.
			if (attrVal.Value == null || (!attrRow.IsNullValueNull() && attrVal.Value == attrRow.NullValue))
			{
				dataRow[columnName] = DBNull.Value;
			}
			else
			{
				// A value that fails to parse as a double or a date leaves the column DBNull but
				// still counts as written.
				switch (attrRow.DataTypeEnum)
				{
					case AttributeDataType.Double:
						double doubleValue;
						if (attrVal.Value.TryToDouble(ValueLocation.RightAligned, out doubleValue))
						{
							dataRow[columnName] = doubleValue;
						}
						break;
					case AttributeDataType.DateTime:
						DateTime dateTimeVal;
						if (attrVal.Value.TryToDateTime(ValueLocation.RightAligned, ValueLocation.LeftAligned, out dateTimeVal))
						{
							dataRow[columnName] = dateTimeVal;
						}
						break;
					default:
						dataRow[columnName] = attrVal.Value;
						break;
				}
			}
		    columnName = string.Format("{0}{1}", SevCol, attrRow.ID);
		    // Every written attribute gets severity -1, including values stored as DBNull.
		    dataRow[columnName] = -1;
            return true;
		}
	}
}
