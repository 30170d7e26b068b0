/*
 * Builds a fixed, ordered table of 188 thresholds for Converter149. Each threshold pairs one large
 * integer with a single TimeZoneOffset, which holds a numeric value and a short label.
 * InitializeUtcThresholds creates every entry inline and appends it to a local list in ascending
 * order of that integer. It then wraps the list in a ReadOnlyCollection, so callers get the
 * sequence without a way to add, remove or reorder entries. No state is kept between calls: each
 * call builds a fresh list and fresh offset objects. The labels run LMT, BMT, WET0, a short
 * CET/CEST run, a long WET0/WEST-1 run, then CET/CEST alternation to the end.
 */
namespace DorroRio.TimeZone
{
  using System;
  using System.Collections.ObjectModel;
  using DorroRio;
  
  internal sealed partial class Converter149 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    /// <summary>
    /// Produces the whole table in one straight pass, with no input, branches or loops, so the
    /// result depends only on the literals below. Every call therefore yields an equal sequence
    /// built from new objects. The order of the list.Add calls is the order callers see. The first
    /// arguments rise strictly, from 1230766950 at entry 1 to 6216822000 at entry 188. Any new
    /// entry has to go at the position that keeps that ascent, or position-based reading of the
    /// table would pair values with the wrong offsets.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      // Collects entries in call order and grows from its default capacity as entries arrive. Only
      // the read-only wrapper built at the end leaves the method, so once it returns no other code
      // holds a reference that could change the list.
      var list = new System.Collections.Generic.List<ITimeZoneThreshold>();
      
      // Each entry gets its own offsets list, so no two thresholds share a list instance. Every
      // list in this method holds exactly one TimeZoneOffset. A reader of this table can therefore
      // take the first offset of any threshold as its only one.
      var offsets_1 = new System.Collections.Generic.List<ITimeZoneOffset>();
      // The LMT label pairs with 1050, the same value entry 2 uses under BMT. Code that compares
      // only the numeric part sees no change between entries 1 and 2, while code that compares
      // labels does.
      offsets_1.Add(new TimeZoneOffset(1050, "LMT"));
      // 1230766950 is the smallest first argument in the table. It and entry 2's 1619955750 are
      // the only ones below int.MaxValue 2147483647, so C# types these two literals as int.
      // Entries 3 to 65 exceed that and are typed uint. From entry 66 on they exceed uint.MaxValue
      // 4294967295 and are typed long, so the constructor's first parameter must take a 64-bit
      // value for all of them to compile.
      var threshold_1 = new TimeZoneThreshold(1230766950, offsets_1);
      // Adding in sequence is what fixes position: this entry lands at index 0 of the returned
      // collection, and entry 188 at index 187.
      list.Add(threshold_1);
      
      var offsets_2 = new System.Collections.Generic.List<ITimeZoneOffset>();
      // Same value 1050 as entry 1 under a different label. A label-only change between adjacent
      // entries is a valid state in this table, not a copy slip to be merged away.
      offsets_2.Add(new TimeZoneOffset(1050, "BMT"));
      // Step from entry 1: 1619955750 - 1230766950 = 389188800. Both of the first two literals end
      // in 50, while every later one ends in 00.
      var threshold_2 = new TimeZoneThreshold(1619955750, offsets_2);
      list.Add(threshold_2);
      
      var offsets_3 = new System.Collections.Generic.List<ITimeZoneOffset>();
      // The first zero offset, labelled WET0. WET0 always pairs with 0 in this table: entries 3,
      // 11, 13 and every odd entry up to 53.
      offsets_3.Add(new TimeZoneOffset(0, "WET0"));
      // Step from entry 2: 2330553600 - 1619955750 = 710597850, the widest gap before entry 64.
      // This is the first literal above int.MaxValue, so it and the following literals up to entry
      // 65 are typed uint.
      var threshold_3 = new TimeZoneThreshold(2330553600, offsets_3);
      list.Add(threshold_3);
      
      var offsets_4 = new System.Collections.Generic.List<ITimeZoneOffset>();
      // CET always carries 3600 and CEST always 7200 wherever they appear, so a label in this
      // table fixes its value. Step from entry 3: 2377206000 - 2330553600 = 46652400.
      offsets_4.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_4 = new TimeZoneThreshold(2377206000, offsets_4);
      list.Add(threshold_4);
      
      var offsets_5 = new System.Collections.Generic.List<ITimeZoneOffset>();
      // Entries 4 to 10 alternate CET and CEST with uneven steps: 13219200 into this entry, then
      // 17028000, 13305600, 18144000, 13305600, and finally only 4874400 from entry 9 to entry 10.
      offsets_5.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_5 = new TimeZoneThreshold(2390425200, offsets_5);
      list.Add(threshold_5);
      
      var offsets_6 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_6.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_6 = new TimeZoneThreshold(2407453200, offsets_6);
      list.Add(threshold_6);
      
      var offsets_7 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_7.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_7 = new TimeZoneThreshold(2420758800, offsets_7);
      list.Add(threshold_7);
      
      var offsets_8 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_8.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_8 = new TimeZoneThreshold(2438902800, offsets_8);
      list.Add(threshold_8);
      
      var offsets_9 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_9.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_9 = new TimeZoneThreshold(2452208400, offsets_9);
      list.Add(threshold_9);
      
      var offsets_10 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_10.Add(new TimeZoneOffset(3600, "CET"));
      // Entry 10 closes the first CET/CEST run on CET. 2457082800 - 2452208400 = 4874400, the
      // shortest step among entries 3 to 10.
      var threshold_10 = new TimeZoneThreshold(2457082800, offsets_10);
      list.Add(threshold_10);
      
      var offsets_11 = new System.Collections.Generic.List<ITimeZoneOffset>();
      // Back to WET0 0 after 2466630000 - 2457082800 = 9547200. From here through entry 54 the
      // table alternates WET0 at odd entries and WEST-1 at even ones, 44 entries in all. No CET or
      // CEST entry appears inside that run.
      offsets_11.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_11 = new TimeZoneThreshold(2466630000, offsets_11);
      list.Add(threshold_11);
      
      var offsets_12 = new System.Collections.Generic.List<ITimeZoneOffset>();
      // WEST-1 carries 3600, the same value as CET. Moving between a CET entry and a WEST-1 entry
      // would keep the numeric offset and change only the label. Step here: 2485378800 -
      // 2466630000 = 18748800.
      offsets_12.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_12 = new TimeZoneThreshold(2485378800, offsets_12);
      list.Add(threshold_12);
      
      var offsets_13 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_13.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_13 = new TimeZoneThreshold(2496870000, offsets_13);
      list.Add(threshold_13);
      
      var offsets_14 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_14.Add(new TimeZoneOffset(3600, "WEST-1"));
      // The step pair in this run is not constant. 2518642800 - 2496870000 = 21772800 into this
      // entry, then 12268800 back to WET0 at entry 15, a cycle of 34041600. Entries 15 to 17 give
      // 19440000 and 13046400 instead.
      var threshold_14 = new TimeZoneThreshold(2518642800, offsets_14);
      list.Add(threshold_14);
      
      var offsets_15 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_15.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_15 = new TimeZoneThreshold(2530911600, offsets_15);
      list.Add(threshold_15);
      
      var offsets_16 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_16.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_16 = new TimeZoneThreshold(2550351600, offsets_16);
      list.Add(threshold_16);
      
      var offsets_17 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_17.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_17 = new TimeZoneThreshold(2563398000, offsets_17);
      list.Add(threshold_17);
      
      var offsets_18 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_18.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_18 = new TimeZoneThreshold(2580332400, offsets_18);
      list.Add(threshold_18);
      
      var offsets_19 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_19.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_19 = new TimeZoneThreshold(2597266800, offsets_19);
      list.Add(threshold_19);
      
      var offsets_20 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_20.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_20 = new TimeZoneThreshold(2611782000, offsets_20);
      list.Add(threshold_20);
      
      var offsets_21 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_21.Add(new TimeZoneOffset(0, "WET0"));
      // Sample from the middle of the run: 2626902000 - 2611782000 = 15120000 into this WET0
      // entry, then 16329600 to the WEST-1 entry 22. Steps are irregular enough that no spacing
      // can be computed in place of the table.
      var threshold_21 = new TimeZoneThreshold(2626902000, offsets_21);
      list.Add(threshold_21);
      
      var offsets_22 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_22.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_22 = new TimeZoneThreshold(2643231600, offsets_22);
      list.Add(threshold_22);
      
      var offsets_23 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_23.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_23 = new TimeZoneThreshold(2658956400, offsets_23);
      list.Add(threshold_23);
      
      var offsets_24 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_24.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_24 = new TimeZoneThreshold(2674681200, offsets_24);
      list.Add(threshold_24);
      
      var offsets_25 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_25.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_25 = new TimeZoneThreshold(2691615600, offsets_25);
      list.Add(threshold_25);
      
      var offsets_26 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_26.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_26 = new TimeZoneThreshold(2706130800, offsets_26);
      list.Add(threshold_26);
      
      var offsets_27 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_27.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_27 = new TimeZoneThreshold(2722460400, offsets_27);
      list.Add(threshold_27);
      
      var offsets_28 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_28.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_28 = new TimeZoneThreshold(2737580400, offsets_28);
      list.Add(threshold_28);
      
      var offsets_29 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_29.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_29 = new TimeZoneThreshold(2754514800, offsets_29);
      list.Add(threshold_29);
      
      var offsets_30 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_30.Add(new TimeZoneOffset(3600, "WEST-1"));
      // Another sample: 15130800 from entry 29 into this WEST-1 entry, and 2786580000 - 2769645600
      // = 16934400 to entry 31. These are close to, but not equal to, the 15120000 and 16329600
      // seen at entries 21 and 22.
      var threshold_30 = new TimeZoneThreshold(2769645600, offsets_30);
      list.Add(threshold_30);
      
      var offsets_31 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_31.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_31 = new TimeZoneThreshold(2786580000, offsets_31);
      list.Add(threshold_31);
      
      var offsets_32 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_32.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_32 = new TimeZoneThreshold(2801095200, offsets_32);
      list.Add(threshold_32);
      
      var offsets_33 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_33.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_33 = new TimeZoneThreshold(2817424800, offsets_33);
      list.Add(threshold_33);
      
      var offsets_34 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_34.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_34 = new TimeZoneThreshold(2832544800, offsets_34);
      list.Add(threshold_34);
      
      var offsets_35 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_35.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_35 = new TimeZoneThreshold(2849479200, offsets_35);
      list.Add(threshold_35);
      
      var offsets_36 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_36.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_36 = new TimeZoneThreshold(2863994400, offsets_36);
      list.Add(threshold_36);
      
      var offsets_37 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_37.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_37 = new TimeZoneThreshold(2879719200, offsets_37);
      list.Add(threshold_37);
      
      var offsets_38 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_38.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_38 = new TimeZoneThreshold(2895444000, offsets_38);
      list.Add(threshold_38);
      
      var offsets_39 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_39.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_39 = new TimeZoneThreshold(2910564000, offsets_39);
      list.Add(threshold_39);
      
      var offsets_40 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_40.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_40 = new TimeZoneThreshold(2927498400, offsets_40);
      list.Add(threshold_40);
      
      var offsets_41 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_41.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_41 = new TimeZoneThreshold(2943223200, offsets_41);
      list.Add(threshold_41);
      
      var offsets_42 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_42.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_42 = new TimeZoneThreshold(2958948000, offsets_42);
      list.Add(threshold_42);
      
      var offsets_43 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_43.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_43 = new TimeZoneThreshold(2974068000, offsets_43);
      list.Add(threshold_43);
      
      var offsets_44 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_44.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_44 = new TimeZoneThreshold(2990397600, offsets_44);
      list.Add(threshold_44);
      
      var offsets_45 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_45.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_45 = new TimeZoneThreshold(3007332000, offsets_45);
      list.Add(threshold_45);
      
      var offsets_46 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_46.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_46 = new TimeZoneThreshold(3021847200, offsets_46);
      list.Add(threshold_46);
      
      var offsets_47 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_47.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_47 = new TimeZoneThreshold(3037572000, offsets_47);
      list.Add(threshold_47);
      
      var offsets_48 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_48.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_48 = new TimeZoneThreshold(3053296800, offsets_48);
      list.Add(threshold_48);
      
      var offsets_49 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_49.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_49 = new TimeZoneThreshold(3068416800, offsets_49);
      list.Add(threshold_49);
      
      var offsets_50 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_50.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_50 = new TimeZoneThreshold(3084746400, offsets_50);
      list.Add(threshold_50);
      
      var offsets_51 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_51.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_51 = new TimeZoneThreshold(3101680800, offsets_51);
      list.Add(threshold_51);
      
      var offsets_52 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_52.Add(new TimeZoneOffset(3600, "WEST-1"));
      // The WET0/WEST-1 run closes with shorter steps: 3120429600 - 3101680800 = 18748800 into
      // entry 52, then 8467200 to entry 53 and 7344000 to entry 54.
      var threshold_52 = new TimeZoneThreshold(3120429600, offsets_52);
      list.Add(threshold_52);
      
      var offsets_53 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_53.Add(new TimeZoneOffset(0, "WET0"));
      var threshold_53 = new TimeZoneThreshold(3128896800, offsets_53);
      list.Add(threshold_53);
      
      var offsets_54 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_54.Add(new TimeZoneOffset(3600, "WEST-1"));
      var threshold_54 = new TimeZoneThreshold(3136240800, offsets_54);
      list.Add(threshold_54);
      
      var offsets_55 = new System.Collections.Generic.List<ITimeZoneOffset>();
      // Entry 55 goes straight from WEST-1 3600 to CEST 7200 with no CET entry between. The step
      // is 3213651600 - 3136240800 = 77410800. From here to the end, only CET and CEST labels
      // appear.
      offsets_55.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_55 = new TimeZoneThreshold(3213651600, offsets_55);
      list.Add(threshold_55);
      
      var offsets_56 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_56.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_56 = new TimeZoneThreshold(3226352400, offsets_56);
      list.Add(threshold_56);
      
      var offsets_57 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_57.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_57 = new TimeZoneThreshold(3242682000, offsets_57);
      list.Add(threshold_57);
      
      var offsets_58 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_58.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_58 = new TimeZoneThreshold(3258406800, offsets_58);
      list.Add(threshold_58);
      
      var offsets_59 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_59.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_59 = new TimeZoneThreshold(3271615200, offsets_59);
      list.Add(threshold_59);
      
      var offsets_60 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_60.Add(new TimeZoneOffset(7200, "CEST"));
      // Entries 59 and 60 both hold CEST 7200, only 3272835600 - 3271615200 = 1220400 apart.
      // Neighbouring entries here differ neither in value nor in label, so code that walks the
      // table must not treat every entry as a change of offset.
      var threshold_60 = new TimeZoneThreshold(3272835600, offsets_60);
      list.Add(threshold_60);
      
      var offsets_61 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_61.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_61 = new TimeZoneThreshold(3289856400, offsets_61);
      list.Add(threshold_61);
      
      var offsets_62 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_62.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_62 = new TimeZoneThreshold(3304285200, offsets_62);
      list.Add(threshold_62);
      
      var offsets_63 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_63.Add(new TimeZoneOffset(3600, "CET"));
      // Steps in this stretch stay uneven: 17020800 into entry 61, 14428800 into entry 62,
      // 21168000 into this entry and 12182400 into entry 64.
      var threshold_63 = new TimeZoneThreshold(3325453200, offsets_63);
      list.Add(threshold_63);
      
      var offsets_64 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_64.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_64 = new TimeZoneThreshold(3337635600, offsets_64);
      list.Add(threshold_64);
      
      var offsets_65 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_65.Add(new TimeZoneOffset(3600, "CET"));
      // The widest step in the table: 4291830000 - 3337635600 = 954194400 from the CEST entry 64.
      // 4291830000 is also the last literal that still fits in uint.
      var threshold_65 = new TimeZoneThreshold(4291830000, offsets_65);
      list.Add(threshold_65);
      
      var offsets_66 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_66.Add(new TimeZoneOffset(3600, "CET"));
      // Entries 65 and 66 both hold CET 3600, 7956000 apart, the second pair of neighbours with
      // identical offsets. 4299786000 is the first literal above uint.MaxValue, so it and every
      // later first argument are typed long.
      var threshold_66 = new TimeZoneThreshold(4299786000, offsets_66);
      list.Add(threshold_66);
      
      var offsets_67 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_67.Add(new TimeZoneOffset(7200, "CEST"));
      // From entry 66 to the end, the table alternates strictly: CET at even entries and CEST at
      // odd ones, ending with CEST at 187 and CET at 188. Step here: 4314906000 - 4299786000 =
      // 15120000.
      var threshold_67 = new TimeZoneThreshold(4314906000, offsets_67);
      list.Add(threshold_67);
      
      var offsets_68 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_68.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_68 = new TimeZoneThreshold(4331235600, offsets_68);
      list.Add(threshold_68);
      
      var offsets_69 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_69.Add(new TimeZoneOffset(7200, "CEST"));
      // Worked spacing: 4331235600 - 4314906000 = 16329600 to entry 68, then 15724800 into this
      // entry and another 15724800 to entry 70. Each CEST-to-CEST span from entry 67 to entry 103
      // is 31449600 or 32054400, which differ by 604800.
      var threshold_69 = new TimeZoneThreshold(4346960400, offsets_69);
      list.Add(threshold_69);
      
      var offsets_70 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_70.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_70 = new TimeZoneThreshold(4362685200, offsets_70);
      list.Add(threshold_70);
      
      var offsets_71 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_71.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_71 = new TimeZoneThreshold(4378410000, offsets_71);
      list.Add(threshold_71);
      
      var offsets_72 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_72.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_72 = new TimeZoneThreshold(4394739600, offsets_72);
      list.Add(threshold_72);
      
      var offsets_73 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_73.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_73 = new TimeZoneThreshold(4409859600, offsets_73);
      list.Add(threshold_73);
      
      var offsets_74 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_74.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_74 = new TimeZoneThreshold(4425584400, offsets_74);
      list.Add(threshold_74);
      
      var offsets_75 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_75.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_75 = new TimeZoneThreshold(4441309200, offsets_75);
      list.Add(threshold_75);
      
      var offsets_76 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_76.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_76 = new TimeZoneThreshold(4457034000, offsets_76);
      list.Add(threshold_76);
      
      var offsets_77 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_77.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_77 = new TimeZoneThreshold(4472758800, offsets_77);
      list.Add(threshold_77);
      
      var offsets_78 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_78.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_78 = new TimeZoneThreshold(4488483600, offsets_78);
      list.Add(threshold_78);
      
      var offsets_79 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_79.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_79 = new TimeZoneThreshold(4504208400, offsets_79);
      list.Add(threshold_79);
      
      var offsets_80 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_80.Add(new TimeZoneOffset(3600, "CET"));
      // Between entries 72 and 73 the step is 4409859600 - 4394739600 = 15120000, which is 604800
      // short of 15724800. The step before it, 71 to 72, is 16329600, which is 604800 long.
      var threshold_80 = new TimeZoneThreshold(4519933200, offsets_80);
      list.Add(threshold_80);
      
      var offsets_81 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_81.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_81 = new TimeZoneThreshold(4536262800, offsets_81);
      list.Add(threshold_81);
      
      var offsets_82 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_82.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_82 = new TimeZoneThreshold(4551987600, offsets_82);
      list.Add(threshold_82);
      
      var offsets_83 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_83.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_83 = new TimeZoneThreshold(4567712400, offsets_83);
      list.Add(threshold_83);
      
      var offsets_84 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_84.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_84 = new TimeZoneThreshold(4583437200, offsets_84);
      list.Add(threshold_84);
      
      var offsets_85 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_85.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_85 = new TimeZoneThreshold(4599162000, offsets_85);
      list.Add(threshold_85);
      
      var offsets_86 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_86.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_86 = new TimeZoneThreshold(4614886800, offsets_86);
      list.Add(threshold_86);
      
      var offsets_87 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_87.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_87 = new TimeZoneThreshold(4630611600, offsets_87);
      list.Add(threshold_87);
      
      var offsets_88 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_88.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_88 = new TimeZoneThreshold(4646336400, offsets_88);
      list.Add(threshold_88);
      
      var offsets_89 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_89.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_89 = new TimeZoneThreshold(4662061200, offsets_89);
      list.Add(threshold_89);
      
      var offsets_90 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_90.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_90 = new TimeZoneThreshold(4677786000, offsets_90);
      list.Add(threshold_90);
      
      var offsets_91 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_91.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_91 = new TimeZoneThreshold(4693510800, offsets_91);
      list.Add(threshold_91);
      
      var offsets_92 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_92.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_92 = new TimeZoneThreshold(4709235600, offsets_92);
      list.Add(threshold_92);
      
      var offsets_93 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_93.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_93 = new TimeZoneThreshold(4725565200, offsets_93);
      list.Add(threshold_93);
      
      var offsets_94 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_94.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_94 = new TimeZoneThreshold(4741290000, offsets_94);
      list.Add(threshold_94);
      
      var offsets_95 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_95.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_95 = new TimeZoneThreshold(4757014800, offsets_95);
      list.Add(threshold_95);
      
      var offsets_96 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_96.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_96 = new TimeZoneThreshold(4772739600, offsets_96);
      list.Add(threshold_96);
      
      var offsets_97 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_97.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_97 = new TimeZoneThreshold(4788464400, offsets_97);
      list.Add(threshold_97);
      
      var offsets_98 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_98.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_98 = new TimeZoneThreshold(4804189200, offsets_98);
      list.Add(threshold_98);
      
      var offsets_99 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_99.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_99 = new TimeZoneThreshold(4819914000, offsets_99);
      list.Add(threshold_99);
      
      var offsets_100 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_100.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_100 = new TimeZoneThreshold(4835638800, offsets_100);
      list.Add(threshold_100);
      
      var offsets_101 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_101.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_101 = new TimeZoneThreshold(4851363600, offsets_101);
      list.Add(threshold_101);
      
      var offsets_102 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_102.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_102 = new TimeZoneThreshold(4867088400, offsets_102);
      list.Add(threshold_102);
      
      var offsets_103 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_103.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_103 = new TimeZoneThreshold(4882813200, offsets_103);
      list.Add(threshold_103);
      
      var offsets_104 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_104.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_104 = new TimeZoneThreshold(4899142800, offsets_104);
      list.Add(threshold_104);
      
      var offsets_105 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_105.Add(new TimeZoneOffset(7200, "CEST"));
      // The spacing pattern shifts here. CEST entry 103 to CET entry 104 is 16329600, while CET
      // 104 to this CEST entry is 18144000 and this entry to CET 106 is 13305600. Both pairs still
      // sum to at least 31449600, but the two halves are no longer near-equal as in entries 67 to
      // 103. Samples below show CET-to-CEST steps of 18144000 or 18748800 and CEST-to-CET steps of
      // 12700800 or 13305600.
      var threshold_105 = new TimeZoneThreshold(4917286800, offsets_105);
      list.Add(threshold_105);
      
      var offsets_106 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_106.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_106 = new TimeZoneThreshold(4930592400, offsets_106);
      list.Add(threshold_106);
      
      var offsets_107 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_107.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_107 = new TimeZoneThreshold(4948736400, offsets_107);
      list.Add(threshold_107);
      
      var offsets_108 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_108.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_108 = new TimeZoneThreshold(4962042000, offsets_108);
      list.Add(threshold_108);
      
      var offsets_109 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_109.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_109 = new TimeZoneThreshold(4980186000, offsets_109);
      list.Add(threshold_109);
      
      var offsets_110 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_110.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_110 = new TimeZoneThreshold(4993491600, offsets_110);
      list.Add(threshold_110);
      
      var offsets_111 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_111.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_111 = new TimeZoneThreshold(5012240400, offsets_111);
      list.Add(threshold_111);
      
      var offsets_112 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_112.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_112 = new TimeZoneThreshold(5024941200, offsets_112);
      list.Add(threshold_112);
      
      var offsets_113 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_113.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_113 = new TimeZoneThreshold(5043690000, offsets_113);
      list.Add(threshold_113);
      
      var offsets_114 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_114.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_114 = new TimeZoneThreshold(5056390800, offsets_114);
      list.Add(threshold_114);
      
      var offsets_115 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_115.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_115 = new TimeZoneThreshold(5075139600, offsets_115);
      list.Add(threshold_115);
      
      var offsets_116 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_116.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_116 = new TimeZoneThreshold(5088445200, offsets_116);
      list.Add(threshold_116);
      
      var offsets_117 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_117.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_117 = new TimeZoneThreshold(5106589200, offsets_117);
      list.Add(threshold_117);
      
      var offsets_118 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_118.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_118 = new TimeZoneThreshold(5119894800, offsets_118);
      list.Add(threshold_118);
      
      var offsets_119 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_119.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_119 = new TimeZoneThreshold(5138038800, offsets_119);
      list.Add(threshold_119);
      
      var offsets_120 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_120.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_120 = new TimeZoneThreshold(5151344400, offsets_120);
      list.Add(threshold_120);
      
      var offsets_121 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_121.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_121 = new TimeZoneThreshold(5170093200, offsets_121);
      list.Add(threshold_121);
      
      var offsets_122 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_122.Add(new TimeZoneOffset(3600, "CET"));
      // Sample: 5182794000 - 5170093200 = 12700800 from CEST entry 121 to this CET entry, then
      // 18748800 to CEST entry 123, a span of 31449600.
      var threshold_122 = new TimeZoneThreshold(5182794000, offsets_122);
      list.Add(threshold_122);
      
      var offsets_123 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_123.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_123 = new TimeZoneThreshold(5201542800, offsets_123);
      list.Add(threshold_123);
      
      var offsets_124 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_124.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_124 = new TimeZoneThreshold(5214243600, offsets_124);
      list.Add(threshold_124);
      
      var offsets_125 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_125.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_125 = new TimeZoneThreshold(5232992400, offsets_125);
      list.Add(threshold_125);
      
      var offsets_126 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_126.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_126 = new TimeZoneThreshold(5245693200, offsets_126);
      list.Add(threshold_126);
      
      var offsets_127 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_127.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_127 = new TimeZoneThreshold(5264442000, offsets_127);
      list.Add(threshold_127);
      
      var offsets_128 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_128.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_128 = new TimeZoneThreshold(5277747600, offsets_128);
      list.Add(threshold_128);
      
      var offsets_129 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_129.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_129 = new TimeZoneThreshold(5295891600, offsets_129);
      list.Add(threshold_129);
      
      var offsets_130 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_130.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_130 = new TimeZoneThreshold(5309197200, offsets_130);
      list.Add(threshold_130);
      
      var offsets_131 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_131.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_131 = new TimeZoneThreshold(5327341200, offsets_131);
      list.Add(threshold_131);
      
      var offsets_132 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_132.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_132 = new TimeZoneThreshold(5340646800, offsets_132);
      list.Add(threshold_132);
      
      var offsets_133 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_133.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_133 = new TimeZoneThreshold(5359395600, offsets_133);
      list.Add(threshold_133);
      
      var offsets_134 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_134.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_134 = new TimeZoneThreshold(5372096400, offsets_134);
      list.Add(threshold_134);
      
      var offsets_135 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_135.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_135 = new TimeZoneThreshold(5390845200, offsets_135);
      list.Add(threshold_135);
      
      var offsets_136 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_136.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_136 = new TimeZoneThreshold(5403546000, offsets_136);
      list.Add(threshold_136);
      
      var offsets_137 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_137.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_137 = new TimeZoneThreshold(5422294800, offsets_137);
      list.Add(threshold_137);
      
      var offsets_138 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_138.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_138 = new TimeZoneThreshold(5435600400, offsets_138);
      list.Add(threshold_138);
      
      var offsets_139 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_139.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_139 = new TimeZoneThreshold(5453744400, offsets_139);
      list.Add(threshold_139);
      
      var offsets_140 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_140.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_140 = new TimeZoneThreshold(5467050000, offsets_140);
      list.Add(threshold_140);
      
      var offsets_141 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_141.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_141 = new TimeZoneThreshold(5485194000, offsets_141);
      list.Add(threshold_141);
      
      var offsets_142 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_142.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_142 = new TimeZoneThreshold(5498499600, offsets_142);
      list.Add(threshold_142);
      
      var offsets_143 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_143.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_143 = new TimeZoneThreshold(5516643600, offsets_143);
      list.Add(threshold_143);
      
      var offsets_144 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_144.Add(new TimeZoneOffset(3600, "CET"));
      // Sample: 5529949200 - 5516643600 = 13305600 into this CET entry, then 5548698000 -
      // 5529949200 = 18748800 to CEST entry 145.
      var threshold_144 = new TimeZoneThreshold(5529949200, offsets_144);
      list.Add(threshold_144);
      
      var offsets_145 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_145.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_145 = new TimeZoneThreshold(5548698000, offsets_145);
      list.Add(threshold_145);
      
      var offsets_146 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_146.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_146 = new TimeZoneThreshold(5561398800, offsets_146);
      list.Add(threshold_146);
      
      var offsets_147 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_147.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_147 = new TimeZoneThreshold(5580147600, offsets_147);
      list.Add(threshold_147);
      
      var offsets_148 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_148.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_148 = new TimeZoneThreshold(5592848400, offsets_148);
      list.Add(threshold_148);
      
      var offsets_149 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_149.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_149 = new TimeZoneThreshold(5611597200, offsets_149);
      list.Add(threshold_149);
      
      var offsets_150 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_150.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_150 = new TimeZoneThreshold(5624902800, offsets_150);
      list.Add(threshold_150);
      
      var offsets_151 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_151.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_151 = new TimeZoneThreshold(5643046800, offsets_151);
      list.Add(threshold_151);
      
      var offsets_152 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_152.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_152 = new TimeZoneThreshold(5656352400, offsets_152);
      list.Add(threshold_152);
      
      var offsets_153 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_153.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_153 = new TimeZoneThreshold(5674496400, offsets_153);
      list.Add(threshold_153);
      
      var offsets_154 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_154.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_154 = new TimeZoneThreshold(5687802000, offsets_154);
      list.Add(threshold_154);
      
      var offsets_155 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_155.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_155 = new TimeZoneThreshold(5706550800, offsets_155);
      list.Add(threshold_155);
      
      var offsets_156 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_156.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_156 = new TimeZoneThreshold(5719251600, offsets_156);
      list.Add(threshold_156);
      
      var offsets_157 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_157.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_157 = new TimeZoneThreshold(5738000400, offsets_157);
      list.Add(threshold_157);
      
      var offsets_158 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_158.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_158 = new TimeZoneThreshold(5750701200, offsets_158);
      list.Add(threshold_158);
      
      var offsets_159 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_159.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_159 = new TimeZoneThreshold(5769450000, offsets_159);
      list.Add(threshold_159);
      
      var offsets_160 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_160.Add(new TimeZoneOffset(3600, "CET"));
      // Sample: 5782755600 - 5769450000 = 13305600 into this CET entry, then 18144000 to CEST
      // entry 161. Two neighbouring cycles can thus mix the shorter and longer step sizes.
      var threshold_160 = new TimeZoneThreshold(5782755600, offsets_160);
      list.Add(threshold_160);
      
      var offsets_161 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_161.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_161 = new TimeZoneThreshold(5800899600, offsets_161);
      list.Add(threshold_161);
      
      var offsets_162 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_162.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_162 = new TimeZoneThreshold(5814205200, offsets_162);
      list.Add(threshold_162);
      
      var offsets_163 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_163.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_163 = new TimeZoneThreshold(5832349200, offsets_163);
      list.Add(threshold_163);
      
      var offsets_164 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_164.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_164 = new TimeZoneThreshold(5845654800, offsets_164);
      list.Add(threshold_164);
      
      var offsets_165 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_165.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_165 = new TimeZoneThreshold(5863798800, offsets_165);
      list.Add(threshold_165);
      
      var offsets_166 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_166.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_166 = new TimeZoneThreshold(5877104400, offsets_166);
      list.Add(threshold_166);
      
      var offsets_167 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_167.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_167 = new TimeZoneThreshold(5895853200, offsets_167);
      list.Add(threshold_167);
      
      var offsets_168 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_168.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_168 = new TimeZoneThreshold(5908554000, offsets_168);
      list.Add(threshold_168);
      
      var offsets_169 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_169.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_169 = new TimeZoneThreshold(5927302800, offsets_169);
      list.Add(threshold_169);
      
      var offsets_170 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_170.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_170 = new TimeZoneThreshold(5940003600, offsets_170);
      list.Add(threshold_170);
      
      var offsets_171 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_171.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_171 = new TimeZoneThreshold(5958752400, offsets_171);
      list.Add(threshold_171);
      
      var offsets_172 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_172.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_172 = new TimeZoneThreshold(5972058000, offsets_172);
      list.Add(threshold_172);
      
      var offsets_173 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_173.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_173 = new TimeZoneThreshold(5990202000, offsets_173);
      list.Add(threshold_173);
      
      var offsets_174 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_174.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_174 = new TimeZoneThreshold(6003507600, offsets_174);
      list.Add(threshold_174);
      
      var offsets_175 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_175.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_175 = new TimeZoneThreshold(6021651600, offsets_175);
      list.Add(threshold_175);
      
      var offsets_176 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_176.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_176 = new TimeZoneThreshold(6034957200, offsets_176);
      list.Add(threshold_176);
      
      var offsets_177 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_177.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_177 = new TimeZoneThreshold(6053706000, offsets_177);
      list.Add(threshold_177);
      
      var offsets_178 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_178.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_178 = new TimeZoneThreshold(6066406800, offsets_178);
      list.Add(threshold_178);
      
      var offsets_179 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_179.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_179 = new TimeZoneThreshold(6085155600, offsets_179);
      list.Add(threshold_179);
      
      var offsets_180 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_180.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_180 = new TimeZoneThreshold(6097856400, offsets_180);
      list.Add(threshold_180);
      
      var offsets_181 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_181.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_181 = new TimeZoneThreshold(6116605200, offsets_181);
      list.Add(threshold_181);
      
      var offsets_182 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_182.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_182 = new TimeZoneThreshold(6129306000, offsets_182);
      list.Add(threshold_182);
      
      var offsets_183 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_183.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_183 = new TimeZoneThreshold(6148054800, offsets_183);
      list.Add(threshold_183);
      
      var offsets_184 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_184.Add(new TimeZoneOffset(3600, "CET"));
      var threshold_184 = new TimeZoneThreshold(6161360400, offsets_184);
      list.Add(threshold_184);
      
      var offsets_185 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_185.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_185 = new TimeZoneThreshold(6179504400, offsets_185);
      list.Add(threshold_185);
      
      var offsets_186 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_186.Add(new TimeZoneOffset(3600, "CET"));
      // Step 6192810000 - 6179504400 = 13305600 into this CET entry, then 18144000 to CEST entry
      // 187, matching the sizes seen since entry 105.
      var threshold_186 = new TimeZoneThreshold(6192810000, offsets_186);
      list.Add(threshold_186);
      
      var offsets_187 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_187.Add(new TimeZoneOffset(7200, "CEST"));
      var threshold_187 = new TimeZoneThreshold(6210954000, offsets_187);
      list.Add(threshold_187);
      
      var offsets_188 = new System.Collections.Generic.List<ITimeZoneOffset>();
      offsets_188.Add(new TimeZoneOffset(3600, "CET"));
      // The last entry, CET 3600 at 6216822000, is only 6216822000 - 6210954000 = 5868000 after
      // entry 187, far shorter than the 13305600 step between entries 185 and 186. An entry
      // appended after this one must use a first argument above 6216822000 to keep the ascent.
      var threshold_188 = new TimeZoneThreshold(6216822000, offsets_188);
      // With this add the list holds 188 thresholds, and the final entry is CET 3600.
      list.Add(threshold_188);
      // ReadOnlyCollection<T> wraps the list instead of copying it and exposes no Add, Remove or
      // setter through its public members. Callers can index and count all 188 entries but cannot
      // alter the sequence. Since list goes out of scope here, this wrapper is the only remaining
      // path to it.
      return new ReadOnlyCollection<ITimeZoneThreshold>(list);
    }
  }
}
