using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	/// <summary>
	/// An imaging addendum made of result lines and a detail string.
	/// </summary>
	[DataContractAttribute]
	public class ImagingAddendum : ECFObject, INotifyPropertyChanged
	{
		public ImagingAddendum()
		{
		}

    #region INotifyPropertyChanged Members

    private string[] _Text;
    private string _Details;

    /// <summary>
    /// Get or set the reported result lines of the addendum.
    /// </summary>
    [DataMemberAttribute()]
    public string[] Text
    {
      get
      {
        return this._Text;
      }
      set
      {
        this._Text = value;
        NotifyPropertyChanged("Text");
      }
    }

    /// <summary>
    /// Get or set the detail string for the addendum line.
    /// </summary>
    [DataMemberAttribute()]
    public string Details
    {
      get
      {
        return this._Details;
      }
      set
      {
        this._Details = value;
        NotifyPropertyChanged("Details");
      }
    }
    #endregion
  }
}
