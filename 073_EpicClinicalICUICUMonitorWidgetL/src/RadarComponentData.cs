/*
 * Plain data holders for a radar component's table: groups hold rows, rows hold cells plus detail
 * strings, and columns carry a key with detail strings, alongside small status and mnemonic
 * records. Constructors create the lists empty, so callers can add to them at once without null
 * checks.
 */
using System.Collections.Generic;
using ICUMonitorMap = Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    public class RadarComponentStatusData
    {
        public int Code { get; set; }
        public long Timestamp { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class RadarComponentMnemonic
    {
        public string ID { get; set; }
        public string Text { get; set; }
    }

    public class RadarComponentColumn
    {
        public RadarComponentColumn()
        {
            Details = new List<string>();
        }

        public List<string> Details { get; set; }
        public string ColumnKey { get; set; }
    }

    public class RadarComponentCell
    {
        public RadarComponentCell()
        {

        }

        /// <summary>
        /// Title is 1 and Data is 2, so a default CellType of 0 matches neither named value.
        /// </summary>
        public enum CellTypeEnum
        {
            Title = 1,
            Data = 2
        }

        public CellTypeEnum CellType { get; set; }
        public int ColumnKey { get; set; }
        public string Value { get; set; }
        public string DisplayValue { get; set; }
        public int DecimalPlaces { get; set; }
        public string RawValue { get; set; }
        public RadarCellRoundingMethodEnum RoundingMethod { get; set; }
    }

    public class RadarComponentRow
    {
        public RadarComponentRow()
        {
            Cells = new List<RadarComponentCell>();
            Details = new List<string>();
        }

        public List<RadarComponentCell> Cells { get; set; }
        public List<string> Details { get; set; }
    }

    public class RadarComponentGroup
    {
        public RadarComponentGroup()
        {
            Rows = new List<RadarComponentRow>();
        }

        public string Level { get; set; }
        public List<RadarComponentRow> Rows { get; set; }
    }
}
