/*
 * Resolves a time zone name or numeric id to one cached converter per number. A name goes through
 * a prebuilt name-to-number index. The number then selects a converter type by reflection, and the
 * instance is stored in a dictionary guarded by a reader-writer lock. A lock wait that exceeds
 * LockTimeOut throws TimeoutException.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
	/// <summary> 
	/// Provide a easy access point to store and retrieve
	/// <see cref="ITimeConverter" /> objects.
	/// </summary>		
	public static class ConverterCache
	{
    static readonly Dictionary<string, int> _nameIndex = TZNameIndex.CreateNameIndex();
    static readonly Dictionary<int, ITimeConverter> _converterCache = new Dictionary<int, ITimeConverter>();
    static readonly System.Threading.ReaderWriterLockSlim s_rwlsCache = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Milliseconds, passed to both TryEnterReadLock and TryEnterWriteLock.
    /// </summary>
    static readonly int LockTimeOut = 5000;
				
    public static ITimeConverter GetConverter(string tzName)
    {
      int tzNum;
      if (!_nameIndex.TryGetValue(tzName, out tzNum)) throw new TimeZoneNotFoundException("The time zone name '" + tzName + "' was not found.");
      return GetConverter(tzNum);
    }
    
    /// <summary>
    /// Returns false only for an unknown name. A known name whose type fails to load or whose lock
    /// times out still throws.
    /// </summary>
    public static bool TryGetConverter(string tzName, out ITimeConverter converter)
    {
      int tzNum;
      if (!_nameIndex.TryGetValue(tzName, out tzNum)) 
      {        
        converter =  null;
        return false;
      }
      converter = GetConverter(tzNum);
      return true;
    }

    /// <summary>
    /// The id is numeric text: "99" loads Converter99. A number with no matching type throws
    /// TypeLoadException rather than TimeZoneNotFoundException.
    /// </summary>
    public static ITimeConverter GetConverterById(string timeZoneCategory)
    {
      int tzNum;
      if (!int.TryParse(timeZoneCategory, out tzNum)) throw new TimeZoneNotFoundException(string.Format("The time zone id {0} is not an integer.", timeZoneCategory));
      return GetConverter(tzNum);
    }

    private static ITimeConverter GetConverter(int tzNum)
    {
      ITimeConverter converter;
      if (s_rwlsCache.TryEnterReadLock(LockTimeOut))
      {
        try
        {
          if (_converterCache.TryGetValue(tzNum, out converter))
          {
            return converter;
          }
        }
        finally
        {
          s_rwlsCache.ExitReadLock();
        }
      }
      else
      {
        throw new TimeoutException("Unable to get read lock for ConverterCache");
      }
      
      // On a cache miss the read lock is already released, so two threads can each create an
      // instance for the same number.
      Type converterType = Type.GetType("DorroRio.TimeZone.Converter" + tzNum);
      if (converterType == null) throw new TypeLoadException("Unable to load type: DorroRio.TimeZone.Converter" + tzNum);

      converter = (ITimeConverter)Activator.CreateInstance(converterType);

      if (s_rwlsCache.TryEnterWriteLock(LockTimeOut))
      {
        try
        {
          // The indexer, unlike Add, tolerates another thread having stored this number first. The
          // later instance replaces the earlier one, though each caller returns its own.
          _converterCache[tzNum] = converter;
        }
        finally
        {
          s_rwlsCache.ExitWriteLock();
        }
      }
      else
      {
        throw new TimeoutException("Unable to get write lock for ConverterCache");
      }

      return converter;

    }

    /// <summary>
    /// The time zone with this ID is the 
    /// default UTC converter used by the application server
    /// </summary>
    public const string UtcConverterId = "13";
		
	}
}
