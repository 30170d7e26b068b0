/*
 * Decides which property types can be copied and compared by value, and checks whether two
 * dictionaries use the same key comparer by reading each one's Comparer property through
 * reflection.
 */
using System;
using System.Collections;

namespace DorroRio.Serialization.DataTank
{
  public static class ValueComparerUtils
  {
    public static bool IsTypeSafeToCopyByValue(Type propertyType)
    {
      // Primitives and strings, plus enums and the fixed value types accepted by the method below.
      return (propertyType.IsPrimitive || propertyType == typeof(string) || IsTypeIComparableSafeAndCopyByValue(propertyType));
    }

    public static bool IsTypeIComparableSafeAndCopyByValue(Type propertyType)
    {
      return (propertyType.IsEnum || propertyType == typeof(DateTime) || propertyType == typeof(decimal) || propertyType == typeof(TimeSpan) || propertyType == typeof(DateTimeOffset) || propertyType == typeof(Guid));
    }

    public static bool IsDictionaryComparerMatch(Type dictionaryType, IDictionary dictionary1, IDictionary dictionary2)
    {
      var dictionary1Comparer = dictionaryType.GetProperty("Comparer").GetValue(dictionary1);
      var dictionary2Comparer = dictionaryType.GetProperty("Comparer").GetValue(dictionary2);

      // Both values are typed object, so == tests reference identity: two separate comparer
      // instances that behave alike still count as a mismatch.
      return dictionary1Comparer == dictionary2Comparer;
    }

    public static bool IsDictionaryComparerMatchWithCopy(Type dictionaryType, IDictionary dictionary1, ICopyOfDictionaryForCompare copyOfDictionary2)
    {
      var dictionary1Comparer = dictionaryType.GetProperty("Comparer").GetValue(dictionary1);

      return dictionary1Comparer == copyOfDictionary2.DictionaryKeyComparer;
    }
  }
}
