/*
 * Filters a procedures response down to those whose order type appears in the comma-separated
 * OrderTypes list, and exposes them as a bindable collection with a flag saying whether any
 * matched. Each UpdateViewModel call rebuilds the collection from scratch.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    public class ProceduresViewModel : ViewModelBase
    {
        private bool _HasData = false;
        private ObservableCollection<TickerObject> _Procedures;
        private String _OrderTypes; // Order Types to include
        public bool HasData
        {
            get
            {
                return _HasData;
            }
            set
            {
                _HasData = value;
                Notify("HasData");
            }
        }

        public ObservableCollection<TickerObject> Procedures
        {
            get
            {
                return _Procedures;
            }
            set
            {
                _Procedures = value;
                Notify("Procedures");
            }
        }

        /// <summary>
        /// Changing this does not re-filter on its own; call UpdateViewModel again to apply it.
        /// </summary>
        public String OrderTypes
        {
            get
            {
                return _OrderTypes;
            }
            set
            {
                _OrderTypes = value;
                Notify("OrderTypes");
            }
        }

        public ProceduresViewModel() : base()
        {
            Procedures = new ObservableCollection<TickerObject>();
        }

        /// <summary>
        /// OrderTypes is still null here, so this constructor selects no procedures.
        /// </summary>
        public ProceduresViewModel(GetProceduresResponse data) : this()
        {
            UpdateViewModel(data);
        }

        public void UpdateViewModel(GetProceduresResponse data)
        {
            // HasData is reset before the null check, so null data leaves it false while the
            // previous Procedures stay in place.
            HasData = false;
            if (data == null) return;
            Procedures.Clear();
            // A null OrderTypes selects no procedures. Matching is exact and case-sensitive, and
            // spaces after commas stay part of each type.
            List<String> types = new List<String>(OrderTypes?.Split(',') ?? new String[0]);
            foreach (TickerObject p in data.Procedures)
            {
                if (types.Contains(p.OrderType))
                {
                    Procedures.Add(p);
                    // HasData is set, and notified, once for each match.
                    HasData = true;
                }
            }
        }

        public override void CleanUp()
        {
            // OrderTypes and HasData keep their values.
            Procedures.Clear();
        }

    }
}
