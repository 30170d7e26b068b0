/*
 * Builds the fixed table of thresholds for Converter156 and returns it. A single static method
 * creates 260 TimeZoneThreshold entries. Each one pairs a large integer threshold with a list of
 * one or two TimeZoneOffset values, each holding a number and a label. The entries go into one
 * list in ascending threshold order, and the list is handed back wrapped in a ReadOnlyCollection.
 * This part of the partial class has no fields and shares no state, so every call allocates fresh
 * lists and offset objects. Wherever an entry carries two offsets, its threshold is exactly 3600
 * above the single-offset entry before it, and its two offsets also differ by 3600.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System;
using System.Diagnostics.CodeAnalysis;
using DorroRio;

namespace DorroRio.TimeZone
{
	internal sealed partial class Converter156 : ITimeConverter, ITimeZoneThresholdInfoProvider	{

		/// <summary>
		/// Takes no parameters and reads no fields, so its result depends only on the literals
		/// below. The returned order is the order of the Add calls, because List&lt;T&gt; keeps
		/// insertion order and ReadOnlyCollection&lt;T&gt; exposes the list it wraps without
		/// sorting. Index 0 holds the smallest threshold, 1230768064, and index 259 the largest,
		/// 6216825600. Nothing here checks order or duplicates, so a new entry has to be placed by
		/// value by hand among its neighbours.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			// This is the only list the returned wrapper sees. It never leaves the method except
			// through that wrapper, so once the method returns, callers get only a read-only view
			// of it. Each block below builds its own offsets list and TimeZoneOffset objects, so
			// no two thresholds are given the same list instance.
			List<ITimeZoneThreshold> localThresholds = new List<ITimeZoneThreshold>();

			// Earliest entry. Its offset 6952 is not a multiple of 3600 (7200 − 248), unlike the
			// 7200, 10800 and 14400 values further down, so code that reads this table cannot
			// assume that every offset is a whole multiple of 3600.
			List<ITimeZoneOffset> listOffsets_1 = new List<ITimeZoneOffset>();
			listOffsets_1.Add(new TimeZoneOffset(6952, "LMT"));
			// 1230768064 is the only threshold here below int.MaxValue, 2,147,483,647. Every later
			// value is too large for an int parameter.
			ITimeZoneThreshold localThreshold_1 = new TimeZoneThreshold(1230768064, listOffsets_1);
			localThresholds.Add(localThreshold_1);

			// The second entry has offset 7016, again not a multiple of 3600 (7200 − 184), and a
			// label that no other entry uses.
			List<ITimeZoneOffset> listOffsets_2 = new List<ITimeZoneOffset>();
			listOffsets_2.Add(new TimeZoneOffset(7016, "IMT"));
			// 2201040184 exceeds int.MaxValue, so C# types this literal as uint. Values from
			// 4299786000 onward exceed uint.MaxValue, 4,294,967,295, and become long literals. The
			// threshold parameter must therefore accept a long argument, or the table stops
			// compiling.
			ITimeZoneThreshold localThreshold_2 = new TimeZoneThreshold(2201040184, listOffsets_2);
			localThresholds.Add(localThreshold_2);

			// 2377213200 − 2201040184 = 176,173,016 after the previous entry; it is the last gap
			// that is not a whole multiple of 3600.
			List<ITimeZoneOffset> listOffsets_3 = new List<ITimeZoneOffset>();
			// First whole-multiple offset: 7200 / 3600 = 2, the number after the dash in its
			// label. Every dashed label here follows the same rule (10800 → 3, 14400 → 4), which
			// is worth keeping when entries are added.
			listOffsets_3.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_3 = new TimeZoneThreshold(2377213200, listOffsets_3);
			localThresholds.Add(localThreshold_3);

			// First single entry with offset 10800, placed 2390425200 − 2377213200 = 13,212,000
			// after the entry before it.
			List<ITimeZoneOffset> listOffsets_4 = new List<ITimeZoneOffset>();
			listOffsets_4.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_4 = new TimeZoneThreshold(2390425200, listOffsets_4);
			localThresholds.Add(localThreshold_4);

			// First two-offset entry. Its threshold, 2390428800, is 3600 above the single 10800
			// entry before it, matching 10800 − 7200 = 3600. The offset of the entry before comes
			// first and the offset of the entry after comes second; that order is part of the data
			// and should be kept.
			List<ITimeZoneOffset> listOffsets_5 = new List<ITimeZoneOffset>();
			listOffsets_5.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_5.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_5 = new TimeZoneThreshold(2390428800, listOffsets_5);
			localThresholds.Add(localThreshold_5);

			// 2500506000 − 2390428800 = 110,077,200 after the pair. This single entry carries the
			// pair's second offset, 7200, which is the pattern for the entry after a pair.
			List<ITimeZoneOffset> listOffsets_6 = new List<ITimeZoneOffset>();
			listOffsets_6.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_6 = new TimeZoneThreshold(2500506000, listOffsets_6);
			localThresholds.Add(localThreshold_6);

			// 2518729200 − 2500506000 = 18,223,200 after the single 7200 entry.
			List<ITimeZoneOffset> listOffsets_7 = new List<ITimeZoneOffset>();
			listOffsets_7.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_7 = new TimeZoneThreshold(2518729200, listOffsets_7);
			localThresholds.Add(localThreshold_7);

			// Pair again, 2518732800 − 2518729200 = 3600 above the single 10800 entry, with 10800
			// listed before 7200.
			List<ITimeZoneOffset> listOffsets_8 = new List<ITimeZoneOffset>();
			listOffsets_8.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_8.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_8 = new TimeZoneThreshold(2518732800, listOffsets_8);
			localThresholds.Add(localThreshold_8);

			// 2532560400 − 2518732800 = 13,827,600 after the pair.
			List<ITimeZoneOffset> listOffsets_9 = new List<ITimeZoneOffset>();
			listOffsets_9.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_9 = new TimeZoneThreshold(2532560400, listOffsets_9);
			localThresholds.Add(localThreshold_9);

			// 2548364400 − 2532560400 = 15,804,000 after the preceding 7200 entry.
			List<ITimeZoneOffset> listOffsets_10 = new List<ITimeZoneOffset>();
			listOffsets_10.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_10 = new TimeZoneThreshold(2548364400, listOffsets_10);
			localThresholds.Add(localThreshold_10);

			// 2548368000 is 3600 above 2548364400, the same pair spacing as the earlier pairs.
			List<ITimeZoneOffset> listOffsets_11 = new List<ITimeZoneOffset>();
			listOffsets_11.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_11.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_11 = new TimeZoneThreshold(2548368000, listOffsets_11);
			localThresholds.Add(localThreshold_11);

			// 2563405200 − 2548368000 = 15,037,200 after the pair.
			List<ITimeZoneOffset> listOffsets_12 = new List<ITimeZoneOffset>();
			listOffsets_12.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_12 = new TimeZoneThreshold(2563405200, listOffsets_12);
			localThresholds.Add(localThreshold_12);

			// 2580332400 − 2563405200 = 16,927,200 after the single 7200 entry.
			List<ITimeZoneOffset> listOffsets_13 = new List<ITimeZoneOffset>();
			listOffsets_13.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_13 = new TimeZoneThreshold(2580332400, listOffsets_13);
			localThresholds.Add(localThreshold_13);

			// Pair threshold 2580336000 = 2580332400 + 3600.
			List<ITimeZoneOffset> listOffsets_14 = new List<ITimeZoneOffset>();
			listOffsets_14.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_14.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_14 = new TimeZoneThreshold(2580336000, listOffsets_14);
			localThresholds.Add(localThreshold_14);

			// 2630710800 − 2580336000 = 50,374,800 after the pair, a longer stretch than the
			// neighbouring single-to-single gaps.
			List<ITimeZoneOffset> listOffsets_15 = new List<ITimeZoneOffset>();
			listOffsets_15.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_15 = new TimeZoneThreshold(2630710800, listOffsets_15);
			localThresholds.Add(localThreshold_15);

			// 2642886000 − 2630710800 = 12,175,200 after the 7200 entry.
			List<ITimeZoneOffset> listOffsets_16 = new List<ITimeZoneOffset>();
			listOffsets_16.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_16 = new TimeZoneThreshold(2642886000, listOffsets_16);
			localThresholds.Add(localThreshold_16);

			// Pair at 2642889600, 3600 above the entry before it.
			List<ITimeZoneOffset> listOffsets_17 = new List<ITimeZoneOffset>();
			listOffsets_17.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_17.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_17 = new TimeZoneThreshold(2642889600, listOffsets_17);
			localThresholds.Add(localThreshold_17);

			// 2661210000 − 2642889600 = 18,320,400 after the pair.
			List<ITimeZoneOffset> listOffsets_18 = new List<ITimeZoneOffset>();
			listOffsets_18.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_18 = new TimeZoneThreshold(2661210000, listOffsets_18);
			localThresholds.Add(localThreshold_18);

			// 2674422000 − 2661210000 = 13,212,000, the same gap as the first switch to 10800.
			List<ITimeZoneOffset> listOffsets_19 = new List<ITimeZoneOffset>();
			listOffsets_19.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_19 = new TimeZoneThreshold(2674422000, listOffsets_19);
			localThresholds.Add(localThreshold_19);

			// Pair at 2674425600, 3600 above 2674422000.
			List<ITimeZoneOffset> listOffsets_20 = new List<ITimeZoneOffset>();
			listOffsets_20.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_20.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_20 = new TimeZoneThreshold(2674425600, listOffsets_20);
			localThresholds.Add(localThreshold_20);

			// 3139779600 − 2674425600 = 465,354,000 after the pair, the widest gap in the table.
			// Nothing in between is listed, so this single 7200 entry spans the whole stretch.
			List<ITimeZoneOffset> listOffsets_21 = new List<ITimeZoneOffset>();
			listOffsets_21.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_21 = new TimeZoneThreshold(3139779600, listOffsets_21);
			localThresholds.Add(localThreshold_21);

			// 3148153200 − 3139779600 = 8,373,600 after the 7200 entry.
			List<ITimeZoneOffset> listOffsets_22 = new List<ITimeZoneOffset>();
			listOffsets_22.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_22 = new TimeZoneThreshold(3148153200, listOffsets_22);
			localThresholds.Add(localThreshold_22);

			// Pair at 3148156800 = 3148153200 + 3600.
			List<ITimeZoneOffset> listOffsets_23 = new List<ITimeZoneOffset>();
			listOffsets_23.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_23.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_23 = new TimeZoneThreshold(3148156800, listOffsets_23);
			localThresholds.Add(localThreshold_23);

			// 3153085200 − 3148156800 = 4,928,400, a short gap before returning to 7200.
			List<ITimeZoneOffset> listOffsets_24 = new List<ITimeZoneOffset>();
			listOffsets_24.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_24 = new TimeZoneThreshold(3153085200, listOffsets_24);
			localThresholds.Add(localThreshold_24);

			// 3178479600 − 3153085200 = 25,394,400 after the 7200 entry.
			List<ITimeZoneOffset> listOffsets_25 = new List<ITimeZoneOffset>();
			listOffsets_25.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_25 = new TimeZoneThreshold(3178479600, listOffsets_25);
			localThresholds.Add(localThreshold_25);

			// Pair at 3178483200, 3600 above the single 10800 entry.
			List<ITimeZoneOffset> listOffsets_26 = new List<ITimeZoneOffset>();
			listOffsets_26.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_26.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_26 = new TimeZoneThreshold(3178483200, listOffsets_26);
			localThresholds.Add(localThreshold_26);

			// 3195075600 − 3178483200 = 16,592,400 after the pair.
			List<ITimeZoneOffset> listOffsets_27 = new List<ITimeZoneOffset>();
			listOffsets_27.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_27 = new TimeZoneThreshold(3195075600, listOffsets_27);
			localThresholds.Add(localThreshold_27);

			// 3213558000 − 3195075600 = 18,482,400.
			List<ITimeZoneOffset> listOffsets_28 = new List<ITimeZoneOffset>();
			listOffsets_28.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_28 = new TimeZoneThreshold(3213558000, listOffsets_28);
			localThresholds.Add(localThreshold_28);

			// Pair at 3213561600 = 3213558000 + 3600.
			List<ITimeZoneOffset> listOffsets_29 = new List<ITimeZoneOffset>();
			listOffsets_29.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_29.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_29 = new TimeZoneThreshold(3213561600, listOffsets_29);
			localThresholds.Add(localThreshold_29);

			// 3289856400 − 3213561600 = 76,294,800 after the pair, another long single-offset
			// stretch.
			List<ITimeZoneOffset> listOffsets_30 = new List<ITimeZoneOffset>();
			listOffsets_30.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_30 = new TimeZoneThreshold(3289856400, listOffsets_30);
			localThresholds.Add(localThreshold_30);

			// 3306178800 − 3289856400 = 16,322,400.
			List<ITimeZoneOffset> listOffsets_31 = new List<ITimeZoneOffset>();
			listOffsets_31.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_31 = new TimeZoneThreshold(3306178800, listOffsets_31);
			localThresholds.Add(localThreshold_31);

			// Pair at 3306182400, 3600 above 3306178800.
			List<ITimeZoneOffset> listOffsets_32 = new List<ITimeZoneOffset>();
			listOffsets_32.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_32.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_32 = new TimeZoneThreshold(3306182400, listOffsets_32);
			localThresholds.Add(localThreshold_32);

			// 3326576400 − 3306182400 = 20,394,000 after the pair.
			List<ITimeZoneOffset> listOffsets_33 = new List<ITimeZoneOffset>();
			listOffsets_33.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_33 = new TimeZoneThreshold(3326576400, listOffsets_33);
			localThresholds.Add(localThreshold_33);

			// 3337110000 − 3326576400 = 10,533,600.
			List<ITimeZoneOffset> listOffsets_34 = new List<ITimeZoneOffset>();
			listOffsets_34.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_34 = new TimeZoneThreshold(3337110000, listOffsets_34);
			localThresholds.Add(localThreshold_34);

			// Pair at 3337113600 = 3337110000 + 3600.
			List<ITimeZoneOffset> listOffsets_35 = new List<ITimeZoneOffset>();
			listOffsets_35.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_35.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_35 = new TimeZoneThreshold(3337113600, listOffsets_35);
			localThresholds.Add(localThreshold_35);

			// 3354483600 − 3337113600 = 17,370,000 after the pair.
			List<ITimeZoneOffset> listOffsets_36 = new List<ITimeZoneOffset>();
			listOffsets_36.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_36 = new TimeZoneThreshold(3354483600, listOffsets_36);
			localThresholds.Add(localThreshold_36);

			// 3368991600 − 3354483600 = 14,508,000.
			List<ITimeZoneOffset> listOffsets_37 = new List<ITimeZoneOffset>();
			listOffsets_37.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_37 = new TimeZoneThreshold(3368991600, listOffsets_37);
			localThresholds.Add(localThreshold_37);

			// Pair at 3368995200, 3600 above 3368991600.
			List<ITimeZoneOffset> listOffsets_38 = new List<ITimeZoneOffset>();
			listOffsets_38.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_38.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_38 = new TimeZoneThreshold(3368995200, listOffsets_38);
			localThresholds.Add(localThreshold_38);

			// 3385933200 − 3368995200 = 16,938,000 after the pair.
			List<ITimeZoneOffset> listOffsets_39 = new List<ITimeZoneOffset>();
			listOffsets_39.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_39 = new TimeZoneThreshold(3385933200, listOffsets_39);
			localThresholds.Add(localThreshold_39);

			// 3400441200 − 3385933200 = 14,508,000, equal to the gap two entries back.
			List<ITimeZoneOffset> listOffsets_40 = new List<ITimeZoneOffset>();
			listOffsets_40.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_40 = new TimeZoneThreshold(3400441200, listOffsets_40);
			localThresholds.Add(localThreshold_40);

			// Pair at 3400444800 = 3400441200 + 3600.
			List<ITimeZoneOffset> listOffsets_41 = new List<ITimeZoneOffset>();
			listOffsets_41.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_41.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_41 = new TimeZoneThreshold(3400444800, listOffsets_41);
			localThresholds.Add(localThreshold_41);

			// 3416778000 − 3400444800 = 16,333,200.
			List<ITimeZoneOffset> listOffsets_42 = new List<ITimeZoneOffset>();
			listOffsets_42.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_42 = new TimeZoneThreshold(3416778000, listOffsets_42);
			localThresholds.Add(localThreshold_42);

			// 3431890800 − 3416778000 = 15,112,800.
			List<ITimeZoneOffset> listOffsets_43 = new List<ITimeZoneOffset>();
			listOffsets_43.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_43 = new TimeZoneThreshold(3431890800, listOffsets_43);
			localThresholds.Add(localThreshold_43);

			// Pair at 3431894400, 3600 above 3431890800.
			List<ITimeZoneOffset> listOffsets_44 = new List<ITimeZoneOffset>();
			listOffsets_44.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_44.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_44 = new TimeZoneThreshold(3431894400, listOffsets_44);
			localThresholds.Add(localThreshold_44);

			// 3449091600 − 3431894400 = 17,197,200.
			List<ITimeZoneOffset> listOffsets_45 = new List<ITimeZoneOffset>();
			listOffsets_45.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_45 = new TimeZoneThreshold(3449091600, listOffsets_45);
			localThresholds.Add(localThreshold_45);

			// 3463945200 − 3449091600 = 14,853,600.
			List<ITimeZoneOffset> listOffsets_46 = new List<ITimeZoneOffset>();
			listOffsets_46.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_46 = new TimeZoneThreshold(3463945200, listOffsets_46);
			localThresholds.Add(localThreshold_46);

			// Pair at 3463948800 = 3463945200 + 3600.
			List<ITimeZoneOffset> listOffsets_47 = new List<ITimeZoneOffset>();
			listOffsets_47.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_47.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_47 = new TimeZoneThreshold(3463948800, listOffsets_47);
			localThresholds.Add(localThreshold_47);

			// 3480886800 − 3463948800 = 16,938,000.
			List<ITimeZoneOffset> listOffsets_48 = new List<ITimeZoneOffset>();
			listOffsets_48.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_48 = new TimeZoneThreshold(3480886800, listOffsets_48);
			localThresholds.Add(localThreshold_48);

			// 3495481200 − 3480886800 = 14,594,400.
			List<ITimeZoneOffset> listOffsets_49 = new List<ITimeZoneOffset>();
			listOffsets_49.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_49 = new TimeZoneThreshold(3495481200, listOffsets_49);
			localThresholds.Add(localThreshold_49);

			// Pair at 3495484800, 3600 above 3495481200.
			List<ITimeZoneOffset> listOffsets_50 = new List<ITimeZoneOffset>();
			listOffsets_50.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_50.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_50 = new TimeZoneThreshold(3495484800, listOffsets_50);
			localThresholds.Add(localThreshold_50);

			// 3835299600 − 3495484800 = 339,814,800 after the pair, the second-widest gap; a
			// single 7200 entry covers it.
			List<ITimeZoneOffset> listOffsets_51 = new List<ITimeZoneOffset>();
			listOffsets_51.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_51 = new TimeZoneThreshold(3835299600, listOffsets_51);
			localThresholds.Add(localThreshold_51);

			// 3842636400 − 3835299600 = 7,336,800.
			List<ITimeZoneOffset> listOffsets_52 = new List<ITimeZoneOffset>();
			listOffsets_52.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_52 = new TimeZoneThreshold(3842636400, listOffsets_52);
			localThresholds.Add(localThreshold_52);

			// Pair at 3842640000 = 3842636400 + 3600.
			List<ITimeZoneOffset> listOffsets_53 = new List<ITimeZoneOffset>();
			listOffsets_53.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_53.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_53 = new TimeZoneThreshold(3842640000, listOffsets_53);
			localThresholds.Add(localThreshold_53);

			// 3893187600 − 3842640000 = 50,547,600 after the pair.
			List<ITimeZoneOffset> listOffsets_54 = new List<ITimeZoneOffset>();
			listOffsets_54.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_54 = new TimeZoneThreshold(3893187600, listOffsets_54);
			localThresholds.Add(localThreshold_54);

			// 3905190000 − 3893187600 = 12,002,400.
			List<ITimeZoneOffset> listOffsets_55 = new List<ITimeZoneOffset>();
			listOffsets_55.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_55 = new TimeZoneThreshold(3905190000, listOffsets_55);
			localThresholds.Add(localThreshold_55);

			// Pair at 3905193600, 3600 above 3905190000.
			List<ITimeZoneOffset> listOffsets_56 = new List<ITimeZoneOffset>();
			listOffsets_56.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_56.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_56 = new TimeZoneThreshold(3905193600, listOffsets_56);
			localThresholds.Add(localThreshold_56);

			// 4081453200 − 3905193600 = 176,259,600 after the pair, another long 7200 stretch.
			List<ITimeZoneOffset> listOffsets_57 = new List<ITimeZoneOffset>();
			listOffsets_57.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_57 = new TimeZoneThreshold(4081453200, listOffsets_57);
			localThresholds.Add(localThreshold_57);

			// 4094751600 − 4081453200 = 13,298,400.
			List<ITimeZoneOffset> listOffsets_58 = new List<ITimeZoneOffset>();
			listOffsets_58.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_58 = new TimeZoneThreshold(4094751600, listOffsets_58);
			localThresholds.Add(localThreshold_58);

			// Pair at 4094755200 = 4094751600 + 3600.
			List<ITimeZoneOffset> listOffsets_59 = new List<ITimeZoneOffset>();
			listOffsets_59.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_59.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_59 = new TimeZoneThreshold(4094755200, listOffsets_59);
			localThresholds.Add(localThreshold_59);

			// 4112902800 − 4094755200 = 18,147,600.
			List<ITimeZoneOffset> listOffsets_60 = new List<ITimeZoneOffset>();
			listOffsets_60.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_60 = new TimeZoneThreshold(4112902800, listOffsets_60);
			localThresholds.Add(localThreshold_60);

			// 4126201200 − 4112902800 = 13,298,400. It is also 4126201200 − 4094751600 =
			// 31,449,600 = 52 × 604,800 after the previous single 10800 entry.
			List<ITimeZoneOffset> listOffsets_61 = new List<ITimeZoneOffset>();
			listOffsets_61.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_61 = new TimeZoneThreshold(4126201200, listOffsets_61);
			localThresholds.Add(localThreshold_61);

			// Pair at 4126204800, 3600 above 4126201200.
			List<ITimeZoneOffset> listOffsets_62 = new List<ITimeZoneOffset>();
			listOffsets_62.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_62.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_62 = new TimeZoneThreshold(4126204800, listOffsets_62);
			localThresholds.Add(localThreshold_62);

			// 4144957200 − 4126204800 = 18,752,400.
			List<ITimeZoneOffset> listOffsets_63 = new List<ITimeZoneOffset>();
			listOffsets_63.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_63 = new TimeZoneThreshold(4144957200, listOffsets_63);
			localThresholds.Add(localThreshold_63);

			// 4158255600 − 4144957200 = 13,298,400. From the previous single 10800 entry the gap
			// is 4158255600 − 4126201200 = 32,054,400 = 53 × 604,800.
			List<ITimeZoneOffset> listOffsets_64 = new List<ITimeZoneOffset>();
			listOffsets_64.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_64 = new TimeZoneThreshold(4158255600, listOffsets_64);
			localThresholds.Add(localThreshold_64);

			// Pair at 4158259200 = 4158255600 + 3600.
			List<ITimeZoneOffset> listOffsets_65 = new List<ITimeZoneOffset>();
			listOffsets_65.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_65.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_65 = new TimeZoneThreshold(4158259200, listOffsets_65);
			localThresholds.Add(localThreshold_65);

			// 4178829600 − 4158259200 = 20,570,400.
			List<ITimeZoneOffset> listOffsets_66 = new List<ITimeZoneOffset>();
			listOffsets_66.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_66 = new TimeZoneThreshold(4178829600, listOffsets_66);
			localThresholds.Add(localThreshold_66);

			// 4192135200 − 4178829600 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_67 = new List<ITimeZoneOffset>();
			listOffsets_67.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_67 = new TimeZoneThreshold(4192135200, listOffsets_67);
			localThresholds.Add(localThreshold_67);

			// Pair at 4192138800, 3600 above 4192135200.
			List<ITimeZoneOffset> listOffsets_68 = new List<ITimeZoneOffset>();
			listOffsets_68.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_68.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_68 = new TimeZoneThreshold(4192138800, listOffsets_68);
			localThresholds.Add(localThreshold_68);

			// 4204839600 − 4192138800 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_69 = new List<ITimeZoneOffset>();
			listOffsets_69.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_69 = new TimeZoneThreshold(4204839600, listOffsets_69);
			localThresholds.Add(localThreshold_69);

			// 4223592000 − 4204839600 = 18,752,400.
			List<ITimeZoneOffset> listOffsets_70 = new List<ITimeZoneOffset>();
			listOffsets_70.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_70 = new TimeZoneThreshold(4223592000, listOffsets_70);
			localThresholds.Add(localThreshold_70);

			// Pair at 4223595600 = 4223592000 + 3600.
			List<ITimeZoneOffset> listOffsets_71 = new List<ITimeZoneOffset>();
			listOffsets_71.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_71.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_71 = new TimeZoneThreshold(4223595600, listOffsets_71);
			localThresholds.Add(localThreshold_71);

			// 4236282000 − 4223595600 = 12,686,400.
			List<ITimeZoneOffset> listOffsets_72 = new List<ITimeZoneOffset>();
			listOffsets_72.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_72 = new TimeZoneThreshold(4236282000, listOffsets_72);
			localThresholds.Add(localThreshold_72);

			// 4254418800 − 4236282000 = 18,136,800.
			List<ITimeZoneOffset> listOffsets_73 = new List<ITimeZoneOffset>();
			listOffsets_73.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_73 = new TimeZoneThreshold(4254418800, listOffsets_73);
			localThresholds.Add(localThreshold_73);

			// Pair at 4254422400, 3600 above 4254418800.
			List<ITimeZoneOffset> listOffsets_74 = new List<ITimeZoneOffset>();
			listOffsets_74.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_74.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_74 = new TimeZoneThreshold(4254422400, listOffsets_74);
			localThresholds.Add(localThreshold_74);

			// 4273347600 − 4254422400 = 18,925,200.
			List<ITimeZoneOffset> listOffsets_75 = new List<ITimeZoneOffset>();
			listOffsets_75.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_75 = new TimeZoneThreshold(4273347600, listOffsets_75);
			localThresholds.Add(localThreshold_75);

			// 4286473200 − 4273347600 = 13,125,600.
			List<ITimeZoneOffset> listOffsets_76 = new List<ITimeZoneOffset>();
			listOffsets_76.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_76 = new TimeZoneThreshold(4286473200, listOffsets_76);
			localThresholds.Add(localThreshold_76);

			// Pair at 4286476800 = 4286473200 + 3600. 4286476800 is still below uint.MaxValue; it
			// is the last literal here that is.
			List<ITimeZoneOffset> listOffsets_77 = new List<ITimeZoneOffset>();
			listOffsets_77.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_77.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_77 = new TimeZoneThreshold(4286476800, listOffsets_77);
			localThresholds.Add(localThreshold_77);

			// 4299786000 − 4286476800 = 13,309,200.
			List<ITimeZoneOffset> listOffsets_78 = new List<ITimeZoneOffset>();
			listOffsets_78.Add(new TimeZoneOffset(7200, "EET-2"));
			// 4299786000 is above uint.MaxValue, 4,294,967,295, so this and every later literal is
			// a long.
			ITimeZoneThreshold localThreshold_78 = new TimeZoneThreshold(4299786000, listOffsets_78);
			localThresholds.Add(localThreshold_78);

			// 4316713200 − 4299786000 = 16,927,200.
			List<ITimeZoneOffset> listOffsets_79 = new List<ITimeZoneOffset>();
			listOffsets_79.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_79 = new TimeZoneThreshold(4316713200, listOffsets_79);
			localThresholds.Add(localThreshold_79);

			// Pair at 4316716800, 3600 above 4316713200.
			List<ITimeZoneOffset> listOffsets_80 = new List<ITimeZoneOffset>();
			listOffsets_80.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_80.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_80 = new TimeZoneThreshold(4316716800, listOffsets_80);
			localThresholds.Add(localThreshold_80);

			// 4331235600 − 4316716800 = 14,518,800.
			List<ITimeZoneOffset> listOffsets_81 = new List<ITimeZoneOffset>();
			listOffsets_81.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_81 = new TimeZoneThreshold(4331235600, listOffsets_81);
			localThresholds.Add(localThreshold_81);

			// 4348170000 − 4331235600 = 16,934,400. The next entry changes offset from 10800 to
			// 14400 with no two-offset entry in between.
			List<ITimeZoneOffset> listOffsets_82 = new List<ITimeZoneOffset>();
			listOffsets_82.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_82 = new TimeZoneThreshold(4348170000, listOffsets_82);
			localThresholds.Add(localThreshold_82);

			// First entry with offset 14400; 14400 / 3600 = 4 matches its label suffix. It is
			// 4362692400 − 4348170000 = 14,522,400 after the 10800 entry, and no pair precedes it.
			List<ITimeZoneOffset> listOffsets_83 = new List<ITimeZoneOffset>();
			listOffsets_83.Add(new TimeZoneOffset(14400, "TRST-4"));
			ITimeZoneThreshold localThreshold_83 = new TimeZoneThreshold(4362692400, listOffsets_83);
			localThresholds.Add(localThreshold_83);

			// Same offset and label as the entry before, 4379698800 − 4362692400 = 17,006,400
			// later. The table keeps such repeats as separate entries rather than merging them.
			List<ITimeZoneOffset> listOffsets_84 = new List<ITimeZoneOffset>();
			listOffsets_84.Add(new TimeZoneOffset(14400, "TRST-4"));
			ITimeZoneThreshold localThreshold_84 = new TimeZoneThreshold(4379698800, listOffsets_84);
			localThresholds.Add(localThreshold_84);

			// A pair with the 14400/10800 offsets instead of 10800/7200. It still follows the
			// rule: 4379702400 − 4379698800 = 3600 = 14400 − 10800, with the earlier offset first.
			List<ITimeZoneOffset> listOffsets_85 = new List<ITimeZoneOffset>();
			listOffsets_85.Add(new TimeZoneOffset(14400, "TRST-4"));
			listOffsets_85.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_85 = new TimeZoneThreshold(4379702400, listOffsets_85);
			localThresholds.Add(localThreshold_85);

			// 4394750400 − 4379702400 = 15,048,000. Offset 10800 here carries a different label
			// from the earlier 10800 entries, so the label cannot be derived from the number
			// alone.
			List<ITimeZoneOffset> listOffsets_86 = new List<ITimeZoneOffset>();
			listOffsets_86.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_86 = new TimeZoneThreshold(4394750400, listOffsets_86);
			localThresholds.Add(localThreshold_86);

			// 4411148400 − 4394750400 = 16,398,000.
			List<ITimeZoneOffset> listOffsets_87 = new List<ITimeZoneOffset>();
			listOffsets_87.Add(new TimeZoneOffset(14400, "TRST-4"));
			ITimeZoneThreshold localThreshold_87 = new TimeZoneThreshold(4411148400, listOffsets_87);
			localThresholds.Add(localThreshold_87);

			// Pair at 4411152000 = 4411148400 + 3600, 14400 listed before 10800.
			List<ITimeZoneOffset> listOffsets_88 = new List<ITimeZoneOffset>();
			listOffsets_88.Add(new TimeZoneOffset(14400, "TRST-4"));
			listOffsets_88.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_88 = new TimeZoneThreshold(4411152000, listOffsets_88);
			localThresholds.Add(localThreshold_88);

			// 4425595200 − 4411152000 = 14,443,200.
			List<ITimeZoneOffset> listOffsets_89 = new List<ITimeZoneOffset>();
			listOffsets_89.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_89 = new TimeZoneThreshold(4425595200, listOffsets_89);
			localThresholds.Add(localThreshold_89);

			// 4442598000 − 4425595200 = 17,002,800.
			List<ITimeZoneOffset> listOffsets_90 = new List<ITimeZoneOffset>();
			listOffsets_90.Add(new TimeZoneOffset(14400, "TRST-4"));
			ITimeZoneThreshold localThreshold_90 = new TimeZoneThreshold(4442598000, listOffsets_90);
			localThresholds.Add(localThreshold_90);

			// Pair at 4442601600, 3600 above 4442598000.
			List<ITimeZoneOffset> listOffsets_91 = new List<ITimeZoneOffset>();
			listOffsets_91.Add(new TimeZoneOffset(14400, "TRST-4"));
			listOffsets_91.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_91 = new TimeZoneThreshold(4442601600, listOffsets_91);
			localThresholds.Add(localThreshold_91);

			// 4457044800 − 4442601600 = 14,443,200, the same gap as three entries earlier.
			List<ITimeZoneOffset> listOffsets_92 = new List<ITimeZoneOffset>();
			listOffsets_92.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_92 = new TimeZoneThreshold(4457044800, listOffsets_92);
			localThresholds.Add(localThreshold_92);

			// 4474047600 − 4457044800 = 17,002,800.
			List<ITimeZoneOffset> listOffsets_93 = new List<ITimeZoneOffset>();
			listOffsets_93.Add(new TimeZoneOffset(14400, "TRST-4"));
			ITimeZoneThreshold localThreshold_93 = new TimeZoneThreshold(4474047600, listOffsets_93);
			localThresholds.Add(localThreshold_93);

			// Pair at 4474051200 = 4474047600 + 3600.
			List<ITimeZoneOffset> listOffsets_94 = new List<ITimeZoneOffset>();
			listOffsets_94.Add(new TimeZoneOffset(14400, "TRST-4"));
			listOffsets_94.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_94 = new TimeZoneThreshold(4474051200, listOffsets_94);
			localThresholds.Add(localThreshold_94);

			// 4499370000 − 4474051200 = 25,318,800.
			List<ITimeZoneOffset> listOffsets_95 = new List<ITimeZoneOffset>();
			listOffsets_95.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_95 = new TimeZoneThreshold(4499370000, listOffsets_95);
			localThresholds.Add(localThreshold_95);

			// 4504806000 − 4499370000 = 5,436,000, a short stretch at 10800 before 14400 again.
			List<ITimeZoneOffset> listOffsets_96 = new List<ITimeZoneOffset>();
			listOffsets_96.Add(new TimeZoneOffset(14400, "TRST-4"));
			ITimeZoneThreshold localThreshold_96 = new TimeZoneThreshold(4504806000, listOffsets_96);
			localThresholds.Add(localThreshold_96);

			// Pair at 4504809600, 3600 above 4504806000.
			List<ITimeZoneOffset> listOffsets_97 = new List<ITimeZoneOffset>();
			listOffsets_97.Add(new TimeZoneOffset(14400, "TRST-4"));
			listOffsets_97.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_97 = new TimeZoneThreshold(4504809600, listOffsets_97);
			localThresholds.Add(localThreshold_97);

			// 4553712000 − 4504809600 = 48,902,400 at 10800, the last entry with this label.
			List<ITimeZoneOffset> listOffsets_98 = new List<ITimeZoneOffset>();
			listOffsets_98.Add(new TimeZoneOffset(10800, "TRT-3"));
			ITimeZoneThreshold localThreshold_98 = new TimeZoneThreshold(4553712000, listOffsets_98);
			localThresholds.Add(localThreshold_98);

			// Same offset, 10800, as the entry before but with a different label, 4567618800 −
			// 4553712000 = 13,906,800 later. A change of label alone is enough to start a new
			// entry here.
			List<ITimeZoneOffset> listOffsets_99 = new List<ITimeZoneOffset>();
			listOffsets_99.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_99 = new TimeZoneThreshold(4567618800, listOffsets_99);
			localThresholds.Add(localThreshold_99);

			// Pair at 4567622400 = 4567618800 + 3600, back to the 10800/7200 pattern.
			List<ITimeZoneOffset> listOffsets_100 = new List<ITimeZoneOffset>();
			listOffsets_100.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_100.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_100 = new TimeZoneThreshold(4567622400, listOffsets_100);
			localThresholds.Add(localThreshold_100);

			// 4583444400 − 4567622400 = 15,822,000.
			List<ITimeZoneOffset> listOffsets_101 = new List<ITimeZoneOffset>();
			listOffsets_101.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_101 = new TimeZoneThreshold(4583444400, listOffsets_101);
			localThresholds.Add(localThreshold_101);

			// 4599165600 − 4583444400 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_102 = new List<ITimeZoneOffset>();
			listOffsets_102.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_102 = new TimeZoneThreshold(4599165600, listOffsets_102);
			localThresholds.Add(localThreshold_102);

			// Pair at 4599169200, 3600 above 4599165600.
			List<ITimeZoneOffset> listOffsets_103 = new List<ITimeZoneOffset>();
			listOffsets_103.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_103.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_103 = new TimeZoneThreshold(4599169200, listOffsets_103);
			localThresholds.Add(localThreshold_103);

			// 4614894000 − 4599169200 = 15,724,800. From the previous single 7200 entry the gap is
			// 4614894000 − 4583444400 = 31,449,600 = 52 × 604,800.
			List<ITimeZoneOffset> listOffsets_104 = new List<ITimeZoneOffset>();
			listOffsets_104.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_104 = new TimeZoneThreshold(4614894000, listOffsets_104);
			localThresholds.Add(localThreshold_104);

			// 4630615200 − 4614894000 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_105 = new List<ITimeZoneOffset>();
			listOffsets_105.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_105 = new TimeZoneThreshold(4630615200, listOffsets_105);
			localThresholds.Add(localThreshold_105);

			// Pair at 4630618800 = 4630615200 + 3600.
			List<ITimeZoneOffset> listOffsets_106 = new List<ITimeZoneOffset>();
			listOffsets_106.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_106.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_106 = new TimeZoneThreshold(4630618800, listOffsets_106);
			localThresholds.Add(localThreshold_106);

			// 4646343600 − 4630618800 = 15,724,800, repeating the spacing of the previous cycle.
			List<ITimeZoneOffset> listOffsets_107 = new List<ITimeZoneOffset>();
			listOffsets_107.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_107 = new TimeZoneThreshold(4646343600, listOffsets_107);
			localThresholds.Add(localThreshold_107);

			// 4662064800 − 4646343600 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_108 = new List<ITimeZoneOffset>();
			listOffsets_108.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_108 = new TimeZoneThreshold(4662064800, listOffsets_108);
			localThresholds.Add(localThreshold_108);

			// Pair at 4662068400, 3600 above 4662064800.
			List<ITimeZoneOffset> listOffsets_109 = new List<ITimeZoneOffset>();
			listOffsets_109.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_109.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_109 = new TimeZoneThreshold(4662068400, listOffsets_109);
			localThresholds.Add(localThreshold_109);

			// 4677793200 − 4662068400 = 15,724,800.
			List<ITimeZoneOffset> listOffsets_110 = new List<ITimeZoneOffset>();
			listOffsets_110.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_110 = new TimeZoneThreshold(4677793200, listOffsets_110);
			localThresholds.Add(localThreshold_110);

			// 4693514400 − 4677793200 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_111 = new List<ITimeZoneOffset>();
			listOffsets_111.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_111 = new TimeZoneThreshold(4693514400, listOffsets_111);
			localThresholds.Add(localThreshold_111);

			// Pair at 4693518000 = 4693514400 + 3600.
			List<ITimeZoneOffset> listOffsets_112 = new List<ITimeZoneOffset>();
			listOffsets_112.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_112.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_112 = new TimeZoneThreshold(4693518000, listOffsets_112);
			localThresholds.Add(localThreshold_112);

			// 4709242800 − 4693518000 = 15,724,800.
			List<ITimeZoneOffset> listOffsets_113 = new List<ITimeZoneOffset>();
			listOffsets_113.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_113 = new TimeZoneThreshold(4709242800, listOffsets_113);
			localThresholds.Add(localThreshold_113);

			// 4725568800 − 4709242800 = 16,326,000, longer than the 15,721,200 of the cycles
			// around it.
			List<ITimeZoneOffset> listOffsets_114 = new List<ITimeZoneOffset>();
			listOffsets_114.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_114 = new TimeZoneThreshold(4725568800, listOffsets_114);
			localThresholds.Add(localThreshold_114);

			// Pair at 4725572400, 3600 above 4725568800.
			List<ITimeZoneOffset> listOffsets_115 = new List<ITimeZoneOffset>();
			listOffsets_115.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_115.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_115 = new TimeZoneThreshold(4725572400, listOffsets_115);
			localThresholds.Add(localThreshold_115);

			// 4741293600 − 4725572400 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_116 = new List<ITimeZoneOffset>();
			listOffsets_116.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_116 = new TimeZoneThreshold(4741293600, listOffsets_116);
			localThresholds.Add(localThreshold_116);

			// 4757014800 − 4741293600 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_117 = new List<ITimeZoneOffset>();
			listOffsets_117.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_117 = new TimeZoneThreshold(4757014800, listOffsets_117);
			localThresholds.Add(localThreshold_117);

			// Pair at 4757018400 = 4757014800 + 3600.
			List<ITimeZoneOffset> listOffsets_118 = new List<ITimeZoneOffset>();
			listOffsets_118.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_118.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_118 = new TimeZoneThreshold(4757018400, listOffsets_118);
			localThresholds.Add(localThreshold_118);

			// 4772743200 − 4757018400 = 15,724,800.
			List<ITimeZoneOffset> listOffsets_119 = new List<ITimeZoneOffset>();
			listOffsets_119.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_119 = new TimeZoneThreshold(4772743200, listOffsets_119);
			localThresholds.Add(localThreshold_119);

			// 4788464400 − 4772743200 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_120 = new List<ITimeZoneOffset>();
			listOffsets_120.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_120 = new TimeZoneThreshold(4788464400, listOffsets_120);
			localThresholds.Add(localThreshold_120);

			// Pair at 4788468000, 3600 above 4788464400.
			List<ITimeZoneOffset> listOffsets_121 = new List<ITimeZoneOffset>();
			listOffsets_121.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_121.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_121 = new TimeZoneThreshold(4788468000, listOffsets_121);
			localThresholds.Add(localThreshold_121);

			// 4804192800 − 4788468000 = 15,724,800.
			List<ITimeZoneOffset> listOffsets_122 = new List<ITimeZoneOffset>();
			listOffsets_122.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_122 = new TimeZoneThreshold(4804192800, listOffsets_122);
			localThresholds.Add(localThreshold_122);

			// 4819914000 − 4804192800 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_123 = new List<ITimeZoneOffset>();
			listOffsets_123.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_123 = new TimeZoneThreshold(4819914000, listOffsets_123);
			localThresholds.Add(localThreshold_123);

			// Pair at 4819917600 = 4819914000 + 3600.
			List<ITimeZoneOffset> listOffsets_124 = new List<ITimeZoneOffset>();
			listOffsets_124.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_124.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_124 = new TimeZoneThreshold(4819917600, listOffsets_124);
			localThresholds.Add(localThreshold_124);

			// 4835642400 − 4819917600 = 15,724,800.
			List<ITimeZoneOffset> listOffsets_125 = new List<ITimeZoneOffset>();
			listOffsets_125.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_125 = new TimeZoneThreshold(4835642400, listOffsets_125);
			localThresholds.Add(localThreshold_125);

			// 4851363600 − 4835642400 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_126 = new List<ITimeZoneOffset>();
			listOffsets_126.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_126 = new TimeZoneThreshold(4851363600, listOffsets_126);
			localThresholds.Add(localThreshold_126);

			// Pair at 4851367200, 3600 above 4851363600.
			List<ITimeZoneOffset> listOffsets_127 = new List<ITimeZoneOffset>();
			listOffsets_127.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_127.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_127 = new TimeZoneThreshold(4851367200, listOffsets_127);
			localThresholds.Add(localThreshold_127);

			// 4867092000 − 4851367200 = 15,724,800.
			List<ITimeZoneOffset> listOffsets_128 = new List<ITimeZoneOffset>();
			listOffsets_128.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_128 = new TimeZoneThreshold(4867092000, listOffsets_128);
			localThresholds.Add(localThreshold_128);

			// 4882813200 − 4867092000 = 15,721,200.
			List<ITimeZoneOffset> listOffsets_129 = new List<ITimeZoneOffset>();
			listOffsets_129.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_129 = new TimeZoneThreshold(4882813200, listOffsets_129);
			localThresholds.Add(localThreshold_129);

			// Pair at 4882816800 = 4882813200 + 3600.
			List<ITimeZoneOffset> listOffsets_130 = new List<ITimeZoneOffset>();
			listOffsets_130.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_130.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_130 = new TimeZoneThreshold(4882816800, listOffsets_130);
			localThresholds.Add(localThreshold_130);

			// 4899146400 − 4882816800 = 16,329,600. Single 7200 to single 7200 is 4899146400 −
			// 4867092000 = 32,054,400 = 53 × 604,800.
			List<ITimeZoneOffset> listOffsets_131 = new List<ITimeZoneOffset>();
			listOffsets_131.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_131 = new TimeZoneThreshold(4899146400, listOffsets_131);
			localThresholds.Add(localThreshold_131);

			// 4917286800 − 4899146400 = 18,140,400, the start of a different spacing from the
			// 15,721,200 cycles above.
			List<ITimeZoneOffset> listOffsets_132 = new List<ITimeZoneOffset>();
			listOffsets_132.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_132 = new TimeZoneThreshold(4917286800, listOffsets_132);
			localThresholds.Add(localThreshold_132);

			// Pair at 4917290400, 3600 above 4917286800.
			List<ITimeZoneOffset> listOffsets_133 = new List<ITimeZoneOffset>();
			listOffsets_133.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_133.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_133 = new TimeZoneThreshold(4917290400, listOffsets_133);
			localThresholds.Add(localThreshold_133);

			// 4930596000 − 4917290400 = 13,305,600. With 18,140,400 and 3600 this makes 31,449,600
			// = 52 × 604,800 per cycle.
			List<ITimeZoneOffset> listOffsets_134 = new List<ITimeZoneOffset>();
			listOffsets_134.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_134 = new TimeZoneThreshold(4930596000, listOffsets_134);
			localThresholds.Add(localThreshold_134);

			// 4948736400 − 4930596000 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_135 = new List<ITimeZoneOffset>();
			listOffsets_135.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_135 = new TimeZoneThreshold(4948736400, listOffsets_135);
			localThresholds.Add(localThreshold_135);

			// Pair at 4948740000 = 4948736400 + 3600.
			List<ITimeZoneOffset> listOffsets_136 = new List<ITimeZoneOffset>();
			listOffsets_136.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_136.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_136 = new TimeZoneThreshold(4948740000, listOffsets_136);
			localThresholds.Add(localThreshold_136);

			// 4962045600 − 4948740000 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_137 = new List<ITimeZoneOffset>();
			listOffsets_137.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_137 = new TimeZoneThreshold(4962045600, listOffsets_137);
			localThresholds.Add(localThreshold_137);

			// 4980186000 − 4962045600 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_138 = new List<ITimeZoneOffset>();
			listOffsets_138.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_138 = new TimeZoneThreshold(4980186000, listOffsets_138);
			localThresholds.Add(localThreshold_138);

			// Pair at 4980189600, 3600 above 4980186000.
			List<ITimeZoneOffset> listOffsets_139 = new List<ITimeZoneOffset>();
			listOffsets_139.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_139.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_139 = new TimeZoneThreshold(4980189600, listOffsets_139);
			localThresholds.Add(localThreshold_139);

			// 4993495200 − 4980189600 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_140 = new List<ITimeZoneOffset>();
			listOffsets_140.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_140 = new TimeZoneThreshold(4993495200, listOffsets_140);
			localThresholds.Add(localThreshold_140);

			// 5012240400 − 4993495200 = 18,745,200, one 604,800 step longer than the 18,140,400
			// gaps before it.
			List<ITimeZoneOffset> listOffsets_141 = new List<ITimeZoneOffset>();
			listOffsets_141.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_141 = new TimeZoneThreshold(5012240400, listOffsets_141);
			localThresholds.Add(localThreshold_141);

			// Pair at 5012244000 = 5012240400 + 3600.
			List<ITimeZoneOffset> listOffsets_142 = new List<ITimeZoneOffset>();
			listOffsets_142.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_142.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_142 = new TimeZoneThreshold(5012244000, listOffsets_142);
			localThresholds.Add(localThreshold_142);

			// 5024944800 − 5012244000 = 12,700,800, one 604,800 step shorter than 13,305,600, so
			// the cycle total stays 31,449,600.
			List<ITimeZoneOffset> listOffsets_143 = new List<ITimeZoneOffset>();
			listOffsets_143.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_143 = new TimeZoneThreshold(5024944800, listOffsets_143);
			localThresholds.Add(localThreshold_143);

			// 5043690000 − 5024944800 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_144 = new List<ITimeZoneOffset>();
			listOffsets_144.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_144 = new TimeZoneThreshold(5043690000, listOffsets_144);
			localThresholds.Add(localThreshold_144);

			// Pair at 5043693600, 3600 above 5043690000.
			List<ITimeZoneOffset> listOffsets_145 = new List<ITimeZoneOffset>();
			listOffsets_145.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_145.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_145 = new TimeZoneThreshold(5043693600, listOffsets_145);
			localThresholds.Add(localThreshold_145);

			// 5056394400 − 5043693600 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_146 = new List<ITimeZoneOffset>();
			listOffsets_146.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_146 = new TimeZoneThreshold(5056394400, listOffsets_146);
			localThresholds.Add(localThreshold_146);

			// 5075139600 − 5056394400 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_147 = new List<ITimeZoneOffset>();
			listOffsets_147.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_147 = new TimeZoneThreshold(5075139600, listOffsets_147);
			localThresholds.Add(localThreshold_147);

			// Pair at 5075143200 = 5075139600 + 3600.
			List<ITimeZoneOffset> listOffsets_148 = new List<ITimeZoneOffset>();
			listOffsets_148.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_148.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_148 = new TimeZoneThreshold(5075143200, listOffsets_148);
			localThresholds.Add(localThreshold_148);

			// 5088448800 − 5075143200 = 13,305,600. This cycle totals 18,745,200 + 3600 +
			// 13,305,600 = 32,054,400 = 53 × 604,800.
			List<ITimeZoneOffset> listOffsets_149 = new List<ITimeZoneOffset>();
			listOffsets_149.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_149 = new TimeZoneThreshold(5088448800, listOffsets_149);
			localThresholds.Add(localThreshold_149);

			// 5106589200 − 5088448800 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_150 = new List<ITimeZoneOffset>();
			listOffsets_150.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_150 = new TimeZoneThreshold(5106589200, listOffsets_150);
			localThresholds.Add(localThreshold_150);

			// Pair at 5106592800, 3600 above 5106589200.
			List<ITimeZoneOffset> listOffsets_151 = new List<ITimeZoneOffset>();
			listOffsets_151.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_151.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_151 = new TimeZoneThreshold(5106592800, listOffsets_151);
			localThresholds.Add(localThreshold_151);

			// 5119898400 − 5106592800 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_152 = new List<ITimeZoneOffset>();
			listOffsets_152.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_152 = new TimeZoneThreshold(5119898400, listOffsets_152);
			localThresholds.Add(localThreshold_152);

			// 5138038800 − 5119898400 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_153 = new List<ITimeZoneOffset>();
			listOffsets_153.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_153 = new TimeZoneThreshold(5138038800, listOffsets_153);
			localThresholds.Add(localThreshold_153);

			// Pair at 5138042400 = 5138038800 + 3600.
			List<ITimeZoneOffset> listOffsets_154 = new List<ITimeZoneOffset>();
			listOffsets_154.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_154.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_154 = new TimeZoneThreshold(5138042400, listOffsets_154);
			localThresholds.Add(localThreshold_154);

			// 5151348000 − 5138042400 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_155 = new List<ITimeZoneOffset>();
			listOffsets_155.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_155 = new TimeZoneThreshold(5151348000, listOffsets_155);
			localThresholds.Add(localThreshold_155);

			// 5170093200 − 5151348000 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_156 = new List<ITimeZoneOffset>();
			listOffsets_156.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_156 = new TimeZoneThreshold(5170093200, listOffsets_156);
			localThresholds.Add(localThreshold_156);

			// Pair at 5170096800, 3600 above 5170093200.
			List<ITimeZoneOffset> listOffsets_157 = new List<ITimeZoneOffset>();
			listOffsets_157.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_157.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_157 = new TimeZoneThreshold(5170096800, listOffsets_157);
			localThresholds.Add(localThreshold_157);

			// 5182797600 − 5170096800 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_158 = new List<ITimeZoneOffset>();
			listOffsets_158.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_158 = new TimeZoneThreshold(5182797600, listOffsets_158);
			localThresholds.Add(localThreshold_158);

			// 5201542800 − 5182797600 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_159 = new List<ITimeZoneOffset>();
			listOffsets_159.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_159 = new TimeZoneThreshold(5201542800, listOffsets_159);
			localThresholds.Add(localThreshold_159);

			// Pair at 5201546400 = 5201542800 + 3600.
			List<ITimeZoneOffset> listOffsets_160 = new List<ITimeZoneOffset>();
			listOffsets_160.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_160.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_160 = new TimeZoneThreshold(5201546400, listOffsets_160);
			localThresholds.Add(localThreshold_160);

			// 5214247200 − 5201546400 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_161 = new List<ITimeZoneOffset>();
			listOffsets_161.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_161 = new TimeZoneThreshold(5214247200, listOffsets_161);
			localThresholds.Add(localThreshold_161);

			// 5232992400 − 5214247200 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_162 = new List<ITimeZoneOffset>();
			listOffsets_162.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_162 = new TimeZoneThreshold(5232992400, listOffsets_162);
			localThresholds.Add(localThreshold_162);

			// Pair at 5232996000, 3600 above 5232992400.
			List<ITimeZoneOffset> listOffsets_163 = new List<ITimeZoneOffset>();
			listOffsets_163.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_163.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_163 = new TimeZoneThreshold(5232996000, listOffsets_163);
			localThresholds.Add(localThreshold_163);

			// 5238518400 − 5232996000 = 5,522,400 after the pair, much shorter than the usual
			// 12,700,800 or 13,305,600.
			List<ITimeZoneOffset> listOffsets_164 = new List<ITimeZoneOffset>();
			listOffsets_164.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_164 = new TimeZoneThreshold(5238518400, listOffsets_164);
			localThresholds.Add(localThreshold_164);

			// Same offset and label as the previous entry, 5245704000 − 5238518400 = 7,185,600
			// later. Two consecutive 7200 entries are kept separate rather than merged.
			List<ITimeZoneOffset> listOffsets_165 = new List<ITimeZoneOffset>();
			listOffsets_165.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_165 = new TimeZoneThreshold(5245704000, listOffsets_165);
			localThresholds.Add(localThreshold_165);

			// 5264449200 − 5245704000 = 18,745,200. Together with the two gaps above, 5,522,400 +
			// 7,185,600 = 12,708,000 covers the span a single 7200 entry would.
			List<ITimeZoneOffset> listOffsets_166 = new List<ITimeZoneOffset>();
			listOffsets_166.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_166 = new TimeZoneThreshold(5264449200, listOffsets_166);
			localThresholds.Add(localThreshold_166);

			// Pair at 5264452800 = 5264449200 + 3600.
			List<ITimeZoneOffset> listOffsets_167 = new List<ITimeZoneOffset>();
			listOffsets_167.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_167.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_167 = new TimeZoneThreshold(5264452800, listOffsets_167);
			localThresholds.Add(localThreshold_167);

			// 5277758400 − 5264452800 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_168 = new List<ITimeZoneOffset>();
			listOffsets_168.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_168 = new TimeZoneThreshold(5277758400, listOffsets_168);
			localThresholds.Add(localThreshold_168);

			// 5295898800 − 5277758400 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_169 = new List<ITimeZoneOffset>();
			listOffsets_169.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_169 = new TimeZoneThreshold(5295898800, listOffsets_169);
			localThresholds.Add(localThreshold_169);

			// Pair at 5295902400, 3600 above 5295898800.
			List<ITimeZoneOffset> listOffsets_170 = new List<ITimeZoneOffset>();
			listOffsets_170.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_170.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_170 = new TimeZoneThreshold(5295902400, listOffsets_170);
			localThresholds.Add(localThreshold_170);

			// 5309208000 − 5295902400 = 13,305,600. Single 7200 to single 7200 is 5309208000 −
			// 5277758400 = 31,449,600.
			List<ITimeZoneOffset> listOffsets_171 = new List<ITimeZoneOffset>();
			listOffsets_171.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_171 = new TimeZoneThreshold(5309208000, listOffsets_171);
			localThresholds.Add(localThreshold_171);

			// 5327348400 − 5309208000 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_172 = new List<ITimeZoneOffset>();
			listOffsets_172.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_172 = new TimeZoneThreshold(5327348400, listOffsets_172);
			localThresholds.Add(localThreshold_172);

			// Pair at 5327352000 = 5327348400 + 3600.
			List<ITimeZoneOffset> listOffsets_173 = new List<ITimeZoneOffset>();
			listOffsets_173.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_173.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_173 = new TimeZoneThreshold(5327352000, listOffsets_173);
			localThresholds.Add(localThreshold_173);

			// 5340657600 − 5327352000 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_174 = new List<ITimeZoneOffset>();
			listOffsets_174.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_174 = new TimeZoneThreshold(5340657600, listOffsets_174);
			localThresholds.Add(localThreshold_174);

			// 5359402800 − 5340657600 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_175 = new List<ITimeZoneOffset>();
			listOffsets_175.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_175 = new TimeZoneThreshold(5359402800, listOffsets_175);
			localThresholds.Add(localThreshold_175);

			// Pair at 5359406400, 3600 above 5359402800.
			List<ITimeZoneOffset> listOffsets_176 = new List<ITimeZoneOffset>();
			listOffsets_176.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_176.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_176 = new TimeZoneThreshold(5359406400, listOffsets_176);
			localThresholds.Add(localThreshold_176);

			// 5372103600 − 5359406400 = 12,697,200, which is 3600 short of the usual 12,700,800.
			List<ITimeZoneOffset> listOffsets_177 = new List<ITimeZoneOffset>();
			listOffsets_177.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_177 = new TimeZoneThreshold(5372103600, listOffsets_177);
			localThresholds.Add(localThreshold_177);

			// Same 7200 offset and label as the entry before, 5372193600 − 5372103600 = 90,000 =
			// 25 × 3600 later. It is the second adjacent repeat in this table.
			List<ITimeZoneOffset> listOffsets_178 = new List<ITimeZoneOffset>();
			listOffsets_178.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_178 = new TimeZoneThreshold(5372193600, listOffsets_178);
			localThresholds.Add(localThreshold_178);

			// 5390852400 − 5372193600 = 18,658,800. Counted from the earlier of the two 7200
			// entries, it is 18,748,800.
			List<ITimeZoneOffset> listOffsets_179 = new List<ITimeZoneOffset>();
			listOffsets_179.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_179 = new TimeZoneThreshold(5390852400, listOffsets_179);
			localThresholds.Add(localThreshold_179);

			// Pair at 5390856000 = 5390852400 + 3600.
			List<ITimeZoneOffset> listOffsets_180 = new List<ITimeZoneOffset>();
			listOffsets_180.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_180.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_180 = new TimeZoneThreshold(5390856000, listOffsets_180);
			localThresholds.Add(localThreshold_180);

			// 5403556800 − 5390856000 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_181 = new List<ITimeZoneOffset>();
			listOffsets_181.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_181 = new TimeZoneThreshold(5403556800, listOffsets_181);
			localThresholds.Add(localThreshold_181);

			// 5422302000 − 5403556800 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_182 = new List<ITimeZoneOffset>();
			listOffsets_182.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_182 = new TimeZoneThreshold(5422302000, listOffsets_182);
			localThresholds.Add(localThreshold_182);

			// Pair at 5422305600, 3600 above 5422302000.
			List<ITimeZoneOffset> listOffsets_183 = new List<ITimeZoneOffset>();
			listOffsets_183.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_183.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_183 = new TimeZoneThreshold(5422305600, listOffsets_183);
			localThresholds.Add(localThreshold_183);

			// 5435611200 − 5422305600 = 13,305,600. Single 7200 to single 7200 is 5435611200 −
			// 5403556800 = 32,054,400.
			List<ITimeZoneOffset> listOffsets_184 = new List<ITimeZoneOffset>();
			listOffsets_184.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_184 = new TimeZoneThreshold(5435611200, listOffsets_184);
			localThresholds.Add(localThreshold_184);

			// 5453751600 − 5435611200 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_185 = new List<ITimeZoneOffset>();
			listOffsets_185.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_185 = new TimeZoneThreshold(5453751600, listOffsets_185);
			localThresholds.Add(localThreshold_185);

			// Pair at 5453755200 = 5453751600 + 3600.
			List<ITimeZoneOffset> listOffsets_186 = new List<ITimeZoneOffset>();
			listOffsets_186.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_186.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_186 = new TimeZoneThreshold(5453755200, listOffsets_186);
			localThresholds.Add(localThreshold_186);

			// 5467057200 − 5453755200 = 13,302,000, which is 3600 short of 13,305,600.
			List<ITimeZoneOffset> listOffsets_187 = new List<ITimeZoneOffset>();
			listOffsets_187.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_187 = new TimeZoneThreshold(5467057200, listOffsets_187);
			localThresholds.Add(localThreshold_187);

			// Another adjacent repeat of 7200 with the same label: 5467147200 − 5467057200 =
			// 90,000, the same spacing as the earlier repeat.
			List<ITimeZoneOffset> listOffsets_188 = new List<ITimeZoneOffset>();
			listOffsets_188.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_188 = new TimeZoneThreshold(5467147200, listOffsets_188);
			localThresholds.Add(localThreshold_188);

			// 5485201200 − 5467147200 = 18,054,000. From the first of the two 7200 entries it is
			// 18,144,000.
			List<ITimeZoneOffset> listOffsets_189 = new List<ITimeZoneOffset>();
			listOffsets_189.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_189 = new TimeZoneThreshold(5485201200, listOffsets_189);
			localThresholds.Add(localThreshold_189);

			// Pair at 5485204800, 3600 above 5485201200.
			List<ITimeZoneOffset> listOffsets_190 = new List<ITimeZoneOffset>();
			listOffsets_190.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_190.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_190 = new TimeZoneThreshold(5485204800, listOffsets_190);
			localThresholds.Add(localThreshold_190);

			// 5498510400 − 5485204800 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_191 = new List<ITimeZoneOffset>();
			listOffsets_191.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_191 = new TimeZoneThreshold(5498510400, listOffsets_191);
			localThresholds.Add(localThreshold_191);

			// 5516650800 − 5498510400 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_192 = new List<ITimeZoneOffset>();
			listOffsets_192.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_192 = new TimeZoneThreshold(5516650800, listOffsets_192);
			localThresholds.Add(localThreshold_192);

			// Pair at 5516654400 = 5516650800 + 3600.
			List<ITimeZoneOffset> listOffsets_193 = new List<ITimeZoneOffset>();
			listOffsets_193.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_193.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_193 = new TimeZoneThreshold(5516654400, listOffsets_193);
			localThresholds.Add(localThreshold_193);

			// 5529960000 − 5516654400 = 13,305,600. Single 7200 to single 7200 is 5529960000 −
			// 5498510400 = 31,449,600.
			List<ITimeZoneOffset> listOffsets_194 = new List<ITimeZoneOffset>();
			listOffsets_194.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_194 = new TimeZoneThreshold(5529960000, listOffsets_194);
			localThresholds.Add(localThreshold_194);

			// 5548705200 − 5529960000 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_195 = new List<ITimeZoneOffset>();
			listOffsets_195.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_195 = new TimeZoneThreshold(5548705200, listOffsets_195);
			localThresholds.Add(localThreshold_195);

			// Pair at 5548708800, 3600 above 5548705200.
			List<ITimeZoneOffset> listOffsets_196 = new List<ITimeZoneOffset>();
			listOffsets_196.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_196.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_196 = new TimeZoneThreshold(5548708800, listOffsets_196);
			localThresholds.Add(localThreshold_196);

			// 5561409600 − 5548708800 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_197 = new List<ITimeZoneOffset>();
			listOffsets_197.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_197 = new TimeZoneThreshold(5561409600, listOffsets_197);
			localThresholds.Add(localThreshold_197);

			// 5580154800 − 5561409600 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_198 = new List<ITimeZoneOffset>();
			listOffsets_198.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_198 = new TimeZoneThreshold(5580154800, listOffsets_198);
			localThresholds.Add(localThreshold_198);

			// Pair at 5580158400 = 5580154800 + 3600.
			List<ITimeZoneOffset> listOffsets_199 = new List<ITimeZoneOffset>();
			listOffsets_199.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_199.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_199 = new TimeZoneThreshold(5580158400, listOffsets_199);
			localThresholds.Add(localThreshold_199);

			// 5592859200 − 5580158400 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_200 = new List<ITimeZoneOffset>();
			listOffsets_200.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_200 = new TimeZoneThreshold(5592859200, listOffsets_200);
			localThresholds.Add(localThreshold_200);

			// 5611604400 − 5592859200 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_201 = new List<ITimeZoneOffset>();
			listOffsets_201.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_201 = new TimeZoneThreshold(5611604400, listOffsets_201);
			localThresholds.Add(localThreshold_201);

			// Pair at 5611608000, 3600 above 5611604400.
			List<ITimeZoneOffset> listOffsets_202 = new List<ITimeZoneOffset>();
			listOffsets_202.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_202.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_202 = new TimeZoneThreshold(5611608000, listOffsets_202);
			localThresholds.Add(localThreshold_202);

			// 5624913600 − 5611608000 = 13,305,600, so this cycle totals 32,054,400.
			List<ITimeZoneOffset> listOffsets_203 = new List<ITimeZoneOffset>();
			listOffsets_203.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_203 = new TimeZoneThreshold(5624913600, listOffsets_203);
			localThresholds.Add(localThreshold_203);

			// 5643054000 − 5624913600 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_204 = new List<ITimeZoneOffset>();
			listOffsets_204.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_204 = new TimeZoneThreshold(5643054000, listOffsets_204);
			localThresholds.Add(localThreshold_204);

			// Pair at 5643057600 = 5643054000 + 3600.
			List<ITimeZoneOffset> listOffsets_205 = new List<ITimeZoneOffset>();
			listOffsets_205.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_205.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_205 = new TimeZoneThreshold(5643057600, listOffsets_205);
			localThresholds.Add(localThreshold_205);

			// 5656363200 − 5643057600 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_206 = new List<ITimeZoneOffset>();
			listOffsets_206.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_206 = new TimeZoneThreshold(5656363200, listOffsets_206);
			localThresholds.Add(localThreshold_206);

			// 5674503600 − 5656363200 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_207 = new List<ITimeZoneOffset>();
			listOffsets_207.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_207 = new TimeZoneThreshold(5674503600, listOffsets_207);
			localThresholds.Add(localThreshold_207);

			// Pair at 5674507200, 3600 above 5674503600.
			List<ITimeZoneOffset> listOffsets_208 = new List<ITimeZoneOffset>();
			listOffsets_208.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_208.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_208 = new TimeZoneThreshold(5674507200, listOffsets_208);
			localThresholds.Add(localThreshold_208);

			// 5687812800 − 5674507200 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_209 = new List<ITimeZoneOffset>();
			listOffsets_209.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_209 = new TimeZoneThreshold(5687812800, listOffsets_209);
			localThresholds.Add(localThreshold_209);

			// 5706558000 − 5687812800 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_210 = new List<ITimeZoneOffset>();
			listOffsets_210.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_210 = new TimeZoneThreshold(5706558000, listOffsets_210);
			localThresholds.Add(localThreshold_210);

			// Pair at 5706561600 = 5706558000 + 3600.
			List<ITimeZoneOffset> listOffsets_211 = new List<ITimeZoneOffset>();
			listOffsets_211.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_211.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_211 = new TimeZoneThreshold(5706561600, listOffsets_211);
			localThresholds.Add(localThreshold_211);

			// 5719262400 − 5706561600 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_212 = new List<ITimeZoneOffset>();
			listOffsets_212.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_212 = new TimeZoneThreshold(5719262400, listOffsets_212);
			localThresholds.Add(localThreshold_212);

			// 5738007600 − 5719262400 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_213 = new List<ITimeZoneOffset>();
			listOffsets_213.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_213 = new TimeZoneThreshold(5738007600, listOffsets_213);
			localThresholds.Add(localThreshold_213);

			// Pair at 5738011200, 3600 above 5738007600.
			List<ITimeZoneOffset> listOffsets_214 = new List<ITimeZoneOffset>();
			listOffsets_214.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_214.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_214 = new TimeZoneThreshold(5738011200, listOffsets_214);
			localThresholds.Add(localThreshold_214);

			// 5750712000 − 5738011200 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_215 = new List<ITimeZoneOffset>();
			listOffsets_215.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_215 = new TimeZoneThreshold(5750712000, listOffsets_215);
			localThresholds.Add(localThreshold_215);

			// 5769457200 − 5750712000 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_216 = new List<ITimeZoneOffset>();
			listOffsets_216.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_216 = new TimeZoneThreshold(5769457200, listOffsets_216);
			localThresholds.Add(localThreshold_216);

			// Pair at 5769460800 = 5769457200 + 3600.
			List<ITimeZoneOffset> listOffsets_217 = new List<ITimeZoneOffset>();
			listOffsets_217.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_217.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_217 = new TimeZoneThreshold(5769460800, listOffsets_217);
			localThresholds.Add(localThreshold_217);

			// 5782766400 − 5769460800 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_218 = new List<ITimeZoneOffset>();
			listOffsets_218.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_218 = new TimeZoneThreshold(5782766400, listOffsets_218);
			localThresholds.Add(localThreshold_218);

			// 5800906800 − 5782766400 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_219 = new List<ITimeZoneOffset>();
			listOffsets_219.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_219 = new TimeZoneThreshold(5800906800, listOffsets_219);
			localThresholds.Add(localThreshold_219);

			// Pair at 5800910400, 3600 above 5800906800.
			List<ITimeZoneOffset> listOffsets_220 = new List<ITimeZoneOffset>();
			listOffsets_220.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_220.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_220 = new TimeZoneThreshold(5800910400, listOffsets_220);
			localThresholds.Add(localThreshold_220);

			// 5814216000 − 5800910400 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_221 = new List<ITimeZoneOffset>();
			listOffsets_221.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_221 = new TimeZoneThreshold(5814216000, listOffsets_221);
			localThresholds.Add(localThreshold_221);

			// 5832356400 − 5814216000 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_222 = new List<ITimeZoneOffset>();
			listOffsets_222.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_222 = new TimeZoneThreshold(5832356400, listOffsets_222);
			localThresholds.Add(localThreshold_222);

			// Pair at 5832360000 = 5832356400 + 3600.
			List<ITimeZoneOffset> listOffsets_223 = new List<ITimeZoneOffset>();
			listOffsets_223.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_223.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_223 = new TimeZoneThreshold(5832360000, listOffsets_223);
			localThresholds.Add(localThreshold_223);

			// 5845665600 − 5832360000 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_224 = new List<ITimeZoneOffset>();
			listOffsets_224.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_224 = new TimeZoneThreshold(5845665600, listOffsets_224);
			localThresholds.Add(localThreshold_224);

			// 5863806000 − 5845665600 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_225 = new List<ITimeZoneOffset>();
			listOffsets_225.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_225 = new TimeZoneThreshold(5863806000, listOffsets_225);
			localThresholds.Add(localThreshold_225);

			// Pair at 5863809600, 3600 above 5863806000.
			List<ITimeZoneOffset> listOffsets_226 = new List<ITimeZoneOffset>();
			listOffsets_226.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_226.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_226 = new TimeZoneThreshold(5863809600, listOffsets_226);
			localThresholds.Add(localThreshold_226);

			// 5877115200 − 5863809600 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_227 = new List<ITimeZoneOffset>();
			listOffsets_227.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_227 = new TimeZoneThreshold(5877115200, listOffsets_227);
			localThresholds.Add(localThreshold_227);

			// 5895860400 − 5877115200 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_228 = new List<ITimeZoneOffset>();
			listOffsets_228.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_228 = new TimeZoneThreshold(5895860400, listOffsets_228);
			localThresholds.Add(localThreshold_228);

			// Pair at 5895864000 = 5895860400 + 3600.
			List<ITimeZoneOffset> listOffsets_229 = new List<ITimeZoneOffset>();
			listOffsets_229.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_229.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_229 = new TimeZoneThreshold(5895864000, listOffsets_229);
			localThresholds.Add(localThreshold_229);

			// 5908564800 − 5895864000 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_230 = new List<ITimeZoneOffset>();
			listOffsets_230.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_230 = new TimeZoneThreshold(5908564800, listOffsets_230);
			localThresholds.Add(localThreshold_230);

			// 5927310000 − 5908564800 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_231 = new List<ITimeZoneOffset>();
			listOffsets_231.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_231 = new TimeZoneThreshold(5927310000, listOffsets_231);
			localThresholds.Add(localThreshold_231);

			// Pair at 5927313600, 3600 above 5927310000.
			List<ITimeZoneOffset> listOffsets_232 = new List<ITimeZoneOffset>();
			listOffsets_232.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_232.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_232 = new TimeZoneThreshold(5927313600, listOffsets_232);
			localThresholds.Add(localThreshold_232);

			// 5940014400 − 5927313600 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_233 = new List<ITimeZoneOffset>();
			listOffsets_233.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_233 = new TimeZoneThreshold(5940014400, listOffsets_233);
			localThresholds.Add(localThreshold_233);

			// 5958759600 − 5940014400 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_234 = new List<ITimeZoneOffset>();
			listOffsets_234.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_234 = new TimeZoneThreshold(5958759600, listOffsets_234);
			localThresholds.Add(localThreshold_234);

			// Pair at 5958763200 = 5958759600 + 3600.
			List<ITimeZoneOffset> listOffsets_235 = new List<ITimeZoneOffset>();
			listOffsets_235.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_235.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_235 = new TimeZoneThreshold(5958763200, listOffsets_235);
			localThresholds.Add(localThreshold_235);

			// 5972068800 − 5958763200 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_236 = new List<ITimeZoneOffset>();
			listOffsets_236.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_236 = new TimeZoneThreshold(5972068800, listOffsets_236);
			localThresholds.Add(localThreshold_236);

			// 5990209200 − 5972068800 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_237 = new List<ITimeZoneOffset>();
			listOffsets_237.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_237 = new TimeZoneThreshold(5990209200, listOffsets_237);
			localThresholds.Add(localThreshold_237);

			// Pair at 5990212800, 3600 above 5990209200.
			List<ITimeZoneOffset> listOffsets_238 = new List<ITimeZoneOffset>();
			listOffsets_238.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_238.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_238 = new TimeZoneThreshold(5990212800, listOffsets_238);
			localThresholds.Add(localThreshold_238);

			// 6003518400 − 5990212800 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_239 = new List<ITimeZoneOffset>();
			listOffsets_239.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_239 = new TimeZoneThreshold(6003518400, listOffsets_239);
			localThresholds.Add(localThreshold_239);

			// 6021658800 − 6003518400 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_240 = new List<ITimeZoneOffset>();
			listOffsets_240.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_240 = new TimeZoneThreshold(6021658800, listOffsets_240);
			localThresholds.Add(localThreshold_240);

			// Pair at 6021662400 = 6021658800 + 3600.
			List<ITimeZoneOffset> listOffsets_241 = new List<ITimeZoneOffset>();
			listOffsets_241.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_241.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_241 = new TimeZoneThreshold(6021662400, listOffsets_241);
			localThresholds.Add(localThreshold_241);

			// 6034968000 − 6021662400 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_242 = new List<ITimeZoneOffset>();
			listOffsets_242.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_242 = new TimeZoneThreshold(6034968000, listOffsets_242);
			localThresholds.Add(localThreshold_242);

			// 6053713200 − 6034968000 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_243 = new List<ITimeZoneOffset>();
			listOffsets_243.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_243 = new TimeZoneThreshold(6053713200, listOffsets_243);
			localThresholds.Add(localThreshold_243);

			// Pair at 6053716800, 3600 above 6053713200.
			List<ITimeZoneOffset> listOffsets_244 = new List<ITimeZoneOffset>();
			listOffsets_244.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_244.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_244 = new TimeZoneThreshold(6053716800, listOffsets_244);
			localThresholds.Add(localThreshold_244);

			// 6066417600 − 6053716800 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_245 = new List<ITimeZoneOffset>();
			listOffsets_245.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_245 = new TimeZoneThreshold(6066417600, listOffsets_245);
			localThresholds.Add(localThreshold_245);

			// 6085162800 − 6066417600 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_246 = new List<ITimeZoneOffset>();
			listOffsets_246.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_246 = new TimeZoneThreshold(6085162800, listOffsets_246);
			localThresholds.Add(localThreshold_246);

			// Pair at 6085166400 = 6085162800 + 3600.
			List<ITimeZoneOffset> listOffsets_247 = new List<ITimeZoneOffset>();
			listOffsets_247.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_247.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_247 = new TimeZoneThreshold(6085166400, listOffsets_247);
			localThresholds.Add(localThreshold_247);

			// 6097867200 − 6085166400 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_248 = new List<ITimeZoneOffset>();
			listOffsets_248.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_248 = new TimeZoneThreshold(6097867200, listOffsets_248);
			localThresholds.Add(localThreshold_248);

			// 6116612400 − 6097867200 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_249 = new List<ITimeZoneOffset>();
			listOffsets_249.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_249 = new TimeZoneThreshold(6116612400, listOffsets_249);
			localThresholds.Add(localThreshold_249);

			// Pair at 6116616000, 3600 above 6116612400.
			List<ITimeZoneOffset> listOffsets_250 = new List<ITimeZoneOffset>();
			listOffsets_250.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_250.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_250 = new TimeZoneThreshold(6116616000, listOffsets_250);
			localThresholds.Add(localThreshold_250);

			// 6129316800 − 6116616000 = 12,700,800.
			List<ITimeZoneOffset> listOffsets_251 = new List<ITimeZoneOffset>();
			listOffsets_251.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_251 = new TimeZoneThreshold(6129316800, listOffsets_251);
			localThresholds.Add(localThreshold_251);

			// 6148062000 − 6129316800 = 18,745,200.
			List<ITimeZoneOffset> listOffsets_252 = new List<ITimeZoneOffset>();
			listOffsets_252.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_252 = new TimeZoneThreshold(6148062000, listOffsets_252);
			localThresholds.Add(localThreshold_252);

			// Pair at 6148065600 = 6148062000 + 3600.
			List<ITimeZoneOffset> listOffsets_253 = new List<ITimeZoneOffset>();
			listOffsets_253.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_253.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_253 = new TimeZoneThreshold(6148065600, listOffsets_253);
			localThresholds.Add(localThreshold_253);

			// 6161371200 − 6148065600 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_254 = new List<ITimeZoneOffset>();
			listOffsets_254.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_254 = new TimeZoneThreshold(6161371200, listOffsets_254);
			localThresholds.Add(localThreshold_254);

			// 6179511600 − 6161371200 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_255 = new List<ITimeZoneOffset>();
			listOffsets_255.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_255 = new TimeZoneThreshold(6179511600, listOffsets_255);
			localThresholds.Add(localThreshold_255);

			// Pair at 6179515200, 3600 above 6179511600.
			List<ITimeZoneOffset> listOffsets_256 = new List<ITimeZoneOffset>();
			listOffsets_256.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_256.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_256 = new TimeZoneThreshold(6179515200, listOffsets_256);
			localThresholds.Add(localThreshold_256);

			// 6192820800 − 6179515200 = 13,305,600.
			List<ITimeZoneOffset> listOffsets_257 = new List<ITimeZoneOffset>();
			listOffsets_257.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_257 = new TimeZoneThreshold(6192820800, listOffsets_257);
			localThresholds.Add(localThreshold_257);

			// 6210961200 − 6192820800 = 18,140,400.
			List<ITimeZoneOffset> listOffsets_258 = new List<ITimeZoneOffset>();
			listOffsets_258.Add(new TimeZoneOffset(10800, "EEST-3"));
			ITimeZoneThreshold localThreshold_258 = new TimeZoneThreshold(6210961200, listOffsets_258);
			localThresholds.Add(localThreshold_258);

			// Last pair, at 6210964800 = 6210961200 + 3600, again listing 10800 before 7200.
			List<ITimeZoneOffset> listOffsets_259 = new List<ITimeZoneOffset>();
			listOffsets_259.Add(new TimeZoneOffset(10800, "EEST-3"));
			listOffsets_259.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_259 = new TimeZoneThreshold(6210964800, listOffsets_259);
			localThresholds.Add(localThreshold_259);

			// Final entry, 6216825600 − 6210964800 = 5,860,800 after the last pair. It is the
			// largest threshold and ends the table, so the table gives no entry above it.
			List<ITimeZoneOffset> listOffsets_260 = new List<ITimeZoneOffset>();
			listOffsets_260.Add(new TimeZoneOffset(7200, "EET-2"));
			ITimeZoneThreshold localThreshold_260 = new TimeZoneThreshold(6216825600, listOffsets_260);
			localThresholds.Add(localThreshold_260);

			// Wraps the list rather than copying it. The wrapper exposes all 260 entries in the
			// order they were added, and its read-only interface rejects Add and Remove calls from
			// callers.
			return new ReadOnlyCollection<ITimeZoneThreshold>(localThresholds);
		}


	}
}
