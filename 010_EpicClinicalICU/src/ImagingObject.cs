/*
 * Holds one imaging result as a data-contract object. Each property marked as a data member keeps
 * its value in a private field and, on every assignment, calls the inherited NotifyPropertyChanged
 * with the property's own name. Only the properties carry the data-member attribute, so
 * serialization reads through the getters and deserialization writes through the setters. Filling
 * an instance from a message therefore makes one notification call for each member present. The
 * empty constructor leaves every field null until it is assigned.
 */
namespace Epic.Clinical.ICU
{
    /// <summary>
    /// Imaging object model
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ImagingObject : ECFObject, System.ComponentModel.INotifyPropertyChanged
    {
        #region Property Backing Storage

        /// <summary>
        /// The backing fields have no data-member attribute, so they are never serialized directly;
        /// their values travel only through the matching properties, under the property names.
        /// </summary>
        string _Link;
        string _Technologist;
        string _SignedRadiologists;
        string _AccessionNum;
        /// <summary>
        /// Addendums and the three string arrays are stored by reference. The getters hand out that
        /// same array instance, so changing an element in place alters this object without any call
        /// to NotifyPropertyChanged.
        /// </summary>
        ImagingAddendum[] _Addendums;
        string[] _NarrativeArray;
        string[] _EDWetReadsArray;
        string[] _ImpressionArray;

        #endregion Property Backing Storage

        #region Constructors

        /// <summary>
        /// Default Contructor
        /// </summary>
        public ImagingObject()
        {
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Link
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Link
        {
            get
            {
                return _Link;
            }
            set
            {
                // The setter assigns first and notifies second, so anything reached through
                // NotifyPropertyChanged already sees the new value. No equality check comes before
                // the call, so assigning the same value again still notifies.
                _Link = value;
                this.NotifyPropertyChanged("Link");
            }
        }

        /// <summary>
        /// Technologist
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Technologist
        {
            get
            {
                return _Technologist;
            }
            set
            {
                _Technologist = value;
                this.NotifyPropertyChanged("Technologist");
            }
        }

        /// <summary>
        /// SignedRadiologists
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignedRadiologists
        {
            get
            {
                return _SignedRadiologists;
            }
            set
            {
                _SignedRadiologists = value;
                this.NotifyPropertyChanged("SignedRadiologists");
            }
        }

        /// <summary>
        /// Accession Number of Imaging Order
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessionNum
        {
            get
            {
                return _AccessionNum;
            }
            set
            {
                // Any string is accepted, including null or empty; nothing here checks its format.
                _AccessionNum = value;
                this.NotifyPropertyChanged("AccessionNum");
            }
        }

        /// <summary>
        /// Addendums of Imaging Order
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ImagingAddendum[] Addendums
        {
            get
            {
                return _Addendums;
            }
            set
            {
                _Addendums = value;
                this.NotifyPropertyChanged("Addendums");
            }
        }

        /// <summary>
        /// NarrativeArray
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] NarrativeArray
        {
            get
            {
                return _NarrativeArray;
            }
            set
            {
                // A null array and an empty array stay distinct here, because nothing converts one
                // into the other; code reading NarrativeArray, EDWetReadsArray or ImpressionArray
                // has to handle both.
                _NarrativeArray = value;
                this.NotifyPropertyChanged("NarrativeArray");
            }
        }

        /// <summary>
        /// EDWetReadsArray
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] EDWetReadsArray
        {
            get
            {
                return _EDWetReadsArray;
            }
            set
            {
                _EDWetReadsArray = value;
                this.NotifyPropertyChanged("EDWetReadsArray");
            }
        }

        /// <summary>
        /// ImpressionArray
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ImpressionArray
        {
            get
            {
                return _ImpressionArray;
            }
            set
            {
                _ImpressionArray = value;
                this.NotifyPropertyChanged("ImpressionArray");
            }
        }
        #endregion Properties
    }
} // Epic.Clinical.ICU
