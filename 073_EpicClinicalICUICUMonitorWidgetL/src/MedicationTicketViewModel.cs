namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    using System.ComponentModel;
    using ICUMonitor.Services;
    using ICUMonitor.Utilities;
    using ServiceObjects;
    using TimeUtilities = ICUMonitor.Utilities.TimeUtilities;

    /// <summary>
    /// Represents the possible values for the Category field on MedicationTicketViewModel.
    /// </summary>
    public enum MedicationCategories : int
    {
        /// <summary>
        /// Continuous Medication
        /// </summary>
        Continuous = 1,

        /// <summary>
        /// Scheduled Medication
        /// </summary>
        Scheduled = 2,

        /// <summary>
        /// PRN Medication
        /// </summary>
        PRN = 3,

        /// <summary>
        /// Conditional Medication
        /// </summary>
        Conditional = 4,

        /// <summary>
        /// Drip Medication
        /// </summary>
        Drip = 5,

        /// <summary>
        /// Infusion Medication
        /// </summary>
        Infusion = 6,

        /// <summary>
        /// TPN Medication
        /// </summary>
        TPN = 7,

        /// <summary>
        /// Maintenance Infusion Medication
        /// </summary>
        MaintenanceInfusion = 1000,
    }

    /// <summary>
    /// Enumeration of possible values for the MedicationStatus field on MedicationTicketViewModel.
    /// </summary>
    public enum MedicationStatus : int
    {
        /// <summary>
        /// Active
        /// </summary>
        Active = 0,

        /// <summary>
        /// Discontinued
        /// </summary>
        Discontinued = 1,

        /// <summary>
        /// Expired
        /// </summary>
        Expired = 2,

        /// <summary>
        /// Completed
        /// </summary>
        Completed = 3
    }
}
