// This file is auto-generated
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
   /// <summary>
   /// Converts instants between universal time and one zone's wall clock by comparing DateTime tick
   /// counts against hard-coded change points, and publishes the same change points as two lists of
   /// thresholds. UtcToLocal, LocalToUtc and GetNextDSTChange each walk a nested if/else tree of
   /// ascending tick bounds and return from the first bound the input lies below, so they share no
   /// state and need no call order. The one exception is GetNextDSTChange, which first sends
   /// non-UTC input through LocalToUtc. The two threshold lists and the info object are built on
   /// first request and cached in fields, each behind its own lock. The tick bounds of the three
   /// methods and the seconds values of the two lists describe the same changes, so any change to
   /// one has to be made in all of them.
   /// </summary>
   internal sealed class Converter196 : ITimeConverter, ITimeZoneThresholdInfoProvider
   {
      #region Private Fields

      /// <summary>
      /// Cache for the list built by InitializeUtcThresholds. It stays null until GetUtcThresholds
      /// is first called, and that same collection is returned on every later call.
      /// </summary>
      private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
      /// <summary>
      /// Cache for InitializeLocalThresholds, filled the same way by GetLocalThresholds. It is
      /// independent of _utcThresholds, so asking for one list never builds the other.
      /// </summary>
      private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

      /// <summary>
      /// Created on the first read of ThresholdInfo and handed back on all later reads. Its
      /// constructor receives this converter, so it can only be built once the converter exists.
      /// </summary>
      private TimeZoneThresholdInfo _infoObj;

      /// <summary>
      /// Each cache has its own lock object, so a thread building the UTC list does not block a
      /// thread building the local list or the info object. The lock objects are private and
      /// readonly, so no outside code can take these locks or swap them.
      /// </summary>
      private readonly object _lockUtcObj = new object();
      /// <summary>
      /// Guards only the first fill of _localThresholds in GetLocalThresholds.
      /// </summary>
      private readonly object _lockLocalObj = new object();
      /// <summary>
      /// Guards only the creation of _infoObj in the ThresholdInfo getter.
      /// </summary>
      private readonly object _lockInfoObj = new object();

      #endregion

      #region Public Properties

      /// <summary>
      /// A fixed identifier string. The parentheses around the literal change nothing, and each
      /// call returns an equal value.
      /// </summary>
      public string TimeZoneId => ("196");

      /// <summary>
      /// The zone name as a constant string. None of the conversion methods read it, so changing it
      /// moves no bound or offset.
      /// </summary>
      public string TimeZoneName => ("Australia/Currie");

      #endregion

      #region ITimeConverter

      /// <summary>
      /// Maps a universal instant to this zone's wall clock by adding the offset of the range that
      /// holds it. That offset is 345280000000 ticks (34528 s, the LMT offset also used in the
      /// threshold lists), 360000000000 ticks (10 h) or 396000000000 ticks (11 h). Only Ticks is
      /// read, so a Local or Unspecified argument is treated as universal without any check, and
      /// the result always carries DateTimeKind.Unspecified. If ticks lie within the added offset
      /// of DateTime.MaxValue, the DateTime constructor throws ArgumentOutOfRangeException.
      /// </summary>
      DateTime ITimeConverter.UtcToLocal(DateTime utc)
      {
         // Every comparison below uses this copy. The bounds are raw tick counts, so no calendar
         // arithmetic and no system time zone lookup happens at run time.
         long ticks = utc.Ticks;
         // Splits the search at 635794848000000000. The earlier side holds groups of ten branches
         // followed by single branches; the later side continues after this block. As with every
         // test here, the comparison is strict, so an instant exactly on a bound gets the offset
         // of the range that starts there. Example: ticks equal to 635794848000000000 skip this
         // block, pass the test against 635952096000000000 further down and are returned with 11 h
         // added.
         if (ticks < 635794848000000000L)
         {
            // Covers everything below 613223676000000000: the LMT range and the first, irregular
            // changes. The bounds here are not evenly spaced. For example, 604657044000000000
            // minus 604550880000000000 is 106164000000000 ticks, about 123 days, while
            // 612594684000000000 minus 612519552000000000 is 75132000000000 ticks, about 87 days.
            // Each bound has to be stored explicitly; none can be derived from a fixed step.
            if (ticks < 613223676000000000L)
            {
               // Instants before the first change get the 34528 s offset; 597898022720000000 is
               // the UTC list value 1725114272 written in ticks. Example: one second earlier,
               // 597898022710000000, becomes 597898367990000000. At the bound itself the next
               // branch adds 10 h instead, giving 597898382720000000, so the wall clock jumps
               // forward by 14720000000 ticks, which is 1472 s (36000 minus 34528).
               if (ticks < 597898022720000000L)
                  return new DateTime(ticks + 345280000000L, DateTimeKind.Unspecified);    // 1725150272[] LMT/LMT
               else if (ticks < 604550880000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 2390439600[+10:00] AEST/AEST
               else if (ticks < 604657044000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 2401056000[+11:00] AEDT
               else if (ticks < 604702044000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 2401667008[+11:00] AEST/AEDT
               else if (ticks < 612519552000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 2405556000[+10:00] AEST
               else if (ticks < 612594684000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 3187306800[+11:00] AEDT
               else if (ticks < 612751968000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 3194820000[+10:00] AEDT/AEST
               else if (ticks < 612909180000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 3210548400[+11:00] AEDT
               else if (ticks < 613072512000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 3226269600[+10:00] AEST/AEDT
               else
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 3242602800[+11:00] AEDT
            }
            else if (ticks < 623190816000000000L)
            {
               // This group covers [613223676000000000, 623190816000000000) and starts with two 10
               // h branches in a row. The bound 621827352000000000 separates two ranges that use
               // the same offset, matching the consecutive 36000 s entries 4118047200 and
               // 4128595200 of InitializeUtcThresholds. Such a bound changes nothing in the
               // result, and GetNextDSTChange never returns it. From 621932832000000000 on, the
               // group alternates between 11 h and 10 h.
               if (ticks < 621827352000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4128634800[+10:00] AEST/AEST
               else if (ticks < 621932832000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4138916400[+10:00] AEST
               else if (ticks < 622035648000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4160084400[+11:00] AEDT
               else if (ticks < 622247328000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4170970800[+10:00] AEST/AEST
               else if (ticks < 622356192000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4191534000[+11:00] AEDT
               else if (ticks < 622561824000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4202420400[+10:00] AEST/AEDT
               else if (ticks < 622670688000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4222983600[+11:00] AEDT
               else if (ticks < 622876320000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4233870000[+10:00] AEST/AEDT
               else if (ticks < 622985184000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4254433200[+11:00] AEDT
               else
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4265924400[+10:00] AEST
            }
            else if (ticks < 624769344000000000L)
            {
               // From 623190816000000000 up to 624769344000000000 the branches alternate between
               // 11 h and 10 h, and each bound is one entry of the UTC list; 623305728000000000,
               // for example, is 4265884800 there. The daylight ranges are shorter:
               // 623305728000000000 minus 623190816000000000 is 114912000000000 ticks, 133 days,
               // against 205632000000000 ticks, 238 days, for the standard range after it.
               if (ticks < 623305728000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4286487600[+11:00] AEDT
               else if (ticks < 623511360000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4297374000[+10:00] AEST/AEDT
               else if (ticks < 623620224000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4317937200[+11:00] AEDT
               else if (ticks < 623825856000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4328823600[+10:00] AEST/AEDT
               else if (ticks < 623934720000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4349386800[+11:00] AEDT
               else if (ticks < 624140352000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4360273200[+10:00] AEST/AEDT
               else if (ticks < 624249216000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4380836400[+11:00] AEDT
               else if (ticks < 624454848000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4391722800[+10:00] AEST/AEDT
               else if (ticks < 624563712000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4412286000[+11:00] AEDT
               else
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4423172400[+10:00] AEST
            }
            else if (ticks < 626347872000000000L)
            {
               // Covers 624769344000000000 up to 626347872000000000, which are the UTC list values
               // 4412246400 and 4570099200. The spacing changes inside the group. The standard
               // range from 624878208000000000 to 625083840000000000 lasts 205632000000000 ticks
               // (238 days), while the one from 625216896000000000 to 625404384000000000 lasts
               // 187488000000000 ticks (217 days).
               if (ticks < 624878208000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4443735600[+11:00] AEDT
               else if (ticks < 625083840000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4457041200[+10:00] AEST/AEDT
               else if (ticks < 625216896000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4475790000[+11:00] AEDT
               else if (ticks < 625404384000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4488490800[+10:00] AEST/AEDT
               else if (ticks < 625531392000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4507239600[+11:00] AEDT
               else if (ticks < 625718880000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4518126000[+10:00] AEST/AEDT
               else if (ticks < 625827744000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4538689200[+11:00] AEDT
               else if (ticks < 626033376000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4549575600[+10:00] AEST/AEDT
               else if (ticks < 626142240000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4570138800[+11:00] AEDT
               else
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4581025200[+10:00] AEST/AEDT
            }
            else if (ticks < 627926400000000000L)
            {
               // Covers up to 627926400000000000, the UTC list value 4727952000. The ranges keep
               // alternating here. A new change point has to be added at the matching bound in
               // this method, at its two local bounds in LocalToUtc, in GetNextDSTChange and in
               // both threshold lists, or the methods will disagree.
               if (ticks < 626456736000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4613684400[+11:00] AEDT
               else if (ticks < 626656320000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4633038000[+10:00] AEST
               else if (ticks < 626783328000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4645738800[+11:00] AEDT
               else if (ticks < 626976864000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4665092400[+10:00] AEST
               else if (ticks < 627103872000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4677188400[+11:00] AEDT
               else if (ticks < 627297408000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4696542000[+10:00] AEST
               else if (ticks < 627418368000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4708638000[+11:00] AEDT
               else if (ticks < 627611904000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4727991600[+10:00] AEST
               else if (ticks < 627732864000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4741297200[+11:00] AEDT
               else
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4757626800[+10:00] AEST
            }
            else if (ticks < 629480736000000000L)
            {
               // Covers up to 629480736000000000 (4883385600 in the UTC list). Here the standard
               // ranges last 163296000000000 ticks, 189 days; for example, 628222752000000000
               // minus 628059456000000000. The daylight ranges last 151200000000000 ticks, 175
               // days; for example, 628373952000000000 minus 628222752000000000.
               if (ticks < 628059456000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4772743200[+11:00] AEDT
               else if (ticks < 628222752000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4789076400[+10:00] AEST
               else if (ticks < 628373952000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4804196400[+11:00] AEDT
               else if (ticks < 628537248000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4820526000[+10:00] AEST
               else if (ticks < 628688448000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4835646000[+11:00] AEDT
               else if (ticks < 628851744000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4851975600[+10:00] AEST
               else if (ticks < 629002944000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4867095600[+11:00] AEDT
               else if (ticks < 629166240000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4883425200[+10:00] AEST
               else if (ticks < 629317440000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4899150000[+11:00] AEDT
               else
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4915479600[+10:00] AEST
            }
            else if (ticks < 631029024000000000L)
            {
               // Covers up to 631029024000000000, the UTC list value 5038214400. Its final else is
               // a short standard range: 631029024000000000 minus 630895968000000000 is
               // 133056000000000 ticks, 154 days. It is followed by a daylight range of
               // 181440000000000 ticks, 210 days, at the start of the next group.
               if (ticks < 629637984000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4930596000[+11:00] AEDT
               else if (ticks < 629801280000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4946929200[+10:00] AEST/AEDT
               else if (ticks < 629952480000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4962045600[+11:00] AEDT
               else if (ticks < 630115776000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 4978378800[+10:00] AEST/AEDT
               else if (ticks < 630266976000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 4993495200[+11:00] AEDT
               else if (ticks < 630430272000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5009828400[+10:00] AEST/AEDT
               else if (ticks < 630581472000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5024944800[+11:00] AEDT
               else if (ticks < 630744768000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5038254000[+10:00] AEST/AEDT
               else if (ticks < 630895968000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5056394400[+11:00] AEDT
               else
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5073332400[+10:00] AEST
            }
            else if (ticks < 632637792000000000L)
            {
               // Covers up to 632637792000000000 (5199091200 in the UTC list). After the 210-day
               // daylight range comes a standard range of 169344000000000 ticks (196 days). From
               // 631379808000000000 on, ranges of 175 and 189 days alternate to the end of the
               // group.
               if (ticks < 631210464000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5088448800[+11:00] AEDT
               else if (ticks < 631379808000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5104782000[+10:00] AEST/AEDT
               else if (ticks < 631531008000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5119898400[+11:00] AEDT
               else if (ticks < 631694304000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5136231600[+10:00] AEST/AEDT
               else if (ticks < 631845504000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5151348000[+11:00] AEDT
               else if (ticks < 632008800000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5167681200[+10:00] AEST/AEDT
               else if (ticks < 632160000000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5182797600[+11:00] AEDT
               else if (ticks < 632323296000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5199130800[+10:00] AEST/AEDT
               else if (ticks < 632474496000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5214852000[+11:00] AEDT
               else
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5230580400[+10:00] AEST
            }
            else if (ticks < 634216320000000000L)
            {
               // Covers up to 634216320000000000 (5356944000 in the UTC list). From
               // 633272832000000000 on, each range in this group lasts 157248000000000 ticks, 182
               // days; for example, 633430080000000000 minus 633272832000000000.
               if (ticks < 632795040000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5245696800[+11:00] AEDT
               else if (ticks < 632952288000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5262634800[+10:00] AEST/AEDT
               else if (ticks < 633103488000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5278356000[+11:00] AEDT
               else if (ticks < 633272832000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5294084400[+10:00] AEST/AEDT
               else if (ticks < 633430080000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5309805600[+11:00] AEDT
               else if (ticks < 633587328000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5325534000[+10:00] AEST/AEDT
               else if (ticks < 633744576000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5341255200[+11:00] AEDT
               else if (ticks < 633901824000000000L)
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5356983600[+10:00] AEST/AEDT
               else if (ticks < 634059072000000000L)
                  return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);    // 5372704800[+11:00] AEDT
               else
                  return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);    // 5388433200[+10:00] AEST
            }
            else if (ticks < 634373568000000000L)
            {
               // Past the last group of the first block, the remaining ranges are tested one bound
               // at a time. [634216320000000000, 634373568000000000) gets 11 h. Grouping affects
               // only how many comparisons run; the bound values alone decide the offset.
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5404154400[+11:00] AEDT
            }
            else if (ticks < 634530816000000000L)
            {
               // Example: ticks 634400000000000000 fail the test above and pass this one, so they
               // come back as 634400360000000000, ten hours later on the wall clock.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5420487600[+10:00] AEST/AEDT
            }
            else if (ticks < 634688064000000000L)
            {
               // [634530816000000000, 634688064000000000) gets 11 h; this range also lasts
               // 157248000000000 ticks, 182 days.
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5436208800[+11:00] AEDT
            }
            else if (ticks < 634851360000000000L)
            {
               // [634688064000000000, 634851360000000000) lasts 163296000000000 ticks, 189 days, a
               // week longer than its 182-day neighbours. This is one reason each bound has to be
               // stored rather than derived from a fixed step.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5451937200[+10:00] AEST/AEDT
            }
            else if (ticks < 635008608000000000L)
            {
               // [634851360000000000, 635008608000000000) gets 11 h.
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5467658400[+11:00] AEDT
            }
            else if (ticks < 635165856000000000L)
            {
               // Example: ticks 635100000000000000 are at least 635008608000000000 and below
               // 635165856000000000, so they get 10 h and become 635100360000000000.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5483386800[+10:00] AEST/AEDT
            }
            else if (ticks < 635323104000000000L)
            {
               // [635165856000000000, 635323104000000000) gets 11 h.
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5499108000[+11:00] AEDT
            }
            else if (ticks < 635480352000000000L)
            {
               // [635323104000000000, 635480352000000000) gets 10 h.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5514836400[+10:00] AEST/AEDT
            }
            else if (ticks < 635637600000000000L)
            {
               // [635480352000000000, 635637600000000000) gets 11 h. The upper bound is the UTC
               // list value 5499072000.
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5530557600[+11:00] AEDT
            }
            else
            {
               // Last range of the first top-level block, ending just below 635794848000000000. An
               // instant equal to that bound falls out of this block entirely and is handled by
               // the tests that follow.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5546286000[+10:00] AEST
            }
         }
         // Reached only when ticks are at least 635794848000000000, because every path in the
         // block above returns. The remaining search splits at 637373376000000000,
         // 638951904000000000, 640530432000000000 and 642108960000000000, and each of these
         // top-level steps covers ten ranges.
         if (ticks < 637373376000000000L)
         {
            // Inner tests for the first later block. Tick bounds divided by 10^7, minus
            // 58064688000, give the UTC list values. For example, the split bound
            // 635794848000000000 becomes 5514796800.
            if (ticks < 635952096000000000L)
            {
               // [635794848000000000, 635952096000000000) is the 11 h range that begins exactly at
               // the split bound.
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5562007200[+11:00] AEDT
            }
            else if (ticks < 636109344000000000L)
            {
               // [635952096000000000, 636109344000000000) gets 10 h; 636109344000000000 is
               // 5546246400 in the UTC list.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5577735600[+10:00] AEST/AEDT
            }
            else if (ticks < 636266592000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5593456800[+11:00] AEDT
            }
            else if (ticks < 636423840000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5609790000[+10:00] AEST/AEDT
            }
            else if (ticks < 636581088000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5625511200[+11:00] AEDT
            }
            else if (ticks < 636744384000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5641239600[+10:00] AEST/AEDT
            }
            else if (ticks < 636901632000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5656960800[+11:00] AEDT
            }
            else if (ticks < 637058880000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5672689200[+10:00] AEST/AEDT
            }
            else if (ticks < 637216128000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5688410400[+11:00] AEDT
            }
            else
            {
               // The else covers [637216128000000000, 637373376000000000) with 10 h, up to the
               // outer bound of this step.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5704138800[+10:00] AEST
            }
         }
         else if (ticks < 638951904000000000L)
         {
            // Covers [637373376000000000, 638951904000000000). Example: ticks 638000000000000000
            // are not below 637845120000000000 but are below 638002368000000000, so they get 10 h
            // and become 638000360000000000.
            if (ticks < 637530624000000000L)
            {
               // [637373376000000000, 637530624000000000) gets 11 h.
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5719860000[+11:00] AEDT
            }
            else if (ticks < 637687872000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5735588400[+10:00] AEST/AEDT
            }
            else if (ticks < 637845120000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5751309600[+11:00] AEDT
            }
            else if (ticks < 638002368000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5767038000[+10:00] AEST/AEDT
            }
            else if (ticks < 638159616000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5783364000[+11:00] AEDT
            }
            else if (ticks < 638316864000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5799092400[+10:00] AEST/AEDT
            }
            else if (ticks < 638480160000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5814813600[+11:00] AEDT
            }
            else if (ticks < 638637408000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5830542000[+10:00] AEST/AEDT
            }
            else if (ticks < 638794656000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5846263200[+11:00] AEDT
            }
            else
            {
               // The else covers [638794656000000000, 638951904000000000) with 10 h.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5861991600[+10:00] AEST
            }
         }
         else if (ticks < 640530432000000000L)
         {
            // Covers [638951904000000000, 640530432000000000). The range [639895392000000000,
            // 640052640000000000) gets 11 h, and the range after it, ending at 640215936000000000,
            // lasts 163296000000000 ticks (189 days).
            if (ticks < 639109152000000000L)
            {
               // [638951904000000000, 639109152000000000) gets 11 h.
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5877712800[+11:00] AEDT
            }
            else if (ticks < 639266400000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5893441200[+10:00] AEST/AEDT
            }
            else if (ticks < 639423648000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5909162400[+11:00] AEDT
            }
            else if (ticks < 639580896000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5924890800[+10:00] AEST/AEDT
            }
            else if (ticks < 639738144000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5940612000[+11:00] AEDT
            }
            else if (ticks < 639895392000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5956945200[+10:00] AEST/AEDT
            }
            else if (ticks < 640052640000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 5972666400[+11:00] AEDT
            }
            else if (ticks < 640215936000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 5988394800[+10:00] AEST/AEDT
            }
            else if (ticks < 640373184000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 6004116000[+11:00] AEDT
            }
            else
            {
               // The else covers [640373184000000000, 640530432000000000) with 10 h.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 6019844400[+10:00] AEST
            }
         }
         else if (ticks < 642108960000000000L)
         {
            // Covers [640530432000000000, 642108960000000000), the last full group of ten ranges.
            // Its final else gives 10 h for [641945664000000000, 642108960000000000).
            if (ticks < 640687680000000000L)
            {
               // [640530432000000000, 640687680000000000) gets 11 h.
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 6035565600[+11:00] AEDT
            }
            else if (ticks < 640844928000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 6051294000[+10:00] AEST/AEDT
            }
            else if (ticks < 641002176000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 6067015200[+11:00] AEDT
            }
            else if (ticks < 641159424000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 6082743600[+10:00] AEST/AEDT
            }
            else if (ticks < 641316672000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 6098464800[+11:00] AEDT
            }
            else if (ticks < 641473920000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 6114193200[+10:00] AEST/AEDT
            }
            else if (ticks < 641631168000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 6129914400[+11:00] AEDT
            }
            else if (ticks < 641788416000000000L)
            {
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 6146247600[+10:00] AEST/AEDT
            }
            else if (ticks < 641945664000000000L)
            {
               return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);       // 6161968800[+11:00] AEDT
            }
            else
            {
               // The else covers [641945664000000000, 642108960000000000) with 10 h.
               return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);       // 6177697200[+10:00] AEST
            }
         }
         else if (ticks < 642266208000000000L)
         {
            // From 642108960000000000 the bounds are tested one at a time. [642108960000000000,
            // 642266208000000000) gets 11 h.
            return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);          // 6193418400[+11:00] AEDT
         }
         else if (ticks < 642423456000000000L)
         {
            // [642266208000000000, 642423456000000000) gets 10 h.
            return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);          // 6209146800[+10:00] AEST/AEDT
         }
         else if (ticks < 642580704000000000L)
         {
            // [642423456000000000, 642580704000000000) gets 11 h.
            return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);          // 6216825600[+11:00] AEDT
         }
         else if (ticks < 642737952000000000L)
         {
            // [642580704000000000, 642737952000000000) gets 10 h. 642737952000000000 is the last
            // bound this method tests and equals the UTC list value 6209107200.
            return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);          // 6225129600[+10:00] AEST
         }
         else
         {
            // Every instant from 642737952000000000 on gets 11 h. No later change is tested, so
            // this offset holds up to the overflow limit described at the method head.
            return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);          // 6245087400[+11:00] AEDT
         }
      }

      /// <summary>
      /// Converts a wall-clock reading of this zone to universal time by subtracting the offset of
      /// the local range that holds it. Only Ticks is read, so the argument's Kind is ignored, and
      /// the result is always DateTimeKind.Utc. Every bound here is a universal change instant from
      /// UtcToLocal plus either 360000000000 ticks (10 h) or 396000000000 ticks (11 h), so the two
      /// methods have to be edited together. Tests are strict, so a reading equal to a bound
      /// belongs to the later range. A result below zero ticks is clamped to DateTime.MinValue.
      /// </summary>
      DateTime ITimeConverter.LocalToUtc(DateTime local)
      {
         long ticks = local.Ticks;
         // Splits the readings at 630745164000000000. Tick bounds divided by 10^7, minus
         // 58064688000, give the values of InitializeLocalThresholds; 630745164000000000, for
         // example, becomes 5009828400. The split is placed on a local bound, so no range is cut
         // in two.
         if (ticks < 630745164000000000L)
         {
            // Covers readings below 612909540000000000 (3226266000 in the local list). Where two
            // branches in a row both subtract 11 h, as at 604702404000000000 and
            // 604702440000000000, the second one spans the 36000000000 ticks (one hour) that the
            // wall clock shows twice after a change from 11 h back to 10 h. The 11 h offset is
            // used there, so such a reading maps to the earlier of its two instants.
            if (ticks < 612909540000000000L)
            {
               // Readings below 597898382720000000 are taken as LMT. The LMT wall clock stopped at
               // 597898368000000000, so the 14720000000 ticks (1472 s) between that point and the
               // bound never appeared on the clock. They are still converted with 34528 s, and
               // converting the result back with UtcToLocal gives a reading 1472 s later. Later
               // branches start far above 396000000000 ticks, so only this branch can produce a
               // negative value.
               if (ticks < 597898382720000000L)
                  return new DateTime(Math.Max(ticks - 345280000000L, 0L), DateTimeKind.Utc);             // 1725150272[] LMT/LMT
               else if (ticks < 604551276000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 2390439600+10:00 AEST/AEST
               else if (ticks < 604657440000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 2401056000[+11:00] AEDT
               else if (ticks < 604702404000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 2401667008+11:00 AEST
               else if (ticks < 604702440000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 2401667008+11:00 AEDT
               else if (ticks < 612519948000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 2405556000+10:00 AEST
               else if (ticks < 612595044000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 3187306800[+11:00] AEDT
               else if (ticks < 612595080000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 3187306800+11:00 AEST
               else if (ticks < 612752364000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 3194820000+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 3210548400[+11:00] AEDT
            }
            else if (ticks < 622356552000000000L)
            {
               // Covers [612909540000000000, 622356552000000000). Example: the reading
               // 612909560000000000 lies in a repeated hour and maps to 612909164000000000. That
               // is below the UTC bound 612909180000000000, so UtcToLocal turns it back into the
               // same reading.
               if (ticks < 612909576000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 3210548400+11:00 AEST
               else if (ticks < 613072908000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 3226269600+10:00 AEST
               else if (ticks < 613224036000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 3242602800[+11:00] AEDT
               else if (ticks < 613224072000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 3242602800+11:00 AEST
               else if (ticks < 621827712000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4128634800+10:00 AEST
               else if (ticks < 621933228000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4138916400+10:00 AEST
               else if (ticks < 622036008000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4160084400[+11:00] AEDT
               else if (ticks < 622036044000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4160084400+11:00 AEST
               else if (ticks < 622247724000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4170970800+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4191534000[+11:00] AEDT
            }
            else if (ticks < 623306124000000000L)
            {
               // Covers up to 623306124000000000 (4265924400 in the local list). Its first branch
               // closes the repeated hour that began at 622356552000000000, which is 36000000000
               // ticks wide like the other such pairs in this method.
               if (ticks < 622356588000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4191534000+11:00 AEST
               else if (ticks < 622562220000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4202420400+10:00 AEST
               else if (ticks < 622671048000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4222983600[+11:00] AEDT
               else if (ticks < 622671084000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4222983600+11:00 AEST
               else if (ticks < 622876716000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4233870000+10:00 AEST
               else if (ticks < 622985544000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4254433200[+11:00] AEDT
               else if (ticks < 622985580000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4254433200+11:00 AEST
               else if (ticks < 623191212000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4265920800+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4286487600[+11:00] AEDT
            }
            else if (ticks < 624455244000000000L)
            {
               // Covers [623306124000000000, 624455244000000000). The first branch subtracts 10 h
               // up to 623511756000000000, which is 4286487600 in the local list. Readings from
               // 623511720000000000 up to that bound fall in the hour skipped when the offset rose
               // to 11 h, and they are still treated as standard time.
               if (ticks < 623511756000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4286487600+10:00 AEST
               else if (ticks < 623620584000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4297370400[+11:00] AEDT
               else if (ticks < 623620620000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4297374000+11:00 AEST
               else if (ticks < 623826252000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4317937200+10:00 AEST
               else if (ticks < 623935080000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4328820000[+11:00] AEDT
               else if (ticks < 623935116000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4328823600+11:00 AEST
               else if (ticks < 624140748000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4349386800+10:00 AEST
               else if (ticks < 624249576000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4360269600[+11:00] AEDT
               else if (ticks < 624249612000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4360273200+11:00 AEST
               else
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4380836400+10:00 AEST
            }
            else if (ticks < 625531752000000000L)
            {
               // Covers [624455244000000000, 625531752000000000). A change back to 10 h shows here
               // as a pair, such as 624564072000000000 and 624564108000000000. A change to 11 h is
               // a single bound, such as 624769740000000000, below which 10 h is subtracted and
               // from which 11 h is subtracted.
               if (ticks < 624564072000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4286487600[+11:00] AEDT
               else if (ticks < 624564108000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4286487600+11:00 AEST
               else if (ticks < 624769740000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4297374000+10:00 AEST
               else if (ticks < 624878568000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4317937200[+11:00] AEDT
               else if (ticks < 624878604000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4317937200+11:00 AEST
               else if (ticks < 625084236000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4328823600+10:00 AEST
               else if (ticks < 625217256000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4349386800[+11:00] AEDT
               else if (ticks < 625217292000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4349386800+11:00 AEST
               else if (ticks < 625404780000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4360273200+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4380836400[+11:00] AEDT
            }
            else if (ticks < 626457132000000000L)
            {
               // Covers [625531752000000000, 626457132000000000). The final else subtracts 11 h
               // all the way to the group bound, so it includes the repeated hour
               // [626457096000000000, 626457132000000000) without a separate branch. The result is
               // the same, because both halves of a pair subtract 11 h.
               if (ticks < 625531788000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4380836400+11:00 AEST
               else if (ticks < 625719276000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4391722800+10:00 AEST
               else if (ticks < 625828104000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4412286000[+11:00] AEDT
               else if (ticks < 625828140000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4412286000+11:00 AEST
               else if (ticks < 626033772000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4423172400+10:00 AEST
               else if (ticks < 626142600000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4443735600[+11:00] AEDT
               else if (ticks < 626142636000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4443735600+11:00 AEST
               else if (ticks < 626348268000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4457041200+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4475790000[+11:00] AEDT
            }
            else if (ticks < 627612300000000000L)
            {
               // Covers [626457132000000000, 627612300000000000), starting in standard time.
               // Example: the reading 627000000000000000 is at least 626977260000000000 and below
               // 627104232000000000, so 396000000000 is subtracted, giving 626999604000000000.
               if (ticks < 626656716000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4457041200+10:00 AEST
               else if (ticks < 626783688000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4475790000[+11:00] AEDT
               else if (ticks < 626783724000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4475790000+11:00 AEST
               else if (ticks < 626977260000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4488490800+10:00 AEST
               else if (ticks < 627104232000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4507239600[+11:00] AEDT
               else if (ticks < 627104268000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4507239600+11:00 AEST
               else if (ticks < 627297804000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4518126000+10:00 AEST
               else if (ticks < 627418728000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4538689200[+11:00] AEDT
               else if (ticks < 627418764000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4538689200+11:00 AEST
               else
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4549575600+10:00 AEST
            }
            else if (ticks < 628688808000000000L)
            {
               // Covers [627612300000000000, 628688808000000000). The upper bound is 4804192800 in
               // the local list, the start of a repeated hour, and the next group's first branch
               // closes that hour at 628688844000000000.
               if (ticks < 627733224000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4570138800[+11:00] AEDT
               else if (ticks < 627733260000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4570138800+11:00 AEST
               else if (ticks < 627926796000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4581025200+10:00 AEST
               else if (ticks < 628059816000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4600983600[+11:00] AEDT
               else if (ticks < 628059852000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4600983600+11:00 AEST
               else if (ticks < 628223148000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4613684400+10:00 AEST
               else if (ticks < 628374312000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4633038000[+11:00] AEDT
               else if (ticks < 628374348000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4633038000+11:00 AEST
               else if (ticks < 628537644000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4645738800+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4665092400[+11:00] AEDT
            }
            else if (ticks < 629638380000000000L)
            {
               // Covers up to 629638380000000000 (4899150000 in the local list). Its else
               // subtracts 11 h from 629481132000000000 onward and absorbs the repeated hour just
               // below the group bound.
               if (ticks < 628688844000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4665092400+11:00 AEST
               else if (ticks < 628852140000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4677188400+10:00 AEST
               else if (ticks < 629003304000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4696542000[+11:00] AEDT
               else if (ticks < 629003340000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4696542000+11:00 AEST
               else if (ticks < 629166636000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4708638000+10:00 AEST
               else if (ticks < 629317800000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4727991600[+11:00] AEDT
               else if (ticks < 629317836000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4727991600+11:00 AEST
               else if (ticks < 629481132000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4741297200+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4757626800[+11:00] AEDT
            }
            else if (ticks < 629801676000000000L)
            {
               // Single tests from here up to 630745164000000000. [629638380000000000,
               // 629801676000000000) subtracts 10 h.
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 4741297200+10:00 AEST
            }
            else if (ticks < 629952840000000000L)
            {
               // [629801676000000000, 629952840000000000) subtracts 11 h; the branch after it
               // completes a repeated hour pair.
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 4757626800[+11:00] AEDT
            }
            else if (ticks < 629952876000000000L)
            {
               // The second half of the pair: 629952876000000000 minus 629952840000000000 is
               // 36000000000 ticks. Readings in this hour occur twice on the wall clock and are
               // mapped to the earlier instant.
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 4757626800+11:00 AEST
            }
            else if (ticks < 630116172000000000L)
            {
               // [629952876000000000, 630116172000000000) is standard time and subtracts 10 h.
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 4772743200+10:00 AEST
            }
            else if (ticks < 630267336000000000L)
            {
               // [630116172000000000, 630267336000000000) subtracts 11 h; the next branch is the
               // one-hour tail of the same offset.
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 4789076400[+11:00] AEDT
            }
            else if (ticks < 630267372000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 4789076400+11:00 AEST
            }
            else if (ticks < 630430668000000000L)
            {
               // [630267372000000000, 630430668000000000) subtracts 10 h.
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 4804196400+10:00 AEST
            }
            else if (ticks < 630581832000000000L)
            {
               // [630430668000000000, 630581832000000000) subtracts 11 h, followed by its one-hour
               // repeated tail.
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 4820526000[+11:00] AEDT
            }
            else if (ticks < 630581868000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 4820526000+11:00 AEST
            }
            else
            {
               // Readings from 630581868000000000 up to the top-level bound 630745164000000000 are
               // standard time.
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 4835646000+10:00 AEST
            }
         }
         else if (ticks < 641317032000000000L)
         {
            // Covers [630745164000000000, 631845864000000000). The outer block from here to
            // 641317032000000000 uses nested groups of ten, like the first block.
            if (ticks < 631845864000000000L)
            {
               // First group of the second block. Example: the reading 631000000000000000 is not
               // below 630896364000000000 but is below 631029420000000000, so 10 h is subtracted,
               // giving 630999640000000000.
               if (ticks < 630896328000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4867095600[+11:00] AEDT
               else if (ticks < 630896364000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4867095600+11:00 AEST
               else if (ticks < 631029420000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4883425200+10:00 AEST
               else if (ticks < 631210824000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4899146400[+11:00] AEDT
               else if (ticks < 631210860000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4899146400+11:00 AEST
               else if (ticks < 631380204000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4915479600+10:00 AEST
               else if (ticks < 631531368000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4930596000[+11:00] AEDT
               else if (ticks < 631531404000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4930596000+11:00 AEST
               else if (ticks < 631694700000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4946929200+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4962045600[+11:00] AEDT
            }
            else if (ticks < 632795436000000000L)
            {
               // Covers [631845864000000000, 632795436000000000). The upper bound is 5214855600 in
               // the local list, the end of a repeated hour that begins 36000000000 ticks earlier.
               if (ticks < 631845900000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4894095600+11:00 AEST
               else if (ticks < 632009196000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 4978378800+10:00 AEST
               else if (ticks < 632160360000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4993495200[+11:00] AEDT
               else if (ticks < 632160396000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 4993495200+11:00 AEST
               else if (ticks < 632323692000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5009828400+10:00 AEST
               else if (ticks < 632474856000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5024944800[+11:00] AEDT
               else if (ticks < 632474892000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5024944800+11:00 AEST
               else if (ticks < 632638188000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5038254000+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5056394400[+11:00] AEDT
            }
            else if (ticks < 633902220000000000L)
            {
               // Covers up to 633902220000000000 (5325534000 in the local list). That bound marks
               // a change from 10 h to 11 h: readings just below it subtract 10 h, and readings at
               // it subtract 11 h.
               if (ticks < 632952684000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5073332400+10:00 AEST
               else if (ticks < 633103848000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5088448800[+11:00] AEDT
               else if (ticks < 633103884000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5088448800+11:00 AEST
               else if (ticks < 633273228000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5104782000+10:00 AEST
               else if (ticks < 633430440000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5119898400[+11:00] AEDT
               else if (ticks < 633430476000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5119898400+11:00 AEST
               else if (ticks < 633587724000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5136231600+10:00 AEST
               else if (ticks < 633744936000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5151348000[+11:00] AEDT
               else if (ticks < 633744972000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5151348000+11:00 AEST
               else
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5167681200+10:00 AEST
            }
            else if (ticks < 635008968000000000L)
            {
               // Covers [633902220000000000, 635008968000000000). The standard ranges here last
               // 157248000000000 ticks; for example, 634216716000000000 minus 634059468000000000.
               // This matches the 182-day ranges of UtcToLocal.
               if (ticks < 634059432000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5182797600[+11:00] AEDT
               else if (ticks < 634059468000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5182797600+11:00 AEST
               else if (ticks < 634216716000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5199130800+10:00 AEST
               else if (ticks < 634373928000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5214852000[+11:00] AEDT
               else if (ticks < 634373964000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5214852000+11:00 AEST
               else if (ticks < 634531212000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5230580400+10:00 AEST
               else if (ticks < 634688424000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5245696800[+11:00] AEDT
               else if (ticks < 634688460000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5245696800+11:00 AEST
               else if (ticks < 634851756000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5262634800+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5278356000[+11:00] AEDT
            }
            else if (ticks < 635952492000000000L)
            {
               // Covers up to 635952492000000000 (5530561200 in the local list). Within a pair,
               // the first branch ends 36000000000 ticks before the second; for example,
               // 635323464000000000 and 635323500000000000.
               if (ticks < 635009004000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5278356000+11:00 AEST
               else if (ticks < 635166252000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5294084400+10:00 AEST
               else if (ticks < 635323464000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5309805600[+11:00] AEDT
               else if (ticks < 635323500000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5309805600+11:00 AEST
               else if (ticks < 635480748000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5325534000+10:00 AEST
               else if (ticks < 635637960000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5341255200[+11:00] AEDT
               else if (ticks < 635637996000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5341255200+11:00 AEST
               else if (ticks < 635795244000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5356983600+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5372704800[+11:00] AEDT
            }
            else if (ticks < 637059276000000000L)
            {
               // Covers [635952492000000000, 637059276000000000). Example: the reading
               // 636266970000000000 lies between the pair bounds 636266952000000000 and
               // 636266988000000000. It is therefore taken as 11 h and maps to 636266574000000000,
               // which is below the UTC bound 636266592000000000.
               if (ticks < 636109740000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5388433200+10:00 AEST
               else if (ticks < 636266952000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5404154400[+11:00] AEDT
               else if (ticks < 636266988000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5404154400+11:00 AEST
               else if (ticks < 636424236000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5420487600+10:00 AEST
               else if (ticks < 636581448000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5436208800[+11:00] AEDT
               else if (ticks < 636581484000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5436208800+11:00 AEST
               else if (ticks < 636744780000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5451937200+10:00 AEST
               else if (ticks < 636901992000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5467658400[+11:00] AEDT
               else if (ticks < 636902028000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5467658400+11:00 AEST
               else
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5483386800+10:00 AEST
            }
            else if (ticks < 638159976000000000L)
            {
               // Covers up to 638159976000000000, which is 5751309600 in the local list. The
               // bounds of this group are values of InitializeLocalThresholds scaled to ticks; for
               // example, 637216488000000000 is 5656960800 there.
               if (ticks < 637216488000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5499108000[+11:00] AEDT
               else if (ticks < 637216524000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5499108000+11:00 AEST
               else if (ticks < 637373772000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5514836400+10:00 AEST
               else if (ticks < 637530984000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5530557600[+11:00] AEDT
               else if (ticks < 637531020000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5530557600+11:00 AEST
               else if (ticks < 637688268000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5546286000+10:00 AEST
               else if (ticks < 637845480000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5562007200[+11:00] AEDT
               else if (ticks < 637845516000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5562007200+11:00 AEST
               else if (ticks < 638002764000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5577735600+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5593456800[+11:00] AEDT
            }
            else if (ticks < 639109548000000000L)
            {
               // Covers [638159976000000000, 639109548000000000). The first branch finishes the
               // repeated hour whose start, 638159976000000000, closed the group before.
               if (ticks < 638160012000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5593456800+11:00 AEST
               else if (ticks < 638317260000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5609790000+10:00 AEST
               else if (ticks < 638480520000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5625511200[+11:00] AEDT
               else if (ticks < 638480556000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5625511200+11:00 AEST
               else if (ticks < 638637804000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5641239600+10:00 AEST
               else if (ticks < 638795016000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5656960800[+11:00] AEDT
               else if (ticks < 638795052000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5656960800+11:00 AEST
               else if (ticks < 638952300000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5672689200+10:00 AEST
               else
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5688410400[+11:00] AEDT
            }
            else if (ticks < 640216332000000000L)
            {
               // Covers up to 640216332000000000 (5956945200 in the local list). The else
               // subtracts 10 h for [640053036000000000, 640216332000000000), a range of
               // 163296000000000 ticks, the 189-day length also seen in UtcToLocal.
               if (ticks < 639266796000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5704138800+10:00 AEST
               else if (ticks < 639424008000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5719860000[+11:00] AEDT
               else if (ticks < 639424044000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5719860000+11:00 AEST
               else if (ticks < 639581292000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5735588400+10:00 AEST
               else if (ticks < 639738504000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5751309600[+11:00] AEDT
               else if (ticks < 639738540000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5751309600+11:00 AEST
               else if (ticks < 639895788000000000L)
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5767038000+10:00 AEST
               else if (ticks < 640053000000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5783364000[+11:00] AEDT
               else if (ticks < 640053036000000000L)
                  return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);             // 5783364000+11:00 AEST
               else
                  return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);             // 5799092400+10:00 AEST
            }
            else if (ticks < 640373544000000000L)
            {
               // Single tests for the rest of this block. [640216332000000000, 640373544000000000)
               // subtracts 11 h.
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5814813600[+11:00] AEDT
            }
            else if (ticks < 640373580000000000L)
            {
               // Together with the branch above, forms the repeated hour [640373544000000000,
               // 640373580000000000), which is 36000000000 ticks wide.
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5814813600+11:00 AEST
            }
            else if (ticks < 640530828000000000L)
            {
               // [640373580000000000, 640530828000000000) is standard time.
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 5830542000+10:00 AEST
            }
            else if (ticks < 640688040000000000L)
            {
               // [640530828000000000, 640688040000000000) subtracts 11 h, followed by its one-hour
               // repeated tail.
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5846263200[+11:00] AEDT
            }
            else if (ticks < 640688076000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5846263200+11:00 AEST
            }
            else if (ticks < 640845324000000000L)
            {
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 5861991600+10:00 AEST
            }
            else if (ticks < 641002536000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5877712800[+11:00] AEDT
            }
            else if (ticks < 641002572000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5877712800+11:00 AEST
            }
            else if (ticks < 641159820000000000L)
            {
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 5893441200+10:00 AEST
            }
            else
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5909162400[+11:00] AEDT
            }
         }
         else if (ticks < 642266604000000000L)
         {
            // Covers [641317032000000000, 642266604000000000). The first branch ends the repeated
            // hour that began at the outer bound 641317032000000000, 36000000000 ticks earlier.
            if (ticks < 641317068000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5909162400+11:00 AEST
            }
            else if (ticks < 641474316000000000L)
            {
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 5924890800+10:00 AEST
            }
            else if (ticks < 641631528000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5940612000[+11:00] AEDT
            }
            else if (ticks < 641631564000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5940612000+11:00 AEST
            }
            else if (ticks < 641788812000000000L)
            {
               // [641631564000000000, 641788812000000000) subtracts 10 h.
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 5956945200+10:00 AEST
            }
            else if (ticks < 641946024000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5972666400[+11:00] AEDT
            }
            else if (ticks < 641946060000000000L)
            {
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 5972666400+11:00 AEST
            }
            else if (ticks < 642109356000000000L)
            {
               return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                // 5988394800+10:00 AEST
            }
            else
            {
               // The else subtracts 11 h from 642109356000000000 up to the outer bound
               // 642266604000000000; the repeated hour just below that bound is included.
               return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                // 6004116000[+11:00] AEDT
            }
         }
         else if (ticks < 642423852000000000L)
         {
            // From 642266604000000000 the bounds are tested one at a time. [642266604000000000,
            // 642423852000000000) is standard time.
            return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                   // 6019844400+10:00 AEST
         }
         else if (ticks < 642581064000000000L)
         {
            // [642423852000000000, 642581064000000000) subtracts 11 h.
            return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                   // 6035565600[+11:00] AEDT
         }
         else if (ticks < 642581100000000000L)
         {
            // Completes the pair 642581064000000000 and 642581100000000000 that marks the last
            // repeated hour this method contains.
            return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                   // 6035565600+11:00 AEST
         }
         else if (ticks < 642738348000000000L)
         {
            // [642581100000000000, 642738348000000000) subtracts 10 h.
            return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);                   // 6051294000+10:00 AEST
         }
         else
         {
            // Every reading from 642738348000000000 on subtracts 11 h. This bound is 6209146800,
            // the next-to-last entry of InitializeLocalThresholds.
            return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);                   // 6067015200[+11:00] AEDT
         }
      }
       
      /// <summary>
      /// Returns a UTC change instant as DateTimeKind.Utc. For inputs below 642737952000000000 it
      /// is the first bound of UtcToLocal strictly above the input at which the offset actually
      /// changes. Bounds where the offset stays the same, such as 604657044000000000 and
      /// 621827352000000000, are left out, so the result can be later than the next bound of
      /// UtcToLocal. An input equal to a change instant gets the change after it.
      /// </summary>
      DateTime ITimeConverter.GetNextDSTChange(DateTime current)
      {
         // Any Kind other than Utc, Local included, is treated as a wall-clock reading of this
         // zone, not of the machine, and is converted with LocalToUtc first. A reading in a
         // repeated hour therefore starts the search from its earlier instant.
         if (current.Kind != DateTimeKind.Utc)
         {
            // Called through the interface because LocalToUtc is an explicit interface
            // implementation and cannot be called on this directly.
            current = ((ITimeConverter)this).LocalToUtc(current);
         }
         // From here ticks are universal and comparable with the UtcToLocal bounds.
         long ticks = current.Ticks;
         
         // First top-level split at 636109344000000000 (5546246400 in the UTC list). Most branches
         // return the bound they test against; the else of each group returns the group's own
         // upper bound.
         if (ticks < 636109344000000000L)
         {
            // Covers inputs below 621932832000000000. Its else handles everything from
            // 613223676000000000 on: the next bound of UtcToLocal, 621827352000000000, keeps 10 h
            // on both sides, so the method returns 621932832000000000 instead. Example: input
            // 615000000000000000 returns 621932832000000000.
            if (ticks < 621932832000000000L)
            {
               // The first answer is 597898022720000000, the end of LMT, for any earlier input,
               // DateTime.MinValue included. Inputs from that bound up to 604550880000000000 get
               // 604550880000000000. Inputs in the following 11 h stretch get 604702044000000000,
               // skipping the bound between two 11 h ranges.
               if (ticks < 597898022720000000L)
                  return new DateTime(597898022720000000L, DateTimeKind.Utc); // 597898022720000000
               else if (ticks < 604550880000000000L)
                  return new DateTime(604550880000000000L, DateTimeKind.Utc); // 604550880000000000
               else if (ticks < 604702044000000000L)
                  return new DateTime(604702044000000000L, DateTimeKind.Utc); // 604702044000000000
               else if (ticks < 612519552000000000L)
                  return new DateTime(612519552000000000L, DateTimeKind.Utc); // 612519552000000000
               else if (ticks < 612594684000000000L)
                  return new DateTime(612594684000000000L, DateTimeKind.Utc); // 612594684000000000
               else if (ticks < 612751968000000000L)
                  return new DateTime(612751968000000000L, DateTimeKind.Utc); // 612751968000000000
               else if (ticks < 612909180000000000L)
                  return new DateTime(612909180000000000L, DateTimeKind.Utc); // 612909180000000000
               else if (ticks < 613072512000000000L)
                  return new DateTime(613072512000000000L, DateTimeKind.Utc); // 613072512000000000
               else if (ticks < 613223676000000000L)
                  return new DateTime(613223676000000000L, DateTimeKind.Utc); // 613223676000000000
               else
                  return new DateTime(621932832000000000L, DateTimeKind.Utc); // 621932832000000000
            }
            else if (ticks < 623511360000000000L)
            {
               // Covers [621932832000000000, 623511360000000000). Example: input
               // 622100000000000000 is not below 622035648000000000 but is below
               // 622247328000000000, so 622247328000000000 is returned.
               if (ticks < 622035648000000000L)
                  return new DateTime(622035648000000000L, DateTimeKind.Utc); // 622035648000000000
               else if (ticks < 622247328000000000L)
                  return new DateTime(622247328000000000L, DateTimeKind.Utc); // 622247328000000000
               else if (ticks < 622356192000000000L)
                  return new DateTime(622356192000000000L, DateTimeKind.Utc); // 622356192000000000
               else if (ticks < 622561824000000000L)
                  return new DateTime(622561824000000000L, DateTimeKind.Utc); // 622561824000000000
               else if (ticks < 622670688000000000L)
                  return new DateTime(622670688000000000L, DateTimeKind.Utc); // 622670688000000000
               else if (ticks < 622876320000000000L)
                  return new DateTime(622876320000000000L, DateTimeKind.Utc); // 622876320000000000
               else if (ticks < 622985184000000000L)
                  return new DateTime(622985184000000000L, DateTimeKind.Utc); // 622985184000000000
               else if (ticks < 623190816000000000L)
                  return new DateTime(623190816000000000L, DateTimeKind.Utc); // 623190816000000000
               else if (ticks < 623305728000000000L)
                  return new DateTime(623305728000000000L, DateTimeKind.Utc); // 623305728000000000
               else
                  return new DateTime(623511360000000000L, DateTimeKind.Utc); // 623511360000000000
            }
            else if (ticks < 625083840000000000L)
            {
               // Covers [623511360000000000, 625083840000000000). The returned bounds alternate
               // between starts of 11 h ranges and starts of 10 h ranges; which kind a result
               // starts can only be read from UtcToLocal.
               if (ticks < 623620224000000000L)
                  return new DateTime(623620224000000000L, DateTimeKind.Utc); // 623620224000000000
               else if (ticks < 623825856000000000L)
                  return new DateTime(623825856000000000L, DateTimeKind.Utc); // 623825856000000000
               else if (ticks < 623934720000000000L)
                  return new DateTime(623934720000000000L, DateTimeKind.Utc); // 623934720000000000
               else if (ticks < 624140352000000000L)
                  return new DateTime(624140352000000000L, DateTimeKind.Utc); // 624140352000000000
               else if (ticks < 624249216000000000L)
                  return new DateTime(624249216000000000L, DateTimeKind.Utc); // 624249216000000000
               else if (ticks < 624454848000000000L)
                  return new DateTime(624454848000000000L, DateTimeKind.Utc); // 624454848000000000
               else if (ticks < 624563712000000000L)
                  return new DateTime(624563712000000000L, DateTimeKind.Utc); // 624563712000000000
               else if (ticks < 624769344000000000L)
                  return new DateTime(624769344000000000L, DateTimeKind.Utc); // 624769344000000000
               else if (ticks < 624878208000000000L)
                  return new DateTime(624878208000000000L, DateTimeKind.Utc); // 624878208000000000
               else
                  return new DateTime(625083840000000000L, DateTimeKind.Utc); // 625083840000000000
            }
            else if (ticks < 626656320000000000L)
            {
               // Covers [625083840000000000, 626656320000000000); the upper bound is 4600944000 in
               // the UTC list.
               if (ticks < 625216896000000000L)
                  return new DateTime(625216896000000000L, DateTimeKind.Utc); // 625216896000000000
               else if (ticks < 625404384000000000L)
                  return new DateTime(625404384000000000L, DateTimeKind.Utc); // 625404384000000000
               else if (ticks < 625531392000000000L)
                  return new DateTime(625531392000000000L, DateTimeKind.Utc); // 625531392000000000
               else if (ticks < 625718880000000000L)
                  return new DateTime(625718880000000000L, DateTimeKind.Utc); // 625718880000000000
               else if (ticks < 625827744000000000L)
                  return new DateTime(625827744000000000L, DateTimeKind.Utc); // 625827744000000000
               else if (ticks < 626033376000000000L)
                  return new DateTime(626033376000000000L, DateTimeKind.Utc); // 626033376000000000
               else if (ticks < 626142240000000000L)
                  return new DateTime(626142240000000000L, DateTimeKind.Utc); // 626142240000000000
               else if (ticks < 626347872000000000L)
                  return new DateTime(626347872000000000L, DateTimeKind.Utc); // 626347872000000000
               else if (ticks < 626456736000000000L)
                  return new DateTime(626456736000000000L, DateTimeKind.Utc); // 626456736000000000
               else
                  return new DateTime(626656320000000000L, DateTimeKind.Utc); // 626656320000000000
            }
            else if (ticks < 628222752000000000L)
            {
               // Covers up to 628222752000000000 (4789036800 in the UTC list). An input exactly at
               // 627297408000000000 does not get that value back but 627418368000000000, because
               // the comparison is strict.
               if (ticks < 626783328000000000L)
                  return new DateTime(626783328000000000L, DateTimeKind.Utc); // 626783328000000000
               else if (ticks < 626976864000000000L)
                  return new DateTime(626976864000000000L, DateTimeKind.Utc); // 626976864000000000
               else if (ticks < 627103872000000000L)
                  return new DateTime(627103872000000000L, DateTimeKind.Utc); // 627103872000000000
               else if (ticks < 627297408000000000L)
                  return new DateTime(627297408000000000L, DateTimeKind.Utc); // 627297408000000000
               else if (ticks < 627418368000000000L)
                  return new DateTime(627418368000000000L, DateTimeKind.Utc); // 627418368000000000
               else if (ticks < 627611904000000000L)
                  return new DateTime(627611904000000000L, DateTimeKind.Utc); // 627611904000000000
               else if (ticks < 627732864000000000L)
                  return new DateTime(627732864000000000L, DateTimeKind.Utc); // 627732864000000000
               else if (ticks < 627926400000000000L)
                  return new DateTime(627926400000000000L, DateTimeKind.Utc); // 627926400000000000
               else if (ticks < 628059456000000000L)
                  return new DateTime(628059456000000000L, DateTimeKind.Utc); // 628059456000000000
               else
                  return new DateTime(628222752000000000L, DateTimeKind.Utc); // 628222752000000000
            }
            else if (ticks < 629801280000000000L)
            {
               // Covers [628222752000000000, 629801280000000000). Consecutive results here are
               // 151200000000000 or 163296000000000 ticks apart, following the 175- and 189-day
               // ranges of UtcToLocal.
               if (ticks < 628373952000000000L)
                  return new DateTime(628373952000000000L, DateTimeKind.Utc); // 628373952000000000
               else if (ticks < 628537248000000000L)
                  return new DateTime(628537248000000000L, DateTimeKind.Utc); // 628537248000000000
               else if (ticks < 628688448000000000L)
                  return new DateTime(628688448000000000L, DateTimeKind.Utc); // 628688448000000000
               else if (ticks < 628851744000000000L)
                  return new DateTime(628851744000000000L, DateTimeKind.Utc); // 628851744000000000
               else if (ticks < 629002944000000000L)
                  return new DateTime(629002944000000000L, DateTimeKind.Utc); // 629002944000000000
               else if (ticks < 629166240000000000L)
                  return new DateTime(629166240000000000L, DateTimeKind.Utc); // 629166240000000000
               else if (ticks < 629317440000000000L)
                  return new DateTime(629317440000000000L, DateTimeKind.Utc); // 629317440000000000
               else if (ticks < 629480736000000000L)
                  return new DateTime(629480736000000000L, DateTimeKind.Utc); // 629480736000000000
               else if (ticks < 629637984000000000L)
                  return new DateTime(629637984000000000L, DateTimeKind.Utc); // 629637984000000000
               else
                  return new DateTime(629801280000000000L, DateTimeKind.Utc); // 629801280000000000
            }
            else if (ticks < 631379808000000000L)
            {
               // Covers up to 631379808000000000 (5104742400 in the UTC list). Between
               // 630895968000000000 and 631029024000000000 the results are only 133056000000000
               // ticks (154 days) apart.
               if (ticks < 629952480000000000L)
                  return new DateTime(629952480000000000L, DateTimeKind.Utc); // 629952480000000000
               else if (ticks < 630115776000000000L)
                  return new DateTime(630115776000000000L, DateTimeKind.Utc); // 630115776000000000
               else if (ticks < 630266976000000000L)
                  return new DateTime(630266976000000000L, DateTimeKind.Utc); // 630266976000000000
               else if (ticks < 630430272000000000L)
                  return new DateTime(630430272000000000L, DateTimeKind.Utc); // 630430272000000000
               else if (ticks < 630581472000000000L)
                  return new DateTime(630581472000000000L, DateTimeKind.Utc); // 630581472000000000
               else if (ticks < 630744768000000000L)
                  return new DateTime(630744768000000000L, DateTimeKind.Utc); // 630744768000000000
               else if (ticks < 630895968000000000L)
                  return new DateTime(630895968000000000L, DateTimeKind.Utc); // 630895968000000000
               else if (ticks < 631029024000000000L)
                  return new DateTime(631029024000000000L, DateTimeKind.Utc); // 631029024000000000
               else if (ticks < 631210464000000000L)
                  return new DateTime(631210464000000000L, DateTimeKind.Utc); // 631210464000000000
               else
                  return new DateTime(631379808000000000L, DateTimeKind.Utc); // 631379808000000000
            }
            else if (ticks < 632952288000000000L)
            {
               // Covers up to 632952288000000000 (5230540800 in the UTC list).
               if (ticks < 631531008000000000L)
                  return new DateTime(631531008000000000L, DateTimeKind.Utc); // 631531008000000000
               else if (ticks < 631694304000000000L)
                  return new DateTime(631694304000000000L, DateTimeKind.Utc); // 631694304000000000
               else if (ticks < 631845504000000000L)
                  return new DateTime(631845504000000000L, DateTimeKind.Utc); // 631845504000000000
               else if (ticks < 632008800000000000L)
                  return new DateTime(632008800000000000L, DateTimeKind.Utc); // 632008800000000000
               else if (ticks < 632160000000000000L)
                  return new DateTime(632160000000000000L, DateTimeKind.Utc); // 632160000000000000
               else if (ticks < 632323296000000000L)
                  return new DateTime(632323296000000000L, DateTimeKind.Utc); // 632323296000000000
               else if (ticks < 632474496000000000L)
                  return new DateTime(632474496000000000L, DateTimeKind.Utc); // 632474496000000000
               else if (ticks < 632637792000000000L)
                  return new DateTime(632637792000000000L, DateTimeKind.Utc); // 632637792000000000
               else if (ticks < 632795040000000000L)
                  return new DateTime(632795040000000000L, DateTimeKind.Utc); // 632795040000000000
               else
                  return new DateTime(632952288000000000L, DateTimeKind.Utc); // 632952288000000000
            }
            else if (ticks < 634530816000000000L)
            {
               // Covers up to 634530816000000000 (5388393600 in the UTC list). From
               // 633272832000000000 on, consecutive results are 157248000000000 ticks apart.
               if (ticks < 633103488000000000L)
                  return new DateTime(633103488000000000L, DateTimeKind.Utc); // 633103488000000000
               else if (ticks < 633272832000000000L)
                  return new DateTime(633272832000000000L, DateTimeKind.Utc); // 633272832000000000
               else if (ticks < 633430080000000000L)
                  return new DateTime(633430080000000000L, DateTimeKind.Utc); // 633430080000000000
               else if (ticks < 633587328000000000L)
                  return new DateTime(633587328000000000L, DateTimeKind.Utc); // 633587328000000000
               else if (ticks < 633744576000000000L)
                  return new DateTime(633744576000000000L, DateTimeKind.Utc); // 633744576000000000
               else if (ticks < 633901824000000000L)
                  return new DateTime(633901824000000000L, DateTimeKind.Utc); // 633901824000000000
               else if (ticks < 634059072000000000L)
                  return new DateTime(634059072000000000L, DateTimeKind.Utc); // 634059072000000000
               else if (ticks < 634216320000000000L)
                  return new DateTime(634216320000000000L, DateTimeKind.Utc); // 634216320000000000
               else if (ticks < 634373568000000000L)
                  return new DateTime(634373568000000000L, DateTimeKind.Utc); // 634373568000000000
               else
                  return new DateTime(634530816000000000L, DateTimeKind.Utc); // 634530816000000000
            }
            else if (ticks < 634688064000000000L)
            {
               // Past the grouped part of the first block, each remaining bound has its own test.
               // Input in [634530816000000000, 634688064000000000) returns 634688064000000000.
               return new DateTime(634688064000000000L, DateTimeKind.Utc); // 634688064000000000
            }
            else if (ticks < 634851360000000000L)
            {
               // Input in [634688064000000000, 634851360000000000) returns 634851360000000000,
               // 163296000000000 ticks after the previous answer.
               return new DateTime(634851360000000000L, DateTimeKind.Utc); // 634851360000000000
            }
            else if (ticks < 635008608000000000L)
            {
               // Input in [634851360000000000, 635008608000000000) returns 635008608000000000.
               return new DateTime(635008608000000000L, DateTimeKind.Utc); // 635008608000000000
            }
            else if (ticks < 635165856000000000L)
            {
               return new DateTime(635165856000000000L, DateTimeKind.Utc); // 635165856000000000
            }
            else if (ticks < 635323104000000000L)
            {
               return new DateTime(635323104000000000L, DateTimeKind.Utc); // 635323104000000000
            }
            else if (ticks < 635480352000000000L)
            {
               return new DateTime(635480352000000000L, DateTimeKind.Utc); // 635480352000000000
            }
            else if (ticks < 635637600000000000L)
            {
               return new DateTime(635637600000000000L, DateTimeKind.Utc); // 635637600000000000
            }
            else if (ticks < 635794848000000000L)
            {
               return new DateTime(635794848000000000L, DateTimeKind.Utc); // 635794848000000000
            }
            else if (ticks < 635952096000000000L)
            {
               return new DateTime(635952096000000000L, DateTimeKind.Utc); // 635952096000000000
            }
            else
            {
               // Last answer of the first block: inputs from 635952096000000000 up to
               // 636109344000000000 return the block's own split bound.
               return new DateTime(636109344000000000L, DateTimeKind.Utc); // 636109344000000000
            }
         }
         // Reached only from 636109344000000000 on, because every path above returns.
         if (ticks < 637687872000000000L)
         {
            // Covers [636109344000000000, 637687872000000000), one bound per test. Results here
            // are 157248000000000 ticks apart, except one pair that is 163296000000000 apart:
            // 636744384000000000 minus 636581088000000000.
            if (ticks < 636266592000000000L)
            {
               // Input in [636109344000000000, 636266592000000000) returns 636266592000000000.
               return new DateTime(636266592000000000L, DateTimeKind.Utc); // 636266592000000000
            }
            else if (ticks < 636423840000000000L)
            {
               return new DateTime(636423840000000000L, DateTimeKind.Utc); // 636423840000000000
            }
            else if (ticks < 636581088000000000L)
            {
               return new DateTime(636581088000000000L, DateTimeKind.Utc); // 636581088000000000
            }
            else if (ticks < 636744384000000000L)
            {
               return new DateTime(636744384000000000L, DateTimeKind.Utc); // 636744384000000000
            }
            else if (ticks < 636901632000000000L)
            {
               return new DateTime(636901632000000000L, DateTimeKind.Utc); // 636901632000000000
            }
            else if (ticks < 637058880000000000L)
            {
               return new DateTime(637058880000000000L, DateTimeKind.Utc); // 637058880000000000
            }
            else if (ticks < 637216128000000000L)
            {
               return new DateTime(637216128000000000L, DateTimeKind.Utc); // 637216128000000000
            }
            else if (ticks < 637373376000000000L)
            {
               return new DateTime(637373376000000000L, DateTimeKind.Utc); // 637373376000000000
            }
            else if (ticks < 637530624000000000L)
            {
               return new DateTime(637530624000000000L, DateTimeKind.Utc); // 637530624000000000
            }
            else
            {
               // Input in [637530624000000000, 637687872000000000) returns the step's upper bound
               // itself.
               return new DateTime(637687872000000000L, DateTimeKind.Utc); // 637687872000000000
            }
         }
         else if (ticks < 639266400000000000L)
         {
            // Covers [637687872000000000, 639266400000000000). Example: input 638400000000000000
            // is not below 638316864000000000 but is below 638480160000000000, so
            // 638480160000000000 is returned.
            if (ticks < 637845120000000000L)
            {
               // Input in [637687872000000000, 637845120000000000) returns 637845120000000000.
               return new DateTime(637845120000000000L, DateTimeKind.Utc); // 637845120000000000
            }
            else if (ticks < 638002368000000000L)
            {
               return new DateTime(638002368000000000L, DateTimeKind.Utc); // 638002368000000000
            }
            else if (ticks < 638159616000000000L)
            {
               return new DateTime(638159616000000000L, DateTimeKind.Utc); // 638159616000000000
            }
            else if (ticks < 638316864000000000L)
            {
               return new DateTime(638316864000000000L, DateTimeKind.Utc); // 638316864000000000
            }
            else if (ticks < 638480160000000000L)
            {
               return new DateTime(638480160000000000L, DateTimeKind.Utc); // 638480160000000000
            }
            else if (ticks < 638637408000000000L)
            {
               return new DateTime(638637408000000000L, DateTimeKind.Utc); // 638637408000000000
            }
            else if (ticks < 638794656000000000L)
            {
               return new DateTime(638794656000000000L, DateTimeKind.Utc); // 638794656000000000
            }
            else if (ticks < 638951904000000000L)
            {
               return new DateTime(638951904000000000L, DateTimeKind.Utc); // 638951904000000000
            }
            else if (ticks < 639109152000000000L)
            {
               return new DateTime(639109152000000000L, DateTimeKind.Utc); // 639109152000000000
            }
            else
            {
               // Input in [639109152000000000, 639266400000000000) returns 639266400000000000.
               return new DateTime(639266400000000000L, DateTimeKind.Utc); // 639266400000000000
            }
         }
         else if (ticks < 640844928000000000L)
         {
            // Covers [639266400000000000, 640844928000000000). No bound in this span separates two
            // ranges with equal offsets, so every UtcToLocal bound here is also an answer.
            if (ticks < 639423648000000000L)
            {
               // Input in [639266400000000000, 639423648000000000) returns 639423648000000000.
               return new DateTime(639423648000000000L, DateTimeKind.Utc); // 639423648000000000
            }
            else if (ticks < 639580896000000000L)
            {
               return new DateTime(639580896000000000L, DateTimeKind.Utc); // 639580896000000000
            }
            else if (ticks < 639738144000000000L)
            {
               return new DateTime(639738144000000000L, DateTimeKind.Utc); // 639738144000000000
            }
            else if (ticks < 639895392000000000L)
            {
               return new DateTime(639895392000000000L, DateTimeKind.Utc); // 639895392000000000
            }
            else if (ticks < 640052640000000000L)
            {
               return new DateTime(640052640000000000L, DateTimeKind.Utc); // 640052640000000000
            }
            else if (ticks < 640215936000000000L)
            {
               return new DateTime(640215936000000000L, DateTimeKind.Utc); // 640215936000000000
            }
            else if (ticks < 640373184000000000L)
            {
               return new DateTime(640373184000000000L, DateTimeKind.Utc); // 640373184000000000
            }
            else if (ticks < 640530432000000000L)
            {
               return new DateTime(640530432000000000L, DateTimeKind.Utc); // 640530432000000000
            }
            else if (ticks < 640687680000000000L)
            {
               return new DateTime(640687680000000000L, DateTimeKind.Utc); // 640687680000000000
            }
            else
            {
               // Input in [640687680000000000, 640844928000000000) returns 640844928000000000.
               return new DateTime(640844928000000000L, DateTimeKind.Utc); // 640844928000000000
            }
         }
         else if (ticks < 642423456000000000L)
         {
            // Covers up to 642423456000000000 (6177657600 in the UTC list).
            if (ticks < 641002176000000000L)
            {
               // Input in [640844928000000000, 641002176000000000) returns 641002176000000000.
               return new DateTime(641002176000000000L, DateTimeKind.Utc); // 641002176000000000
            }
            else if (ticks < 641159424000000000L)
            {
               return new DateTime(641159424000000000L, DateTimeKind.Utc); // 641159424000000000
            }
            else if (ticks < 641316672000000000L)
            {
               return new DateTime(641316672000000000L, DateTimeKind.Utc); // 641316672000000000
            }
            else if (ticks < 641473920000000000L)
            {
               return new DateTime(641473920000000000L, DateTimeKind.Utc); // 641473920000000000
            }
            else if (ticks < 641631168000000000L)
            {
               return new DateTime(641631168000000000L, DateTimeKind.Utc); // 641631168000000000
            }
            else if (ticks < 641788416000000000L)
            {
               return new DateTime(641788416000000000L, DateTimeKind.Utc); // 641788416000000000
            }
            else if (ticks < 641945664000000000L)
            {
               return new DateTime(641945664000000000L, DateTimeKind.Utc); // 641945664000000000
            }
            else if (ticks < 642108960000000000L)
            {
               return new DateTime(642108960000000000L, DateTimeKind.Utc); // 642108960000000000
            }
            else if (ticks < 642266208000000000L)
            {
               return new DateTime(642266208000000000L, DateTimeKind.Utc); // 642266208000000000
            }
            else
            {
               // Input in [642266208000000000, 642423456000000000) returns 642423456000000000.
               return new DateTime(642423456000000000L, DateTimeKind.Utc); // 642423456000000000
            }
         }
         else if (ticks < 642580704000000000L)
         {
            // Input in [642423456000000000, 642580704000000000) returns 642580704000000000, the
            // next-to-last bound of UtcToLocal.
            return new DateTime(642580704000000000L, DateTimeKind.Utc); // 642580704000000000
         }
         else if (ticks < 642737952000000000L)
         {
            // Input in [642580704000000000, 642737952000000000) returns 642737952000000000, the
            // last bound that UtcToLocal tests.
            return new DateTime(642737952000000000L, DateTimeKind.Utc); // 642737952000000000
         }
         else
         {
            // The final answer, 642814740000000000, is 6216786000 in the UTC list, that list's
            // last entry.
            return new DateTime(642814740000000000L, DateTimeKind.Utc); // 642814740000000000
         }
      }
       #endregion

      #region ITimeZoneThresholdInfoProvider

      /// <summary>
      /// Returns the cached UTC list and builds it on first use. The null test outside the lock
      /// lets later calls return without locking. The second test inside the lock stops a thread
      /// that waited on the lock from building the list again after another thread has filled it.
      /// </summary>
      IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
      {
         if (_utcThresholds == null)
         {
            // Taken only while the field is still null, so locking costs are paid around the first
            // fill.
            lock(_lockUtcObj)
            {
               // Rechecked because another thread may have filled the field between the first test
               // and acquiring the lock.
               if (_utcThresholds == null)
                  _utcThresholds = InitializeUtcThresholds();
            }
         }
         // After the first fill, every caller gets this same collection instance.
         return _utcThresholds;
      }

      /// <summary>
      /// Builds the UTC change list in ascending order. Each value is in seconds; multiplied by
      /// 10^7 and increased by 580646880000000000, it gives a tick bound of UtcToLocal. For
      /// example, 1725114272 gives 597898022720000000. Each entry carries the one offset that
      /// UtcToLocal uses just below that bound.
      /// </summary>
      private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
      {
          // Collects the entries. It is wrapped at the end and not kept anywhere else, so nothing
          // can change the returned collection through this list afterwards.
          var thresholds = new List<ITimeZoneThreshold>();

         // A fresh offsets list is made for each entry, so no two thresholds share one. Capacity
         // 1, because a universal instant has exactly one offset.
         List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>(1);
         // 34528 s is the same amount as the 345280000000 ticks that UtcToLocal adds below its
         // first bound.
         offsets.Add(new TimeZoneOffset(34528, "LMT"));
         // 1725114272 is the first UtcToLocal bound; the LMT offset is the one in force before it.
         ITimeZoneThreshold threshold = new TimeZoneThreshold(1725114272L, offsets);
         thresholds.Add(threshold);
         
         // From here the variable is reassigned for each entry. The list made for the previous
         // entry stays with the threshold that was already added.
         offsets = new List<ITimeZoneOffset>(1);
         // 36000 s equals 360000000000 ticks, the 10 h that UtcToLocal adds between
         // 597898022720000000 and 604550880000000000 (2390400000 here).
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(2390400000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         // 39600 s equals 396000000000 ticks, the 11 h that UtcToLocal adds just below
         // 604657044000000000 (2401016400 here).
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(2401016400L, offsets);
         thresholds.Add(threshold);
         
         // Second 39600 s entry in a row: between 2401016400 and 2405516400 the offset stays 39600
         // s, just as UtcToLocal adds 11 h on both sides of 604657044000000000.
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(2405516400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(3187267200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(3194780400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(3210508800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(3226230000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(3242563200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(3257679600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4118047200L, offsets);
         thresholds.Add(threshold);
         
         // Another repeat of the previous offset. 4118047200 and 4128595200 both carry 36000 s,
         // matching the two 10 h branches at the start of the UtcToLocal group that begins at
         // 613223676000000000.
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4128595200L, offsets);
         thresholds.Add(threshold);
         
         // From 4138876800 on, the entries alternate between 39600 s and 36000 s.
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4138876800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4160044800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4170931200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4191494400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4202380800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4222944000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4233830400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4254393600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4265884800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4286448000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4297334400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4317897600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4328784000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4349347200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4360233600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4380796800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4391683200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4412246400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4423132800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4443696000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4457001600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4475750400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4488451200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4507200000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4518086400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4538649600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4549536000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4570099200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4580985600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4600944000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4613644800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4632998400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4645699200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4665052800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4677148800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4696502400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4708598400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4727952000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4741257600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4757587200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4772707200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4789036800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4804156800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4820486400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4835606400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4851936000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4867056000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4883385600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4899110400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4915440000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4930560000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4946889600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4962009600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4978339200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4993459200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5009788800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5024908800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5038214400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5056358400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5073292800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5088412800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5104742400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5119862400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5136192000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5151312000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5167641600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5182761600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5199091200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5214816000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5230540800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5245660800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5262595200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5278320000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5294044800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5309769600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5325494400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5341219200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5356944000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5372668800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5388393600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5404118400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5420448000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5436172800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5451897600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5467622400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5483347200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5499072000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5514796800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5530521600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5546246400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5561971200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5577696000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5593420800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5609750400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5625475200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5641200000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5656924800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5672649600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5688374400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5704099200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5719824000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5735548800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5751273600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5766998400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5783328000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5799052800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5814777600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5830502400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5846227200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5861952000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5877676800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5893401600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5909126400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5924851200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5940576000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5956905600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5972630400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5988355200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6004080000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6019804800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6035529600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6051254400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6066979200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6082704000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6098428800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6114153600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6129878400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6146208000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6161932800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6177657600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6193382400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6209107200L, offsets);
         thresholds.Add(threshold);
         
         // Last UTC entry, 6216786000 with 39600 s. In ticks it is 642814740000000000, the value
         // that GetNextDSTChange returns from its final else.
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6216786000L, offsets);
         thresholds.Add(threshold);
         
         // Wraps the list without copying it, so callers get read-only access through
         // IReadOnlyList.
         return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
      }
      
      /// <summary>
      /// Same lazy, double-checked pattern as GetUtcThresholds, but with its own field and lock, so
      /// the two lists are built independently of each other.
      /// </summary>
      IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
      {
         if (_localThresholds == null)
         {
            // Serializes only the first build of the local list.
            lock(_lockLocalObj)
            {
               // Rechecked under the lock so two threads that both saw null do not each build a
               // list.
               if (_localThresholds == null)
                  _localThresholds = InitializeLocalThresholds();
            }
         }
         return _localThresholds;
      }

      /// <summary>
      /// Builds the wall-clock change list. Its values use the same seconds scale as the UTC list
      /// and match the bounds of LocalToUtc; 1725150272, for example, becomes 597898382720000000.
      /// Each value ends a range of readings, and its offsets are the ones that readings in that
      /// range can have. A value with two offsets ends an hour that the wall clock shows twice.
      /// </summary>
      private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
      {
          var thresholds = new List<ITimeZoneThreshold>();

         List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(34528, "LMT"));
         // 1725150272 is the UTC value 1725114272 plus 36000 s, the offset in force after the
         // change, not plus the LMT offset. The 1472 s of readings between the two results are
         // therefore counted as LMT here too.
         ITimeZoneThreshold threshold = new TimeZoneThreshold(1725150272L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         // 2390439600 is the UTC value 2390400000 plus 39600 s, the first reading after the clock
         // moved to 11 h. The hour before it never appeared on the clock, yet it lies inside this
         // 36000 s range.
         threshold = new TimeZoneThreshold(2390439600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         // 2401056000 is 2401016400 plus 39600 s. The offset is 39600 s on both sides of that UTC
         // change, so the readings there neither repeat nor skip.
         threshold = new TimeZoneThreshold(2401056000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         // 2405552400 is the UTC change 2405516400 plus 36000 s, the first reading at which both
         // 11 h and 10 h become possible.
         threshold = new TimeZoneThreshold(2405552400L, offsets);
         thresholds.Add(threshold);
         
         // Capacity 2: this entry lists both offsets, with 39600 s first, which is the 11 h that
         // LocalToUtc subtracts for readings in this range.
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         // 2405556000 is 2405516400 plus 39600 s, 3600 s after the previous value, so each reading
         // in [2405552400, 2405556000) corresponds to two instants.
         threshold = new TimeZoneThreshold(2405556000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         // Back to a single offset from 2405556000 to 3187306800. 3187306800 is 3187267200 plus
         // 39600 s, so this range includes the skipped hour before the next switch to 11 h.
         threshold = new TimeZoneThreshold(3187306800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         // 3194816400 (3194780400 plus 36000 s) and 3194820000 in the entry after it are the usual
         // shape for a change from 11 h to 10 h: a single-offset entry, then a two-offset entry
         // 3600 s later.
         threshold = new TimeZoneThreshold(3194816400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(3194820000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(3210548400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(3226266000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(3226269600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(3242602800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(3257715600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(3257719200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         // 4118083200 is 4118047200 plus 36000 s. The offset is 36000 s on both sides of that
         // change, so no repeated or skipped hour arises and no two-offset entry follows.
         threshold = new TimeZoneThreshold(4118083200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         // Second 36000 s entry in a row, 4128634800 = 4128595200 + 39600 s, where the next range
         // moves to 11 h.
         threshold = new TimeZoneThreshold(4128634800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4138912800L, offsets);
         thresholds.Add(threshold);
         
         // Two-offset entry that closes the repeated hour [4138912800, 4138916400), the 3600 s
         // after the single entry above.
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4138916400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4160084400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4170967200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4170970800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4191534000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4202416800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4202420400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4222983600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4233866400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4233870000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4254433200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4265920800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4265924400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4286487600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4297370400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4297374000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4317937200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4328820000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4328823600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4349386800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4360269600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4360273200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4380836400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4391719200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4391722800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4412286000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4423168800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4423172400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4443735600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4457037600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4457041200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4475790000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4488487200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4488490800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4507239600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4518122400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4518126000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4538689200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4549572000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4549575600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4570138800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4581021600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4581025200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4600983600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4613680800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4613684400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4633038000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4645735200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4645738800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4665092400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4677184800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4677188400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4696542000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4708634400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4708638000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4727991600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4741293600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4741297200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4757626800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4772743200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4772746800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4789076400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4804192800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4804196400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4820526000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4835642400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4835646000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4851975600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4867092000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4867095600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4883425200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4899146400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4899150000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4915479600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4930596000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4930599600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4946929200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4962045600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4962049200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4978378800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(4993495200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(4993498800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5009828400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5024944800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5024948400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5038254000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5056394400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5056398000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5073332400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5088448800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5088452400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5104782000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5119898400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5119902000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5136231600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5151348000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5151351600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5167681200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5182797600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5182801200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5199130800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5214852000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5214855600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5230580400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5245696800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5245700400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5262634800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5278356000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5278359600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5294084400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5309805600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5309809200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5325534000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5341255200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5341258800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5356983600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5372704800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5372708400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5388433200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5404154400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5404158000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5420487600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5436208800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5436212400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5451937200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5467658400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5467662000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5483386800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5499108000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5499111600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5514836400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5530557600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5530561200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5546286000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5562007200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5562010800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5577735600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5593456800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5593460400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5609790000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5625511200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5625514800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5641239600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5656960800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5656964400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5672689200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5688410400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5688414000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5704138800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5719860000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5719863600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5735588400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5751309600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5751313200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5767038000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5783364000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5783367600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5799092400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5814813600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5814817200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5830542000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5846263200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5846266800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5861991600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5877712800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5877716400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5893441200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5909162400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5909166000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5924890800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5940612000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5940615600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5956945200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(5972666400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5972670000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(5988394800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6004116000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6004119600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6019844400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6035565600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6035569200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6051294000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6067015200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6067018800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6082743600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6098464800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6098468400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6114193200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6129914400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6129918000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6146247600L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6161968800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6161972400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6177697200L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         threshold = new TimeZoneThreshold(6193418400L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(2);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6193422000L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
         threshold = new TimeZoneThreshold(6209146800L, offsets);
         thresholds.Add(threshold);
         
         offsets = new List<ITimeZoneOffset>(1);
         offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
         // Last local entry, 6216825600 = 6216786000 + 39600 s, the wall-clock value of the last
         // UTC entry.
         threshold = new TimeZoneThreshold(6216825600L, offsets);
         thresholds.Add(threshold);
         
         // Returned as a read-only wrapper. GetLocalThresholds caches it, so in normal use this
         // method runs once per converter instance.
         return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
      }
      
      /// <summary>
      /// Lazily creates one TimeZoneThresholdInfo for this converter and keeps it, using the same
      /// double-checked pattern and a lock of its own.
      /// </summary>
      TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
      {
         get
         {
            // Fast path: once the field is set, it is returned without taking the lock.
            if (_infoObj == null) 
            {
               lock(_lockInfoObj)
               {
                  // Rechecked under the lock so two threads that both saw null do not create two
                  // objects.
                  if (_infoObj == null) 
                  {
                     // The new object receives this converter. The threshold lists are not built
                     // here, only when GetUtcThresholds or GetLocalThresholds is called.
                     _infoObj = new TimeZoneThresholdInfo(this);
                  }
               }
            }
            return _infoObj;
         }
      }
      #endregion

   }
}
