using System;

using DorroRio.TimeZone;

using ICUMonitorTimeUtilities = Epic.Clinical.ICU.ICUMonitor.Utilities.TimeUtilities;

// ReSharper disable once CheckNamespace
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View model for a recent patient
    /// </summary>
    public class RecentPatientViewModel : ViewModelBase
    {
        /// <summary>
        /// The recent patient this is based on
        /// </summary>
        private RecentPatientEntry _patient;

        /// <summary>
        /// The identifier for the patient this view is based on
        /// </summary>
        public PatientIdentification PatientID
        {
            // A new identifier is built on every read, with an empty middle argument;
            // SelectPatient compares it with Equals.
            get
            {
                return new PatientIdentification(_patient.PatientID, string.Empty, _patient.EnvironmentID);
            }
        }

        /// <summary>
        /// Whether or not the patient is already selected / loaded
        /// </summary>
        private bool _IsSelected;

        /// <summary>
        /// Whether or not the patient is still admitted
        /// </summary>
        private bool _IsAdmitted;

        /// <summary>
        /// The string to show if the patient is not admitted
        /// </summary>
        private string _NotAdmitted;

        /// <summary>
        /// Whether or not to show the last reviewed time in the view
        /// </summary>
        private bool _ShowLastReviewedTime;

        /// <summary>
        /// The room and bed of the patient to display
        /// </summary>
        private string _RoomBed;

        /// <summary>
        /// The patient name to display in the view
        /// </summary>
        private string _PatientName;

        /// <summary>
        /// The hospital and department the patient is at
        /// </summary>
        private string _HospitalDepartment;

        /// <summary>
        /// The time the patient was last reviewed
        /// </summary>
        private DateTime _LastReviewed;

        /// <summary>
        /// Whether this patient has a valid hospital/department to show
        /// </summary>
        private bool _hasHospitalDepartment;

        /// <summary>
        /// Whether or not the patient is currently selected in the UI
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }
            set
            {
                _IsSelected = value;
                Notify("IsSelected");
            }
        }

        /// <summary>
        /// Whether or not the patient is still admitted
        /// </summary>
        public bool IsAdmitted
        {
            get
            {
                return _IsAdmitted;
            }
            set
            {
                _IsAdmitted = value;
                Notify("IsAdmitted"); ;
            }
        }

        /// <summary>
        /// The string to show when the patient is not admitted.
        /// This string should be localized, because it won't be
        /// handled by the server in any way.
        /// </summary>
        public string NotAdmitted
        {
            get
            {
                return _NotAdmitted;
            }
            set
            {
                _NotAdmitted = value;
                Notify("NotAdmitted");
            }
        }

        /// <summary>
        /// Whether or not to show the last reviewed time in the view
        /// </summary>
        public bool ShowLastReviewedTime
        {
            get
            {
                return _ShowLastReviewedTime;
            }
            set
            {
                _ShowLastReviewedTime = value;
                Notify("ShowLastReviewedTime");
            }
        }

        /// <summary>
        /// Room and bed string for the view (i.e. Room / Bed or Room or Bed)
        /// </summary>
        public string RoomBed
        {
            get
            {
                return _RoomBed;
            }
            private set
            {
                _RoomBed = value;
                Notify("RoomBed");
            }
        }

        /// <summary>
        /// Patient name for the view
        /// </summary>
        public string PatientName
        {
            get
            {
                return _PatientName;
            }
            private set
            {
                _PatientName = value;
                Notify("PatientName");
            }
        }

        /// <summary>
        /// Hospital and department string for the view
        /// </summary>
        public string HospitalDepartment
        {
            get
            {
                return _HospitalDepartment;
            }
            private set
            {
                _HospitalDepartment = value;
                Notify("HospitalDepartment");
            }
        }

        /// <summary>
        /// The time the patient was last reviewed
        /// </summary>
        public DateTime LastReviewed
        {
            get
            {
                return _LastReviewed;
            }
            private set
            {
                _LastReviewed = value;
                Notify("LastReviewed");
            }
        }

        /// <summary>
        /// Whether this patient has a valid hospital/department to show
        /// </summary>
        public bool HasHospitalDepartment
        {
            get { return _hasHospitalDepartment; }
            set
            {
                if (value != _hasHospitalDepartment)
                {
                    _hasHospitalDepartment = value;
                    Notify("HasHospitalDepartment");
                }
            }
        }

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="patient">Patient this view model represents</param>
        public RecentPatientViewModel(RecentPatientEntry patient)
        {
            NotAdmitted = Properties.Resources.NotAdmitted;
            UpdatePatient(patient);
        }

        /// <summary>
        /// Updates the view model based on the patient that's contained in it
        /// </summary>
        /// <param name="patient">Updated information from a GetRecentPatientsResponse</param>
        public void UpdatePatient(RecentPatientEntry patient)
        {
            _patient = patient;

            PatientName = _patient.PatientName;

            try
            {
                // The time is left unconverted when it is unset or the patient has no time zone.
                if (_patient.LastReviewedInstant == DateTime.MinValue ||
                    string.IsNullOrEmpty(_patient.PatientTimeZoneID))
                {
                    LastReviewed = _patient.LastReviewedInstant;
                }
                else
                {
                    // Converts from the patient's local time to UTC, then to the monitor's local
                    // time zone.
                    ITimeConverter patientTimeConverter = ConverterCache.GetConverter(_patient.PatientTimeZoneID);
                    LastReviewed = ICUMonitorTimeUtilities.CurrentTimeZone
                                                          .UtcToLocal(
                                                                      patientTimeConverter.LocalToUtc(_patient
                                                                                                     .LastReviewedInstant));
                }
            }
            catch
            {
                //Still add it with the unconverted time if we can't figure out the right time
                LastReviewed = _patient.LastReviewedInstant;
            }

            // An empty PatientDAT marks the patient as not admitted and clears the location text.
            if (string.IsNullOrEmpty(_patient.PatientDAT))
            {
                RoomBed = string.Empty;
                HospitalDepartment = string.Empty;
                HasHospitalDepartment = false;
                IsAdmitted = false;
            }
            else
            {
                IsAdmitted = true;

                string tempString = string.Empty;

                //Add Hospital
                if (!string.IsNullOrEmpty(_patient.HospitalName))
                {
                    tempString = _patient.HospitalName;
                }

                //Add Department
                if (!string.IsNullOrEmpty(_patient.DepartmentName))
                {
                    // The separator is only added when both parts are present, for example "North
                    // / ICU", or just "ICU" when there is no hospital.
                    if (!string.IsNullOrEmpty(tempString)) tempString += " / ";
                    tempString += _patient.DepartmentName;
                }
                HospitalDepartment = tempString;
                // Set to true whenever admitted, even if both hospital and department were empty.
                HasHospitalDepartment = true;

                tempString = string.Empty;

                //Add Room
                if (!string.IsNullOrEmpty(_patient.RoomName))
                {
                    tempString = _patient.RoomName;
                }

                //Add Bed
                if (!string.IsNullOrEmpty(_patient.BedName))
                {
                    // Same joining rule as hospital and department: "12 / B", or just "B" with no
                    // room.
                    if (!string.IsNullOrEmpty(tempString)) tempString += " / ";
                    tempString += _patient.BedName;
                }

                RoomBed = tempString;
            }

            // Each setter has already notified; NotifyAll raises the notifications for all
            // properties once more.
            NotifyAll();
        }

        /// <summary>
        /// Notifies all properties
        /// </summary>
        public override void NotifyAll()
        {
            Notify("HasHospitalDepartment");
            Notify("LastReviewed");
            Notify("HospitalDepartment");
            Notify("PatientName");
            Notify("RoomBed");
            Notify("ShowLastReviewedTime");
            Notify("NotAdmitted");
            Notify("IsAdmitted");
            Notify("IsSelected");
        }

        /// <summary>
        /// Nothing to clean up
        /// </summary>
        public override void CleanUp()
        {
        }
    }
}
