/*
 * Groups a header column as an array of HeaderCellObject entries: one data member whose setter
 * raises NotifyPropertyChanged when the array is replaced.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class HeaderColumnObject : ECFObject, INotifyPropertyChanged
	{
		public HeaderColumnObject()
		{
		} 

    #region INotifyPropertyChanged Members

    private Epic.Clinical.ICU.HeaderCellObject[] _HeaderCell;

    /// <summary>
    /// Cells keep the array's order; nothing here sorts them or checks for null entries.
    /// </summary>
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.HeaderCellObject[] HeaderCell
    {
      get
      {
        return this._HeaderCell;
      }
      set
      {
        this._HeaderCell = value;
        NotifyPropertyChanged("HeaderCell");
      }
    }
    #endregion
  }
}
