using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.Search
{
  /// <summary>
  /// Serializable object containing a list of rows of a related table item
  /// </summary>
  /// <typeparam name="T"></typeparam>
  [DataContract]
  public class SerializableRelatedTable<T>
  {
    /// <summary>
    /// List of elements in the related table.
    /// </summary>
    [DataMember]
    public List<T> Rows { get; set; }
  }
}
