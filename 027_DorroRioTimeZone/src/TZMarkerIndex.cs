/*
 * Builds a new map from time zone abbreviations to UTC offsets in seconds, negative west of UTC,
 * so CST is −21600, the same value Converter99 uses.
 */
using System;
using System.Collections.Generic;
namespace DorroRio.TimeZone
{
    static class TZMarkerIndex
    {
      /// <summary>
      /// Each call returns a separate mutable dictionary, so one caller's changes do not reach
      /// another.
      /// </summary>
      public static Dictionary<String, int> CreateOffsetIndex() {
        
        var timeZoneOffsetByMarker = new Dictionary<String, int>();

        timeZoneOffsetByMarker["ADT"] = -10800;
        
        timeZoneOffsetByMarker["AKDT"] = -28800;
        
        timeZoneOffsetByMarker["AKST"] = -32400;
        
        timeZoneOffsetByMarker["AST"] = -14400;
        
        timeZoneOffsetByMarker["CDT"] = -18000;
        
        timeZoneOffsetByMarker["CEST"] = 7200;
        
        timeZoneOffsetByMarker["CET"] = 3600;
        
        timeZoneOffsetByMarker["CST"] = -21600;
        
        timeZoneOffsetByMarker["EDT"] = -14400;
        
        timeZoneOffsetByMarker["EST"] = -18000;
        
        timeZoneOffsetByMarker["GST"] = 14400;
        
        timeZoneOffsetByMarker["HST"] = -36000;
        
        // Offsets are not unique: MDT equals CST, PDT equals MST and AKDT equals PST, so the map
        // cannot be inverted from offset to abbreviation.
        timeZoneOffsetByMarker["MDT"] = -21600;
        
        timeZoneOffsetByMarker["MST"] = -25200;
        
        timeZoneOffsetByMarker["NDT"] = -9000;
        
        timeZoneOffsetByMarker["NST"] = -12600;
        
        timeZoneOffsetByMarker["PDT"] = -25200;
        
        timeZoneOffsetByMarker["PST"] = -28800;
        
        timeZoneOffsetByMarker["SAST"] = 7200;
        

        return timeZoneOffsetByMarker;
      }
    }
}
