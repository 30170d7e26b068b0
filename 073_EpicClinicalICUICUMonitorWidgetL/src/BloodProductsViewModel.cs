/*
 * Keeps the blood products shown by a widget in an observable collection. A service response
 * replaces the whole collection, and cleanup empties it in place.
 */
using System.Collections.ObjectModel;

using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    public class BloodProductsViewModel : ViewModelBase
    {
        private ObservableCollection<BloodObject> _bloodProducts;

        #region Public Properties

        /// <summary>
        /// The collection of blood products to show on the widget
        /// </summary>
        public ObservableCollection<BloodObject> BloodProducts
        {
            get
            {
                return _bloodProducts;
            }

            set
            {
                _bloodProducts = value;
                Notify("BloodProducts");
            }
        }

        #endregion
        public BloodProductsViewModel()
        {
            _bloodProducts = new ObservableCollection<BloodObject>();
        }

        #region Public Methods

        /// <summary>
        /// A null response returns early, so the widget keeps showing the products it already had.
        /// </summary>
        public void UpdateViewModel(GetBloodProductsResponse response)
        {
            if (response == null)
            {
                return;
            }
            // This assigns the response's collection instance instead of copying its items, and
            // the setter raises the BloodProducts change notification.
            BloodProducts = response.Blood;
        }

        public override void CleanUp()
        {
            // Clears whichever collection is current, which may be the one taken from the last
            // response.
            BloodProducts.Clear();
        }

        #endregion        
    }
}
