using System;

namespace DorroRio.Extensions {
  /// <summary>
  /// Utility methods that provide basic IComparable support.
  /// </summary>
  public static class IComparableUtils {
    /// <summary>
    /// This is a standalone version of the CompareTo() method that allows a null value to be compared against a non-null value.
    /// The standard CompareTo() method throws a NullReferenceException when null values are compared against non-null values.
    /// This static method handles that situation gracefully.
    /// </summary>
    /// <param name="ThisSubObject">The "left compare" IComparable to compare against the "other" IComparable.</param>
    /// <param name="OtherSubObject">The "right compare" IComparable to compare against the "this" IComparable sub object.</param>
    public static int CompareTo(IComparable ThisSubObject, IComparable OtherSubObject) {
      // Null orders before any non-null value, and two nulls are equal.
      if(ThisSubObject == null) {
        if(OtherSubObject == null) {
          return 0;
        } else {
          return -1;
        }
      } else if(OtherSubObject == null) {
        return 1;
      } else {
        return ThisSubObject.CompareTo(OtherSubObject);
      }
    }
  }
}
