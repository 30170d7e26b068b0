/*
 * Converts instants between UTC and this zone's wall-clock time using hard-coded tick boundaries,
 * and also publishes the same transition history as two lists of thresholds. UtcToLocal and
 * GetNextDSTChange test an identical ascending set of UTC boundaries arranged as nested if chains.
 * LocalToUtc tests a second set of local boundaries, each derived from a UTC boundary plus an
 * offset, so the three methods must stay in step when a transition is added or moved. The
 * threshold lists, one keyed by UTC seconds and one by local seconds, and the ThresholdInfo object
 * are built lazily on first request and cached in instance fields. Each cache has its own lock
 * object and is checked once outside the lock and once inside it, so the three can be requested in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
  /// <summary>
  /// Every conversion and threshold member is an explicit interface implementation, so callers
  /// reach them only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference; only
  /// TimeZoneId and TimeZoneName are public on the class itself. The class declares no constructor,
  /// and its only state is three cache fields that start null and three lock objects.
  /// </summary>
  internal sealed class Converter23 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    /// <summary>
    /// Fixed identifier returned on every call; none of the tables below read it, so it does not
    /// affect any conversion result.
    /// </summary>
    public string TimeZoneId { get { return "23"; } }
    /// <summary>
    /// Fixed name. The offsets in this class (38180, 36000, 37800, 41400 and 39600 seconds) are
    /// literals, not looked up by this name, so changing the string changes no conversion.
    /// </summary>
    public string TimeZoneName { get { return "Australia/Lord_Howe"; } }

    /// <summary>
    /// Adds the offset of the span that contains the input tick. The span is found by strict
    /// less-than tests against UTC tick boundaries, so a tick equal to a boundary belongs to the
    /// later span. The five offsets used are 381800000000, 360000000000, 378000000000, 414000000000
    /// and 396000000000 ticks. At 10,000,000 ticks per second these are 38180, 36000, 37800, 41400
    /// and 39600 seconds, the same numbers the TimeZoneOffset entries in the threshold lists carry.
    /// Every result is DateTimeKind.Unspecified.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      // Only Ticks is read, so Kind is ignored and a Local or Unspecified input is treated as if
      // it were UTC. GetNextDSTChange converts non-UTC input first, but this method does not.
      long ticks = utc.Ticks;
      // Top split of the search. Each split value is itself a transition boundary: the chain on
      // its left ends with an else covering the span up to it, and the first test under its else
      // covers the span starting at it. A lookup therefore costs a few group guards plus at most
      // ten comparisons in one leaf chain.
      if (ticks < 626142186000000000)
      {
        // Every tick below 597714818200000000, DateTime.MinValue included, gets the 38180-second
        // offset, the one the first threshold entry names LMT.
        if (ticks < 597714818200000000)
        {
          // Worked example: tick 0 becomes 381800000000, which is 10 h 36 min 20 s after
          // DateTime.MinValue. No input in this branch can overflow, because the largest sum stays
          // far below DateTime.MaxValue.
          return new DateTime(ticks + 381800000000, DateTimeKind.Unspecified);
        }
        else if (ticks < 624878136000000000)
        {
          // 36000 seconds, exactly 10 hours. Example: 600000000000000000 lies between
          // 597714818200000000 and 624878136000000000, so it becomes 600000360000000000.
          return new DateTime(ticks + 360000000000, DateTimeKind.Unspecified);
        }
        else if (ticks < 625083822000000000)
        {
          // 37800 seconds (10 h 30 min), named LHST-10H in the threshold lists. Because the
          // previous test failed, this branch holds exactly for ticks from 624878136000000000 up
          // to but not including 625083822000000000; e.g. 625000000000000000 becomes
          // 625000378000000000.
          return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
        }
        else if (ticks < 625198698000000000)
        {
          // 41400 seconds (11 h 30 min), one hour above the previous branch. A tick equal to
          // 625083822000000000 lands here and becomes 625084236000000000, the same tick at which
          // LocalToUtc starts subtracting 414000000000, so the two methods agree at the switch.
          return new DateTime(ticks + 414000000000, DateTimeKind.Unspecified);
        }
        else if (ticks < 625404366000000000)
        {
          // Back to 37800 seconds, so local time repeats an hour. UTC 625198697999999999 maps to
          // 625199111999999999, while UTC 625198698000000000 maps to 625199076000000000. Local
          // ticks from 625199076000000000 to 625199111999999999 are therefore reached twice.
          return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
        }
        else if (ticks < 625513194000000000)
        {
          // Daylight offset again. The pattern of a 37800-second span followed by a 41400-second
          // span repeats through the rest of this group.
          return new DateTime(ticks + 414000000000, DateTimeKind.Unspecified);
        }
        else if (ticks < 625718862000000000)
        {
          // The standard span from 625513194000000000 to 625718862000000000 is (625718862000000000
          // − 625513194000000000) / 10,000,000 = 20566800 seconds.
          return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
        }
        else if (ticks < 625827690000000000)
        {
          // The daylight span from 625718862000000000 to 625827690000000000 lasts 10882800
          // seconds. Each boundary is a literal, not computed from a recurring rule, so span
          // lengths differ from one span to the next.
          return new DateTime(ticks + 414000000000, DateTimeKind.Unspecified);
        }
        else if (ticks < 626033358000000000)
        {
          // A tick equal to 625827690000000000 fails the previous test and lands here, so a
          // transition takes effect at its own boundary tick, not one tick later.
          return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
        }
        else
        {
          // Last else of this group: it covers 626033358000000000 up to the top split
          // 626142186000000000, which the outer test has already ruled out. A new transition in
          // this range needs a branch before this else, kept in ascending order, because each test
          // relies on all earlier tests in the chain having failed.
          return new DateTime(ticks + 414000000000, DateTimeKind.Unspecified);
        }
      }
      else
      {
        // Second-level guard for ticks at or above 626142186000000000. The rest of the method is a
        // right-leaning chain of such guards, each choosing between one ten-branch group and
        // everything later.
        if (ticks < 627720732000000000)
        {
          // First group on this side; its first span starts at the top split and still uses the
          // 37800-second offset.
          if (ticks < 626347854000000000)
          {
            // Example: 626200000000000000 is at or above 626142186000000000 and below
            // 626347854000000000, so it becomes 626200378000000000.
            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
          }
          else if (ticks < 626468796000000000)
          {
            // 39600 seconds (11 h). From this span on, daylight time is only 1800 seconds ahead of
            // standard time instead of 3600, so each skipped and each repeated local window
            // shrinks to half an hour.
            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
          }
          else if (ticks < 626656302000000000)
          {
            // Example: 626500000000000000 lies between 626468796000000000 and 626656302000000000,
            // so it becomes 626500378000000000.
            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
          }
          else if (ticks < 626783292000000000)
          {
            // This daylight span runs from 626656302000000000 to 626783292000000000, which is
            // 12699000 seconds.
            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
          }
          else if (ticks < 626976846000000000)
          {
            // Standard time from 626783292000000000. At that boundary the offset drops by
            // 396000000000 − 378000000000 = 18000000000 ticks, so local ticks 626783670000000000
            // to 626783687999999999 occur twice.
            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
          }
          else if (ticks < 627103836000000000)
          {
            // The daylight span from 626976846000000000 to 627103836000000000 is again 12699000
            // seconds, the same length as the daylight span before it.
            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
          }
          else if (ticks < 627297390000000000)
          {
            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
          }
          else if (ticks < 627418332000000000)
          {
            // The daylight span from 627297390000000000 to 627418332000000000 is shorter at
            // 12094200 seconds, the same as the first 39600-second span.
            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
          }
          else if (ticks < 627611886000000000)
          {
            // Standard span up to 627611886000000000; a tick exactly on that value moves on to the
            // daylight else below.
            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
          }
          else
          {
            // Last else of this group: it covers 627611886000000000 up to the guard value
            // 627720732000000000 at 39600 seconds, and the next group begins with standard time at
            // that guard.
            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
          }
        }
        else
        {
          // Guard at 629299260000000000. The groups from here keep the same alternation, and only
          // the boundary values differ.
          if (ticks < 629299260000000000)
          {
            if (ticks < 627926382000000000)
            {
              // For ticks from 627720732000000000 to 627926382000000000 the 37800-second offset
              // holds; e.g. 627800000000000000 becomes 627800378000000000.
              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 628035228000000000)
            {
              // The daylight span from 627926382000000000 to 628035228000000000 is 10884600
              // seconds, much shorter than the 12699000-second spans earlier.
              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 628240878000000000)
            {
              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 628349724000000000)
            {
              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 628555374000000000)
            {
              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 628670268000000000)
            {
              // The daylight span from 628555374000000000 to 628670268000000000 is 11489400
              // seconds, longer than the 10884600-second span at 628240878000000000. Neighbouring
              // spans of the same kind need not have equal lengths.
              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 628875918000000000)
            {
              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 628984764000000000)
            {
              // The daylight span from 628875918000000000 to 628984764000000000 returns to
              // 10884600 seconds.
              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 629190414000000000)
            {
              // Standard time from 628984764000000000; the 1800-second repeated local window
              // begins at 628985142000000000, which is a guard value in LocalToUtc.
              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
            }
            else
            {
              // Last else of this group: it covers 629190414000000000 up to the guard
              // 629299260000000000.
              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
            }
          }
          else
          {
            // Guard at 630895932000000000 for the group that begins with standard time at
            // 629299260000000000.
            if (ticks < 630895932000000000)
            {
              if (ticks < 629504910000000000)
              {
                // Example: 629400000000000000 lies between 629299260000000000 and
                // 629504910000000000, so it becomes 629400378000000000.
                return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
              }
              else if (ticks < 629637948000000000)
              {
                // Example: 629600000000000000 lies between 629504910000000000 and
                // 629637948000000000, so it becomes 629600396000000000.
                return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
              }
              else if (ticks < 629819406000000000)
              {
                // Standard span from 629637948000000000 to 629819406000000000.
                return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
              }
              else if (ticks < 629952444000000000)
              {
                return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
              }
              else if (ticks < 630133902000000000)
              {
                // Standard span up to 630133902000000000; at that tick the offset rises by 1800
                // seconds and local ticks from 630134280000000000 to just below 630134298000000000
                // are skipped.
                return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
              }
              else if (ticks < 630266940000000000)
              {
                // The daylight span from 630133902000000000 to 630266940000000000 is 13303800
                // seconds.
                return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
              }
              else if (ticks < 630448398000000000)
              {
                return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
              }
              else if (ticks < 630581436000000000)
              {
                // The daylight span from 630448398000000000 to 630581436000000000 is also 13303800
                // seconds.
                return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
              }
              else if (ticks < 630768942000000000)
              {
                // Standard span from 630581436000000000 to 630768942000000000.
                return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
              }
              else
              {
                // Last else of this group: it covers 630768942000000000 up to the guard
                // 630895932000000000 with the daylight offset.
                return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
              }
            }
            else
            {
              // Guard at 632474460000000000 for the group starting at 630895932000000000.
              if (ticks < 632474460000000000)
              {
                if (ticks < 631029006000000000)
                {
                  // The standard span from 630895932000000000 to 631029006000000000 lasts 13307400
                  // seconds.
                  return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 631210428000000000)
                {
                  // The daylight span from 631029006000000000 to 631210428000000000 lasts 18142200
                  // seconds, the longest 39600-second span in the table.
                  return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 631397934000000000)
                {
                  return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 631530972000000000)
                {
                  // The daylight span from 631397934000000000 to 631530972000000000 is back to
                  // 13303800 seconds.
                  return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 631712430000000000)
                {
                  return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 631845468000000000)
                {
                  return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 632026926000000000)
                {
                  return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 632159964000000000)
                {
                  // The daylight span from 632026926000000000 to 632159964000000000 is again
                  // 13303800 seconds.
                  return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 632347470000000000)
                {
                  return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                }
                else
                {
                  // Last else of this group: it covers 632347470000000000 up to the guard
                  // 632474460000000000.
                  return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                }
              }
              else
              {
                // Guard at 634059036000000000 for the group starting at 632474460000000000.
                if (ticks < 634059036000000000)
                {
                  if (ticks < 632661966000000000)
                  {
                    // Standard span from 632474460000000000 to 632661966000000000; e.g.
                    // 632500000000000000 becomes 632500378000000000.
                    return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                  }
                  else if (ticks < 632795004000000000)
                  {
                    // The daylight span from 632661966000000000 to 632795004000000000 is 13303800
                    // seconds.
                    return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                  }
                  else if (ticks < 632976462000000000)
                  {
                    return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                  }
                  else if (ticks < 633103452000000000)
                  {
                    // The daylight span from 632976462000000000 to 633103452000000000 is 12699000
                    // seconds.
                    return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                  }
                  else if (ticks < 633290958000000000)
                  {
                    return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                  }
                  else if (ticks < 633430044000000000)
                  {
                    // The daylight span from 633290958000000000 to 633430044000000000 is 13908600
                    // seconds, the gap between UTC thresholds 5264407800 and 5278316400.
                    return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                  }
                  else if (ticks < 633587310000000000)
                  {
                    // From here standard and daylight spans are close to equal. This standard
                    // span, from 633430044000000000 to 633587310000000000, is 15726600 seconds.
                    return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                  }
                  else if (ticks < 633744540000000000)
                  {
                    // This daylight span, from 633587310000000000 to 633744540000000000, is
                    // 15723000 seconds, 3600 seconds shorter than the standard span before it.
                    return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                  }
                  else if (ticks < 633901806000000000)
                  {
                    // Standard span of 15726600 seconds, from 633744540000000000 to
                    // 633901806000000000.
                    return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                  }
                  else
                  {
                    // Last else of this group: a 15723000-second daylight span from
                    // 633901806000000000 up to the guard 634059036000000000.
                    return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                  }
                }
                else
                {
                  // Guard at 635637564000000000 for the group starting at 634059036000000000.
                  if (ticks < 635637564000000000)
                  {
                    if (ticks < 634216302000000000)
                    {
                      // Standard span from 634059036000000000 to 634216302000000000, 15726600
                      // seconds.
                      return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634373532000000000)
                    {
                      return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634530798000000000)
                    {
                      return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634688028000000000)
                    {
                      return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634851342000000000)
                    {
                      // This standard span, from 634688028000000000 to 634851342000000000, is
                      // longer at 16331400 seconds.
                      return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635008572000000000)
                    {
                      return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635165838000000000)
                    {
                      return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635323068000000000)
                    {
                      // Daylight span of 15723000 seconds, from 635165838000000000 to
                      // 635323068000000000. LocalToUtc's top split falls just after its end in
                      // local time.
                      return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635480334000000000)
                    {
                      return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                      // Last else of this group: it covers 635480334000000000 up to the guard
                      // 635637564000000000.
                      return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                    }
                  }
                  else
                  {
                    // Guard at 637216092000000000 for the group starting at 635637564000000000.
                    if (ticks < 637216092000000000)
                    {
                      if (ticks < 635794830000000000)
                      {
                        // Standard span from 635637564000000000 to 635794830000000000; e.g.
                        // 635700000000000000 becomes 635700378000000000.
                        return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                      }
                      else if (ticks < 635952060000000000)
                      {
                        return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                      }
                      else if (ticks < 636109326000000000)
                      {
                        return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                      }
                      else if (ticks < 636266556000000000)
                      {
                        return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                      }
                      else if (ticks < 636423822000000000)
                      {
                        return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                      }
                      else if (ticks < 636581052000000000)
                      {
                        return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                      }
                      else if (ticks < 636744366000000000)
                      {
                        // Another 16331400-second standard span, from 636581052000000000 to
                        // 636744366000000000.
                        return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                      }
                      else if (ticks < 636901596000000000)
                      {
                        return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                      }
                      else if (ticks < 637058862000000000)
                      {
                        return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                      }
                      else
                      {
                        // Last else of this group: it covers 637058862000000000 up to the guard
                        // 637216092000000000.
                        return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                      }
                    }
                    else
                    {
                      // Guard at 638794620000000000 for the group starting at 637216092000000000.
                      if (ticks < 638794620000000000)
                      {
                        if (ticks < 637373358000000000)
                        {
                          // Example: 637300000000000000 lies between 637216092000000000 and
                          // 637373358000000000, so it becomes 637300378000000000.
                          return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 637530588000000000)
                        {
                          return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 637687854000000000)
                        {
                          return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 637845084000000000)
                        {
                          return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 638002350000000000)
                        {
                          return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 638159580000000000)
                        {
                          return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 638316846000000000)
                        {
                          return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 638480124000000000)
                        {
                          // The daylight span from 638316846000000000 to 638480124000000000 is
                          // 16327800 seconds.
                          return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 638637390000000000)
                        {
                          return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                        }
                        else
                        {
                          // Last else of this group: it covers 638637390000000000 up to the guard
                          // 638794620000000000.
                          return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                        }
                      }
                      else
                      {
                        // Guard at 640373148000000000 for the group starting at
                        // 638794620000000000.
                        if (ticks < 640373148000000000)
                        {
                          if (ticks < 638951886000000000)
                          {
                            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                          }
                          else if (ticks < 639109116000000000)
                          {
                            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                          }
                          else if (ticks < 639266382000000000)
                          {
                            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                          }
                          else if (ticks < 639423612000000000)
                          {
                            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                          }
                          else if (ticks < 639580878000000000)
                          {
                            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                          }
                          else if (ticks < 639738108000000000)
                          {
                            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                          }
                          else if (ticks < 639895374000000000)
                          {
                            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                          }
                          else if (ticks < 640052604000000000)
                          {
                            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                          }
                          else if (ticks < 640215918000000000)
                          {
                            // Standard span of 16331400 seconds, from 640052604000000000 to
                            // 640215918000000000.
                            return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                          }
                          else
                          {
                            // Last else of this group: it covers 640215918000000000 up to the
                            // guard 640373148000000000.
                            return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                          }
                        }
                        else
                        {
                          // Guard at 641945628000000000. Below it is a full ten-branch group;
                          // above it is the final, shorter group.
                          if (ticks < 641945628000000000)
                          {
                            if (ticks < 640530414000000000)
                            {
                              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 640687644000000000)
                            {
                              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 640844910000000000)
                            {
                              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 641002140000000000)
                            {
                              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 641159406000000000)
                            {
                              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 641316636000000000)
                            {
                              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 641473902000000000)
                            {
                              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 641631132000000000)
                            {
                              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 641788398000000000)
                            {
                              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                              // Last else of this group: it covers 641788398000000000 up to the
                              // guard 641945628000000000.
                              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                            }
                          }
                          else
                          {
                            // Final group with six branches instead of ten; it holds the last
                            // boundaries the method knows.
                            if (ticks < 642108942000000000)
                            {
                              // Standard span of 16331400 seconds, from 641945628000000000 to
                              // 642108942000000000.
                              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 642266172000000000)
                            {
                              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 642423438000000000)
                            {
                              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 642580668000000000)
                            {
                              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 642737934000000000)
                            {
                              // Last standard span, from 642580668000000000 up to
                              // 642737934000000000.
                              return new DateTime(ticks + 378000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                              // Every tick at or above 642737934000000000 gets 39600 seconds; no
                              // further boundary is tested. Near DateTime.MaxValue the sum exceeds
                              // the largest valid tick count, and the DateTime constructor then
                              // throws ArgumentOutOfRangeException.
                              return new DateTime(ticks + 396000000000, DateTimeKind.Unspecified);
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Subtracts the offset of the span containing the local tick and returns a DateTimeKind.Utc
    /// value; only Ticks is read, so the input's Kind is ignored. Each local boundary is a UTC
    /// boundary plus an offset. Where the offset rises, the boundary uses the new, larger offset,
    /// so skipped local times still take the old offset. Where it falls, the boundary uses the new,
    /// smaller offset, and the repeated window takes the daylight subtraction, giving the earlier
    /// UTC instant.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      // A result below zero ticks is clamped to DateTime.MinValue.
      long ticks = local.Ticks;
      // Top split at 635323446000000000, which is UTC boundary 635323068000000000 plus
      // 378000000000 and so the first local tick of a repeated 1800-second window. The left side's
      // last else covers up to it and the first right-side test covers the window, and both
      // subtract 396000000000, so the split changes no result.
      if (ticks < 635323446000000000)
      {
        // Guard at 625828068000000000, which is 625827690000000000 + 378000000000, the start of a
        // repeated hour; the window itself sits in the first test of the other branch.
        if (ticks < 625828068000000000)
        {
          // Local ticks below 597715178200000000 take the 38180-second subtraction. That bound is
          // the first UTC boundary 597714818200000000 plus the following 36000-second offset.
          if (ticks < 597715178200000000)
          {
            // Only this branch can produce a negative count, because every later branch starts at
            // 597715178200000000 or above. Without Math.Max a local tick below 381800000000 would
            // make the DateTime constructor throw ArgumentOutOfRangeException; e.g. local
            // 100000000000 yields 0.
            return new DateTime(Math.Max(ticks - 381800000000, 0L), DateTimeKind.Utc);
          }
          else if (ticks < 624878514000000000)
          {
            // The upper bound 624878514000000000 is 624878136000000000 + 378000000000, the UTC
            // boundary plus the new, larger offset. Local ticks from 624878496000000000 to just
            // below that bound never appear on the wall clock, and they land here with the old
            // 36000-second subtraction.
            return new DateTime(ticks - 360000000000, DateTimeKind.Utc);
          }
          else if (ticks < 625084236000000000)
          {
            // Worked gap example: local 625084220000000000 lies in the skipped hour before
            // 625084236000000000 and gives 625083842000000000. That is past the UTC boundary
            // 625083822000000000, so UtcToLocal returns 625084256000000000, one hour later than
            // the input.
            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
          }
          else if (ticks < 625199076000000000)
          {
            // First of two consecutive branches subtracting 414000000000. It ends at
            // 625199076000000000, which is 625198698000000000 + 378000000000, the first local tick
            // that also occurs under standard time.
            return new DateTime(ticks - 414000000000, DateTimeKind.Utc);
          }
          else if (ticks < 625199112000000000)
          {
            // The second branch with the same subtraction spans 625199076000000000 to
            // 625199112000000000, the repeated hour that the local threshold list marks with both
            // offsets. Example: 625199090000000000 gives 625198676000000000, which is below the
            // UTC boundary, so UtcToLocal maps it straight back.
            return new DateTime(ticks - 414000000000, DateTimeKind.Utc);
          }
          else if (ticks < 625404780000000000)
          {
            // Standard time from the end of the repeated hour up to 625404780000000000, which is
            // 625404366000000000 + 414000000000.
            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
          }
          else if (ticks < 625513572000000000)
          {
            // Daylight time up to 625513572000000000 = 625513194000000000 + 378000000000, where
            // the next repeated hour starts.
            return new DateTime(ticks - 414000000000, DateTimeKind.Utc);
          }
          else if (ticks < 625513608000000000)
          {
            // Repeated hour from 625513572000000000 to 625513608000000000 (+414000000000 from the
            // UTC boundary), resolved to the earlier instant like the one before.
            return new DateTime(ticks - 414000000000, DateTimeKind.Utc);
          }
          else if (ticks < 625719276000000000)
          {
            // Standard time up to 625719276000000000 = 625718862000000000 + 414000000000.
            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
          }
          else
          {
            // Daylight span from 625719276000000000 up to the guard 625828068000000000; the
            // repeated hour just past that guard is handled on the other side.
            return new DateTime(ticks - 414000000000, DateTimeKind.Utc);
          }
        }
        else
        {
          // Guard at 626783688000000000, which is 626783292000000000 + 396000000000 and the end of
          // a repeated half hour. That window, 626783670000000000 to 626783688000000000, has no
          // separate test; it is the tail of the preceding daylight branch, with the same
          // subtraction.
          if (ticks < 626783688000000000)
          {
            if (ticks < 625828104000000000)
            {
              // Repeated hour from 625828068000000000 to 625828104000000000, the window the outer
              // guard split off, with the same 414000000000 subtraction as the branch before the
              // guard.
              return new DateTime(ticks - 414000000000, DateTimeKind.Utc);
            }
            else if (ticks < 626033772000000000)
            {
              // Standard time up to 626033772000000000 = 626033358000000000 + 414000000000.
              return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
            }
            else if (ticks < 626142564000000000)
            {
              // Daylight up to 626142564000000000 = 626142186000000000 + 378000000000, the start
              // of another repeated hour.
              return new DateTime(ticks - 414000000000, DateTimeKind.Utc);
            }
            else if (ticks < 626142600000000000)
            {
              // Repeated hour from 626142564000000000 to 626142600000000000, the last one with the
              // 41400-second daylight offset.
              return new DateTime(ticks - 414000000000, DateTimeKind.Utc);
            }
            else if (ticks < 626348250000000000)
            {
              // Standard time up to 626348250000000000 = 626347854000000000 + 396000000000. Gap
              // example: local 626348240000000000 gives 626347862000000000, which UtcToLocal turns
              // into 626348258000000000, 1800 seconds later than the input.
              return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
            }
            else if (ticks < 626469174000000000)
            {
              // First branch subtracting 396000000000. It ends at 626469174000000000 =
              // 626468796000000000 + 378000000000.
              return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
            }
            else if (ticks < 626469192000000000)
            {
              // Repeated half hour from 626469174000000000 to 626469192000000000. Example:
              // 626469180000000000 gives 626468784000000000, below the UTC boundary, so UtcToLocal
              // maps it back unchanged.
              return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
            }
            else if (ticks < 626656698000000000)
            {
              // Standard time up to 626656698000000000 = 626656302000000000 + 396000000000.
              return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
            }
            else
            {
              // Daylight from 626656698000000000 up to the guard 626783688000000000, including
              // that guard's repeated half hour.
              return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
            }
          }
          else
          {
            // Guard at 627926778000000000 = 627926382000000000 + 396000000000, the first local
            // tick after a skipped half hour.
            if (ticks < 627926778000000000)
            {
              if (ticks < 626977242000000000)
              {
                // Standard time from 626783688000000000 to 626977242000000000; e.g.
                // 626900000000000000 gives 626899622000000000, and UtcToLocal adds 378000000000
                // back.
                return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
              }
              else if (ticks < 627104214000000000)
              {
                // Daylight up to 627104214000000000 = 627103836000000000 + 378000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 627104232000000000)
              {
                // Repeated half hour, 627104214000000000 to 627104232000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 627297786000000000)
              {
                // Standard time up to 627297786000000000 = 627297390000000000 + 396000000000.
                return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
              }
              else if (ticks < 627418710000000000)
              {
                // Daylight up to 627418710000000000 = 627418332000000000 + 378000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 627418728000000000)
              {
                // Repeated half hour, 627418710000000000 to 627418728000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 627612282000000000)
              {
                // Standard time up to 627612282000000000 = 627611886000000000 + 396000000000.
                return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
              }
              else if (ticks < 627721110000000000)
              {
                // Daylight up to 627721110000000000 = 627720732000000000 + 378000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 627721128000000000)
              {
                // Repeated half hour, 627721110000000000 to 627721128000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else
              {
                // Last else of this group: standard time from 627721128000000000 up to the guard
                // 627926778000000000.
                return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
              }
            }
            else
            {
              // Guard at 628985142000000000 = 628984764000000000 + 378000000000, the start of a
              // repeated half hour whose window lies in the first test under the else.
              if (ticks < 628985142000000000)
              {
                if (ticks < 628035606000000000)
                {
                  // Daylight from 627926778000000000 up to 628035606000000000 = 628035228000000000
                  // + 378000000000.
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628035624000000000)
                {
                  // Repeated half hour, 628035606000000000 to 628035624000000000.
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628241274000000000)
                {
                  // Standard time up to 628241274000000000 = 628240878000000000 + 396000000000.
                  return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628350102000000000)
                {
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628350120000000000)
                {
                  // Repeated half hour, 628350102000000000 to 628350120000000000, for UTC boundary
                  // 628349724000000000.
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628555770000000000)
                {
                  // Standard time up to 628555770000000000 = 628555374000000000 + 396000000000.
                  return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628670646000000000)
                {
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628670664000000000)
                {
                  // Repeated half hour, 628670646000000000 to 628670664000000000, for UTC boundary
                  // 628670268000000000.
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628876314000000000)
                {
                  // Standard time up to 628876314000000000 = 628875918000000000 + 396000000000.
                  return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                }
                else
                {
                  // Last else of this group: daylight from 628876314000000000 up to the guard
                  // 628985142000000000.
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
              }
              else
              {
                // Guard at 629952840000000000 = 629952444000000000 + 396000000000, the end of a
                // repeated half hour that stays inside the daylight else before it.
                if (ticks < 629952840000000000)
                {
                  if (ticks < 628985160000000000)
                  {
                    // Repeated half hour 628985142000000000 to 628985160000000000, split off by
                    // the outer guard.
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 629190810000000000)
                  {
                    // Standard time up to 629190810000000000 = 629190414000000000 + 396000000000.
                    return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 629299638000000000)
                  {
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 629299656000000000)
                  {
                    // Repeated half hour, 629299638000000000 to 629299656000000000, for UTC
                    // boundary 629299260000000000.
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 629505306000000000)
                  {
                    // Standard time up to 629505306000000000 = 629504910000000000 + 396000000000.
                    return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 629638326000000000)
                  {
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 629638344000000000)
                  {
                    // Repeated half hour, 629638326000000000 to 629638344000000000, for UTC
                    // boundary 629637948000000000.
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 629819802000000000)
                  {
                    // Standard time up to 629819802000000000 = 629819406000000000 + 396000000000.
                    return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                  }
                  else
                  {
                    // Last else of this group: daylight from 629819802000000000 up to the guard
                    // 629952840000000000, including the repeated window from 629952822000000000.
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                }
                else
                {
                  // Guard at 631029402000000000 = 631029006000000000 + 396000000000.
                  if (ticks < 631029402000000000)
                  {
                    if (ticks < 630134298000000000)
                    {
                      // Standard time from 629952840000000000 up to 630134298000000000 =
                      // 630133902000000000 + 396000000000.
                      return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630267318000000000)
                    {
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630267336000000000)
                    {
                      // Repeated half hour, 630267318000000000 to 630267336000000000, for UTC
                      // boundary 630266940000000000.
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448794000000000)
                    {
                      // Standard time up to 630448794000000000 = 630448398000000000 +
                      // 396000000000.
                      return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630581814000000000)
                    {
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630581832000000000)
                    {
                      // Repeated half hour, 630581814000000000 to 630581832000000000, for UTC
                      // boundary 630581436000000000.
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630769338000000000)
                    {
                      // Standard time up to 630769338000000000 = 630768942000000000 +
                      // 396000000000.
                      return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630896310000000000)
                    {
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630896328000000000)
                    {
                      // Repeated half hour, 630896310000000000 to 630896328000000000, for UTC
                      // boundary 630895932000000000.
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                      // Last else of this group: standard time from 630896328000000000 up to the
                      // guard 631029402000000000.
                      return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                    }
                  }
                  else
                  {
                    // Guard at 632160342000000000 = 632159964000000000 + 378000000000, the start
                    // of a repeated half hour.
                    if (ticks < 632160342000000000)
                    {
                      if (ticks < 631210806000000000)
                      {
                        // Daylight from 631029402000000000 up to 631210806000000000, covering the
                        // long 18142200-second daylight span.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 631210824000000000)
                      {
                        // Repeated half hour, 631210806000000000 to 631210824000000000, at the end
                        // of that long span.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 631398330000000000)
                      {
                        // Standard time up to 631398330000000000 = 631397934000000000 +
                        // 396000000000.
                        return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 631531350000000000)
                      {
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 631531368000000000)
                      {
                        // Repeated half hour, 631531350000000000 to 631531368000000000.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 631712826000000000)
                      {
                        // Standard time up to 631712826000000000 = 631712430000000000 +
                        // 396000000000.
                        return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 631845846000000000)
                      {
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 631845864000000000)
                      {
                        // Repeated half hour, 631845846000000000 to 631845864000000000.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 632027322000000000)
                      {
                        // Standard time up to 632027322000000000 = 632026926000000000 +
                        // 396000000000.
                        return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                      }
                      else
                      {
                        // Last else of this group: daylight from 632027322000000000 up to the
                        // guard 632160342000000000.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                    }
                    else
                    {
                      // Guard at 633103848000000000 = 633103452000000000 + 396000000000, the end
                      // of a repeated half hour merged into the daylight else before it.
                      if (ticks < 633103848000000000)
                      {
                        if (ticks < 632160360000000000)
                        {
                          // Repeated half hour 632160342000000000 to 632160360000000000, split off
                          // by the outer guard.
                          return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 632347866000000000)
                        {
                          // Standard time up to 632347866000000000 = 632347470000000000 +
                          // 396000000000.
                          return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 632474838000000000)
                        {
                          return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 632474856000000000)
                        {
                          // Repeated half hour, 632474838000000000 to 632474856000000000.
                          return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 632662362000000000)
                        {
                          // Standard time up to 632662362000000000 = 632661966000000000 +
                          // 396000000000.
                          return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 632795382000000000)
                        {
                          return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 632795400000000000)
                        {
                          // Repeated half hour, 632795382000000000 to 632795400000000000.
                          return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 632976858000000000)
                        {
                          // Standard time up to 632976858000000000 = 632976462000000000 +
                          // 396000000000.
                          return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                          // Last else of this group: daylight from 632976858000000000 up to the
                          // guard 633103848000000000.
                          return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                        }
                      }
                      else
                      {
                        // Guard at 634216698000000000 = 634216302000000000 + 396000000000.
                        if (ticks < 634216698000000000)
                        {
                          if (ticks < 633291354000000000)
                          {
                            // Standard time from 633103848000000000 up to 633291354000000000 =
                            // 633290958000000000 + 396000000000.
                            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 633430422000000000)
                          {
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 633430440000000000)
                          {
                            // Repeated half hour 633430422000000000 to 633430440000000000,
                            // matching local thresholds 5278354200 and 5278356000, the entry that
                            // lists two offsets.
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 633587706000000000)
                          {
                            // Standard time up to 633587706000000000 = 633587310000000000 +
                            // 396000000000.
                            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 633744918000000000)
                          {
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 633744936000000000)
                          {
                            // Repeated half hour, 633744918000000000 to 633744936000000000.
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 633902202000000000)
                          {
                            // Standard time up to 633902202000000000 = 633901806000000000 +
                            // 396000000000.
                            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 634059414000000000)
                          {
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 634059432000000000)
                          {
                            // Repeated half hour, 634059414000000000 to 634059432000000000.
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else
                          {
                            // Last else of this group: standard time from 634059432000000000 up to
                            // the guard 634216698000000000.
                            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                          }
                        }
                        else
                        {
                          // Last group on the left of the top split; its final else runs up to
                          // 635323446000000000.
                          if (ticks < 634373910000000000)
                          {
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 634373928000000000)
                          {
                            // Repeated half hour, 634373910000000000 to 634373928000000000.
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 634531194000000000)
                          {
                            // Standard time up to 634531194000000000 = 634530798000000000 +
                            // 396000000000.
                            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 634688406000000000)
                          {
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 634688424000000000)
                          {
                            // Repeated half hour, 634688406000000000 to 634688424000000000.
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 634851738000000000)
                          {
                            // Standard time up to 634851738000000000 = 634851342000000000 +
                            // 396000000000.
                            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 635008950000000000)
                          {
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 635008968000000000)
                          {
                            // Repeated half hour, 635008950000000000 to 635008968000000000.
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 635166234000000000)
                          {
                            // Standard time up to 635166234000000000 = 635165838000000000 +
                            // 396000000000.
                            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                          }
                          else
                          {
                            // Daylight from 635166234000000000 up to the top split. The repeated
                            // half hour that follows is handled by the first right-side test.
                            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      else
      {
        // Guard at 636266952000000000 = 636266556000000000 + 396000000000, the end of a repeated
        // half hour kept inside the daylight else before it.
        if (ticks < 636266952000000000)
        {
          if (ticks < 635323464000000000)
          {
            // Repeated half hour 635323446000000000 to 635323464000000000, the window that starts
            // at the top split.
            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
          }
          else if (ticks < 635480730000000000)
          {
            // Standard time up to 635480730000000000 = 635480334000000000 + 396000000000.
            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
          }
          else if (ticks < 635637942000000000)
          {
            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
          }
          else if (ticks < 635637960000000000)
          {
            // Repeated half hour, 635637942000000000 to 635637960000000000.
            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
          }
          else if (ticks < 635795226000000000)
          {
            // Standard time up to 635795226000000000 = 635794830000000000 + 396000000000.
            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
          }
          else if (ticks < 635952438000000000)
          {
            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
          }
          else if (ticks < 635952456000000000)
          {
            // Repeated half hour, 635952438000000000 to 635952456000000000.
            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
          }
          else if (ticks < 636109722000000000)
          {
            // Standard time up to 636109722000000000 = 636109326000000000 + 396000000000.
            return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
          }
          else
          {
            // Last else of this group: daylight from 636109722000000000 up to the guard
            // 636266952000000000, including the repeated window from 636266934000000000.
            return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
          }
        }
        else
        {
          // Guard at 637373754000000000 = 637373358000000000 + 396000000000.
          if (ticks < 637373754000000000)
          {
            if (ticks < 636424218000000000)
            {
              // Standard time from 636266952000000000 up to 636424218000000000 =
              // 636423822000000000 + 396000000000.
              return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
            }
            else if (ticks < 636581430000000000)
            {
              return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
            }
            else if (ticks < 636581448000000000)
            {
              // Repeated half hour, 636581430000000000 to 636581448000000000.
              return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
            }
            else if (ticks < 636744762000000000)
            {
              // Standard time up to 636744762000000000 = 636744366000000000 + 396000000000.
              return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
            }
            else if (ticks < 636901974000000000)
            {
              return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
            }
            else if (ticks < 636901992000000000)
            {
              // Repeated half hour, 636901974000000000 to 636901992000000000.
              return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
            }
            else if (ticks < 637059258000000000)
            {
              // Standard time up to 637059258000000000 = 637058862000000000 + 396000000000.
              return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
            }
            else if (ticks < 637216470000000000)
            {
              return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
            }
            else if (ticks < 637216488000000000)
            {
              // Repeated half hour, 637216470000000000 to 637216488000000000.
              return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
            }
            else
            {
              // Last else of this group: standard time from 637216488000000000 up to the guard
              // 637373754000000000.
              return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
            }
          }
          else
          {
            // Guard at 638480502000000000 = 638480124000000000 + 378000000000, the start of a
            // repeated half hour.
            if (ticks < 638480502000000000)
            {
              if (ticks < 637530966000000000)
              {
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 637530984000000000)
              {
                // Repeated half hour, 637530966000000000 to 637530984000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 637688250000000000)
              {
                // Standard time up to 637688250000000000 = 637687854000000000 + 396000000000.
                return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
              }
              else if (ticks < 637845462000000000)
              {
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 637845480000000000)
              {
                // Repeated half hour, 637845462000000000 to 637845480000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 638002746000000000)
              {
                // Standard time up to 638002746000000000 = 638002350000000000 + 396000000000.
                return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
              }
              else if (ticks < 638159958000000000)
              {
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 638159976000000000)
              {
                // Repeated half hour, 638159958000000000 to 638159976000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
              else if (ticks < 638317242000000000)
              {
                // Standard time up to 638317242000000000 = 638316846000000000 + 396000000000.
                return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
              }
              else
              {
                // Last else of this group: daylight from 638317242000000000 up to the guard
                // 638480502000000000.
                return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
              }
            }
            else
            {
              // Guard at 639424008000000000 = 639423612000000000 + 396000000000, the end of a
              // repeated half hour merged into the daylight else before it.
              if (ticks < 639424008000000000)
              {
                if (ticks < 638480520000000000)
                {
                  // Repeated half hour 638480502000000000 to 638480520000000000, split off by the
                  // outer guard.
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638637786000000000)
                {
                  // Standard time up to 638637786000000000 = 638637390000000000 + 396000000000.
                  return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638794998000000000)
                {
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638795016000000000)
                {
                  // Repeated half hour, 638794998000000000 to 638795016000000000.
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638952282000000000)
                {
                  // Standard time up to 638952282000000000 = 638951886000000000 + 396000000000.
                  return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                }
                else if (ticks < 639109494000000000)
                {
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 639109512000000000)
                {
                  // Repeated half hour, 639109494000000000 to 639109512000000000.
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 639266778000000000)
                {
                  // Standard time up to 639266778000000000 = 639266382000000000 + 396000000000.
                  return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                }
                else
                {
                  // Last else of this group: daylight from 639266778000000000 up to the guard
                  // 639424008000000000.
                  return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                }
              }
              else
              {
                // Guard at 640530810000000000 = 640530414000000000 + 396000000000.
                if (ticks < 640530810000000000)
                {
                  if (ticks < 639581274000000000)
                  {
                    // Standard time from 639424008000000000 up to 639581274000000000 =
                    // 639580878000000000 + 396000000000.
                    return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 639738486000000000)
                  {
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 639738504000000000)
                  {
                    // Repeated half hour, 639738486000000000 to 639738504000000000.
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 639895770000000000)
                  {
                    // Standard time up to 639895770000000000 = 639895374000000000 + 396000000000.
                    return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 640052982000000000)
                  {
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 640053000000000000)
                  {
                    // Repeated half hour, 640052982000000000 to 640053000000000000.
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 640216314000000000)
                  {
                    // Standard time up to 640216314000000000 = 640215918000000000 + 396000000000.
                    return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 640373526000000000)
                  {
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 640373544000000000)
                  {
                    // Repeated half hour, 640373526000000000 to 640373544000000000.
                    return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                  }
                  else
                  {
                    // Last else of this group: standard time from 640373544000000000 up to the
                    // guard 640530810000000000.
                    return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                  }
                }
                else
                {
                  // Guard at 641631510000000000 = 641631132000000000 + 378000000000, the start of
                  // a repeated half hour.
                  if (ticks < 641631510000000000)
                  {
                    if (ticks < 640688022000000000)
                    {
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 640688040000000000)
                    {
                      // Repeated half hour, 640688022000000000 to 640688040000000000.
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 640845306000000000)
                    {
                      // Standard time up to 640845306000000000 = 640844910000000000 +
                      // 396000000000.
                      return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641002518000000000)
                    {
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641002536000000000)
                    {
                      // Repeated half hour, 641002518000000000 to 641002536000000000.
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641159802000000000)
                    {
                      // Standard time up to 641159802000000000 = 641159406000000000 +
                      // 396000000000.
                      return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641317014000000000)
                    {
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641317032000000000)
                    {
                      // Repeated half hour, 641317014000000000 to 641317032000000000.
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641474298000000000)
                    {
                      // Standard time up to 641474298000000000 = 641473902000000000 +
                      // 396000000000.
                      return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                      // Last else of this group: daylight from 641474298000000000 up to the guard
                      // 641631510000000000.
                      return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                    }
                  }
                  else
                  {
                    // Guard at 642581064000000000 = 642580668000000000 + 396000000000, the end of
                    // a repeated half hour merged into the daylight else before it.
                    if (ticks < 642581064000000000)
                    {
                      if (ticks < 641631528000000000)
                      {
                        // Repeated half hour 641631510000000000 to 641631528000000000, split off
                        // by the outer guard.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 641788794000000000)
                      {
                        // Standard time up to 641788794000000000 = 641788398000000000 +
                        // 396000000000.
                        return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 641946006000000000)
                      {
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 641946024000000000)
                      {
                        // Repeated half hour, 641946006000000000 to 641946024000000000.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 642109338000000000)
                      {
                        // Standard time up to 642109338000000000 = 642108942000000000 +
                        // 396000000000.
                        return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 642266550000000000)
                      {
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 642266568000000000)
                      {
                        // Repeated half hour, 642266550000000000 to 642266568000000000.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 642423834000000000)
                      {
                        // Standard time up to 642423834000000000 = 642423438000000000 +
                        // 396000000000.
                        return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                      }
                      else
                      {
                        // Last else of this group: daylight from 642423834000000000 up to the
                        // guard 642581064000000000.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                    }
                    else
                    {
                      // Last standard span, ending at 642738330000000000 = 642737934000000000 +
                      // 396000000000, the last boundary UtcToLocal knows plus the daylight offset.
                      if (ticks < 642738330000000000)
                      {
                        return new DateTime(ticks - 378000000000, DateTimeKind.Utc);
                      }
                      else
                      {
                        // Every later local tick subtracts 396000000000. The input is at least
                        // 642738330000000000 here, so the result can never go negative.
                        return new DateTime(ticks - 396000000000, DateTimeKind.Utc);
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns the first UTC boundary strictly after the given instant, as DateTimeKind.Utc. The
    /// boundaries and tree shape are the same as in UtcToLocal, so the result is the first tick
    /// that UtcToLocal places in the next span. A change to UtcToLocal's boundaries has to be
    /// copied here.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      // Anything not marked Utc, Unspecified included, is read as wall-clock time in this zone and
      // converted first. A Local value is therefore not interpreted as the machine's local time.
      if (current.Kind != DateTimeKind.Utc)
      {
        // The cast is needed because LocalToUtc is an explicit interface member. A repeated local
        // time resolves to the earlier instant, so inside a repeated window the boundary ending it
        // is returned; e.g. local 625199090000000000 becomes 625198676000000000, and the answer is
        // 625198698000000000.
        current = ((ITimeConverter)this).LocalToUtc(current);
      }
      // Equal ticks go to the later span: an input exactly on a boundary returns the next
      // boundary, so feeding each result back in steps through the transitions one at a time.
      long ticks = current.Ticks;
      // Same top split as UtcToLocal; every leaf below returns the upper bound of the span that
      // contains the input.
      if (ticks < 626142186000000000)
      {
        if (ticks < 597714818200000000)
        {
          // Anything before the first boundary, DateTime.MinValue included, returns
          // 597714818200000000.
          return new DateTime(597714818200000000, DateTimeKind.Utc);
        }
        else if (ticks < 624878136000000000)
        {
          // Example: UTC 600000000000000000 is at or above 597714818200000000 and below
          // 624878136000000000, so the answer is 624878136000000000.
          return new DateTime(624878136000000000, DateTimeKind.Utc);
        }
        else if (ticks < 625083822000000000)
        {
          // Example: UTC 625000000000000000 returns 625083822000000000, the tick at which
          // UtcToLocal switches from 378000000000 to 414000000000.
          return new DateTime(625083822000000000, DateTimeKind.Utc);
        }
        else if (ticks < 625198698000000000)
        {
          return new DateTime(625198698000000000, DateTimeKind.Utc);
        }
        else if (ticks < 625404366000000000)
        {
          return new DateTime(625404366000000000, DateTimeKind.Utc);
        }
        else if (ticks < 625513194000000000)
        {
          return new DateTime(625513194000000000, DateTimeKind.Utc);
        }
        else if (ticks < 625718862000000000)
        {
          return new DateTime(625718862000000000, DateTimeKind.Utc);
        }
        else if (ticks < 625827690000000000)
        {
          return new DateTime(625827690000000000, DateTimeKind.Utc);
        }
        else if (ticks < 626033358000000000)
        {
          return new DateTime(626033358000000000, DateTimeKind.Utc);
        }
        else
        {
          // Last else of this group: inputs here lie between 626033358000000000 and the top split,
          // so the answer is the top split itself.
          return new DateTime(626142186000000000, DateTimeKind.Utc);
        }
      }
      else
      {
        // Guard at 627720732000000000, identical to the guard in UtcToLocal.
        if (ticks < 627720732000000000)
        {
          if (ticks < 626347854000000000)
          {
            // Example: any input from 626142186000000000 to just below 626347854000000000 returns
            // 626347854000000000, the first switch to the 39600-second offset.
            return new DateTime(626347854000000000, DateTimeKind.Utc);
          }
          else if (ticks < 626468796000000000)
          {
            return new DateTime(626468796000000000, DateTimeKind.Utc);
          }
          else if (ticks < 626656302000000000)
          {
            return new DateTime(626656302000000000, DateTimeKind.Utc);
          }
          else if (ticks < 626783292000000000)
          {
            return new DateTime(626783292000000000, DateTimeKind.Utc);
          }
          else if (ticks < 626976846000000000)
          {
            return new DateTime(626976846000000000, DateTimeKind.Utc);
          }
          else if (ticks < 627103836000000000)
          {
            return new DateTime(627103836000000000, DateTimeKind.Utc);
          }
          else if (ticks < 627297390000000000)
          {
            return new DateTime(627297390000000000, DateTimeKind.Utc);
          }
          else if (ticks < 627418332000000000)
          {
            return new DateTime(627418332000000000, DateTimeKind.Utc);
          }
          else if (ticks < 627611886000000000)
          {
            return new DateTime(627611886000000000, DateTimeKind.Utc);
          }
          else
          {
            // Last else of this group returns its own guard value 627720732000000000.
            return new DateTime(627720732000000000, DateTimeKind.Utc);
          }
        }
        else
        {
          // Guard at 629299260000000000.
          if (ticks < 629299260000000000)
          {
            if (ticks < 627926382000000000)
            {
              return new DateTime(627926382000000000, DateTimeKind.Utc);
            }
            else if (ticks < 628035228000000000)
            {
              return new DateTime(628035228000000000, DateTimeKind.Utc);
            }
            else if (ticks < 628240878000000000)
            {
              return new DateTime(628240878000000000, DateTimeKind.Utc);
            }
            else if (ticks < 628349724000000000)
            {
              return new DateTime(628349724000000000, DateTimeKind.Utc);
            }
            else if (ticks < 628555374000000000)
            {
              return new DateTime(628555374000000000, DateTimeKind.Utc);
            }
            else if (ticks < 628670268000000000)
            {
              return new DateTime(628670268000000000, DateTimeKind.Utc);
            }
            else if (ticks < 628875918000000000)
            {
              return new DateTime(628875918000000000, DateTimeKind.Utc);
            }
            else if (ticks < 628984764000000000)
            {
              return new DateTime(628984764000000000, DateTimeKind.Utc);
            }
            else if (ticks < 629190414000000000)
            {
              return new DateTime(629190414000000000, DateTimeKind.Utc);
            }
            else
            {
              // Returns the guard 629299260000000000 for inputs from 629190414000000000 up to it.
              return new DateTime(629299260000000000, DateTimeKind.Utc);
            }
          }
          else
          {
            // Guard at 630895932000000000.
            if (ticks < 630895932000000000)
            {
              if (ticks < 629504910000000000)
              {
                return new DateTime(629504910000000000, DateTimeKind.Utc);
              }
              else if (ticks < 629637948000000000)
              {
                return new DateTime(629637948000000000, DateTimeKind.Utc);
              }
              else if (ticks < 629819406000000000)
              {
                return new DateTime(629819406000000000, DateTimeKind.Utc);
              }
              else if (ticks < 629952444000000000)
              {
                return new DateTime(629952444000000000, DateTimeKind.Utc);
              }
              else if (ticks < 630133902000000000)
              {
                return new DateTime(630133902000000000, DateTimeKind.Utc);
              }
              else if (ticks < 630266940000000000)
              {
                return new DateTime(630266940000000000, DateTimeKind.Utc);
              }
              else if (ticks < 630448398000000000)
              {
                return new DateTime(630448398000000000, DateTimeKind.Utc);
              }
              else if (ticks < 630581436000000000)
              {
                return new DateTime(630581436000000000, DateTimeKind.Utc);
              }
              else if (ticks < 630768942000000000)
              {
                return new DateTime(630768942000000000, DateTimeKind.Utc);
              }
              else
              {
                // Returns the guard 630895932000000000 for inputs from 630768942000000000 up to
                // it.
                return new DateTime(630895932000000000, DateTimeKind.Utc);
              }
            }
            else
            {
              // Guard at 632474460000000000.
              if (ticks < 632474460000000000)
              {
                if (ticks < 631029006000000000)
                {
                  return new DateTime(631029006000000000, DateTimeKind.Utc);
                }
                else if (ticks < 631210428000000000)
                {
                  // The longest wait in the table: inputs from 631029006000000000 return
                  // 631210428000000000, up to 18142200 seconds later.
                  return new DateTime(631210428000000000, DateTimeKind.Utc);
                }
                else if (ticks < 631397934000000000)
                {
                  return new DateTime(631397934000000000, DateTimeKind.Utc);
                }
                else if (ticks < 631530972000000000)
                {
                  return new DateTime(631530972000000000, DateTimeKind.Utc);
                }
                else if (ticks < 631712430000000000)
                {
                  return new DateTime(631712430000000000, DateTimeKind.Utc);
                }
                else if (ticks < 631845468000000000)
                {
                  return new DateTime(631845468000000000, DateTimeKind.Utc);
                }
                else if (ticks < 632026926000000000)
                {
                  return new DateTime(632026926000000000, DateTimeKind.Utc);
                }
                else if (ticks < 632159964000000000)
                {
                  return new DateTime(632159964000000000, DateTimeKind.Utc);
                }
                else if (ticks < 632347470000000000)
                {
                  return new DateTime(632347470000000000, DateTimeKind.Utc);
                }
                else
                {
                  // Returns the guard 632474460000000000 for inputs from 632347470000000000 up to
                  // it.
                  return new DateTime(632474460000000000, DateTimeKind.Utc);
                }
              }
              else
              {
                // Guard at 634059036000000000.
                if (ticks < 634059036000000000)
                {
                  if (ticks < 632661966000000000)
                  {
                    return new DateTime(632661966000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 632795004000000000)
                  {
                    return new DateTime(632795004000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 632976462000000000)
                  {
                    return new DateTime(632976462000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 633103452000000000)
                  {
                    return new DateTime(633103452000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 633290958000000000)
                  {
                    return new DateTime(633290958000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 633430044000000000)
                  {
                    return new DateTime(633430044000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 633587310000000000)
                  {
                    return new DateTime(633587310000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 633744540000000000)
                  {
                    return new DateTime(633744540000000000, DateTimeKind.Utc);
                  }
                  else if (ticks < 633901806000000000)
                  {
                    return new DateTime(633901806000000000, DateTimeKind.Utc);
                  }
                  else
                  {
                    // Returns the guard 634059036000000000 for inputs from 633901806000000000 up
                    // to it.
                    return new DateTime(634059036000000000, DateTimeKind.Utc);
                  }
                }
                else
                {
                  // Guard at 635637564000000000.
                  if (ticks < 635637564000000000)
                  {
                    if (ticks < 634216302000000000)
                    {
                      return new DateTime(634216302000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634373532000000000)
                    {
                      return new DateTime(634373532000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634530798000000000)
                    {
                      return new DateTime(634530798000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634688028000000000)
                    {
                      return new DateTime(634688028000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634851342000000000)
                    {
                      return new DateTime(634851342000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635008572000000000)
                    {
                      return new DateTime(635008572000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635165838000000000)
                    {
                      return new DateTime(635165838000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635323068000000000)
                    {
                      return new DateTime(635323068000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635480334000000000)
                    {
                      return new DateTime(635480334000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                      // Returns the guard 635637564000000000 for inputs from 635480334000000000 up
                      // to it.
                      return new DateTime(635637564000000000, DateTimeKind.Utc);
                    }
                  }
                  else
                  {
                    // Guard at 637216092000000000.
                    if (ticks < 637216092000000000)
                    {
                      if (ticks < 635794830000000000)
                      {
                        return new DateTime(635794830000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 635952060000000000)
                      {
                        return new DateTime(635952060000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 636109326000000000)
                      {
                        return new DateTime(636109326000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 636266556000000000)
                      {
                        return new DateTime(636266556000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 636423822000000000)
                      {
                        return new DateTime(636423822000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 636581052000000000)
                      {
                        return new DateTime(636581052000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 636744366000000000)
                      {
                        return new DateTime(636744366000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 636901596000000000)
                      {
                        return new DateTime(636901596000000000, DateTimeKind.Utc);
                      }
                      else if (ticks < 637058862000000000)
                      {
                        return new DateTime(637058862000000000, DateTimeKind.Utc);
                      }
                      else
                      {
                        // Returns the guard 637216092000000000 for inputs from 637058862000000000
                        // up to it.
                        return new DateTime(637216092000000000, DateTimeKind.Utc);
                      }
                    }
                    else
                    {
                      // Guard at 638794620000000000.
                      if (ticks < 638794620000000000)
                      {
                        if (ticks < 637373358000000000)
                        {
                          return new DateTime(637373358000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 637530588000000000)
                        {
                          return new DateTime(637530588000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 637687854000000000)
                        {
                          return new DateTime(637687854000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 637845084000000000)
                        {
                          return new DateTime(637845084000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 638002350000000000)
                        {
                          return new DateTime(638002350000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 638159580000000000)
                        {
                          return new DateTime(638159580000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 638316846000000000)
                        {
                          return new DateTime(638316846000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 638480124000000000)
                        {
                          return new DateTime(638480124000000000, DateTimeKind.Utc);
                        }
                        else if (ticks < 638637390000000000)
                        {
                          return new DateTime(638637390000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                          // Returns the guard 638794620000000000 for inputs from
                          // 638637390000000000 up to it.
                          return new DateTime(638794620000000000, DateTimeKind.Utc);
                        }
                      }
                      else
                      {
                        // Guard at 640373148000000000.
                        if (ticks < 640373148000000000)
                        {
                          if (ticks < 638951886000000000)
                          {
                            return new DateTime(638951886000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 639109116000000000)
                          {
                            return new DateTime(639109116000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 639266382000000000)
                          {
                            return new DateTime(639266382000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 639423612000000000)
                          {
                            return new DateTime(639423612000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 639580878000000000)
                          {
                            return new DateTime(639580878000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 639738108000000000)
                          {
                            return new DateTime(639738108000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 639895374000000000)
                          {
                            return new DateTime(639895374000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 640052604000000000)
                          {
                            return new DateTime(640052604000000000, DateTimeKind.Utc);
                          }
                          else if (ticks < 640215918000000000)
                          {
                            return new DateTime(640215918000000000, DateTimeKind.Utc);
                          }
                          else
                          {
                            // Returns the guard 640373148000000000 for inputs from
                            // 640215918000000000 up to it.
                            return new DateTime(640373148000000000, DateTimeKind.Utc);
                          }
                        }
                        else
                        {
                          // Guard at 641945628000000000; beyond it sits the final six-way group.
                          if (ticks < 641945628000000000)
                          {
                            if (ticks < 640530414000000000)
                            {
                              return new DateTime(640530414000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 640687644000000000)
                            {
                              return new DateTime(640687644000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 640844910000000000)
                            {
                              return new DateTime(640844910000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 641002140000000000)
                            {
                              return new DateTime(641002140000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 641159406000000000)
                            {
                              return new DateTime(641159406000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 641316636000000000)
                            {
                              return new DateTime(641316636000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 641473902000000000)
                            {
                              return new DateTime(641473902000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 641631132000000000)
                            {
                              return new DateTime(641631132000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 641788398000000000)
                            {
                              return new DateTime(641788398000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                              // Returns the guard 641945628000000000 for inputs from
                              // 641788398000000000 up to it.
                              return new DateTime(641945628000000000, DateTimeKind.Utc);
                            }
                          }
                          else
                          {
                            // Final group, mirroring UtcToLocal's last six branches.
                            if (ticks < 642108942000000000)
                            {
                              return new DateTime(642108942000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 642266172000000000)
                            {
                              return new DateTime(642266172000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 642423438000000000)
                            {
                              return new DateTime(642423438000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 642580668000000000)
                            {
                              return new DateTime(642580668000000000, DateTimeKind.Utc);
                            }
                            else if (ticks < 642737934000000000)
                            {
                              // Inputs from 642580668000000000 return 642737934000000000, the last
                              // boundary UtcToLocal tests.
                              return new DateTime(642737934000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                              // Inputs at or above 642737934000000000 all get the fixed
                              // 642814740000000000, which UtcToLocal does not test. It lies
                              // 7680600 seconds after the last boundary, the same gap as between
                              // the last two UTC threshold entries (6216786000 − 6209105400).
                              return new DateTime(642814740000000000, DateTimeKind.Utc);
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Guards only the UTC threshold cache. The local list and ThresholdInfo each have their own
    /// lock object, so building one never waits on another.
    /// </summary>
    private readonly object _lockUtcObj = new object();
    /// <summary>
    /// Builds the UTC list on the first call and returns that same instance on every later call.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // Fast path: once the field is set, callers skip the lock entirely.
      if (_utcThresholds == null)
      {
        // Only the first callers contend here; the lock object is private, so no outside code can
        // hold it.
        lock (_lockUtcObj)
        {
          // Checked again inside the lock because another thread may have stored the list while
          // this one waited; without this check a second copy would be built and would replace the
          // first.
          if (_utcThresholds == null)
          {
            // Assigned once, with the finished wrapper that InitializeUtcThresholds returns.
            _utcThresholds = InitializeUtcThresholds();
          }
        }
      }
      // Every caller after the first gets the same read-only object.
      return _utcThresholds;
    }
    /// <summary>
    /// Static and reads no fields, so each converter instance builds its own copy on first request.
    /// Entries are in ascending order, and each entry's offset is the one in force below its
    /// threshold. For example, the first pairs 1706793820 with 38180 seconds, the offset UtcToLocal
    /// adds below 597714818200000000. Gaps between thresholds equal the gaps between the matching
    /// tick boundaries divided by 10,000,000.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      // Nothing sorts this list afterwards, so a new entry must be inserted at its ordered
      // position.
      List<ITimeZoneThreshold> result = new List<ITimeZoneThreshold>();

      // In this UTC list every entry holds exactly one offset; only the local list ever holds two.
      List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
      // 38180 seconds, the same offset UtcToLocal applies as 381800000000 ticks.
      offsets.Add(new TimeZoneOffset(38180, "LMT"));
      // 1706793820 would fit in an int, but later thresholds such as 4423125600 do not, so every
      // threshold is written as a long literal.
      ITimeZoneThreshold threshold = new TimeZoneThreshold(1706793820L, offsets);
      result.Add(threshold);

      // A new list object each time, so no two thresholds receive the same list, whatever
      // TimeZoneThreshold does with it.
      offsets = new List<ITimeZoneOffset>();
      // 36000 seconds up to 4423125600; 4423125600 − 1706793820 = 2716331780 seconds, equal to
      // (624878136000000000 − 597714818200000000) / 10,000,000.
      offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
      threshold = new TimeZoneThreshold(4423125600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      // 37800 seconds, named LHST-10H, in force until 4443694200.
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Spacing check: 4443694200 − 4423125600 = 20568600 seconds, the length of UtcToLocal's
      // first 37800-second span, from 624878136000000000 to 625083822000000000.
      threshold = new TimeZoneThreshold(4443694200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      // 41400 seconds, named LHDT-11H; daylight entries use this offset until the 39600-second
      // entries begin.
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      // 4455181800 − 4443694200 = 11487600 seconds, the length of the daylight span ending at
      // 625198698000000000.
      threshold = new TimeZoneThreshold(4455181800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Standard again until 4475748600; 4475748600 − 4455181800 = 20566800 seconds.
      threshold = new TimeZoneThreshold(4475748600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      threshold = new TimeZoneThreshold(4486631400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4507198200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      threshold = new TimeZoneThreshold(4518081000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4538647800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      // Last LHDT-11H entry; after the LHST-10H entry that follows, daylight entries switch to
      // LHDT-11 with 39600 seconds.
      threshold = new TimeZoneThreshold(4549530600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4570097400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      // First 39600-second entry, named LHDT-11. It applies from 4570097400 up to 4582191600, a
      // gap of 12094200 seconds that matches UtcToLocal's first 396000000000 span, from
      // 626347854000000000 to 626468796000000000.
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4582191600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      // Each LHST-10H entry ends where the next daylight span begins, so the names alternate
      // through the rest of the list.
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4600942200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4613641200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4632996600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4645695600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4665051000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4677145200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4696500600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4707385200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4727950200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4738834800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4759399800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4770284400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4790849400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      // 4802338800 − 4790849400 = 11489400 seconds, the same length as the daylight span from
      // 628555374000000000 to 628670268000000000.
      threshold = new TimeZoneThreshold(4802338800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4822903800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4833788400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4854353400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4865238000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4885803000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      // 4899106800 − 4885803000 = 13303800 seconds, one of the daylight spans of that length.
      threshold = new TimeZoneThreshold(4899106800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4917252600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      // 4930556400 − 4917252600 = 13303800 seconds, another daylight span of the same length.
      threshold = new TimeZoneThreshold(4930556400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4948702200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4962006000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4980151800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4993455600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5012206200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5024905200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5038212600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      // 5056354800 − 5038212600 = 18142200 seconds, the longest daylight span, matching
      // 631029006000000000 to 631210428000000000.
      threshold = new TimeZoneThreshold(5056354800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5075105400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5088409200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5106555000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5119858800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5138004600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5151308400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5170059000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5182758000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5201508600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5214812400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5232958200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5245657200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5264407800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      // 5278316400 − 5264407800 = 13908600 seconds, matching the daylight span from
      // 633290958000000000 to 633430044000000000.
      threshold = new TimeZoneThreshold(5278316400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // 5294043000 − 5278316400 = 15726600 seconds; from here standard and daylight entries
      // alternate at nearly equal spacing.
      threshold = new TimeZoneThreshold(5294043000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      // 5309766000 − 5294043000 = 15723000 seconds, 3600 shorter than the standard gap before it.
      threshold = new TimeZoneThreshold(5309766000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5325492600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5341215600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5356942200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5372665200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5388391800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5404114800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // 5420446200 − 5404114800 = 16331400 seconds, one of the longer standard spans.
      threshold = new TimeZoneThreshold(5420446200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5436169200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5451895800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5467618800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5483345400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5499068400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5514795000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5530518000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5546244600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5561967600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5577694200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5593417200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5609748600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5625471600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5641198200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5656921200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5672647800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5688370800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5704097400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5719820400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5735547000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5751270000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5766996600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5783324400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5799051000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5814774000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5830500600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5846223600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5861950200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5877673200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5893399800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5909122800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5924849400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5940572400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5956903800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5972626800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5988353400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6004076400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6019803000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6035526000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6051252600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6066975600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6082702200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6098425200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6114151800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6129874800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6146206200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6161929200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6177655800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6193378800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // 6209105400 lines up with 642737934000000000, the last boundary UtcToLocal and LocalToUtc
      // use.
      threshold = new TimeZoneThreshold(6209105400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      // Last entry, with 39600 seconds up to 6216786000; its threshold lines up with the fixed
      // value GetNextDSTChange returns for the latest inputs.
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6216786000L, offsets);
      result.Add(threshold);

      // Wrapped as read-only, so callers cannot add, remove or replace entries through the
      // returned list.
      return new ReadOnlyCollection<ITimeZoneThreshold>(result);
    }
    /// <summary>
    /// Guards only the local threshold cache, independently of the UTC one.
    /// </summary>
    private readonly object _lockLocalObj = new object();
    /// <summary>
    /// Same lazy, check-lock-check build as GetUtcThresholds, backed by its own field.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
    {
      // Fast path once the local list exists.
      if (_localThresholds == null)
      {
        lock (_lockLocalObj)
        {
          // Second check inside the lock, so a thread that waited does not rebuild the list.
          if (_localThresholds == null)
          {
            // Assigned once; later calls return this same read-only object.
            _localThresholds = InitializeLocalThresholds();
          }
        }
      }
      // Every caller after the first shares this single instance.
      return _localThresholds;
    }
    /// <summary>
    /// The same transitions keyed by local seconds. A single-offset entry ends at the UTC threshold
    /// plus the offset that follows the transition. Where the offset falls, an extra entry listing
    /// both offsets covers the repeated window up to the UTC threshold plus the earlier offset. The
    /// first transition, from 38180 to 36000 seconds, has no two-offset entry.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      List<ITimeZoneThreshold> result = new List<ITimeZoneThreshold>();

      List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
      // 38180 seconds, as in the UTC list.
      offsets.Add(new TimeZoneOffset(38180, "LMT"));
      // 1706829820 = 1706793820 + 36000, the offset that follows, just as LocalToUtc's first bound
      // 597715178200000000 is 597714818200000000 + 360000000000.
      ITimeZoneThreshold threshold = new TimeZoneThreshold(1706829820L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
      // 4423163400 = 4423125600 + 37800.
      threshold = new TimeZoneThreshold(4423163400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // 4443735600 = 4443694200 + 41400. The skipped local hour from 4443732000 falls inside this
      // LHST-10H entry, just as LocalToUtc converts that hour with the old offset.
      threshold = new TimeZoneThreshold(4443735600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      // LHDT-11H alone until 4455219600 = 4455181800 + 37800, the first local second that occurs
      // twice.
      threshold = new TimeZoneThreshold(4455219600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      // Daylight is listed first among the two offsets of this entry.
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Both offsets apply from 4455219600 up to 4455223200 = 4455181800 + 41400, a 3600-second
      // window. These match LocalToUtc's 625199076000000000 and 625199112000000000, the pair of
      // branches that both subtract 414000000000.
      threshold = new TimeZoneThreshold(4455223200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // LHST-10H alone from the end of the repeated hour to 4475790000 = 4475748600 + 41400.
      threshold = new TimeZoneThreshold(4475790000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      // 4486669200 = 4486631400 + 37800, where the next repeated hour starts.
      threshold = new TimeZoneThreshold(4486669200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Repeated hour up to 4486672800 = 4486631400 + 41400.
      threshold = new TimeZoneThreshold(4486672800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4507239600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      threshold = new TimeZoneThreshold(4518118800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Repeated hour from 4518118800 to 4518122400, both 3600 seconds apart.
      threshold = new TimeZoneThreshold(4518122400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4538689200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      threshold = new TimeZoneThreshold(4549568400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(41400, "LHDT-11H"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Repeated hour from 4549568400 to 4549572000, the last one for the 41400-second daylight
      // offset.
      threshold = new TimeZoneThreshold(4549572000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // 4570137000 = 4570097400 + 39600, the new 11-hour daylight offset; from here a skipped
      // window lasts 1800 seconds.
      threshold = new TimeZoneThreshold(4570137000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      // LHDT-11 alone until 4582229400 = 4582191600 + 37800.
      threshold = new TimeZoneThreshold(4582229400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Both offsets up to 4582231200 = 4582191600 + 39600, so the repeated window shrinks to
      // 39600 − 37800 = 1800 seconds.
      threshold = new TimeZoneThreshold(4582231200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4600981800L, offsets);
      // 4600981800 = 4600942200 + 39600.
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4613679000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Repeated half hour from 4613679000 to 4613680800.
      threshold = new TimeZoneThreshold(4613680800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4633036200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4645733400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Repeated half hour from 4645733400 to 4645735200.
      threshold = new TimeZoneThreshold(4645735200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4665090600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4677183000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4677184800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4696540200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4707423000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4707424800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4727989800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4738872600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4738874400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4759439400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4770322200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4770324000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4790889000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4802376600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4802378400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4822943400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4833826200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4833828000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4854393000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4865275800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4865277600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4885842600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4899144600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4899146400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4917292200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4930594200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4930596000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4948741800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4962043800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4962045600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4980191400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(4993493400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(4993495200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5012245800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5024943000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Repeated half hour from 5024943000 to 5024944800.
      threshold = new TimeZoneThreshold(5024944800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5038252200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5056392600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Repeated half hour from 5056392600 to 5056394400, at the end of the longest daylight span.
      threshold = new TimeZoneThreshold(5056394400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5075145000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5088447000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5088448800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5106594600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5119896600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5119898400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5138044200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5151346200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5151348000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5170098600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5182795800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5182797600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5201548200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5214850200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5214852000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5232997800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5245695000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5245696800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5264447400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      // 5278354200 = 5278316400 + 37800, the start of the repeated window.
      threshold = new TimeZoneThreshold(5278354200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Both offsets up to 5278356000 = 5278316400 + 39600, matching LocalToUtc's
      // 633430440000000000.
      threshold = new TimeZoneThreshold(5278356000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5294082600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5309803800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5309805600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5325532200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5341253400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5341255200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5356981800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5372703000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5372704800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5388431400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5404152600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5404154400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5420485800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5436207000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5436208800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // 5451935400 = 5451895800 + 39600.
      threshold = new TimeZoneThreshold(5451935400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5467656600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5467658400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5483385000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5499106200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5499108000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5514834600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5530555800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5530557600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5546284200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5562005400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5562007200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5577733800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5593455000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5593456800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5609788200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5625509400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5625511200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5641237800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5656959000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5656960800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5672687400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5688408600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5688410400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5704137000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5719858200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5719860000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5735586600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5751307800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5751309600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5767036200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5783362200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // Repeated half hour from 5783362200 to 5783364000.
      threshold = new TimeZoneThreshold(5783364000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5799090600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5814811800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5814813600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5830540200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5846261400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5846263200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5861989800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5877711000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5877712800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5893439400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5909160600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5909162400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5924889000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5940610200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5940612000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5956943400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(5972664600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5972666400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(5988393000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6004114200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6004116000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6019842600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6035563800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6035565600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6051292200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6067013400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6067015200L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6082741800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6098463000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6098464800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6114191400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6129912600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6129914400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6146245800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6161967000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6161968800L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6177695400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      threshold = new TimeZoneThreshold(6193416600L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      threshold = new TimeZoneThreshold(6193418400L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(37800, "LHST-10H"));
      // 6209145000 = 6209105400 + 39600, which matches LocalToUtc's last bound 642738330000000000.
      threshold = new TimeZoneThreshold(6209145000L, offsets);
      result.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(39600, "LHDT-11"));
      // LHDT-11 until 6216825600 = 6216786000 + 39600. No two-offset entry follows, because the
      // list ends here.
      threshold = new TimeZoneThreshold(6216825600L, offsets);
      result.Add(threshold);

      // Read-only wrapper over the list built above.
      return new ReadOnlyCollection<ITimeZoneThreshold>(result);
    }
    /// <summary>
    /// Creates one TimeZoneThresholdInfo for this converter on first access and returns it
    /// afterwards, using the same check-lock-check sequence with its own lock object.
    /// </summary>
    TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
    {
      get
      {
        // Fast path once the object exists.
        if (_infoObj == null)
        {
          // Does not share the threshold caches' locks, so building the info object never blocks
          // the list getters.
          lock (_lockInfoObj)
          {
            // Checked again so that threads released from the lock reuse the object already
            // stored.
            if (_infoObj == null)
            {
              // Built with this converter itself, so each converter instance owns its own info
              // object.
              _infoObj = new TimeZoneThresholdInfo(this);
            }
          }
        }
        // Every caller after the first gets the same object.
        return _infoObj;
      }
    }

    /// <summary>
    /// Declared after the property that uses it; instance field initializers run before any member
    /// can be called, so the declaration order does not matter.
    /// </summary>
    private readonly object _lockInfoObj = new object();

    /// <summary>
    /// Null until GetUtcThresholds first runs, and written only while _lockUtcObj is held.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
    /// <summary>
    /// Null until GetLocalThresholds first runs, and written only while _lockLocalObj is held.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> _localThresholds;
    /// <summary>
    /// Null until ThresholdInfo is first read, and written only while _lockInfoObj is held.
    /// </summary>
    TimeZoneThresholdInfo _infoObj;
  }
}
