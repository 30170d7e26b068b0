/*
 * Describes one header cell: display text and content lines, sizing, styling and tooltip strings,
 * a link and layout, a service identifier with parameters, a photo given both as a path and as a
 * BlobFile, and PAFIcon entries. Every value is a data member whose setter stores it and raises
 * NotifyPropertyChanged under the property's name. The class holds no logic tying the fields
 * together, so related values such as the two photo forms are kept only as they are assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class HeaderCellObject : ECFObject, INotifyPropertyChanged
	{
    public HeaderCellObject()
    {
    }

    #region INotifyPropertyChanged Members

    /// <summary>
    /// Backing fields, one per property, all null until assigned or deserialized.
    /// </summary>
    private string _Label;
    private string _Width;
    private string _WidthUnit;
    private string[] _Content;
    private string _Hilite;
    private string _Style;
    private string _Tooltip;
		private string _TooltipID;
    private string _Link;
    private string _Layout;
		private string _ServiceIdentifier;
		private string _ServiceParameters;
    private string _PhotoPath;
    private BlobFile _PhotoFile;
    private PAFIcon[] _Icons;

    [DataMemberAttribute()]
    public string Label
    {
      get
      {
        return this._Label;
      }
      set
      {
        this._Label = value;
        NotifyPropertyChanged("Label");
      }
    }

    /// <summary>
    /// Width is a string, and its unit is kept separately in WidthUnit; nothing here parses the
    /// number or checks that a unit is set, so readers must combine the two themselves.
    /// </summary>
    [DataMemberAttribute()]
    public string Width
    {
      get
      {
        return this._Width;
      }
      set
      {
        this._Width = value;
        NotifyPropertyChanged("Width");
      }
    }

    [DataMemberAttribute()]
    public string WidthUnit
    {
      get
      {
        return this._WidthUnit;
      }
      set
      {
        this._WidthUnit = value;
        NotifyPropertyChanged("WidthUnit");
      }
    }

    /// <summary>
    /// Content is a string array, so a cell can hold several content lines; null and an empty array
    /// are distinct values.
    /// </summary>
    [DataMemberAttribute()]
    public string[] Content
    {
      get
      {
        return this._Content;
      }
      set
      {
        this._Content = value;
        NotifyPropertyChanged("Content");
      }
    }

    /// <summary>
    /// Hilite is also the serialized member name, so its spelling is part of the contract.
    /// </summary>
    [DataMemberAttribute()]
    public string Hilite
    {
      get
      {
        return this._Hilite;
      }
      set
      {
        this._Hilite = value;
        NotifyPropertyChanged("Hilite");
      }
    }

    [DataMemberAttribute()]
    public string Style
    {
      get
      {
        return this._Style;
      }
      set
      {
        this._Style = value;
        NotifyPropertyChanged("Style");
      }
    }

    [DataMemberAttribute()]
    public string Tooltip
    {
      get
      {
        return this._Tooltip;
      }
      set
      {
        this._Tooltip = value;
        NotifyPropertyChanged("Tooltip");
      }
    }

    /// <summary>
    /// TooltipID sits beside Tooltip as a separate value, and setting one does not change the
    /// other.
    /// </summary>
    [DataMemberAttribute()]
    public string TooltipID
    {
      get
      {
        return this._TooltipID;
      }
      set
      {
        this._TooltipID = value;
        NotifyPropertyChanged("TooltipID");
      }
    }

    [DataMemberAttribute()]
    public string Link
    {
      get
      {
        return this._Link;
      }
      set
      {
        this._Link = value;
        NotifyPropertyChanged("Link");
      }
    }

    [DataMemberAttribute()]
    public string Layout
    {
      get
      {
        return this._Layout;
      }
      set
      {   
        this._Layout = value;
        NotifyPropertyChanged("Layout");
      }
    }

		[DataMemberAttribute()]
		public string ServiceIdentifier
		{
			get
			{
				return this._ServiceIdentifier;
			}
			set
			{
				this._ServiceIdentifier = value;
				NotifyPropertyChanged("ServiceIdentifier");
			}
		}

		/// <summary>
		/// ServiceParameters is one string rather than a collection; this class neither splits nor
		/// validates it, and it can be set whether or not ServiceIdentifier is.
		/// </summary>
		[DataMemberAttribute()]
		public string ServiceParameters
		{
			get
			{
				return this._ServiceParameters;
			}
			set
			{
				this._ServiceParameters = value;
				NotifyPropertyChanged("ServiceParameters");
			}
		}
    /// <summary>
    /// Path to the photo file.
    /// </summary>
    [DataMemberAttribute()]
    public string PhotoPath
    {
      get
      {
        return this._PhotoPath;
      }
      set
      {
        this._PhotoPath = value;
        NotifyPropertyChanged("PhotoPath");
      }
    }

    /// <summary>
    /// BlobFile that represents the image.
    /// </summary>
    [DataMemberAttribute()]
    public BlobFile PhotoFile
    {
      // PhotoFile and PhotoPath are set separately; nothing here derives one from the other or
      // checks that they refer to the same image.
      get
      {
        return this._PhotoFile;
      }
      set
      {
        this._PhotoFile = value;
        NotifyPropertyChanged("PhotoFile");
      }
    }

    /// <summary>
    /// List of PAFIcon objects
    /// </summary>
    [DataMemberAttribute()]
    public PAFIcon[] Icons
    {
      // The accessors use the field without this., with the same effect, and the array is returned
      // by reference.
      get
      {
        return _Icons;
      }
      set
      {
        _Icons = value;
        NotifyPropertyChanged("Icons");
      }
    }
    #endregion
  }
}
