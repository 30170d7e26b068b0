/*
 * Converts instants between UTC and one zone's wall-clock time with hard-coded tables, and reports
 * the same history as lists of offset thresholds. UtcToLocal and LocalToUtc run ascending strict
 * less-than tests against tick constants, then subtract or add a fixed offset of five, six or
 * seven hours or 23796 seconds. GetNextDSTChange maps non-UTC input through LocalToUtc, then
 * returns the next UTC tick constant at which the offset changes. The threshold lists hold the
 * same instants in seconds: each is 58064688000 below the matching tick constant divided by ten
 * million. The lists, and the TimeZoneThresholdInfo object, are built once on first request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	// 88 = America/Mexico_City
	internal sealed class Converter88 : ITimeConverter, ITimeZoneThresholdInfoProvider {
		/// <summary>
		/// Fixed key for this converter. It and TimeZoneName are plain literals with no backing
		/// state, so they have to be edited together if either changes.
		/// </summary>
		public string TimeZoneId {
			get { return "88"; }
		}
		
		/// <summary>
		/// Nothing is set up here. The conversion tables live in the method bodies, and the three
		/// cached objects below start as null until first requested, so creating an instance does
		/// no table work.
		/// </summary>
		public Converter88() {
			// nothing special
		}
		
		/// <summary>
		/// Returned as a literal. None of the conversion methods below read it, so changing it
		/// alters no result.
		/// </summary>
		public string TimeZoneName {
			get { return "America/Mexico_City"; }
		}
		
		#region ITimeConverter Members
		
		/// <summary>
		/// Treats the ticks as UTC whatever the input's Kind, finds the interval that holds them
		/// and subtracts that interval's offset. The result has Kind Unspecified, since it is
		/// neither UTC nor the machine's local time. Every test is strict less-than, so an instant
		/// equal to a threshold already gets the following interval's offset. The offsets in ticks
		/// are 237960000000 (23796 s), 252000000000 (7 h), 216000000000 (6 h) and 180000000000 (5
		/// h).
		/// </summary>
		System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc) {
			// The subtractions are marked unchecked, so the long arithmetic cannot overflow here. A
			// result below zero ticks is clamped to DateTime.MinValue.
			checked {
				// Ticks count 100-nanosecond units from 0001-01-01. One hour is therefore
				// 36000000000 ticks, and the largest offset used here, 252000000000, is seven
				// hours.
				long ticks = utc.Ticks;
				// The outer tests split the table into groups of about ten thresholds, so a lookup
				// makes roughly twenty comparisons at most. Inside a group the tests are ascending
				// and the first match returns. The group's final return covers the span from its
				// last inner test up to the outer bound.
				if (ticks < 612184824000000000L) {
					// Instants before 606208572000000000 (2556169200 in the UTC list) use the LMT
					// offset of 23796 seconds.
					if (ticks < 606208572000000000L) {
						// Only this branch can go below zero, because its range starts at tick 0.
						// For example, 200000000000 − 237960000000 = −37960000000, which Math.Max
						// raises to 0 (DateTime.MinValue), so the DateTime constructor never sees
						// a negative tick count.
						return new System.DateTime(Math.Max(unchecked(ticks - 237960000000L), 0L), System.DateTimeKind.Unspecified);
					}
					// From 606208572000000000 on, the ticks exceed every offset by far, so the
					// remaining subtractions need no clamp. This span, up to 607925304000000000,
					// subtracts seven hours, which is the MST entry at 2727842400 in the lists.
					if (ticks < 607925304000000000L) {
						return new System.DateTime(unchecked(ticks - 252000000000L), System.DateTimeKind.Unspecified);
					}
					// Six hours (CST) up to 609007896000000000. From here the table alternates
					// between seven and six hours until 609442524000000000.
					if (ticks < 609007896000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// Seven hours up to 609153048000000000, matching the MST entry at 2850616800
					// in the UTC list.
					if (ticks < 609153048000000000L) {
						return new System.DateTime(unchecked(ticks - 252000000000L), System.DateTimeKind.Unspecified);
					}
					// Six hours up to 609284376000000000, which is 2863749600 in the UTC list.
					if (ticks < 609284376000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// The last seven-hour span, ending at 609442524000000000 (2879564400 in the
					// UTC list). No later branch in this method subtracts seven hours.
					if (ticks < 609442524000000000L) {
						return new System.DateTime(unchecked(ticks - 252000000000L), System.DateTimeKind.Unspecified);
					}
					// Both this span and the next, up to 611603352000000000, subtract six hours.
					// The UTC list has CST on both sides of 3092623200, so this split changes no
					// result, and GetNextDSTChange does not report 611573112000000000.
					if (ticks < 611573112000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 611603352000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// The first five-hour span (CDT), from 611603352000000000 to
					// 611724276000000000.
					if (ticks < 611724276000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					// Falls through from the last inner test, giving six hours from
					// 611724276000000000 up to the group bound 612184824000000000. Every group
					// ends this way, so moving a threshold across a group bound means editing both
					// the outer test and the inner tests.
					return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
				}
				
				// Second group, up to 630273600000000000. It holds the irregular spans before the
				// regular alternation that starts at 629644608000000000.
				if (ticks < 630273600000000000L) {
					if (ticks < 612282420000000000L) {
						// Five hours from 612184824000000000 up to 612282420000000000, which is
						// the CDT entry at 3163554000 in the UTC list.
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					// Six hours from 612282420000000000 up to 613136952000000000, which is
					// 3249007200 in the UTC list.
					if (ticks < 613136952000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// Five hours up to 613255284000000000. The lists label this span CWT5
					// (3260840400) rather than CDT, but the offset is the same 18000 seconds, so
					// only the label differs.
					if (ticks < 613255284000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					// Six hours up to 615080952000000000, which is 3443407200 in the UTC list.
					if (ticks < 615080952000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// Five hours up to 615226068000000000 (CDT at 3457918800). The longest
					// unchanged span in the table follows.
					if (ticks < 615226068000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					// Six hours for the whole span from 615226068000000000 to 629644608000000000
					// (4899772800 in the UTC list), with no change in between.
					if (ticks < 629644608000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// From 629644608000000000 the offset alternates between five and six hours:
					// five up to 629819964000000000, then six up to 629959104000000000, and so on.
					// The span lengths vary from year to year, so every threshold is listed
					// explicitly.
					if (ticks < 629819964000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 629959104000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// Example: UTC ticks 630000000000000000 fail the group bound
					// 612184824000000000, pass 630273600000000000 and run down to this test. The
					// result is 630000000000000000 − 180000000000 = 629999820000000000 local.
					if (ticks < 630134460000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
				}
				
				// Third group, up to 631712988000000000. Apart from the repeated six-hour split
				// below, it only alternates between five and six hours.
				if (ticks < 631712988000000000L) {
					if (ticks < 630448956000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 630588096000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 630769500000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 630902592000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 631083996000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 631247328000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 631374300000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 631497816000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// The span from 631497816000000000 to 631537632000000000 subtracts six hours,
					// like the span before it. The UTC list has CST entries at 5085093600 and
					// 5089075200, so this split also changes no result, and GetNextDSTChange
					// leaves it out.
					if (ticks < 631537632000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// Five hours from 631537632000000000 up to the group bound 631712988000000000.
					return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
				}
				
				// From here on, each group has nine inner tests and a final return, strictly
				// alternating six and five hours. An instant exactly at a group bound falls to the
				// first inner test of the next group.
				if (ticks < 633291516000000000L) {
					if (ticks < 631852128000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 632027484000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 632166624000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 632348028000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 632481120000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 632662524000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 632795616000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 632977020000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 633110112000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
				}
				
				// Each threshold in this group is also returned by GetNextDSTChange. Changing it
				// in only one method would make the reported next change disagree with the
				// conversion.
				if (ticks < 634870044000000000L) {
					if (ticks < 633430656000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 633606012000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 633745152000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 633920508000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 634059648000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 634241052000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 634374144000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 634555548000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 634688640000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
				}
				
				// The LocalToUtc counterpart of each threshold here is that value minus the offset
				// that follows it. Where the clock falls back, a second counterpart one hour later
				// is added. For example, 635184540000000000 gives 635184324000000000 and
				// 635184360000000000.
				if (ticks < 636448572000000000L) {
					if (ticks < 635009184000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 635184540000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 635323680000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 635499036000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 635638176000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 635813532000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 635952672000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 636134076000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 636267168000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
				}
				
				// An instant exactly at the previous bound, 636448572000000000, lands on the first
				// test here and subtracts six hours. In the group before, ticks just below the
				// bound got five hours.
				if (ticks < 638027100000000000L) {
					if (ticks < 636581664000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 636763068000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 636902208000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 637077564000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 637216704000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 637392060000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 637531200000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 637712604000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 637845696000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
				}
				
				// The inner tests have to stay ascending. Because the first match returns, a
				// threshold inserted out of order would shadow every test after it.
				if (ticks < 639605628000000000L) {
					if (ticks < 638160192000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 638341596000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 638480736000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 638656092000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 638795232000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 638970588000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 639109728000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 639285084000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 639424224000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
				}
				
				// In this group too, the spans run six, five, six and so on, and the group ends
				// with a five-hour return.
				if (ticks < 641184156000000000L) {
					if (ticks < 639738720000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 639920124000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 640053216000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 640234620000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 640373760000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 640549116000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 640688256000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 640863612000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 641002752000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
				}
				
				// The last group, up to 642756636000000000, which is the highest threshold tested
				// in this method.
				if (ticks < 642756636000000000L) {
					if (ticks < 641317248000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 641498652000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 641631744000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 641813148000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 641946240000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 642127644000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 642266784000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 642442140000000000L) {
						return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
					}
					if (ticks < 642581280000000000L) {
						return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
					}
					// Five hours from 642581280000000000 up to 642756636000000000, the last
					// five-hour span in the table.
					return new System.DateTime(unchecked(ticks - 180000000000L), System.DateTimeKind.Unspecified);
				}
				
				// Every instant from 642756636000000000 on subtracts six hours, with no upper
				// limit. The UTC list's last entry, CST at 6216847200 (642815352000000000 ticks),
				// needs no test here, because six hours applies on both sides of it.
				return new System.DateTime(unchecked(ticks - 216000000000L), System.DateTimeKind.Unspecified);
			}
		}
		
		/// <summary>
		/// The inverse of UtcToLocal. It treats the ticks as this zone's wall-clock time whatever
		/// the input's Kind, finds the local interval, adds its offset and returns Kind Utc. Local
		/// thresholds equal the UTC ones minus the offset that follows them: 606208572000000000 −
		/// 252000000000 = 606208320000000000. Where the clock falls back, a second test one hour
		/// later returns the same offset, so repeated readings in that hour map to their first
		/// occurrence. Readings in a skipped hour use the offset in force before the skip.
		/// </summary>
		System.DateTime ITimeConverter.LocalToUtc(System.DateTime local) {
			checked {
				// No Kind check is made here, so even a Utc-kind value is shifted as if it were
				// wall-clock time. GetNextDSTChange calls this only for non-Utc values.
				long ticks = local.Ticks;
				// Local times below 637712424000000000 are split again into sub-groups, giving
				// three levels. Later ranges use two levels, and the last thresholds form a flat
				// list. All tests are strict less-than, so a threshold value belongs to the later
				// interval.
				if (ticks < 637712424000000000L) {
					// First sub-group, up to 611603172000000000: the LMT, MST and early CST spans.
					if (ticks < 611603172000000000L) {
						if (ticks < 606208320000000000L) {
							// Adds 23796 seconds. The switch from LMT to MST set clocks back only
							// 1404 seconds, so readings from 606208320000000000 to
							// 606208334040000000 occur twice. Because this test ends at the lower
							// reading, those readings get seven hours, the later offset, unlike
							// the one-hour repeats below.
							return new System.DateTime(unchecked(ticks + 237960000000L), System.DateTimeKind.Utc);
						}
						// Seven hours up to 607925088000000000. The hour just before it never
						// shows on the clock, because the switch to six hours skips it, yet those
						// readings still get seven hours. For example, 607925070000000000 becomes
						// 607925322000000000 UTC, which UtcToLocal maps to 607925106000000000, one
						// hour later.
						if (ticks < 607925088000000000L) {
							return new System.DateTime(unchecked(ticks + 252000000000L), System.DateTimeKind.Utc);
						}
						// Six hours up to 609007644000000000, the reading at which the clock falls
						// back from a six-hour to a seven-hour offset.
						if (ticks < 609007644000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						// The hour up to 609007680000000000 appears twice on the clock. The local
						// list gives it both CST and MST, and this branch keeps six hours,
						// choosing the earlier instant. Example: 609007660000000000 + 216000000000
						// = 609007876000000000 UTC, just before the UTC change at
						// 609007896000000000. Without this branch, such readings would fall to the
						// seven-hour test below.
						if (ticks < 609007680000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						// Seven hours up to 609152832000000000, where the clock jumps forward to
						// six hours. The skipped hour just before it still gets seven.
						if (ticks < 609152832000000000L) {
							return new System.DateTime(unchecked(ticks + 252000000000L), System.DateTimeKind.Utc);
						}
						// The same fall-back pair for the change at UTC 609284376000000000: six
						// hours up to 609284124000000000, then again through the repeated hour to
						// 609284160000000000.
						if (ticks < 609284124000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 609284160000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						// The last seven-hour span, up to 609442308000000000. No later branch adds
						// seven hours.
						if (ticks < 609442308000000000L) {
							return new System.DateTime(unchecked(ticks + 252000000000L), System.DateTimeKind.Utc);
						}
						// Six hours from 609442308000000000 up to the sub-group bound
						// 611603172000000000. The local CST-to-CST threshold 611572896000000000
						// needs no test, because the offset stays six hours. The skipped hour
						// before the bound also lands here: 611603150000000000 becomes
						// 611603366000000000 UTC, which is past the change at 611603352000000000,
						// so UtcToLocal returns 611603186000000000.
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					// Second sub-group, up to 615225852000000000: the first daylight spans and the
					// CWT5 span.
					if (ticks < 615225852000000000L) {
						// Five hours up to 611724060000000000. The next branch keeps five hours
						// for the repeated hour up to 611724096000000000, so those readings
						// resolve to the daylight instant before UTC 611724276000000000.
						if (ticks < 611724060000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 611724096000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						// Six hours up to 612184644000000000, where the clock springs forward to
						// the five-hour offset. Skipped readings just before it keep six hours.
						if (ticks < 612184644000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						// Fall-back pair for UTC 612282420000000000: 612282420000000000 −
						// 216000000000 and, in the next test, − 180000000000. Both tests add five
						// hours.
						if (ticks < 612282204000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 612282240000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						// Six hours up to 613136772000000000, which is 613136952000000000 minus
						// the five hours that follow.
						if (ticks < 613136772000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						// The CWT5 span uses five hours and the same fall-back pair as CDT, at
						// 613255068000000000 and 613255104000000000. The local list names CWT5 and
						// CST on the second entry.
						if (ticks < 613255068000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 613255104000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						// Six hours up to 615080772000000000, the spring-forward reading before
						// the last CDT span of this sub-group.
						if (ticks < 615080772000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						// Five hours from 615080772000000000 up to the sub-group bound
						// 615225852000000000. The repeated hour that follows sits in the next
						// sub-group.
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 630448776000000000L) {
						// The sub-group bound separates the repeated hour up to 615225888000000000
						// from its five-hour span, so the hour needs its own test here. Both still
						// add five hours.
						if (ticks < 615225888000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						// Six hours through the long standard span up to 629644428000000000, which
						// is 4899754800 in the local list.
						if (ticks < 629644428000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						// From here a year usually brings three local thresholds: a spring-forward
						// reading, a fall-back reading, and a third one hour later. Six hours
						// apply before the first and after the third, and five hours in between.
						if (ticks < 629819748000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 629819784000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 629958924000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 630134244000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 630134280000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 630273420000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					// The sub-group bound 631497600000000000 is the local CST-to-CST entry
					// 5085072000. Six hours apply on both sides of it, so the split only serves
					// the grouping.
					if (ticks < 631497600000000000L) {
						if (ticks < 630587916000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 630769284000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 630769320000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 630902412000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 631083780000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 631083816000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 631247148000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 631374084000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 631374120000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					// Pairs such as 631712772000000000 and 631712808000000000 are one hour apart
					// with equal results. Dropping the first changes nothing, but dropping the
					// second would give the repeated hour six hours.
					if (ticks < 632480940000000000L) {
						if (ticks < 631537452000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 631712772000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 631712808000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 631851948000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 632027268000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 632027304000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 632166444000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 632347812000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 632347848000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					// The bound 633605796000000000 is a fall-back reading. The repeated hour after
					// it, up to 633605832000000000, is handled by the first test of the next
					// sub-group.
					if (ticks < 633605796000000000L) {
						if (ticks < 632662308000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 632662344000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 632795436000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 632976804000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 632976840000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 633109932000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 633291300000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 633291336000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 633430476000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					// The bound 634555368000000000 ends a repeated hour. No separate test at
					// 634555332000000000 is needed, because five hours apply on both sides of it,
					// so the final return covers both parts.
					if (ticks < 634555368000000000L) {
						if (ticks < 633605832000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 633744972000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 633920292000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 633920328000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 634059468000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 634240836000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 634240872000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 634373964000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					// The bound 635637996000000000 is a spring-forward reading. The skipped hour
					// before it gets six hours from this sub-group's last return.
					if (ticks < 635637996000000000L) {
						if (ticks < 634688460000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 634869828000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 634869864000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 635009004000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 635184324000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 635184360000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 635323500000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 635498820000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 635498856000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					// The bound 636762852000000000 is a fall-back reading. Its repeated hour, up
					// to 636762888000000000, is the first test after this sub-group.
					if (ticks < 636762852000000000L) {
						if (ticks < 635813316000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 635813352000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 635952492000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 636133860000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 636133896000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 636266988000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 636448356000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 636448392000000000L) {
							return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
						}
						if (ticks < 636581484000000000L) {
							return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
						}
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					// Flat tail of the first outer range, running up to 637712424000000000.
					if (ticks < 636762888000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 636902028000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 637077348000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 637077384000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 637216524000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 637391844000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 637391880000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 637531020000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					// Five hours up to 637712424000000000. That bound again ends a repeated hour
					// whose earlier reading, 637712388000000000, would return the same five hours,
					// so it gets no test.
					return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
				}
				
				// Second outer range, up to the spring-forward reading 638795052000000000. From
				// here the layout has two levels.
				if (ticks < 638795052000000000L) {
					if (ticks < 637845516000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 638026884000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 638026920000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 638160012000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 638341380000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 638341416000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 638480556000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 638655876000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 638655912000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
				}
				
				// Up to 639919908000000000, a fall-back reading. Its repeated hour is the first
				// test of the next range.
				if (ticks < 639919908000000000L) {
					if (ticks < 638970372000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 638970408000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 639109548000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 639284868000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 639284904000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 639424044000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 639605412000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 639605448000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 639738540000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
				}
				
				// Up to 640863432000000000, again the end of a repeated hour with five hours on
				// both sides of its first reading.
				if (ticks < 640863432000000000L) {
					if (ticks < 639919944000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 640053036000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 640234404000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 640234440000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 640373580000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 640548900000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 640548936000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 640688076000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
				}
				
				// Up to 641946060000000000, a spring-forward reading. Its last return gives six
				// hours to the skipped hour before it.
				if (ticks < 641946060000000000L) {
					if (ticks < 641002572000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 641183940000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 641183976000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 641317068000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 641498436000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 641498472000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 641631564000000000L) {
						return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 641812932000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					if (ticks < 641812968000000000L) {
						return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
					}
					return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
				}
				
				// The flat tail holds the remaining spans and repeated hours, ending at
				// 642756456000000000.
				if (ticks < 642127428000000000L) {
					return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
				}
				// Returns the same value as the test above, so readings in the repeated hour from
				// 642127428000000000 to 642127464000000000 keep five hours.
				if (ticks < 642127464000000000L) {
					return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
				}
				if (ticks < 642266604000000000L) {
					return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
				}
				if (ticks < 642441924000000000L) {
					return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
				}
				if (ticks < 642441960000000000L) {
					return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
				}
				if (ticks < 642581100000000000L) {
					return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
				}
				if (ticks < 642756420000000000L) {
					return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
				}
				if (ticks < 642756456000000000L) {
					return new System.DateTime(unchecked(ticks + 180000000000L), System.DateTimeKind.Utc);
				}
				// Six hours for all later readings, with no upper limit. Readings within six hours
				// of DateTime.MaxValue push the sum past DateTime's range, so the constructor
				// throws ArgumentOutOfRangeException. The long sum itself cannot wrap, because
				// DateTime ticks stay far below long.MaxValue.
				return new System.DateTime(unchecked(ticks + 216000000000L), System.DateTimeKind.Utc);
			}
		}
		
		/// <summary>
		/// Returns the first offset change strictly after the given instant, as a Utc value. The
		/// change instants are the UtcToLocal thresholds, minus the two where six hours stay six,
		/// plus 642815352000000000 at the end. The first one, 606208572000000000, is the switch
		/// from LMT to MST, so any change of offset counts, not only a daylight one.
		/// </summary>
		System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current) {
			checked {
				// Local and Unspecified values both count as this zone's wall-clock time, not the
				// machine's, so readings in a repeated or skipped hour are judged by the instant
				// LocalToUtc picks. The cast is needed because LocalToUtc is an explicit interface
				// member.
				if (current.Kind != DateTimeKind.Utc) {
					current = ((ITimeConverter)this).LocalToUtc(current);
				}
				// From here the ticks are UTC and comparable with the constants below.
				long ticks = current.Ticks;
				// Outer tests bound groups of about ten change instants, and within a group the
				// first constant above the input is returned, so an input exactly at a change gets
				// the following one. Example: 630000000000000000 passes the bound
				// 630448956000000000, runs down the inner tests and gets 630134460000000000.
				if (ticks < 612282420000000000L) {
					if (ticks < 606208572000000000L) {
						// Everything before the LMT-to-MST switch, including DateTime.MinValue,
						// reports 606208572000000000.
						return new System.DateTime(606208572000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 607925304000000000L) {
						return new System.DateTime(607925304000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 609007896000000000L) {
						return new System.DateTime(609007896000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 609153048000000000L) {
						return new System.DateTime(609153048000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 609284376000000000L) {
						return new System.DateTime(609284376000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 609442524000000000L) {
						return new System.DateTime(609442524000000000L, System.DateTimeKind.Utc);
					}
					// Goes from 609442524000000000 straight to 611603352000000000. The value
					// 611573112000000000 is skipped, because six hours apply on both sides of it
					// in UtcToLocal.
					if (ticks < 611603352000000000L) {
						return new System.DateTime(611603352000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 611724276000000000L) {
						return new System.DateTime(611724276000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 612184824000000000L) {
						return new System.DateTime(612184824000000000L, System.DateTimeKind.Utc);
					}
					// A group's final return is its own outer bound, here the next change after
					// 612184824000000000.
					return new System.DateTime(612282420000000000L, System.DateTimeKind.Utc);
				}
				
				// This group includes the long unchanged span, so any instant from
				// 615226068000000000 up to 629644608000000000 reports 629644608000000000.
				if (ticks < 630448956000000000L) {
					if (ticks < 613136952000000000L) {
						return new System.DateTime(613136952000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 613255284000000000L) {
						return new System.DateTime(613255284000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 615080952000000000L) {
						return new System.DateTime(615080952000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 615226068000000000L) {
						return new System.DateTime(615226068000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 629644608000000000L) {
						return new System.DateTime(629644608000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 629819964000000000L) {
						return new System.DateTime(629819964000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 629959104000000000L) {
						return new System.DateTime(629959104000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 630134460000000000L) {
						return new System.DateTime(630134460000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 630273600000000000L) {
						return new System.DateTime(630273600000000000L, System.DateTimeKind.Utc);
					}
					return new System.DateTime(630448956000000000L, System.DateTimeKind.Utc);
				}
				
				if (ticks < 632027484000000000L) {
					if (ticks < 630588096000000000L) {
						return new System.DateTime(630588096000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 630769500000000000L) {
						return new System.DateTime(630769500000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 630902592000000000L) {
						return new System.DateTime(630902592000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 631083996000000000L) {
						return new System.DateTime(631083996000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 631247328000000000L) {
						return new System.DateTime(631247328000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 631374300000000000L) {
						return new System.DateTime(631374300000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 631537632000000000L) {
						// Skips 631497816000000000, the second split where six hours stay six. An
						// instant from 631374300000000000 up to 631537632000000000 therefore
						// reports 631537632000000000.
						return new System.DateTime(631537632000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 631712988000000000L) {
						return new System.DateTime(631712988000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 631852128000000000L) {
						return new System.DateTime(631852128000000000L, System.DateTimeKind.Utc);
					}
					return new System.DateTime(632027484000000000L, System.DateTimeKind.Utc);
				}
				
				// From here each group lists ten consecutive change instants, matching
				// UtcToLocal's thresholds in value and order. A change added to one method has to
				// be added to both.
				if (ticks < 633606012000000000L) {
					if (ticks < 632166624000000000L) {
						return new System.DateTime(632166624000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 632348028000000000L) {
						return new System.DateTime(632348028000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 632481120000000000L) {
						return new System.DateTime(632481120000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 632662524000000000L) {
						return new System.DateTime(632662524000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 632795616000000000L) {
						return new System.DateTime(632795616000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 632977020000000000L) {
						return new System.DateTime(632977020000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 633110112000000000L) {
						return new System.DateTime(633110112000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 633291516000000000L) {
						return new System.DateTime(633291516000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 633430656000000000L) {
						return new System.DateTime(633430656000000000L, System.DateTimeKind.Utc);
					}
					return new System.DateTime(633606012000000000L, System.DateTimeKind.Utc);
				}
				
				if (ticks < 635184540000000000L) {
					if (ticks < 633745152000000000L) {
						return new System.DateTime(633745152000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 633920508000000000L) {
						return new System.DateTime(633920508000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 634059648000000000L) {
						return new System.DateTime(634059648000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 634241052000000000L) {
						return new System.DateTime(634241052000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 634374144000000000L) {
						return new System.DateTime(634374144000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 634555548000000000L) {
						return new System.DateTime(634555548000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 634688640000000000L) {
						return new System.DateTime(634688640000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 634870044000000000L) {
						return new System.DateTime(634870044000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 635009184000000000L) {
						return new System.DateTime(635009184000000000L, System.DateTimeKind.Utc);
					}
					return new System.DateTime(635184540000000000L, System.DateTimeKind.Utc);
				}
				
				if (ticks < 636763068000000000L) {
					if (ticks < 635323680000000000L) {
						return new System.DateTime(635323680000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 635499036000000000L) {
						return new System.DateTime(635499036000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 635638176000000000L) {
						return new System.DateTime(635638176000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 635813532000000000L) {
						return new System.DateTime(635813532000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 635952672000000000L) {
						return new System.DateTime(635952672000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 636134076000000000L) {
						return new System.DateTime(636134076000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 636267168000000000L) {
						return new System.DateTime(636267168000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 636448572000000000L) {
						return new System.DateTime(636448572000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 636581664000000000L) {
						return new System.DateTime(636581664000000000L, System.DateTimeKind.Utc);
					}
					return new System.DateTime(636763068000000000L, System.DateTimeKind.Utc);
				}
				
				if (ticks < 638341596000000000L) {
					if (ticks < 636902208000000000L) {
						return new System.DateTime(636902208000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 637077564000000000L) {
						return new System.DateTime(637077564000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 637216704000000000L) {
						return new System.DateTime(637216704000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 637392060000000000L) {
						return new System.DateTime(637392060000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 637531200000000000L) {
						return new System.DateTime(637531200000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 637712604000000000L) {
						return new System.DateTime(637712604000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 637845696000000000L) {
						return new System.DateTime(637845696000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 638027100000000000L) {
						return new System.DateTime(638027100000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 638160192000000000L) {
						return new System.DateTime(638160192000000000L, System.DateTimeKind.Utc);
					}
					return new System.DateTime(638341596000000000L, System.DateTimeKind.Utc);
				}
				
				if (ticks < 639920124000000000L) {
					if (ticks < 638480736000000000L) {
						return new System.DateTime(638480736000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 638656092000000000L) {
						return new System.DateTime(638656092000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 638795232000000000L) {
						return new System.DateTime(638795232000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 638970588000000000L) {
						return new System.DateTime(638970588000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 639109728000000000L) {
						return new System.DateTime(639109728000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 639285084000000000L) {
						return new System.DateTime(639285084000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 639424224000000000L) {
						return new System.DateTime(639424224000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 639605628000000000L) {
						return new System.DateTime(639605628000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 639738720000000000L) {
						return new System.DateTime(639738720000000000L, System.DateTimeKind.Utc);
					}
					return new System.DateTime(639920124000000000L, System.DateTimeKind.Utc);
				}
				
				if (ticks < 641498652000000000L) {
					if (ticks < 640053216000000000L) {
						return new System.DateTime(640053216000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 640234620000000000L) {
						return new System.DateTime(640234620000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 640373760000000000L) {
						return new System.DateTime(640373760000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 640549116000000000L) {
						return new System.DateTime(640549116000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 640688256000000000L) {
						return new System.DateTime(640688256000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 640863612000000000L) {
						return new System.DateTime(640863612000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 641002752000000000L) {
						return new System.DateTime(641002752000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 641184156000000000L) {
						return new System.DateTime(641184156000000000L, System.DateTimeKind.Utc);
					}
					if (ticks < 641317248000000000L) {
						return new System.DateTime(641317248000000000L, System.DateTimeKind.Utc);
					}
					return new System.DateTime(641498652000000000L, System.DateTimeKind.Utc);
				}
				
				// Flat tail for instants from 641498652000000000 on.
				if (ticks < 641631744000000000L) {
					return new System.DateTime(641631744000000000L, System.DateTimeKind.Utc);
				}
				if (ticks < 641813148000000000L) {
					return new System.DateTime(641813148000000000L, System.DateTimeKind.Utc);
				}
				if (ticks < 641946240000000000L) {
					return new System.DateTime(641946240000000000L, System.DateTimeKind.Utc);
				}
				if (ticks < 642127644000000000L) {
					return new System.DateTime(642127644000000000L, System.DateTimeKind.Utc);
				}
				if (ticks < 642266784000000000L) {
					return new System.DateTime(642266784000000000L, System.DateTimeKind.Utc);
				}
				if (ticks < 642442140000000000L) {
					return new System.DateTime(642442140000000000L, System.DateTimeKind.Utc);
				}
				if (ticks < 642581280000000000L) {
					return new System.DateTime(642581280000000000L, System.DateTimeKind.Utc);
				}
				if (ticks < 642756636000000000L) {
					return new System.DateTime(642756636000000000L, System.DateTimeKind.Utc);
				}
				// Every instant from 642756636000000000 on, before or after the returned value,
				// gets 642815352000000000. That is the last entry in the UTC list (6216847200),
				// and these tables hold no later change.
				return new System.DateTime(642815352000000000L, System.DateTimeKind.Utc);
			}
		}
		#endregion

		#region ITimeZoneThresholdInfoProvider Members
		
		/// <summary>
		/// Guards the one-time build of the UTC list. It is separate from the other two lock
		/// objects, so building one cached value never waits on another.
		/// </summary>
		private readonly object _lockUtcObj = new object();
		/// <summary>
		/// Cached UTC list. It is null until the first GetUtcThresholds call and is assigned only
		/// once after that.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		/// <summary>
		/// The unlocked null test lets calls after the first skip the lock. The second test inside
		/// the lock stops a thread that waited there from building and storing another list once a
		/// list has been stored.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
			if (_utcThresholds == null) {
				lock (_lockUtcObj) {
					if (_utcThresholds == null) {
						// InitializeUtcThresholds is static and reads no instance state, so the
						// work under the lock touches only this field.
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}
			// Every caller after initialization receives the same read-only instance.
			return _utcThresholds;
		}
		
		/// <summary>
		/// Builds the UTC thresholds in ascending order. Each entry pairs an instant in seconds
		/// with the offset in force up to that instant, as UtcToLocal applies them. Seconds plus
		/// 58064688000, times ten million, give UtcToLocal's tick constants: (2556169200 +
		/// 58064688000) × 10^7 = 606208572000000000. Editing one table without the other makes
		/// conversions and reported thresholds disagree.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
			// Entries are appended in time order, and the list is filled once and then wrapped.
			List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsetList = new List<ITimeZoneOffset>();
			// Offsets are in seconds, with local time equal to UTC plus the offset. UtcToLocal
			// subtracts the same 23796 seconds as 237960000000 ticks.
			offsetList.Add(new TimeZoneOffset(-23796, @"LMT"));
			// LMT ends at 2556169200, which is tick constant 606208572000000000.
			ITimeZoneThreshold info = new TimeZoneThreshold(2556169200L, offsetList);
			list.Add(info);
			// Each entry gets a new offset list instead of reusing the previous one, so later Add
			// calls cannot change entries already stored.
			offsetList = new List<ITimeZoneOffset>();
			// MST (−25200 seconds) is in force up to 2727842400 (607925304000000000 ticks), where
			// UtcToLocal subtracts seven hours.
			offsetList.Add(new TimeZoneOffset(-25200, @"MST"));
			info = new TimeZoneThreshold(2727842400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			// CST (−21600 seconds) is in force up to 2836101600, where UtcToLocal subtracts six
			// hours.
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(2836101600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-25200, @"MST"));
			info = new TimeZoneThreshold(2850616800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(2863749600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-25200, @"MST"));
			info = new TimeZoneThreshold(2879564400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// The two consecutive CST entries, 3092623200 and 3095647200, mark a threshold with
			// the same offset on both sides. UtcToLocal tests it, but GetNextDSTChange does not
			// report it.
			info = new TimeZoneThreshold(3092623200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(3095647200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			// First CDT entry (−18000 seconds), ending at 3107739600. CDT and CST alternate from
			// here, apart from the CWT5 entry.
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(3107739600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(3153794400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(3163554000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(3249007200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			// CWT5 keeps the CDT offset of −18000 seconds under a different label. No conversion
			// in this class treats it differently from CDT.
			offsetList.Add(new TimeZoneOffset(-18000, @"CWT5"));
			info = new TimeZoneThreshold(3260840400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(3443407200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(3457918800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// CST from 3457918800 up to 4899772800 is the long span with no change. The regular
			// CDT/CST alternation starts after it.
			info = new TimeZoneThreshold(4899772800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(4917308400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(4931222400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(4948758000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(4962672000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(4980207600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(4994121600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5012262000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5025571200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5043711600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5060044800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5072742000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5085093600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// Another same-offset pair, CST at 5085093600 and 5089075200, matching the split at
			// 631497816000000000 in UtcToLocal.
			info = new TimeZoneThreshold(5089075200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5106610800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5120524800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5138060400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5151974400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5170114800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5183424000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5201564400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5214873600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5233014000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5246323200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5264463600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5278377600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5295913200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5309827200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5327362800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5341276800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5359417200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5372726400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5390866800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5404176000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5422316400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5436230400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5453766000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5467680000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5485215600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5499129600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5516665200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5530579200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5548719600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5562028800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5580169200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5593478400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5611618800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5625532800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5643068400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5656982400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5674518000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5688432000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5706572400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5719881600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5738022000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5751331200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5769471600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5783385600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5800921200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5814835200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5832370800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5846284800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5863820400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5877734400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5895874800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5909184000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5927324400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5940633600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5958774000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5972688000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5990223600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6004137600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6021673200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6035587200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6053727600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6067036800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6085177200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6098486400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6116626800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6129936000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6148076400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6161990400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6179526000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6193440000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6210975600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// Last entry: CST up to 6216847200 (642815352000000000 ticks). GetNextDSTChange
			// returns this for every instant after its final test, and UtcToLocal keeps six hours
			// past it.
			info = new TimeZoneThreshold(6216847200L, offsetList);
			list.Add(info);
			
			// AsReadOnly wraps the list, so callers cannot add, remove or replace thresholds
			// through the returned collection.
			return list.AsReadOnly();
		} // InitializeUtcThresholds()
		
		/// <summary>
		/// Guards the one-time build of the local list, independently of the UTC lock.
		/// </summary>
		private readonly object _lockLocalObj = new object();
		/// <summary>
		/// Cached local list. It is null until the first GetLocalThresholds call and is assigned
		/// only once after that.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		/// <summary>
		/// Uses the same double-checked pattern as GetUtcThresholds, with its own lock and field.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
			if (_localThresholds == null) {
				lock (_lockLocalObj) {
					if (_localThresholds == null) {
						_localThresholds = InitializeLocalThresholds();
					}
				}
			}
			return _localThresholds;
		}
		
		/// <summary>
		/// Builds wall-clock thresholds from the same changes. Each UTC entry T gives a local entry
		/// at T plus the following offset, the reading where that offset starts: 2556169200 − 25200
		/// = 2556144000. Where the clock falls back, an entry one hour later lists both offsets,
		/// the ending one first, and LocalToUtc resolves that hour with the first. Seconds plus
		/// 58064688000, times ten million, give LocalToUtc's tick constants.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
			List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-23796, @"LMT"));
			// LMT runs until local 2556144000 (606208320000000000 ticks). The LMT-to-MST step back
			// is only 1404 seconds, and no two-offset entry marks it.
			ITimeZoneThreshold info = new TimeZoneThreshold(2556144000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-25200, @"MST"));
			// 2727842400 − 21600 is the first CST reading. The skipped hour before it gets no
			// entry of its own.
			info = new TimeZoneThreshold(2727820800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// 2836101600 − 25200 is where MST readings start after the clock falls back from CST.
			info = new TimeZoneThreshold(2836076400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			offsetList.Add(new TimeZoneOffset(-25200, @"MST"));
			// 2836101600 − 21600, one hour later. The repeated hour ending here lists CST, then
			// MST, and LocalToUtc gives it six hours.
			info = new TimeZoneThreshold(2836080000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-25200, @"MST"));
			info = new TimeZoneThreshold(2850595200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(2863724400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			offsetList.Add(new TimeZoneOffset(-25200, @"MST"));
			info = new TimeZoneThreshold(2863728000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-25200, @"MST"));
			info = new TimeZoneThreshold(2879542800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// 3092623200 − 21600 is a CST-to-CST threshold, so LocalToUtc needs no test for it.
			info = new TimeZoneThreshold(3092601600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// 3095647200 − 18000: clocks spring forward into CDT here, so no two-offset entry
			// follows.
			info = new TimeZoneThreshold(3095629200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(3107718000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// 3107739600 − 18000, one hour after 3107739600 − 21600. The repeated hour between
			// them lists CDT, then CST, and converts with five hours.
			info = new TimeZoneThreshold(3107721600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(3153776400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(3163532400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(3163536000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(3248989200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CWT5"));
			info = new TimeZoneThreshold(3260818800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CWT5"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// The fall-back from CWT5 uses the same pair layout, with CWT5 first in the two-offset
			// entry.
			info = new TimeZoneThreshold(3260822400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(3443389200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(3457897200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(3457900800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// 4899772800 − 18000 is the start of CDT after the long CST span.
			info = new TimeZoneThreshold(4899754800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(4917286800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(4917290400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(4931204400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(4948736400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(4948740000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(4962654000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(4980186000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(4980189600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(4994103600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5012240400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5012244000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5025553200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5043690000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5043693600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5060026800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5072720400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5072724000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// 5085093600 − 21600 is the CST-to-CST threshold. LocalToUtc uses it only as a
			// sub-group bound (631497600000000000).
			info = new TimeZoneThreshold(5085072000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// 5089075200 − 18000 is a spring-forward reading, so it has no two-offset partner.
			info = new TimeZoneThreshold(5089057200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5106589200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5106592800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5120506800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5138038800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5138042400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5151956400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5170093200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5170096800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5183406000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5201542800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5201546400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5214855600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5232992400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5232996000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5246305200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5264442000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5264445600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5278359600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5295891600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5295895200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5309809200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5327341200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5327344800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5341258800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5359395600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5359399200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5372708400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5390845200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5390848800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5404158000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5422294800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5422298400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5436212400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5453744400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5453748000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5467662000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5485194000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5485197600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5499111600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5516643600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5516647200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5530561200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5548698000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5548701600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5562010800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5580147600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5580151200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5593460400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5611597200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5611600800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5625514800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5643046800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5643050400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5656964400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5674496400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5674500000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5688414000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5706550800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5706554400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5719863600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5738000400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5738004000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5751313200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5769450000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5769453600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5783367600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5800899600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5800903200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5814817200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5832349200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5832352800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5846266800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5863798800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5863802400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5877716400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5895853200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5895856800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5909166000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5927302800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5927306400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5940615600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5958752400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5958756000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5972670000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(5990202000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(5990205600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6004119600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6021651600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6021655200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6035569200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6053706000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6053709600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6067018800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6085155600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6085159200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6098468400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6116605200L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6116608800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6129918000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6148054800L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6148058400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6161972400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6179504400L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6179508000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6193422000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			info = new TimeZoneThreshold(6210954000L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-18000, @"CDT"));
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			info = new TimeZoneThreshold(6210957600L, offsetList);
			list.Add(info);
			offsetList = new List<ITimeZoneOffset>();
			offsetList.Add(new TimeZoneOffset(-21600, @"CST"));
			// Last local entry, 6216847200 − 21600. LocalToUtc adds six hours on both sides of it,
			// so there is no test for it there.
			info = new TimeZoneThreshold(6216825600L, offsetList);
			list.Add(info);
			
			// Read-only wrapper, as for the UTC list.
			return list.AsReadOnly();
		} // InitializeLocalThresholds()
		
		/// <summary>
		/// Cached TimeZoneThresholdInfo for this converter, null until ThresholdInfo is first read.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj;
		/// <summary>
		/// Lock used only for that one-time creation.
		/// </summary>
		private readonly object _lockInfoObj = new object();
		/// <summary>
		/// Creates the info object on first read, with the same double-checked pattern, and hands
		/// it this instance. Later reads return the same object.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
			get {
				if (_infoObj == null) {
					lock (_lockInfoObj) {
						if (_infoObj == null) {
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}
				return _infoObj;
			}
		}
		#endregion
	} // class Converter88
}
