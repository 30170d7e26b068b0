using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// ViewModel supporting the Lab Orders Widget.
    /// </summary>
    public class LabOrdersViewModel : ViewModelBase
    {
        public Action DataUpdated { get; set; }
        #region Properties
        private ObservableCollection<LabOrder> _LabOrders;

        /// <summary>
        /// Gets or sets the LabOrders.
        /// </summary>
        /// <value>
        /// The LabOrders.
        /// </value>
        public ObservableCollection<LabOrder> LabOrders
        {
            get { return _LabOrders; }
            set { _LabOrders = value; Notify("LabOrders"); }
        }

        private Dictionary<string, string> _procedures = new Dictionary<string,string>();

        /// <summary>
        /// Gets or sets a String array of selected procedures for the LabOrders widget.
        /// </summary>
        /// <value>
        /// The procedures to show.
        /// </value>
        public Dictionary<string, string> Procedures 
        {
            get { return _procedures; }
            set { _procedures = value; Notify("Procedures"); }
        }

        private int _LookbackHours;

        /// <summary>
        /// Gets or sets the Lab Order LookbackHours.
        /// </summary>
        /// <value>
        /// The LabOrders LookbackHours.
        /// </value>
        public int LookbackHours
        {
          get { return _LookbackHours;}
          set { _LookbackHours = value; Notify("LookbackHours");}
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes the <see cref="LabOrdersViewModel"/> class.
        /// </summary>
        static LabOrdersViewModel()
        {
            // Create the event handler
            AllowOnlyAbnormalFilter = new FilterEventHandler(AllowOnlyAbnormalFilterData);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabOrdersViewModel"/> class.
        /// </summary>

        public LabOrdersViewModel()
        {
            LabOrders = new ObservableCollection<LabOrder>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabOrdersViewModel"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public LabOrdersViewModel(GetLabOrdersResponse data)
            : this()
        {
            UpdateViewModel(data);
        }

        /// <summary>
        /// Loads the procedures (only procedure IDs supported).
        /// </summary>
        /// <param name="listOfProcedures">The list of procedures.</param>
        public void LoadProceduresFromList(string listOfProcedures)
        {
            // Blank and duplicate IDs are skipped; display names are left empty.
            string[] procedures = listOfProcedures.Split(',');
            Procedures.Clear();
            for (int i = 0; i < procedures.Length; i++)
            {
                if(procedures[i] != null
                    && !string.IsNullOrWhiteSpace(procedures[i])
                    && !Procedures.ContainsKey(procedures[i]))
                {
                    Procedures.Add(procedures[i], string.Empty);
                }
            }
        }

        /// <summary>
        /// The IDs and names are matched by position. For example, "1,2,3" with "A,B" maps 3 to an
        /// empty name. If an ID is skipped, its name is skipped too, so the pairs stay aligned.
        /// </summary>
        public void LoadProceduresFromLists(string listOfProcedures, string listOfProcedureNames)
        {
            string[] procedures = listOfProcedures.Split(',');
            string[] procedureNames = listOfProcedureNames.Split(',');
            Procedures.Clear();
            for (int i = 0; i < procedures.Length; i++)
            {
                if(procedures[i] != null
                    && !string.IsNullOrWhiteSpace(procedures[i])
                    && !Procedures.ContainsKey(procedures[i]))
                {
                    if (i >= procedureNames.Length)
                    {
                        Procedures.Add(procedures[i], string.Empty);
                    }
                    else
                    {
                        Procedures.Add(procedures[i], procedureNames[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the view-model with the given response and markup.
        /// </summary>
        /// <param name="labOrder">The lab order.</param>
        public void UpdateViewModel(LabOrder labOrder)
        {
            if (labOrder == null)
            {
                return;
            }
            // Replaces the whole list with this single order.
            LabOrders.Clear();
            LabOrders.Add(labOrder);
            if (DataUpdated != null)
            {
                DataUpdated();
            }
        }
        /// <summary>
        /// Updates the view-model with the given response and markup.
        /// </summary>
        /// <param name="data">The data.</param>
        public void UpdateViewModel(GetLabOrdersResponse data)
        {
            if (data == null)
            {
                return;
            }
            LabOrders.Clear();

            // Get all procedure ID's
            List<string> allProcedureIds = new List<string>();
            // Configured procedures are copied so that each order in the response can be checked
            // against them.
            foreach (string procedureId in Procedures.Keys) 
            {
                allProcedureIds.Add(procedureId);
            }

            foreach (LabOrder labs in data.LabOrders)
            {
                // ensure we only show procedures that were specified
                int idx = labs.ProcedureID.IndexOf('\n');

                // Secondary filtering required as labs that occurred at the order level return for other types of patients from the same encounter.
                if (idx >= 0 && idx != labs.ProcedureID.Length && allProcedureIds.Contains(labs.ProcedureID.Substring(idx + 1)))
                {
                    LabOrders.Add(labs);
                }
            }

            if (DataUpdated != null)
            {
                DataUpdated();
            }
        }
        #endregion
        /// <summary>
        /// Non-lab items are rejected, so the filter also works on mixed collections.
        /// </summary>
        public static bool AllowOnlyAbnormalFilterCallback(object item)
        {
            LabOrder labOrder = item as LabOrder;
            if (labOrder == null)
            {
                return false;
            }
            return labOrder.IsAbnormal;
        }

        /// <summary>
        /// Filter event to filter lab orders that are abnormal.
        /// </summary>
        /// <value>
        /// The allow only abnormal filter.
        /// </value>
        public static FilterEventHandler AllowOnlyAbnormalFilter { get; private set; }
        /// <summary>
        /// Filters data in a collection based on whether the lab order is abnormal.
        /// </summary>
        /// <param name="o">The sender</param>
        /// <param name="e">The event</param>
        private static void AllowOnlyAbnormalFilterData(object o, FilterEventArgs e)
        {
            // Apply the new filter.
            if (AllowOnlyAbnormalFilterCallback(e.Item))
            {
                e.Accepted = true;
            }
            else
            {
                e.Accepted = false;
            }
        }

        #region CleanUp
        /// <summary>
		/// Handles clean-up of event collections.
		/// </summary>
		public override void CleanUp()
		{
            LabOrders.Clear();
		}
		#endregion
    }
}
