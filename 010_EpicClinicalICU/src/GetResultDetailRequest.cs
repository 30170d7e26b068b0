/*
 * Patient-scoped request for result detail that derives from ECFPatientRequest and adds six string
 * data members identifying which result to detail and over what span. Each setter stores the value
 * and raises NotifyPropertyChanged under the property's name, and the class leaves every value
 * unparsed, null included.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
  [DataContractAttribute]
  public class GetResultDetailRequest : ECFPatientRequest, INotifyPropertyChanged
  {
    /// <summary>
    /// DataContractSerializer does not call this constructor when deserializing, so initialization
    /// placed here would not run for incoming requests.
    /// </summary>
    public GetResultDetailRequest() { }

    #region INotifyPropertyChanged Members

    private string _PrintGroupID;
    private string _OrderID;
    private string _ComponentName;
    private string _ComponentInst;
		private string _StartInst;
		private string _LastInst;

    /// <summary>
    /// Print group ceid for lab results.
    /// </summary>
    [DataMemberAttribute()]
    public string PrintGroupID
    {
      get
      {
        return this._PrintGroupID;
      }
      set
      {
        this._PrintGroupID = value;
        NotifyPropertyChanged("PrintGroupID");
      }
    }

    /// <summary>
    /// Order ID for Vitals results.
    /// </summary>
    [DataMemberAttribute()]
    public string OrderID
    {
      get
      {
        return this._OrderID;
      }
      set
      {
        this._OrderID = value;
        NotifyPropertyChanged("OrderID");
      }
    }

    [DataMemberAttribute()]
    public string ComponentName
    {
      get
      {
        return this._ComponentName;
      }
      set
      {
        this._ComponentName = value;
        NotifyPropertyChanged("ComponentName");
      }
    }

    /// <summary>
    /// Internal ID for PSL.
    /// </summary>
    [DataMemberAttribute()]
    public string ComponentInst
    {
      get
      {
        return this._ComponentInst;
      }
      set
      {
        this._ComponentInst = value;
        NotifyPropertyChanged("ComponentInst");
      }
    }

		/// <summary>
		/// StartInst and LastInst are plain strings; the class neither parses them nor checks that
		/// one comes before the other.
		/// </summary>
		[DataMemberAttribute()]
		public string StartInst
		{
			get
			{
				return this._StartInst;
			}
			set
			{
				this._StartInst = value;
				NotifyPropertyChanged("StartInst");
			}
		}

		[DataMemberAttribute()]
		public string LastInst
		{
			get
			{
				return this._LastInst;
			}
			set
			{
				this._LastInst = value;
				NotifyPropertyChanged("LastInst");
			}
		}
    #endregion
  }
}
