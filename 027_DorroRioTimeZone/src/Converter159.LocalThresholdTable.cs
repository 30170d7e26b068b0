/*
 * Builds a fixed, ascending table of offset changes for one zone and returns it read-only. The
 * table starts with one entry carrying offset 3484 labelled LMT. Every later entry carries 3600
 * labelled CET, 7200 labelled CEST, or both. Each threshold pairs a boundary value with a list of
 * offsets. Most lists hold one offset, but the entry that comes 3600 after each lone CEST entry
 * holds CEST and then CET; 3600 is exactly the gap between 7200 and 3600. Everything is built in a
 * single static method into a local list, so the order of the Add calls is the order callers see,
 * and each call creates new objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
  using DorroRio;

  /// <summary>
  /// Provides Time Conversion for a timezone.
  /// </summary>
  /// <remarks>Source built from the IANA/Olson database http://www.iana.org/time-zones</remarks>
  internal sealed partial class Converter159 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    /// <summary>
    /// Builds the table by filling one list in ascending boundary order and wrapping it at the end,
    /// with no loop or computation. Each block follows the same four steps: new offset list, add
    /// one or two offsets, construct a TimeZoneThreshold from a boundary value and that list,
    /// append it. Each boundary value is larger than the one before it from the first block to the
    /// last, so a new entry must go in at the place its value belongs, not simply at the end.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      // Collects every threshold in the order added; the ReadOnlyCollection returned at the end
      // wraps this same list rather than copying it, and no other reference to it leaves the
      // method.
      var thresholdList = new List<ITimeZoneThreshold>();
      // Holds the offsets for the threshold being built. The variable is pointed at a brand new
      // list before each later block instead of being cleared, so no two thresholds are ever
      // handed the same list object.
      var offsetList = new List<ITimeZoneOffset>();
      // 3484 is the only offset in the table that is not a multiple of 3600 (3600 minus 3484 is
      // 116). It is also the only entry labelled LMT, and it occurs only in this first threshold.
      offsetList.Add(new TimeZoneOffset(3484, @"LMT"));
      // 1667433716 is the smallest boundary in the table and the only one not ending in two zeros.
      // The next boundary, 2380064400, is 712630684 higher, the widest gap anywhere in the table.
      var threshold = new TimeZoneThreshold(1667433716, offsetList);
      thresholdList.Add(threshold);

      // A fresh list is needed here because the previous list is already held by the LMT
      // threshold, and adding CET to it would change the offsets that threshold was built with.
      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // The first CET boundary. From here on, every entry in the table uses only the 3600 CET and
      // 7200 CEST offsets.
      threshold = new TimeZoneThreshold(2380064400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // The first CEST boundary, 10364400 above the CET boundary before it (2390428800 minus
      // 2380064400).
      threshold = new TimeZoneThreshold(2390428800, offsetList);
      thresholdList.Add(threshold);

      // The first two-offset entry. Its boundary 2390432400 is exactly 3600 above the lone CEST
      // boundary 2390428800, and 3600 equals 7200 minus 3600, the drop from CEST to CET. Any value
      // from 2390428800 up to 2390432400 therefore lies in the lone CEST entry, and the values
      // just past it reach an entry that lists both offsets.
      offsetList = new List<ITimeZoneOffset>();
      // CEST is added before CET in every two-offset list, so index 0 of these lists is always the
      // larger offset, 7200. Code that takes the first element would get CEST.
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(2390432400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // Back to CET alone, 15724800 above the two-offset entry before it.
      threshold = new TimeZoneThreshold(2406157200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 after the CET boundary 2406157200. The same gap recurs many times further down
      // the table.
      threshold = new TimeZoneThreshold(2421878400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 2421882000 minus 2421878400 is 3600, so this pair keeps the same 3600 spacing after its
      // lone CEST entry as the first pair.
      threshold = new TimeZoneThreshold(2421882000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 13910400 after the pair, a shorter CEST span than the 15724800 span before it. Spans
      // between pairs and the next CET entry vary throughout this early part of the table.
      threshold = new TimeZoneThreshold(2435792400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above the CET boundary 2435792400.
      threshold = new TimeZoneThreshold(2453932800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 2453936400 is again 3600 above the CEST boundary just before it.
      threshold = new TimeZoneThreshold(2453936400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 12700800 above the pair at 2453936400.
      threshold = new TimeZoneThreshold(2466637200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above the CET boundary 2466637200.
      threshold = new TimeZoneThreshold(2485382400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(2485386000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 14515200 above the pair at 2485386000.
      threshold = new TimeZoneThreshold(2499901200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above the CET boundary 2499901200, matching the gap at 2421878400.
      threshold = new TimeZoneThreshold(2515622400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // The last pair before a long CET-only stretch. No CEST entry appears between this boundary
      // and 3213655200.
      threshold = new TimeZoneThreshold(2515626000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 622857600 above the pair at 2515626000 (3138483600 minus 2515626000). Every value in that
      // range maps to CET alone, with no intermediate entries.
      threshold = new TimeZoneThreshold(3138483600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 75171600 above the CET boundary 3138483600, the last long gap before the regular
      // alternation resumes.
      threshold = new TimeZoneThreshold(3213655200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 3213658800 minus 3213655200 is 3600, the same spacing every pair keeps after its lone CEST
      // entry.
      threshold = new TimeZoneThreshold(3213658800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 12700800 above the pair at 3213658800.
      threshold = new TimeZoneThreshold(3226359600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 16326000 above the CET boundary 3226359600.
      threshold = new TimeZoneThreshold(3242685600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(3242689200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 15724800 above the pair. Adding the 3600 to that CEST entry gives 15728400 from lone CEST
      // to CET.
      threshold = new TimeZoneThreshold(3258414000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above the CET boundary 3258414000. Together with the 15724800 span before it, the
      // CET-to-CET distance is 31449600 (3289863600 minus 3258414000).
      threshold = new TimeZoneThreshold(3274135200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(3274138800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 15724800 again above the pair at 3274138800.
      threshold = new TimeZoneThreshold(3289863600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 14331600 above the CET boundary 3289863600.
      threshold = new TimeZoneThreshold(3304195200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(3304198800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 15818400 above the pair at 3304198800.
      threshold = new TimeZoneThreshold(3320017200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 17535600 above the CET boundary 3320017200. The same gap occurs next at 3368995200.
      threshold = new TimeZoneThreshold(3337552800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(3337556400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 13903200 above the pair at 3337556400.
      threshold = new TimeZoneThreshold(3351459600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 17535600 above the CET boundary 3351459600, equal to the gap at 3337552800.
      threshold = new TimeZoneThreshold(3368995200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(3368998800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 12708000 above the pair at 3368998800.
      threshold = new TimeZoneThreshold(3381706800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above the CET boundary 3381706800.
      threshold = new TimeZoneThreshold(3400452000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // This pair is followed by the second long CET-only stretch.
      threshold = new TimeZoneThreshold(3400455600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 556408800 above the pair at 3400455600. The whole range is covered by CET alone.
      threshold = new TimeZoneThreshold(3956864400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 10879200 above the CET boundary 3956864400, a much shorter CET span than in the entries
      // before the long stretch.
      threshold = new TimeZoneThreshold(3967743600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 3967747200 is 3600 above 3967743600. The spacing inside each CEST-then-pair step is
      // unchanged in this part of the table.
      threshold = new TimeZoneThreshold(3967747200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 21171600 above the pair, a longer CEST span than any before it.
      threshold = new TimeZoneThreshold(3988918800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 10274400 above the CET boundary 3988918800. The same two gaps, 21171600 and 10274400,
      // repeat in the next cycle.
      threshold = new TimeZoneThreshold(3999193200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(3999196800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 21171600 above the pair at 3999196800, repeating the span at 3988918800.
      threshold = new TimeZoneThreshold(4020368400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 10274400 above the CET boundary 4020368400, again matching the cycle before.
      threshold = new TimeZoneThreshold(4030642800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4030646400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 21776400 above the pair at 4030646400.
      threshold = new TimeZoneThreshold(4052422800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 31449600 above the CEST boundary of the previous cycle, 4030642800.
      threshold = new TimeZoneThreshold(4062697200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4062700800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 31449600 above the CET boundary 4052422800, matching the CEST-to-CEST distance just
      // computed.
      threshold = new TimeZoneThreshold(4083872400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(4094146800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4094150400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 20566800 above the pair at 4094150400.
      threshold = new TimeZoneThreshold(4114717200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 10882800 above the CET boundary 4114717200. The lone CEST boundary ends in 00000, yet its
      // pair at 4125603600 still sits 3600 higher.
      threshold = new TimeZoneThreshold(4125600000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4125603600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 21168000 above the pair at 4125603600.
      threshold = new TimeZoneThreshold(4146771600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 10879200 above the CET boundary 4146771600, the same gap as at 3967743600.
      threshold = new TimeZoneThreshold(4157650800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4157654400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 15642000 above the pair at 4157654400. From here the CEST spans shrink back toward the
      // 15724800 range seen earlier.
      threshold = new TimeZoneThreshold(4173296400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above the CET boundary 4173296400.
      threshold = new TimeZoneThreshold(4189017600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4189021200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 17625600 above the pair at 4189021200.
      threshold = new TimeZoneThreshold(4206646800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 12783600 above the CET boundary 4206646800.
      threshold = new TimeZoneThreshold(4219430400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4219434000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 18669600 above the pair at 4219434000.
      threshold = new TimeZoneThreshold(4238103600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 13298400 above the CET boundary 4238103600. This gap repeats for the next several CEST
      // entries.
      threshold = new TimeZoneThreshold(4251402000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4251405600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 18147600 above the pair at 4251405600.
      threshold = new TimeZoneThreshold(4269553200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 13298400 above the CET boundary 4269553200, repeating the previous cycle.
      threshold = new TimeZoneThreshold(4282851600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4282855200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 18147600 above the pair at 4282855200, again the same as the cycle before.
      threshold = new TimeZoneThreshold(4301002800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 13298400 above the CET boundary 4301002800.
      threshold = new TimeZoneThreshold(4314301200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4314304800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4332452400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(4345750800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4345754400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // The CET boundary of a cycle that keeps the 18147600 and 13298400 pattern.
      threshold = new TimeZoneThreshold(4363902000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 13298400 above the CET boundary 4363902000, the last repeat of that gap.
      threshold = new TimeZoneThreshold(4377200400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4377204000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 17024400 above the pair at 4377204000.
      threshold = new TimeZoneThreshold(4394228400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15026400 above the CET boundary 4394228400.
      threshold = new TimeZoneThreshold(4409254800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 4409258400 minus 4409254800 is 3600, the usual pair spacing.
      threshold = new TimeZoneThreshold(4409258400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 8805600 above the pair, the shortest CEST span in the table.
      threshold = new TimeZoneThreshold(4418064000, offsetList);
      thresholdList.Add(threshold);

      // Two CET-only entries follow each other here. The second one leaves the offset at 3600, so
      // moving from 4418064000 to 4425591600 changes the entry but not the offset.
      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 7527600 above the CET boundary 4418064000.
      threshold = new TimeZoneThreshold(4425591600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above the CET boundary 4425591600. Here a long run of regular cycles begins.
      threshold = new TimeZoneThreshold(4441312800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4441316400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 15724800 above the pair at 4441316400. In the run that starts here, the gap from CET to
      // the next lone CEST entry is 15721200, and from pair to CET it is 15724800.
      threshold = new TimeZoneThreshold(4457041200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(4472762400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // Pair at 4472766000, 3600 above 4472762400. The next CET boundary is 15724800 higher.
      threshold = new TimeZoneThreshold(4472766000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4488490800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above the CET boundary 4488490800. From one CET entry to the next is 31449600
      // (4488490800 minus 4457041200).
      threshold = new TimeZoneThreshold(4504212000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4504215600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 15724800 above the pair at 4504215600.
      threshold = new TimeZoneThreshold(4519940400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 16326000 above the CET boundary 4519940400. This breaks the 15721200 pattern once, so this
      // CET-to-CET distance is 32054400.
      threshold = new TimeZoneThreshold(4536266400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4536270000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 15724800 above the pair at 4536270000.
      threshold = new TimeZoneThreshold(4551994800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above the CET boundary 4551994800, back in the regular pattern.
      threshold = new TimeZoneThreshold(4567716000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4567719600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4583444400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above 4583444400.
      threshold = new TimeZoneThreshold(4599165600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4599169200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4614894000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above 4614894000.
      threshold = new TimeZoneThreshold(4630615200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4630618800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4646343600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above 4646343600.
      threshold = new TimeZoneThreshold(4662064800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4662068400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4677793200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above 4677793200.
      threshold = new TimeZoneThreshold(4693514400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4693518000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 15724800 above the pair at 4693518000.
      threshold = new TimeZoneThreshold(4709242800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 16326000 above the CET boundary 4709242800, matching the break at 4536266400.
      threshold = new TimeZoneThreshold(4725568800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4725572400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 15724800 above the pair at 4725572400.
      threshold = new TimeZoneThreshold(4741297200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above 4741297200.
      threshold = new TimeZoneThreshold(4757018400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4757022000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4772746800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above 4772746800.
      threshold = new TimeZoneThreshold(4788468000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4788471600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4804196400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above 4804196400.
      threshold = new TimeZoneThreshold(4819917600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4819921200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4835646000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above 4835646000.
      threshold = new TimeZoneThreshold(4851367200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4851370800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4867095600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 15721200 above 4867095600.
      threshold = new TimeZoneThreshold(4882816800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4882820400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 16329600 above the pair at 4882820400. After this entry the spans change to a longer CET
      // span and a shorter CEST span.
      threshold = new TimeZoneThreshold(4899150000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above the CET boundary 4899150000.
      threshold = new TimeZoneThreshold(4917290400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4917294000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 13305600 above the pair at 4917294000. The lone CEST boundary 4917290400 to this CET
      // boundary is 13309200, 3600 more.
      threshold = new TimeZoneThreshold(4930599600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above the CET boundary 4930599600. With the 13309200 from lone CEST to CET, this
      // totals 31449600 from 4917290400 to 4948740000.
      threshold = new TimeZoneThreshold(4948740000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4948743600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4962049200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above 4962049200.
      threshold = new TimeZoneThreshold(4980189600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(4980193200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 13305600 above the pair at 4980193200.
      threshold = new TimeZoneThreshold(4993498800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above the CET boundary 4993498800. Adding the 12704400 from this lone CEST entry
      // to the next CET entry gives 31449600 between CET entries.
      threshold = new TimeZoneThreshold(5012244000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5012247600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 12700800 above the pair at 5012247600. That is 3600 less than the 12704400 measured from
      // the lone CEST entry.
      threshold = new TimeZoneThreshold(5024948400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5024948400. The gap alternates between 18745200 and 18140400, with a
      // matching 12700800 or 13305600 after the pair.
      threshold = new TimeZoneThreshold(5043693600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5043697200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 12700800 above the pair at 5043697200.
      threshold = new TimeZoneThreshold(5056398000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above the CET boundary 5056398000.
      threshold = new TimeZoneThreshold(5075143200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5075146800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 13305600 above the pair at 5075146800, making this CET-to-CET distance 32054400
      // (5088452400 minus 5056398000).
      threshold = new TimeZoneThreshold(5088452400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above 5088452400.
      threshold = new TimeZoneThreshold(5106592800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5106596400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5119902000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5138042400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5138046000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5151351600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5151351600.
      threshold = new TimeZoneThreshold(5170096800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5170100400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5182801200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5201546400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5201550000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5214250800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5214250800.
      threshold = new TimeZoneThreshold(5232996000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5232999600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5245700400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5245700400.
      threshold = new TimeZoneThreshold(5264445600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5264449200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 13305600 above the pair at 5264449200.
      threshold = new TimeZoneThreshold(5277754800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above 5277754800.
      threshold = new TimeZoneThreshold(5295895200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5295898800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5309204400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5327344800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5327348400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5340654000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5340654000.
      threshold = new TimeZoneThreshold(5359399200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5359402800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5372103600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5390848800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5390852400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5403553200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5403553200.
      threshold = new TimeZoneThreshold(5422298400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5422302000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5435607600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5453748000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5453751600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5467057200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above 5467057200.
      threshold = new TimeZoneThreshold(5485197600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5485201200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 13305600 above the pair at 5485201200.
      threshold = new TimeZoneThreshold(5498506800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5516647200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5516650800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5529956400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5529956400.
      threshold = new TimeZoneThreshold(5548701600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5548705200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5561406000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5580151200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5580154800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5592855600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5592855600.
      threshold = new TimeZoneThreshold(5611600800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5611604400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 13305600 above the pair at 5611604400.
      threshold = new TimeZoneThreshold(5624910000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5643050400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5643054000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5656359600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above 5656359600.
      threshold = new TimeZoneThreshold(5674500000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5674503600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5687809200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5706554400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5706558000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5719258800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5719258800.
      threshold = new TimeZoneThreshold(5738004000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5738007600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5750708400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5769453600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5769457200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5782762800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above 5782762800.
      threshold = new TimeZoneThreshold(5800903200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5800906800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5814212400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5832352800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5832356400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5845662000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above 5845662000.
      threshold = new TimeZoneThreshold(5863802400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5863806000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5877111600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5895856800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5895860400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5908561200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 5908561200.
      threshold = new TimeZoneThreshold(5927306400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5927310000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 12700800 above the pair at 5927310000.
      threshold = new TimeZoneThreshold(5940010800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(5958756000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5958759600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5972065200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above 5972065200.
      threshold = new TimeZoneThreshold(5990205600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(5990209200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6003514800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(6021655200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6021658800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6034964400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 6034964400.
      threshold = new TimeZoneThreshold(6053709600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6053713200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6066414000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 6066414000.
      threshold = new TimeZoneThreshold(6085159200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6085162800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6097863600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18745200 above 6097863600.
      threshold = new TimeZoneThreshold(6116608800, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6116612400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // 12700800 above the pair at 6116612400.
      threshold = new TimeZoneThreshold(6129313200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      threshold = new TimeZoneThreshold(6148058400, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6148062000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6161367600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above 6161367600.
      threshold = new TimeZoneThreshold(6179508000, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6179511600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      threshold = new TimeZoneThreshold(6192817200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      // 18140400 above the CET boundary 6192817200. This is the last lone CEST entry in the table.
      threshold = new TimeZoneThreshold(6210957600, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(7200, @"CEST"));
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // The last pair, 3600 above 6210957600.
      threshold = new TimeZoneThreshold(6210961200, offsetList);
      thresholdList.Add(threshold);

      offsetList = new List<ITimeZoneOffset>();
      offsetList.Add(new TimeZoneOffset(3600, @"CET"));
      // The final entry, 5864400 above the last pair, far shorter than the usual pair-to-CET span.
      // No entry follows it, so the table records no change beyond 6216825600, and CET is the last
      // offset it lists.
      threshold = new TimeZoneThreshold(6216825600, offsetList);
      thresholdList.Add(threshold);

      // Wraps the filled list in a read-only view. Callers can read the thresholds in the order
      // added but cannot add, remove or replace entries through the returned collection.
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholdList);
    }
  }
}
