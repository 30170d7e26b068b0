/*
 * Holds the state of one row in a group-column sorting list for binding in a WPF view. Each
 * property stores its value in a backing field, and most setters then call Notify with the
 * property's own name so the view refreshes. The two Visibility properties let the view show or
 * hide the row's remove-sorting control and its arrow directly, with no converter. The constructor
 * sets every property through its setter, and CleanUp has nothing to release.
 */
using System;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// Represents the properties defining a row on the Group Column Sorting Widget
    /// </summary>
    /// 
    public class GroupColumnSortingViewModel : ViewModelBase
    {
        #region Properties

        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; Notify("ID"); }
        }

        private int _index;
        public int Index
        {
            get { return _index; }
            set { _index = value; Notify("Index"); }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; Notify("Name"); }
        }

        /// <summary>
        /// Plain ints with no range check, so any value the caller passes is kept as is.
        /// </summary>
        private int _sortOrder;
        public int SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; Notify("SortOrder"); }
        }

        private int _sortDirection;
       
        /// <summary>
        /// Gets and sets the sort direction of the row.
        /// </summary>
        public int SortDirection
        {
            get { return _sortDirection; }
            set { _sortDirection = value; Notify("SortDirection"); }
        }

        private Visibility _removeSorting;
        public Visibility RemoveSorting
        {
            get { return _removeSorting; }
            set { _removeSorting = value; Notify("RemoveSorting"); }
        }

        private Visibility _arrowVisibility;
        public Visibility ArrowVisibility
        {
            get { return _arrowVisibility; }
            set { _arrowVisibility = value; Notify("ArrowVisibility"); }
        }

        private bool _isService;

        /// <summary>
        /// This setter calls no Notify, so a binding reads the value only when it first loads and
        /// does not see later changes.
        /// </summary>
        public bool IsService
        {
            get { return _isService; }
            set { _isService = value; }
        }

        #endregion

        /// <summary>
        /// Assigns through the setters, so each notifying property raises its change notice once
        /// during construction.
        /// </summary>
        public GroupColumnSortingViewModel(int id, int index, string name, int sortOrder,  int sortDirection, Visibility removeSorting, Visibility arrowVisibility, bool isService)
        {
            ID = id;
            Index = index;
            Name = name;
            SortOrder = sortOrder;
            SortDirection = sortDirection;
            RemoveSorting = removeSorting;
            ArrowVisibility = arrowVisibility;
            IsService = isService;
        }

        /// <summary>
        /// Handles clean-up of event collections.
        /// </summary>
        public override void CleanUp()
        {

        }
    }
}
