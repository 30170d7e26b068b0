using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// ViewModel supporting the LDAs Widget.
    /// </summary>
    public class LDAsViewModel : ViewModelBase
    {
        #region Properties
        private bool _HasData;

        /// <summary>
        /// Gets or sets whether any categories matching filters exist.
        /// </summary>
        /// <value>
        /// Whether or not categories exist that match the filter criteria on the LDA page.
        /// </value>
        public bool HasData
        {
            get { return _HasData; }
            set { _HasData = value; Notify("HasData"); }
        }

        private ObservableCollection<LDAObject> _LDAs;

        /// <summary>
        /// Gets or sets the LDAs.
        /// </summary>
        /// <value>
        /// The LDAs.
        /// </value>
        public ObservableCollection<LDAObject> LDAs
        {
            get { return _LDAs; }
            set { _LDAs = value; Notify("LDAs"); }
        }

        private string _LDATypes;

        /// <summary>
        /// Gets or sets the LDAs to be displayed comma separated eg: "_139008901#582010004#1"
        /// </summary>
        /// <value>
        /// The LDATypes to be displayed by this widget.
        /// </value>
        public string LDATypes
        {
            get { return _LDATypes; }
            set { _LDATypes = value; Notify("LDATypes"); }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="LDAsViewModel"/> class.
        /// </summary>

        public LDAsViewModel()
        {
            LDAs = new ObservableCollection<LDAObject>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LDAsViewModel"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public LDAsViewModel(GetLDAsResponse data)
            : this()
        {
            UpdateViewModel(data);
        }

        /// <summary>
        /// Updates the view-model with the given response and markup.
        /// </summary>
        /// <param name="data">The data.</param>
        public void UpdateViewModel(GetLDAsResponse data)
        {
            // Reset first, so a null response also reports no data.
            HasData = false;
            if (data == null)
            {
                return;
            }
            LDAs.Clear();

            // An unset LDATypes is treated as empty, which shows all LDAs.
            List<string> lDATypesList = new List<string>((LDATypes ?? string.Empty).Split(','));

            // Check widget configuration: if the widget is configured to display all LDAs
            // add all categories and leave, if not only show those that match the categories configured on the widget.
            bool showAll = (lDATypesList.Count == 0) || (lDATypesList.Count == 1 && string.IsNullOrWhiteSpace(lDATypesList[0]));
            
            // Otherwise check each LDA category versus the configured LDA filter to determine whether or not the LDA category should be displayed.
            foreach(LDAObject lda in data.LDAs)
            {                
                if (showAll)
                {
                    LDAs.Add(lda);
                    HasData = true;
                }
                else
                { 
                    // Matches are exact, with no trimming, so " 5" does not match "5".
                    List<string> ldaTypeList = new List<string>(lda.LDATypes.Split(','));

                    // If any of the categories that this LDA carries match our configured widget categories, add it
                    bool add = false;
                    foreach (string ldatype in ldaTypeList) {
                        if (lDATypesList.Contains(ldatype))
                        {
                            add = true;
                            break;
                        }
                    }
                    if (add)
                    {
                        LDAs.Add(lda);
                        HasData = true;
                    }
                }
            }
        }
        #endregion

        #region CleanUp
        /// <summary>
		/// Handles clean-up of event collections.
		/// </summary>
		public override void CleanUp()
		{
            LDAs.Clear();
		}
		#endregion
    }
}
