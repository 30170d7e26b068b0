namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    using System;
    using System.Collections;

    /// <summary>
    /// Sorter class for flowsheet rows.
    /// </summary>
    public class FlowsheetRowSorter : IComparer
    {
        private string[] _flowsheetRows;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FlowsheetRowSorter" /> class.
        /// </summary>
        /// <param name="flowsheetRows">
        /// The flowsheet Row IDs.
        /// </param>
        public FlowsheetRowSorter(string[] flowsheetRows)
        {
            // The array is held by reference, so changes to its elements affect later comparisons.
            this._flowsheetRows = flowsheetRows;
        }

        /// <summary>
        /// The sort callback.
        /// </summary>
        /// <param name="a">
        /// Object A.
        /// </param>
        /// <param name="b">
        /// Object B.
        /// </param>
        /// <returns>
        /// -1 if a comes before b; 0 if equal; 1 if a comes after b
        /// </returns>
        public int Compare(object a, object b)
        {
            // With no ids, every pair compares equal and the view keeps insertion order.
            if (_flowsheetRows == null)
            {
                return 0;
            }

            string aId;
            string bId;
            int result = 0;

            FlowsheetRowViewModel aRow = a as FlowsheetRowViewModel;
            FlowsheetRowViewModel bRow = b as FlowsheetRowViewModel;

            if (aRow == null || bRow == null)
            {
                return 0;
            }

            aId = aRow.RowID;
            bId = bRow.RowID;
            
            // if the rows are the same we don't want to sort
            // this will improve performance when refreshing data since all the vitals rows move around so much
            if (aId.Equals(bId))
            {
                return 0;
            }

            // Whichever id comes first in the list ranks first. If neither id is listed, the
            // result is 0. Because a listed row beats an unlisted one but two unlisted rows are
            // equal, the ordering is not fully consistent.
            for (int i = 0; i < _flowsheetRows.Length; i++)
            {
                // check if the sort items match either a or b push it up.  If both are contained in the list
                // for some reason this means that the first one we find will be the only one with sort order
                // because i breaks.  
                if (_flowsheetRows[i].Equals(aId))
                {
                    result = -1;
                    break;
                }

                if (_flowsheetRows[i].Equals(bId))
                {
                    result = 1;
                    break;
                }
            }

            return result;
        }
    }
}
