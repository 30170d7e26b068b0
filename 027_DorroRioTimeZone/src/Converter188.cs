/*
 * Converts instants between UTC and one zone's wall-clock time by comparing DateTime.Ticks against
 * hard-coded boundaries, and also exposes the same transitions as lists of threshold objects.
 * UtcToLocal and LocalToUtc each walk an if/else tree that narrows the tick value to one span,
 * then add or subtract that span's offset. The offset is 49,200,000,000 ticks (4920 s),
 * 36,000,000,000 ticks (one hour) or 72,000,000,000 ticks (two hours). GetNextDSTChange passes any
 * argument whose Kind is not Utc through LocalToUtc, then walks a third tree of UTC boundaries.
 * The two threshold lists and the info object are built on first request, each under its own lock,
 * and cached so later calls share one instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone {
	/// <summary>
	/// The class holds no per-instance data apart from three lazily filled caches. Every conversion
	/// method reads only its argument and literal constants, so all instances give identical
	/// answers. ITimeConverter and ITimeZoneThresholdInfoProvider are both implemented explicitly,
	/// so callers reach these members only through an interface-typed reference. The three if/else
	/// trees and the two threshold lists encode the same transitions in different forms. A boundary
	/// edited in one of them and not in the others makes them disagree.
	/// </summary>
	internal sealed class Converter188 : ITimeConverter, ITimeZoneThresholdInfoProvider {
		/// <summary>
		/// Guards only the first build of _utcThresholds. Each cache has its own lock object, so a
		/// thread building the local list never waits on one building the UTC list or the info
		/// object. The lock objects are private and readonly, so no outside code can lock on them
		/// or swap them.
		/// </summary>
		private readonly object _lockUtcObj = new object();
		/// <summary>
		/// Null until the first GetUtcThresholds call; from then on it holds the same read-only
		/// list for the life of the instance and is never cleared or rebuilt.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		/// <summary>
		/// Guards only the first build of _localThresholds, in the same way _lockUtcObj guards the
		/// UTC list.
		/// </summary>
		private readonly object _lockLocalObj = new object();
		/// <summary>
		/// Null until the first GetLocalThresholds call, then fixed for the life of the instance.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		/// <summary>
		/// Serializes the one-time construction of _infoObj in the ThresholdInfo getter.
		/// </summary>
		private readonly object _lockInfoObj = new object();
		/// <summary>
		/// Null until ThresholdInfo is first read; every later read returns this same object.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj;
		/// <summary>
		/// Both identifying properties return literals on every call; no field backs them, so they
		/// need no initialization or locking and can be read before any other member.
		/// </summary>
		public string TimeZoneId { get { return "188"; } }
		public string TimeZoneName { get { return "Europe/Skopje"; } }
		/// <summary>
		/// Each test is a strict less-than, so a tick value equal to a boundary belongs to the span
		/// that starts there. For example, utcTicks equal to 612297720000000000 fails the one-hour
		/// test and gets two hours. The outer tests split the range into groups of about ten spans,
		/// and the inner tests pick the span inside a group. A lookup therefore makes at most 21
		/// comparisons instead of testing every boundary in turn. The result is always Kind
		/// Unspecified.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc) {
			// Only the tick count is read and Kind is never checked, so a Local or Unspecified
			// argument is converted as if it were UTC. Passing a value that is already local
			// shifts it a second time.
			long utcTicks = utc.Ticks;
			// The first outer group holds the earliest and least regular spans. It starts with the
			// 4920-second offset, then has spans of one or two hours of uneven length, including
			// two one-hour spans in a row. Every instant below 613689732000000000 is resolved
			// inside this group.
			if (utcTicks < 613689732000000000L) {
				if (utcTicks < 594216814800000000L) {
					// Before the first boundary the offset is 49,200,000,000 ticks, that is 4920 s
					// or 1 h 22 min. This matches the 4920 entry that opens both threshold lists.
					// Example: utcTicks 594000000000000000 gives local 594000049200000000. Even at
					// DateTime.MinValue the result stays in range, because the offset is added.
					return new DateTime(utcTicks + 49200000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 612297720000000000L) {
					// From 594216814800000000 the offset drops from 1 h 22 min to one hour. An
					// instant just before the boundary reads 1 h 22 min ahead and one just after
					// reads one hour ahead. The local clock therefore steps back 13,200,000,000
					// ticks (22 minutes), and those local readings occur twice; see LocalToUtc for
					// how they are read back.
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 612783396000000000L) {
					// Two-hour span. Worked example: utcTicks 612500000000000000 fails the tests
					// against 594216814800000000 and 612297720000000000. It passes the test
					// against 612783396000000000 and returns 612500072000000000.
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 612910404000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 613073700000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 613230948000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 613388196000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 613466748000000000L) {
					// This span and the next both add one hour, so the boundary at
					// 613466748000000000 separates two spans with the same offset. It matches the
					// two consecutive 3600 entries in the UTC threshold list. Because the offset
					// does not change there, GetNextDSTChange never returns this value, while it
					// does return 613576548000000000 two tests below.
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 613576548000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else {
					// Reached for 613576548000000000 <= utcTicks < 613689732000000000; the
					// enclosing outer test already supplies the upper bound, so the else needs no
					// test of its own.
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 626795748000000000L) {
				if (utcTicks < 625427964000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 625531716000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 625688964000000000L) {
					// From 625531716000000000 onward the offsets strictly alternate: two hours,
					// then one hour, then two hours, through every remaining group to the final
					// else. Each group below ends on a one-hour else and the next starts on a
					// two-hour test, so group edges are transition points too.
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 625846212000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 626009508000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 626166756000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 626324004000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 626481252000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 626638500000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 628374276000000000L) {
				if (utcTicks < 626952996000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 627110244000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 627267492000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 627424740000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 627581988000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 627739236000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 627902532000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 628059780000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 628217028000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 629952804000000000L) {
				if (utcTicks < 628531524000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 628688772000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 628846020000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 629003268000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 629160516000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 629317764000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 629475012000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 629638308000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 629819748000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 631531332000000000L) {
				if (utcTicks < 630134244000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 630267300000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 630448740000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 630581796000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 630769284000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 630896292000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 631083780000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 631210788000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 631398276000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 633103812000000000L) {
				if (utcTicks < 631712772000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 631845828000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 632027268000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 632160324000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 632347812000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 632474820000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 632662308000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 632789316000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 632976804000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 634682340000000000L) {
				if (utcTicks < 633291300000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 633424356000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 633605796000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 633738852000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 633920292000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 634053348000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 634240836000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 634367844000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 634555332000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 636260868000000000L) {
				if (utcTicks < 634869828000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 635002884000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 635184324000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 635317380000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 635498820000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 635631876000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 635813316000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 635946372000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 636133860000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 637839396000000000L) {
				if (utcTicks < 636448356000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 636575364000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 636762852000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 636895908000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 637077348000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 637210404000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 637391844000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 637524900000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 637712388000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 639417924000000000L) {
				if (utcTicks < 638026884000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 638153892000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 638341380000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 638474436000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 638655876000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 638788932000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 638970372000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 639103428000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 639284868000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 640996452000000000L) {
				if (utcTicks < 639605412000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 639732420000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 639919908000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 640046916000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 640234404000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 640367460000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 640548900000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 640681956000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 640863396000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 642574980000000000L) {
				if (utcTicks < 641183940000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 641310948000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 641498436000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 641625444000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 641812932000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 641939940000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 642127428000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 642260484000000000L) {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				} else if (utcTicks < 642441924000000000L) {
					return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
				}
			} else if (utcTicks < 642756420000000000L) {
				// The last two-hour span runs from 642574980000000000 up to 642756420000000000. It
				// is tested directly, without an inner group.
				return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
			} else {
				// Open-ended last span: every later instant gets one hour, and no further two-hour
				// spans are produced however far ahead the argument is. The DateTime constructor
				// throws ArgumentOutOfRangeException when the sum passes DateTime.MaxValue.Ticks.
				// That happens for any utcTicks within one hour of DateTime.MaxValue, since this
				// branch has no clamp like the one in LocalToUtc.
				return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
			}
		}
		/// <summary>
		/// Reads the ticks as this zone's wall-clock time whatever Kind the argument carries, and
		/// always returns Kind Utc. The boundaries here are in local ticks. A change to summer time
		/// adds one local boundary, and a change back adds two, because one local hour occurs
		/// twice. A result below zero ticks is clamped to DateTime.MinValue.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local) {
			// The first outer test (634367916000000000) holds a further layer of groups, while the
			// range above it uses groups of about ten tests under a single outer test. All tests
			// are strict less-than, so a local tick equal to a boundary falls into the span that
			// starts there.
			long localTicks = local.Ticks;
			if (localTicks < 634367916000000000L) {
				if (localTicks < 613388268000000000L) {
					// The 22 minutes from 594216850800000000 to 594216864000000000 occur twice on
					// the local clock, first under 4920 s and then under one hour. This test sends
					// all of them to the next branch, so they are read with one hour. Example:
					// local 594216855000000000 gives UTC 594216819000000000, which UtcToLocal maps
					// back to the same local value. The earlier reading, UTC 594216805800000000,
					// is never produced.
					if (localTicks < 594216850800000000L) {
						// A result below zero ticks is clamped to DateTime.MinValue.
						return new DateTime(Math.Max(localTicks - 49200000000L, 0L), DateTimeKind.Utc);
					} else if (localTicks < 612297792000000000L) {
						// Local ticks from 612297756000000000 up to 612297792000000000 never show
						// on the clock, because UtcToLocal jumps from one to two hours at
						// 612297720000000000. They still take this branch and subtract one hour.
						// Example: local 612297770000000000 gives UTC 612297734000000000, which
						// UtcToLocal turns into 612297806000000000, one hour later than the input.
						// Round trips are exact only outside such skipped hours.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 612783432000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 612783468000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 612910476000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 613073736000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 613073772000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 613231020000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else {
						// Covers 613231020000000000 up to the outer bound 613388268000000000 with
						// two hours. That range includes the repeated hour from
						// 613388232000000000, so that hour is also read as its first occurrence,
						// here without a separate test.
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				} else if (localTicks < 626009544000000000L) {
					// One hour on both sides of 613466784000000000, which is UTC
					// 613466748000000000 plus one hour. The offset does not change at this
					// boundary; the split only mirrors the two consecutive CET entries of the
					// local threshold list.
					if (localTicks < 613466784000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 613576620000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 613689768000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 613689804000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 625428000000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 625531788000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 625689000000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 625689036000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 625846284000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				} else if (localTicks < 626953068000000000L) {
					// The outer bound 626009544000000000 starts the repeated hour after UTC
					// 626009508000000000. This first inner test ends it at 626009580000000000, so
					// the two halves sit on either side of a group edge but still both subtract
					// two hours.
					if (localTicks < 626009580000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 626166828000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 626324040000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 626324076000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 626481324000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 626638536000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 626638572000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 626795820000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				} else if (localTicks < 628059852000000000L) {
					if (localTicks < 627110316000000000L) {
						// Spans alternate as in UtcToLocal, each shifted by the offset in force: a
						// change to two hours appears as one boundary at the UTC instant plus two
						// hours. A change back to one hour appears as two boundaries, at plus one
						// and plus two hours, both of which subtract two hours.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 627267528000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 627267564000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 627424812000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 627582024000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 627582060000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 627739308000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 627902568000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 627902604000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
				} else if (localTicks < 629160552000000000L) {
					if (localTicks < 628217064000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 628217100000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 628374348000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 628531560000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 628531596000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 628688844000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 628846056000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 628846092000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 629003340000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				} else if (localTicks < 630134316000000000L) {
					if (localTicks < 629160588000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 629317836000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 629475048000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 629475084000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 629638380000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 629819784000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 629819820000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 629952876000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				} else if (localTicks < 631210860000000000L) {
					if (localTicks < 630267372000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 630448776000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 630448812000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 630581868000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 630769320000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 630769356000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 630896364000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 631083816000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 631083852000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
				} else if (localTicks < 632347848000000000L) {
					if (localTicks < 631398312000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 631398348000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 631531404000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 631712808000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 631712844000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 631845900000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 632027304000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 632027340000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 632160396000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				} else if (localTicks < 633291372000000000L) {
					if (localTicks < 632347884000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 632474892000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 632662344000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 632662380000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 632789388000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else if (localTicks < 632976840000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 632976876000000000L) {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					} else if (localTicks < 633103884000000000L) {
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					} else {
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				} else if (localTicks < 633424428000000000L) {
					// The tail of the first outer branch tests its boundaries one after another
					// without a further inner level. The results match what a nested layout would
					// give, since only the order of the tests matters.
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 633605832000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 633605868000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 633738924000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 633920328000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 633920364000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 634053420000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 634240872000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 634240908000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else {
					// One hour from 634240908000000000, the end of the repeated hour following UTC
					// 634240836000000000, up to the outer bound 634367916000000000.
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
			} else if (localTicks < 635498856000000000L) {
				if (localTicks < 634555368000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 634555404000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 634682412000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 634869864000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 634869900000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 635002956000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 635184360000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 635184396000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 635317452000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			} else if (localTicks < 636448428000000000L) {
				if (localTicks < 635498892000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 635631948000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 635813352000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 635813388000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 635946444000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 636133896000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 636133932000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 636260940000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			} else if (localTicks < 637524972000000000L) {
				if (localTicks < 636575436000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 636762888000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 636762924000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 636895980000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 637077384000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 637077420000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 637210476000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 637391880000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 637391916000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
			} else if (localTicks < 638655912000000000L) {
				if (localTicks < 637712424000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 637712460000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 637839468000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 638026920000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 638026956000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 638153964000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 638341416000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 638341452000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 638474508000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			} else if (localTicks < 639605484000000000L) {
				if (localTicks < 638655948000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 638789004000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 638970408000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 638970444000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 639103500000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 639284904000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 639284940000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 639417996000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			} else if (localTicks < 640682028000000000L) {
				if (localTicks < 639732492000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 639919944000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 639919980000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 640046988000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 640234440000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 640234476000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 640367532000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 640548936000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 640548972000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
			} else if (localTicks < 641812968000000000L) {
				if (localTicks < 640863432000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 640863468000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 640996524000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 641183976000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 641184012000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 641311020000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 641498472000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 641498508000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 641625516000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			} else if (localTicks < 642756492000000000L) {
				if (localTicks < 641813004000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 641940012000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 642127464000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 642127500000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 642260556000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else if (localTicks < 642441960000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 642441996000000000L) {
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				} else if (localTicks < 642575052000000000L) {
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				} else {
					// This else covers 642575052000000000 to 642756492000000000 with two hours.
					// That range includes the last repeated hour, from 642756456000000000, without
					// a separate test.
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			} else {
				// Past 642756492000000000, which is UTC 642756420000000000 plus two hours, every
				// local value subtracts one hour, matching UtcToLocal's open-ended last span. Here
				// the input is at least that large, so the result is never below zero and never
				// above the input, and no range check is needed.
				return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
			}
		}
		/// <summary>
		/// Returns, as Kind Utc, the first instant strictly after current at which UtcToLocal's
		/// offset changes. Strict less-than means an argument equal to a transition yields the
		/// following one: current 612783396000000000 (Utc) returns 612910404000000000. The move
		/// from 4920 s to one hour also counts as a change, so any earlier argument returns
		/// 594216814800000000.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
			// Local and Unspecified arguments are both read as this zone's wall clock, not the
			// machine's, and go through LocalToUtc. A reading in a repeated hour is therefore
			// taken as its first occurrence, and one in a skipped hour is taken with the offset
			// before the change. Example: Unspecified 612500072000000000 becomes UTC
			// 612500000000000000, and the tree below returns 612783396000000000.
			if (current.Kind != DateTimeKind.Utc) {
				current = ((ITimeConverter)this).LocalToUtc(current);
			}
			// From here only the tick count matters; after the conversion above the value is in
			// UTC.
			long currentTicks = current.Ticks;
			// Each test returns the very bound it checks, so the returned instants, in order, are
			// exactly the tested bounds. Outer tests group them by ten, as in UtcToLocal.
			if (currentTicks < 625531716000000000L) {
				if (currentTicks < 594216814800000000L) {
					// Anything before the end of the 4920-second offset, including
					// DateTime.MinValue, returns that end, 594216814800000000.
					return new DateTime(594216814800000000L, DateTimeKind.Utc);
				} else if (currentTicks < 612297720000000000L) {
					return new DateTime(612297720000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 612783396000000000L) {
					return new DateTime(612783396000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 612910404000000000L) {
					return new DateTime(612910404000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 613073700000000000L) {
					return new DateTime(613073700000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 613230948000000000L) {
					return new DateTime(613230948000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 613388196000000000L) {
					return new DateTime(613388196000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 613576548000000000L) {
					return new DateTime(613576548000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 613689732000000000L) {
					return new DateTime(613689732000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(625531716000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 627110244000000000L) {
				if (currentTicks < 625688964000000000L) {
					return new DateTime(625688964000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 625846212000000000L) {
					return new DateTime(625846212000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 626009508000000000L) {
					return new DateTime(626009508000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 626166756000000000L) {
					return new DateTime(626166756000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 626324004000000000L) {
					return new DateTime(626324004000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 626481252000000000L) {
					return new DateTime(626481252000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 626638500000000000L) {
					return new DateTime(626638500000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 626795748000000000L) {
					return new DateTime(626795748000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 626952996000000000L) {
					return new DateTime(626952996000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(627110244000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 628688772000000000L) {
				if (currentTicks < 627267492000000000L) {
					return new DateTime(627267492000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 627424740000000000L) {
					return new DateTime(627424740000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 627581988000000000L) {
					return new DateTime(627581988000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 627739236000000000L) {
					return new DateTime(627739236000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 627902532000000000L) {
					return new DateTime(627902532000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 628059780000000000L) {
					return new DateTime(628059780000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 628217028000000000L) {
					return new DateTime(628217028000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 628374276000000000L) {
					return new DateTime(628374276000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 628531524000000000L) {
					return new DateTime(628531524000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(628688772000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 630267300000000000L) {
				if (currentTicks < 628846020000000000L) {
					return new DateTime(628846020000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 629003268000000000L) {
					return new DateTime(629003268000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 629160516000000000L) {
					return new DateTime(629160516000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 629317764000000000L) {
					return new DateTime(629317764000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 629475012000000000L) {
					return new DateTime(629475012000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 629638308000000000L) {
					return new DateTime(629638308000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 629819748000000000L) {
					return new DateTime(629819748000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 629952804000000000L) {
					return new DateTime(629952804000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 630134244000000000L) {
					return new DateTime(630134244000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(630267300000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 631845828000000000L) {
				if (currentTicks < 630448740000000000L) {
					return new DateTime(630448740000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 630581796000000000L) {
					return new DateTime(630581796000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 630769284000000000L) {
					return new DateTime(630769284000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 630896292000000000L) {
					return new DateTime(630896292000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 631083780000000000L) {
					return new DateTime(631083780000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 631210788000000000L) {
					return new DateTime(631210788000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 631398276000000000L) {
					return new DateTime(631398276000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 631531332000000000L) {
					return new DateTime(631531332000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 631712772000000000L) {
					return new DateTime(631712772000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(631845828000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 633424356000000000L) {
				if (currentTicks < 632027268000000000L) {
					return new DateTime(632027268000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 632160324000000000L) {
					return new DateTime(632160324000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 632347812000000000L) {
					return new DateTime(632347812000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 632474820000000000L) {
					return new DateTime(632474820000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 632662308000000000L) {
					return new DateTime(632662308000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 632789316000000000L) {
					return new DateTime(632789316000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 632976804000000000L) {
					return new DateTime(632976804000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 633103812000000000L) {
					return new DateTime(633103812000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 633291300000000000L) {
					return new DateTime(633291300000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(633424356000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 635002884000000000L) {
				if (currentTicks < 633605796000000000L) {
					return new DateTime(633605796000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 633738852000000000L) {
					return new DateTime(633738852000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 633920292000000000L) {
					return new DateTime(633920292000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 634053348000000000L) {
					return new DateTime(634053348000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 634240836000000000L) {
					return new DateTime(634240836000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 634367844000000000L) {
					return new DateTime(634367844000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 634555332000000000L) {
					return new DateTime(634555332000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 634682340000000000L) {
					return new DateTime(634682340000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 634869828000000000L) {
					return new DateTime(634869828000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(635002884000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 636575364000000000L) {
				if (currentTicks < 635184324000000000L) {
					return new DateTime(635184324000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 635317380000000000L) {
					return new DateTime(635317380000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 635498820000000000L) {
					return new DateTime(635498820000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 635631876000000000L) {
					return new DateTime(635631876000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 635813316000000000L) {
					return new DateTime(635813316000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 635946372000000000L) {
					return new DateTime(635946372000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 636133860000000000L) {
					return new DateTime(636133860000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 636260868000000000L) {
					return new DateTime(636260868000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 636448356000000000L) {
					return new DateTime(636448356000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(636575364000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 638153892000000000L) {
				if (currentTicks < 636762852000000000L) {
					return new DateTime(636762852000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 636895908000000000L) {
					return new DateTime(636895908000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 637077348000000000L) {
					return new DateTime(637077348000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 637210404000000000L) {
					return new DateTime(637210404000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 637391844000000000L) {
					return new DateTime(637391844000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 637524900000000000L) {
					return new DateTime(637524900000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 637712388000000000L) {
					return new DateTime(637712388000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 637839396000000000L) {
					return new DateTime(637839396000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 638026884000000000L) {
					return new DateTime(638026884000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(638153892000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 639732420000000000L) {
				if (currentTicks < 638341380000000000L) {
					return new DateTime(638341380000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 638474436000000000L) {
					return new DateTime(638474436000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 638655876000000000L) {
					return new DateTime(638655876000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 638788932000000000L) {
					return new DateTime(638788932000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 638970372000000000L) {
					return new DateTime(638970372000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 639103428000000000L) {
					return new DateTime(639103428000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 639284868000000000L) {
					return new DateTime(639284868000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 639417924000000000L) {
					return new DateTime(639417924000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 639605412000000000L) {
					return new DateTime(639605412000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(639732420000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 641310948000000000L) {
				if (currentTicks < 639919908000000000L) {
					return new DateTime(639919908000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 640046916000000000L) {
					return new DateTime(640046916000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 640234404000000000L) {
					return new DateTime(640234404000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 640367460000000000L) {
					return new DateTime(640367460000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 640548900000000000L) {
					return new DateTime(640548900000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 640681956000000000L) {
					return new DateTime(640681956000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 640863396000000000L) {
					return new DateTime(640863396000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 640996452000000000L) {
					return new DateTime(640996452000000000L, DateTimeKind.Utc);
				} else if (currentTicks < 641183940000000000L) {
					return new DateTime(641183940000000000L, DateTimeKind.Utc);
				} else {
					return new DateTime(641310948000000000L, DateTimeKind.Utc);
				}
			} else if (currentTicks < 641498436000000000L) {
				// The last transitions are tested one after another without an inner level. Each
				// returns the bound it tests, as above.
				return new DateTime(641498436000000000L, DateTimeKind.Utc);
			} else if (currentTicks < 641625444000000000L) {
				return new DateTime(641625444000000000L, DateTimeKind.Utc);
			} else if (currentTicks < 641812932000000000L) {
				return new DateTime(641812932000000000L, DateTimeKind.Utc);
			} else if (currentTicks < 641939940000000000L) {
				return new DateTime(641939940000000000L, DateTimeKind.Utc);
			} else if (currentTicks < 642127428000000000L) {
				return new DateTime(642127428000000000L, DateTimeKind.Utc);
			} else if (currentTicks < 642260484000000000L) {
				return new DateTime(642260484000000000L, DateTimeKind.Utc);
			} else if (currentTicks < 642441924000000000L) {
				return new DateTime(642441924000000000L, DateTimeKind.Utc);
			} else if (currentTicks < 642574980000000000L) {
				return new DateTime(642574980000000000L, DateTimeKind.Utc);
			} else if (currentTicks < 642756420000000000L) {
				// Current from 642574980000000000 up to the last transition returns
				// 642756420000000000, where UtcToLocal goes from two hours to one for good.
				return new DateTime(642756420000000000L, DateTimeKind.Utc);
			} else {
				// Every current at or after 642756420000000000 returns the fixed
				// 642815100000000000, the same instant as the last UTC threshold entry. That
				// entry, 6216822000 s, is 5868000 s after the previous one, and 642815100000000000
				// minus 642756420000000000 ticks is also 5868000 s. UtcToLocal has no boundary
				// there. A current at or beyond that value gets the same value back, which is then
				// not later than current.
				return new DateTime(642815100000000000L, DateTimeKind.Utc);
			}
		}
		/// <summary>
		/// Returns the transition list keyed by UTC seconds, building it on the first call. The
		/// unlocked null check lets later calls return the cached list without taking the lock. The
		/// second check inside the lock stops a thread that waited behind the builder from building
		/// a second copy.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
			if (_utcThresholds == null) {
				// Only threads that saw null reach the lock, so contention is limited to the first
				// few concurrent callers.
				lock (_lockUtcObj) {
					if (_utcThresholds == null) {
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}
			// Returns the field rather than a local result, so every caller, including one that
			// waited on the lock, gets the single cached list.
			return _utcThresholds;
		}
		/// <summary>
		/// Builds the transitions in ascending order. Each entry carries one offset in seconds with
		/// its abbreviation, and the number on the entry is where that offset stops applying,
		/// counted in this list's own seconds. The first entry, 4920 until 1356993480, matches
		/// UtcToLocal adding 49,200,000,000 ticks below 594216814800000000. The second, 3600 until
		/// 3165084000, matches one hour up to 612297720000000000. The gaps agree: 3165084000 -
		/// 1356993480 = 1808090520 s, and (612297720000000000 - 594216814800000000) / 10,000,000 =
		/// 1808090520 s.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
			// The method is static and touches no field, so the lock in GetUtcThresholds is what
			// keeps it to a single run per instance.
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(4920, "LMT"));
			// The offsets variable is given a fresh list before each new entry, so no two
			// thresholds receive the same list instance. Reassigning the variable leaves entries
			// already added untouched.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1356993480L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// CET until 3165084000, then CEST until 3213651600: in ticks these are UtcToLocal's
			// one-hour span ending at 612297720000000000 and its two-hour span ending at
			// 612783396000000000.
			threshold = new TimeZoneThreshold(3165084000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3213651600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3226352400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3242682000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3258406800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3274131600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Two CET entries in a row, ending at 3281986800 and 3292966800. They correspond to
			// UtcToLocal's one-hour spans on both sides of 613466748000000000, which end at
			// 613466748000000000 and 613576548000000000. The offset does not change at the first
			// of them.
			threshold = new TimeZoneThreshold(3281986800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3292966800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// CEST ends at 3304285200, and the next entry, CET, ends 1173823200 s later at
			// 4478108400. That is the same length as UtcToLocal's one-hour stretch from
			// 613689732000000000 to 625427964000000000 ticks.
			threshold = new TimeZoneThreshold(3304285200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4478108400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// A second same-offset pair: CET ends at 4478108400 and again at 4488483600, mirroring
			// UtcToLocal's one-hour spans up to 625427964000000000 and 625531716000000000.
			threshold = new TimeZoneThreshold(4488483600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// From this CEST entry on, the entries strictly alternate CEST and CET to the end of
			// the list, matching the two-hour/one-hour alternation in UtcToLocal from
			// 625531716000000000 onward.
			threshold = new TimeZoneThreshold(4504208400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4519933200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4536262800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4551987600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4567712400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4583437200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4599162000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4614886800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4630611600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4646336400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4662061200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4677786000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4693510800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4709235600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4725565200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4741290000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4757014800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4772739600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4788464400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4804189200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4819914000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4835638800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4851363600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4867088400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4882813200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4899142800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// This CEST span lasts 4917286800 - 4899142800 = 18144000 s (5040 hours). Earlier ones
			// last 15724800 s (4368 hours), which matches the longer two-hour span ending at
			// 629819748000000000 in UtcToLocal.
			threshold = new TimeZoneThreshold(4917286800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4930592400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4948736400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4962042000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4980186000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4993491600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5012240400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5024941200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5043690000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5056390800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5075139600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5088445200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5106589200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5119894800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5138038800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5151344400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5170093200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5182794000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5201542800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5214243600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5232992400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5245693200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5264442000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5277747600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5295891600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5309197200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5327341200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5340646800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5359395600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5372096400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5390845200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5403546000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5422294800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5435600400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5453744400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5467050000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5485194000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5498499600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5516643600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5529949200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5548698000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5561398800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5580147600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5592848400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5611597200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5624902800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5643046800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5656352400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5674496400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5687802000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5706550800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5719251600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5738000400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5750701200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5769450000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5782755600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5800899600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5814205200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5832349200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5845654800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5863798800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5877104400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5895853200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5908554000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5927302800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5940003600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5958752400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5972058000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5990202000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6003507600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6021651600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6034957200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6053706000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6066406800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6085155600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6097856400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6116605200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6129306000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6148054800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6161360400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6179504400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6192810000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6210954000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Last entry: CET until 6216822000, 5868000 s after the final CEST entry.
			// GetNextDSTChange returns this same instant for any time past 642756420000000000
			// ticks, while UtcToLocal keeps applying one hour beyond it.
			threshold = new TimeZoneThreshold(6216822000L, offsets);
			thresholds.Add(threshold);
			// The ReadOnlyCollection wrapper exposes no Add or Remove. The only reference to the
			// inner list leaves with this wrapper, so callers cannot change which entries it
			// holds.
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}
		/// <summary>
		/// Same two-check pattern as GetUtcThresholds, with its own lock and field, so the two
		/// lists are built independently and each at most once.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
			if (_localThresholds == null) {
				lock (_lockLocalObj) {
					if (_localThresholds == null) {
						_localThresholds = InitializeLocalThresholds();
					}
				}
			}
			// Every caller gets the cached instance stored in the field.
			return _localThresholds;
		}
		/// <summary>
		/// Lists the same transitions keyed by local wall-clock seconds, which are the boundaries
		/// LocalToUtc tests, each ending a local span. When the clock moves back an hour, the
		/// repeated hour gets its own entry listing both offsets, CEST first. When the clock moves
		/// forward, the skipped hour stays inside the entry before it. Example: CET ends at local
		/// 3165091200, which is the UTC entry 3165084000 plus 7200, the offset that takes over. The
		/// extra entries make this list longer than the UTC one.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(4920, "LMT"));
			// LMT ends at 1356997080, which is UTC 1356993480 plus 3600. No two-offset entry
			// follows, so the 22 repeated minutes belong to the next CET entry, just as LocalToUtc
			// reads them with one hour.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1356997080L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3165091200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// CEST alone ends at 3213655200, which is the UTC end 3213651600 plus 3600, where the
			// repeated hour starts.
			threshold = new TimeZoneThreshold(3213655200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// This entry ends 3600 s later at 3213658800 and lists CEST before CET because that
			// hour occurs twice. LocalToUtc covers the same span with its tests at
			// 612783432000000000 and 612783468000000000 ticks and applies two hours, the first
			// offset listed here.
			threshold = new TimeZoneThreshold(3213658800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3226359600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3242685600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3242689200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3258414000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3274135200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3274138800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Two single-offset CET entries in a row. The first ends at 3281990400, its UTC time
			// plus 3600, because one hour continues. The second ends at 3292974000, its UTC time
			// plus 7200, because two hours take over, so the skipped hour stays in CET.
			threshold = new TimeZoneThreshold(3281990400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3292974000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3304288800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3304292400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// The same-offset pair at the end of the long one-hour stretch: 4478112000 is the UTC
			// 4478108400 plus 3600, and 4488490800 is the UTC 4488483600 plus 7200.
			threshold = new TimeZoneThreshold(4478112000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4488490800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4504212000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// From here each year adds three entries: CET ending at UTC plus 7200, CEST ending at
			// UTC plus 3600, and a CEST+CET entry ending one hour after that. Each maps to one
			// boundary test in LocalToUtc.
			threshold = new TimeZoneThreshold(4504215600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4519940400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4536266400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4536270000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4551994800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4567716000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4567719600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4583444400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4599165600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4599169200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4614894000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4630615200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4630618800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4646343600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4662064800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4662068400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4677793200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4693514400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4693518000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4709242800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4725568800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4725572400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4741297200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4757018400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4757022000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4772746800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4788468000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4788471600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4804196400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4819917600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4819921200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4835646000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4851367200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4851370800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4867095600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4882816800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4882820400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4899150000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4917290400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4917294000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4930599600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4948740000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4948743600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4962049200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4980189600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4980193200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4993498800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5012244000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5012247600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5024948400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5043693600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5043697200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5056398000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5075143200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5075146800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5088452400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5106592800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5106596400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5119902000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5138042400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5138046000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5151351600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5170096800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5170100400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5182801200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5201546400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5201550000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5214250800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5232996000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5232999600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5245700400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5264445600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5264449200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5277754800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5295895200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5295898800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5309204400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5327344800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5327348400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5340654000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5359399200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5359402800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5372103600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5390848800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5390852400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5403553200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5422298400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5422302000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5435607600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5453748000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5453751600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5467057200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5485197600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5485201200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5498506800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5516647200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5516650800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5529956400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5548701600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5548705200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5561406000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5580151200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5580154800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5592855600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5611600800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5611604400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5624910000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5643050400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5643054000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5656359600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5674500000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5674503600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5687809200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5706554400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5706558000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5719258800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5738004000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5738007600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5750708400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5769453600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5769457200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5782762800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5800903200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5800906800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5814212400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5832352800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5832356400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5845662000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5863802400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5863806000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5877111600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5895856800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5895860400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5908561200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5927306400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5927310000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5940010800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5958756000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5958759600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5972065200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5990205600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5990209200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6003514800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6021655200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6021658800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6034964400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6053709600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6053713200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6066414000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6085159200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6085162800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6097863600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6116608800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6116612400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6129313200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6148058400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6148062000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6161367600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6179508000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6179511600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6192817200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6210957600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// The last repeated hour, ending at 6210961200, is UTC 6210954000 plus 7200.
			// LocalToUtc handles it inside the else ending at 642756492000000000 ticks.
			threshold = new TimeZoneThreshold(6210961200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Final CET entry at 6216825600, the UTC 6216822000 plus 3600, since one hour
			// continues past it.
			threshold = new TimeZoneThreshold(6216825600L, offsets);
			thresholds.Add(threshold);
			// Returned wrapped and read-only, like the UTC list. The two lists differ in length
			// because of the two-offset entries, so the same index in each does not refer to the
			// same transition.
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}
		/// <summary>
		/// Built once from this provider and cached, using the same two-check locking as the
		/// threshold lists but with its own lock object.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
			get {
				if (_infoObj == null) {
					lock (_lockInfoObj) {
						if (_infoObj == null) {
							// Constructed inside the lock, so concurrent first reads create at
							// most one object. The current instance is handed to the constructor.
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}
				// Every read after the first returns this same object.
				return _infoObj;
			}
		}
	}
}
