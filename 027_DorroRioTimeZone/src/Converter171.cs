/*
 * Maps instants between UTC and the wall-clock time of one zone, labelled Europe/Vienna, using
 * fixed tick boundaries written directly into nested chains of strict less-than tests. UtcToLocal
 * and LocalToUtc each pick a whole-second offset of 3921, 3600 or 7200 seconds, then add it to or
 * subtract it from the ticks. GetNextDSTChange first turns any non-UTC input into UTC through
 * LocalToUtc, then walks a similar chain to return the next boundary. The same history is also
 * exposed as two read-only threshold lists, one keyed on UTC and one on local time, plus a
 * TimeZoneThresholdInfo built from this object. Each of the three is built once per instance
 * behind its own lock. The conversion methods share no state; the only mutable state is the three
 * lazily filled fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// This class manages a time zone for the key Europe/Vienna.
	/// </summary>
	internal sealed class Converter171 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Guards the one-time build of _utcThresholds in GetUtcThresholds. Each of the three
		/// caches has its own lock object, so a thread building the UTC list never holds the lock
		/// that a thread building the local list needs, and the caches can be filled in any order.
		/// The lock objects are private and readonly, so no code outside this class can lock on
		/// them and hold up these builds.
		/// </summary>
		private readonly Object _lockUtcObj = new Object();
		/// <summary>
		/// Guards the one-time build of _localThresholds in GetLocalThresholds. It is kept apart
		/// from _lockUtcObj so that two threads asking for different lists can build them at the
		/// same time, each building a long run of new objects, instead of one waiting for the
		/// other.
		/// </summary>
		private readonly Object _lockLocalObj = new Object();
		/// <summary>
		/// Guards the one-time creation of _infoObj in the ThresholdInfo getter. It is separate
		/// from the two list locks, so creating the info object is serialized only against other
		/// first reads of ThresholdInfo, not against list builds taken under the other two locks.
		/// </summary>
		private readonly Object _lockInfoObj = new Object();

		/// <summary>
		/// Core's official time zone name for the current time zone implementation.
		/// </summary>
		public String TimeZoneId
		{
			// A constant literal: every call returns the same interned string, and no field of the
			// instance affects it. It can therefore be read at any time, before or after any
			// threshold list or info object has been built, and from any thread without locking.
			get { return "171"; }
		}
		/// <summary>
		/// A common representation for the current time zone.
		/// </summary>
		public String TimeZoneName
		{
			// Also a constant literal, independent of the three cached fields. The conversion
			// branches and threshold lists never refer to it, so the zone key given here and the
			// offsets produced by the methods below are linked only by being written in the same
			// class.
			get { return "Europe/Vienna"; }
		}

		/// <summary>
		/// Converts a UTC time to a local time expressed in the time zone of this implementation.
		/// </summary>
		/// <param name="utc">The UTC time to convert</param>
		/// <returns>A local time</returns>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			// Only Ticks is read, so utc.Kind is ignored: a Local or Unspecified value is treated
			// as if it were already UTC. The result always carries DateTimeKind.Unspecified, a
			// wall-clock reading with no zone attached. Every test below is a strict less-than, so
			// a tick exactly on a boundary gets the offset of the range that starts there. Near
			// DateTime.MaxValue the addition can exceed the largest allowed tick count, and the
			// DateTime constructor then throws ArgumentOutOfRangeException; no branch here clamps.
			Int64 ticks = utc.Ticks;
			// Top-level split of the search. Ticks below this bound go through nine nested blocks
			// and a flat tail; ticks at or above it go through four blocks tested in order, then
			// two trailing tests and a final return. Each block bound is itself a boundary, so
			// leaving a block's inner chain lands in the last range below that bound. Worked
			// trace: 630000000000000000 passes this test, fails the block tests from
			// 605797956000000000 to 629819748000000000, and enters the block bounded by
			// 631398276000000000. There it fails 629952804000000000, passes 630134244000000000,
			// and returns 630000072000000000.
			if (ticks < 636133860000000000L)
			{
				// First block, covering every tick below 605797956000000000: the 3921-second range
				// and the earliest alternations between 3600 and 7200. Its inner chain is linear,
				// so a lookup here costs at most eleven comparisons, the two outer ones and nine
				// inner ones, before the return.
				if (ticks < 605797956000000000L)
				{
					// The only range that uses 3921 seconds, that is 39,210,000,000 ticks. It
					// reaches down to tick 0, so DateTime.MinValue comes back as 39,210,000,000
					// ticks. The offset is added, so no input can push this branch below zero.
					if (ticks < 597135416790000000L)
					{ return new DateTime(ticks + 3921L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					// From 597135416790000000 on the offset is 3600 seconds. At exactly that tick
					// the previous test fails, so the boundary instant already gets the new
					// offset: 597135416790000000 becomes 597135452790000000. That value is also
					// the first upper bound that LocalToUtc tests.
					if (ticks < 604418904000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					// A 7200-second range from 604418904000000000 up to 604551132000000000. Just
					// below its lower end the offset is 3600, and at the lower end it is 7200, so
					// the local reading jumps by 72,000,000,000 minus 36,000,000,000 ticks, one
					// hour. The local hour in between is never produced by this method.
					if (ticks < 604551132000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 604721412000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 604854468000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					// The tests keep alternating between 3600 and 7200. Adjacent ranges share
					// their boundary, with no gap and no overlap, because each test only sets an
					// upper limit above the lower limit left by the tests that failed before it.
					if (ticks < 605035908000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 605168964000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					// This range and the next both add 3600, so 605576700000000000 is a boundary
					// across which the result does not change. It lines up with the two
					// consecutive 3600 entries 2492982000 and 2501197200 in
					// InitializeUtcThresholds, and GetNextDSTChange does not return it as a
					// change.
					if (ticks < 605576700000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 605658852000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					// Reached only for ticks from 605658852000000000 up to 605797956000000000, the
					// upper limit set by the block test. The 7200 range ends exactly where the
					// second block begins, and that block starts with 3600.
					return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
				}
				// Second block, from 605797956000000000 up to 613871172000000000, with eight inner
				// tests. Its first range covers 611966916000000000 minus 605797956000000000, which
				// is 6,168,960,000,000,000 ticks, or 616,896,000 seconds, or 7,140 days, all at
				// 3600. That is far longer than the half-year ranges found further up the table.
				if (ticks < 613871172000000000L)
				{
					if (ticks < 611966916000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 612783396000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 612910404000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 613073700000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 613230948000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 613388196000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 613545444000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					// A short 7200 range: 613554084000000000 minus 613545444000000000 is
					// 8,640,000,000,000 ticks, 864,000 seconds or 10 days. The fall-through after
					// it adds 3600 all the way to 613871172000000000. This method draws no
					// boundary inside that stretch, although LocalToUtc does at
					// 613782144000000000, where it subtracts 3600 on both sides, so the results
					// still match.
					if (ticks < 613554084000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
				}
				// Third block, from 613871172000000000 up to 625059972000000000. It holds a single
				// 3600 range from 614651364000000000 to 624594204000000000, a span of
				// 9,942,840,000,000,000 ticks, before the alternation starts again.
				if (ticks < 625059972000000000L)
				{
					if (ticks < 614022372000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 614179620000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 614336868000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 614506212000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 614651364000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 624594204000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 624745368000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					// 624827484000000000 is another boundary with 3600 on both sides. It lines up
					// with the UTC entries 4418060400 and 4425584400, which both carry 3600.
					// GetNextDSTChange skips it and goes from 624745368000000000 straight to
					// 624902724000000000.
					if (ticks < 624827484000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 624902724000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					// Reached for ticks from 624902724000000000 up to the block bound
					// 625059972000000000, giving 7200. The next block then starts with 3600.
					return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
				}
				// Fourth block, up to 626638500000000000. From here the ranges settle into a
				// regular alternation. For example, 625217220000000000 minus 625059972000000000
				// and 625374468000000000 minus 625217220000000000 are both 157,248,000,000,000
				// ticks, which is 15,724,800 seconds or 182 days.
				if (ticks < 626638500000000000L)
				{
					if (ticks < 625217220000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 625374468000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 625531716000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 625688964000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 625846212000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					// The spacing is not a fixed stride: 626009508000000000 minus
					// 625846212000000000 is 163,296,000,000,000 ticks, or 189 days, against 182
					// days for the ranges just before. Each boundary therefore has to be compared
					// on its own; none can be computed from its neighbours.
					if (ticks < 626009508000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 626166756000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 626324004000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 626481252000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
				}
				// Fifth block, up to 628217028000000000. It has nine inner tests and a
				// fall-through, with the offset changing at every step. It starts at 3600 because
				// the previous block's fall-through returned 7200.
				if (ticks < 628217028000000000L)
				{
					if (ticks < 626795748000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 626952996000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 627110244000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 627267492000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 627424740000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 627581988000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 627739236000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 627902532000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 628059780000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
				}
				// Sixth block, up to 629819748000000000, with the same shape. Because each block
				// bound is itself a boundary, this outer test also closes the 7200 range returned
				// by the previous block's fall-through.
				if (ticks < 629819748000000000L)
				{
					if (ticks < 628374276000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 628531524000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 628688772000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 628846020000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 629003268000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 629160516000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 629317764000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 629475012000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 629638308000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
				}
				// Seventh block, up to 631398276000000000. Here the two seasons differ in length.
				// 630134244000000000 minus 629952804000000000 is 181,440,000,000,000 ticks, or 210
				// days, at 7200. 630267300000000000 minus 630134244000000000 is
				// 133,056,000,000,000 ticks, or 154 days, at 3600.
				if (ticks < 631398276000000000L)
				{
					if (ticks < 629952804000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 630134244000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 630267300000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 630448740000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 630581796000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 630769284000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 630896292000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 631083780000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 631210788000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
				}
				// Eighth block, up to 632976804000000000. The 7200 ranges still vary in length
				// from one to the next: 632347812000000000 minus 632160324000000000 is
				// 187,488,000,000,000 ticks, that is 18,748,800 seconds or 217 days.
				if (ticks < 632976804000000000L)
				{
					if (ticks < 631531332000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 631712772000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 631845828000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 632027268000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 632160324000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 632347812000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 632474820000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 632662308000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 632789316000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
				}
				// Ninth and last nested block of the lower group, up to 634555332000000000. Above
				// it the lower group ends with a flat chain of tests rather than another block.
				if (ticks < 634555332000000000L)
				{
					if (ticks < 633103812000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 633291300000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 633424356000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 633605796000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 633738852000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 633920292000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 634053348000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 634240836000000000L)
					{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					if (ticks < 634367844000000000L)
					{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
					return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
				}
				// Flat tail of the lower group, for ticks from 634555332000000000 up to the
				// top-level split at 636133860000000000. It repeats the block pattern inline: nine
				// tests, then a return of 7200 for the last range.
				if (ticks < 634682340000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 634869828000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 635002884000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 635184324000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 635317380000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 635498820000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 635631876000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 635813316000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 635946372000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				// Ticks from 635946372000000000 up to 636133860000000000 land here. The top-level
				// test limits this range from above, so no separate upper test is needed.
				return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
			}
			// First block of the upper group, up to 637712388000000000. The upper-group blocks are
			// tested one after another, so a value in a later block is reached only after every
			// earlier block test has failed.
			if (ticks < 637712388000000000L)
			{
				// It starts at 3600 because the lower group's tail ended on 7200 just below
				// 636133860000000000. From there it alternates as in the lower blocks.
				if (ticks < 636260868000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 636448356000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 636575364000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 636762852000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 636895908000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 637077348000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 637210404000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 637391844000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 637524900000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
			}
			// Second upper block, up to 639284868000000000. Sample trace: 638000000000000000 fails
			// the tests at 636133860000000000 and 637712388000000000, passes this one, fails
			// 637839396000000000, passes 638026884000000000 and returns 638000072000000000.
			if (ticks < 639284868000000000L)
			{
				if (ticks < 637839396000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 638026884000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 638153892000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 638341380000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 638474436000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 638655876000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 638788932000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 638970372000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 639103428000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
			}
			// Third upper block, up to 640863396000000000, with nine inner tests alternating 3600
			// and 7200, 3600 first.
			if (ticks < 640863396000000000L)
			{
				if (ticks < 639417924000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 639605412000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 639732420000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 639919908000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 640046916000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 640234404000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 640367460000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 640548900000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 640681956000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
			}
			// Fourth and last nested upper block, up to 642441924000000000. Its fall-through
			// returns 7200 just below that bound.
			if (ticks < 642441924000000000L)
			{
				if (ticks < 640996452000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 641183940000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 641310948000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 641498436000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 641625444000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 641812932000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 641939940000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 642127428000000000L)
				{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				if (ticks < 642260484000000000L)
				{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
				return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
			}
			// Two trailing tests close the table: one more 3600 range, then a 7200 range up to
			// 642756420000000000, and after them an open-ended range.
			if (ticks < 642574980000000000L)
			{ return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
			if (ticks < 642756420000000000L)
			{ return new DateTime(ticks + 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified); }
			// Every tick at or above 642756420000000000 gets 3600, with no further boundary. This
			// is also where the DateTime constructor throws for inputs within 36,000,000,000 ticks
			// of DateTime.MaxValue.
			return new DateTime(ticks + 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Unspecified);
		}
		/// <summary>
		/// Converts a local time in the time zone of this implementation to a UTC time.
		/// </summary>
		/// <param name="local">The local time to convert</param>
		/// <returns>A UTC time</returns>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			// The ticks are read as this zone's wall-clock time whatever local.Kind says, and the
			// result always has Kind Utc. A result below zero ticks is clamped to
			// DateTime.MinValue.
			Int64 ticks = local.Ticks;
			// A nested search like UtcToLocal, but on local ticks. Each bound is a UtcToLocal
			// boundary plus 3600 or 7200 seconds. For example, 604418904000000000 plus
			// 72,000,000,000 gives 604418976000000000, and 604551132000000000 plus 36,000,000,000
			// gives 604551168000000000. This top-level split, 631083852000000000, is
			// 631083780000000000 plus 72,000,000,000. Below it sit nine nested blocks and a flat
			// tail.
			if (ticks < 631083852000000000L)
			{
				// First block, for local ticks below 605169036000000000, which is UtcToLocal's
				// 605168964000000000 plus 72,000,000,000.
				if (ticks < 605169036000000000L)
				{
					// 597135452790000000 is UtcToLocal's first boundary plus 36,000,000,000. The
					// old reading just before that boundary runs up to 597135456000000000, which
					// is the boundary plus 39,210,000,000. So local ticks from this bound up to
					// that value occur twice, over 3,210,000,000 ticks. This chain sends them to
					// the 3600 branch below, which gives the later instant.
					if (ticks < 597135452790000000L)
					{ return new DateTime(Math.Max(ticks - 3921L * TimeSpan.TicksPerSecond, 0L), DateTimeKind.Utc); }
					// Local ticks from 604418940000000000 (604418904000000000 plus 3600 seconds)
					// up to this bound never appear on the clock, because that hour is skipped.
					// They still take this 3600 branch. For example, 604418950000000000 maps to
					// 604418914000000000 UTC, and UtcToLocal turns that back into
					// 604418986000000000, one hour later than the input.
					if (ticks < 604418976000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// Between the spring bound and 604551168000000000, which is UtcToLocal's
					// 604551132000000000 plus 3600 seconds, a local reading can only have come
					// from the 7200 offset.
					if (ticks < 604551168000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// Local ticks from 604551168000000000 to 604551204000000000 (the same UTC
					// boundary plus 7200 seconds) occur twice. Both this test and the one above
					// subtract 7200, so the earlier instant wins. For example, 604551180000000000
					// becomes 604551108000000000, which is still below 604551132000000000. This
					// matches local threshold entry 2390432400, whose offset list puts 7200 first.
					if (ticks < 604551204000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// After the repeated hour, 3600 applies up to the next spring bound. That
					// bound is 604721484000000000, which is 604721412000000000 plus
					// 72,000,000,000.
					if (ticks < 604721484000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 604854504000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// The same two-test pattern for the next repeated hour, from
					// 604854504000000000 to 604854540000000000, which are 604854468000000000 plus
					// 3600 and plus 7200 seconds. Any tick in that span is read as the earlier of
					// its two instants.
					if (ticks < 604854540000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 605035980000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// Reached for local ticks from 605035980000000000 up to the block bound
					// 605169036000000000, giving 7200.
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Second block, up to 613073772000000000, which is 613073700000000000 plus
				// 72,000,000,000.
				if (ticks < 613073772000000000L)
				{
					// This test and the next both subtract 3600. 605576736000000000 is
					// UtcToLocal's 605576700000000000 plus 36,000,000,000, a boundary where the
					// offset stays the same, so the two ranges give identical results.
					if (ticks < 605576736000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 605658924000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// 605797992000000000 and 605798028000000000 are 605797956000000000 plus
					// 36,000,000,000 and plus 72,000,000,000. That UTC tick starts a 3600 range in
					// UtcToLocal, so the local hour between these two bounds occurs twice, and
					// both tests keep the 7200 reading.
					if (ticks < 605797992000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 605798028000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// A long 3600 range, up to 611966988000000000, which is 611966916000000000
					// plus 72,000,000,000; local ticks just below that bound fall in the skipped
					// hour and are still read at 3600.
					if (ticks < 611966988000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// The repeated hour after 612783396000000000, bounded by 612783432000000000
					// and 612783468000000000 and read at 7200 throughout.
					if (ticks < 612783432000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 612783468000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 612910476000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// Reached for local ticks from 612910476000000000 up to the block bound
					// 613073772000000000, giving 7200.
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Third block, up to 614022444000000000, which is 614022372000000000 plus
				// 72,000,000,000.
				if (ticks < 614022444000000000L)
				{
					if (ticks < 613231020000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 613388232000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 613388268000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 613545516000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// 613554120000000000 and 613554156000000000 follow UtcToLocal's 10-day 7200
					// range. The local hour between them is again read at 7200, the earlier
					// instant.
					if (ticks < 613554120000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 613554156000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// 613782144000000000 is 613782108000000000 plus 36,000,000,000, the local side
					// of UTC entry 3313522800, which carries 3600. This test and the next both
					// subtract 3600, and UtcToLocal has no boundary at 613782108000000000, so the
					// split changes no result.
					if (ticks < 613782144000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 613871244000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// Local ticks from 613871244000000000, which is 613871172000000000 plus
					// 72,000,000,000, up to the block bound are read at 7200.
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Fourth block, up to 624827520000000000, which is the same-offset boundary
				// 624827484000000000 plus 36,000,000,000.
				if (ticks < 624827520000000000L)
				{
					if (ticks < 614179692000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 614336904000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 614336940000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 614506284000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 614651400000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 614651436000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// A long 3600 range, from 614651436000000000 to 624594276000000000. It mirrors
					// UtcToLocal's 9,942,840,000,000,000-tick range, shifted by the 72,000,000,000
					// and 36,000,000,000 local offsets at its two ends.
					if (ticks < 624594276000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 624745404000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 624745440000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// The fall-through from 624745440000000000 to the block bound gives 3600. The
					// next block continues at 3600 up to the spring bound 624902796000000000, so
					// 624827520000000000 changes no result.
					return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Fifth block, up to 625846284000000000, which is 625846212000000000 plus
				// 72,000,000,000.
				if (ticks < 625846284000000000L)
				{
					if (ticks < 624902796000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 625060008000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 625060044000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 625217292000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 625374504000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 625374540000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 625531788000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					// Another repeated hour, from 625689000000000000 to 625689036000000000; both
					// tests subtract 7200, so the earlier instant is used.
					if (ticks < 625689000000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 625689036000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Sixth block, up to 626953032000000000, which is 626952996000000000 plus
				// 36,000,000,000. Because that bound falls inside a repeated hour, the next block
				// opens with a second 7200 test, up to 626953068000000000.
				if (ticks < 626953032000000000L)
				{
					if (ticks < 626009544000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 626009580000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 626166828000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 626324040000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 626324076000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 626481324000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 626638536000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 626638572000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 626795820000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Seventh block, up to 627902604000000000, which is 627902532000000000 plus
				// 72,000,000,000.
				if (ticks < 627902604000000000L)
				{
					if (ticks < 626953068000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 627110316000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 627267528000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 627267564000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 627424812000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 627582024000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 627582060000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 627739308000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Eighth block, up to 629003340000000000, which is 629003268000000000 plus
				// 72,000,000,000.
				if (ticks < 629003340000000000L)
				{
					if (ticks < 628059852000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 628217064000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 628217100000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 628374348000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 628531560000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 628531596000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 628688844000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 628846056000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 628846092000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Ninth block, up to 630134280000000000. Like the sixth, its bound splits a
				// repeated hour, so the tail starts with one more 7200 test, up to
				// 630134316000000000.
				if (ticks < 630134280000000000L)
				{
					if (ticks < 629160552000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 629160588000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 629317836000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 629475048000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 629475084000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 629638380000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 629819784000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 629819820000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 629952876000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Flat tail of the lower group, from 630134280000000000 up to the top-level split
				// at 631083852000000000.
				if (ticks < 630134316000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 630267372000000000L)
				{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 630448776000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 630448812000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 630581868000000000L)
				{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 630769320000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 630769356000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 630896364000000000L)
				{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				// Local ticks from 630896364000000000 up to the top-level bound subtract 7200.
				// This range includes the repeated hour that starts at 631083816000000000, so
				// those ticks, too, take the earlier instant.
				return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
			}
			// Upper group, up to 641625516000000000, which is 641625444000000000 plus
			// 72,000,000,000. Unlike UtcToLocal's upper group, it has its own nesting: nine blocks
			// and a flat tail.
			if (ticks < 641625516000000000L)
			{
				// First upper block, up to 632160396000000000. It opens with 3600 because the
				// top-level split sits at the end of a repeated hour.
				if (ticks < 632160396000000000L)
				{
					if (ticks < 631210860000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 631398312000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 631398348000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 631531404000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 631712808000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 631712844000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 631845900000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 632027304000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 632027340000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Second upper block, up to 633291336000000000, 633291300000000000 plus
				// 36,000,000,000.
				if (ticks < 633291336000000000L)
				{
					if (ticks < 632347848000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 632347884000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 632474892000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 632662344000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 632662380000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 632789388000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 632976840000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 632976876000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 633103884000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Third upper block, up to 634240908000000000; it opens with a 7200 test because
				// its lower bound splits a repeated hour.
				if (ticks < 634240908000000000L)
				{
					if (ticks < 633291372000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 633424428000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 633605832000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 633605868000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 633738924000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 633920328000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 633920364000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 634053420000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Fourth upper block, up to 635317452000000000, which is 635317380000000000 plus
				// 72,000,000,000.
				if (ticks < 635317452000000000L)
				{
					if (ticks < 634367916000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 634555368000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 634555404000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 634682412000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 634869864000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 634869900000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 635002956000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 635184360000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 635184396000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Fifth upper block, up to 636448392000000000, which is 636448356000000000 plus
				// 36,000,000,000.
				if (ticks < 636448392000000000L)
				{
					if (ticks < 635498856000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 635498892000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 635631948000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 635813352000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 635813388000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 635946444000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 636133896000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 636133932000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 636260940000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Sixth upper block, up to 637391916000000000, which is 637391844000000000 plus
				// 72,000,000,000.
				if (ticks < 637391916000000000L)
				{
					if (ticks < 636448428000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 636575436000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 636762888000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 636762924000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 636895980000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 637077384000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 637077420000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 637210476000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Seventh upper block, up to 638474508000000000. Round-trip trace: local
				// 638000000000000000 fails every earlier block test, enters here, and passes
				// 638026920000000000 after failing four inner tests. It returns
				// 637999928000000000, which UtcToLocal turns back into 638000000000000000.
				if (ticks < 638474508000000000L)
				{
					if (ticks < 637524972000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 637712424000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 637712460000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 637839468000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 638026920000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 638026956000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 638153964000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 638341416000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 638341452000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Eighth upper block, up to 639605448000000000, which is 639605412000000000 plus
				// 36,000,000,000.
				if (ticks < 639605448000000000L)
				{
					if (ticks < 638655912000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 638655948000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 638789004000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 638970408000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 638970444000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 639103500000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 639284904000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 639284940000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 639417996000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Ninth upper block, up to 640548972000000000, which is 640548900000000000 plus
				// 72,000,000,000.
				if (ticks < 640548972000000000L)
				{
					if (ticks < 639605484000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 639732492000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 639919944000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 639919980000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 640046988000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 640234440000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 640234476000000000L)
					{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					if (ticks < 640367532000000000L)
					{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
					return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
				}
				// Flat tail of the upper group, from 640548972000000000 up to 641625516000000000,
				// alternating in the same pattern.
				if (ticks < 640682028000000000L)
				{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 640863432000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 640863468000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 640996524000000000L)
				{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 641183976000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 641184012000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 641311020000000000L)
				{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 641498472000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 641498508000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
			}
			// Last nested block, up to 642756456000000000, which is the final UTC boundary
			// 642756420000000000 plus 36,000,000,000.
			if (ticks < 642756456000000000L)
			{
				if (ticks < 641812968000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 641813004000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 641940012000000000L)
				{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 642127464000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 642127500000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 642260556000000000L)
				{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 642441960000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 642441996000000000L)
				{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				if (ticks < 642575052000000000L)
				{ return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
				return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
			}
			// The last repeated hour: local ticks from 642756456000000000 to 642756492000000000
			// (the final UTC boundary plus 72,000,000,000) still subtract 7200.
			if (ticks < 642756492000000000L)
			{ return new DateTime(ticks - 7200L * TimeSpan.TicksPerSecond, DateTimeKind.Utc); }
			// Every local tick from 642756492000000000 up subtracts 3600, matching the open-ended
			// 3600 range at the top of UtcToLocal.
			return new DateTime(ticks - 3600L * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
		}

		/// <summary>
		/// Returns, with Kind Utc, the first listed UTC boundary strictly later than current. The
		/// tests are strict less-than, so passing in a boundary yields the one after it. The list
		/// is UtcToLocal's boundary list with some same-offset points left out, such as
		/// 605576700000000000 and 624827484000000000.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Both Local and Unspecified values go through LocalToUtc, which reads the ticks as
			// this zone's wall clock. A DateTimeKind.Local value is therefore not converted
			// through the machine's own time zone. The cast is needed because LocalToUtc is an
			// explicit interface implementation. In a repeated hour the earlier instant is used,
			// so the result is the boundary that ends the first pass of that hour.
			if (current.Kind != DateTimeKind.Utc)
				{ current = ((ITimeConverter)this).LocalToUtc(current); }

			// From here on ticks is a UTC count, whatever the original Kind was.
			Int64 ticks = current.Ticks;

			// The first of thirteen outer tests. There is no top-level split, so the outer tests
			// run in order, and a late value fails every earlier one before it reaches its block.
			if (ticks < 611966916000000000L)
			{
				// Any instant before the first boundary, including DateTime.MinValue, gets
				// 597135416790000000, the end of the 3921-second range.
				if (ticks < 597135416790000000L)
				{ return new DateTime(597135416790000000L, DateTimeKind.Utc); }
				if (ticks < 604418904000000000L)
				{ return new DateTime(604418904000000000L, DateTimeKind.Utc); }
				if (ticks < 604551132000000000L)
				{ return new DateTime(604551132000000000L, DateTimeKind.Utc); }
				if (ticks < 604721412000000000L)
				{ return new DateTime(604721412000000000L, DateTimeKind.Utc); }
				if (ticks < 604854468000000000L)
				{ return new DateTime(604854468000000000L, DateTimeKind.Utc); }
				if (ticks < 605035908000000000L)
				{ return new DateTime(605035908000000000L, DateTimeKind.Utc); }
				if (ticks < 605168964000000000L)
				{ return new DateTime(605168964000000000L, DateTimeKind.Utc); }
				// 605576700000000000 is absent between this test and the one above, because
				// UtcToLocal adds 3600 on both sides of it. A current value of 605300000000000000
				// therefore gets 605658852000000000.
				if (ticks < 605658852000000000L)
				{ return new DateTime(605658852000000000L, DateTimeKind.Utc); }
				if (ticks < 605797956000000000L)
				{ return new DateTime(605797956000000000L, DateTimeKind.Utc); }
				// Reached for ticks from 605797956000000000 up to 611966916000000000, the long
				// 3600 range, whose end is the next change.
				return new DateTime(611966916000000000L, DateTimeKind.Utc);
			}
			if (ticks < 614179620000000000L)
			{
				if (ticks < 612783396000000000L)
				{ return new DateTime(612783396000000000L, DateTimeKind.Utc); }
				if (ticks < 612910404000000000L)
				{ return new DateTime(612910404000000000L, DateTimeKind.Utc); }
				if (ticks < 613073700000000000L)
				{ return new DateTime(613073700000000000L, DateTimeKind.Utc); }
				if (ticks < 613230948000000000L)
				{ return new DateTime(613230948000000000L, DateTimeKind.Utc); }
				if (ticks < 613388196000000000L)
				{ return new DateTime(613388196000000000L, DateTimeKind.Utc); }
				if (ticks < 613545444000000000L)
				{ return new DateTime(613545444000000000L, DateTimeKind.Utc); }
				// 613554084000000000 ends the 10-day 7200 range. The test after it returns
				// 613871172000000000, skipping 613782108000000000, which the UTC threshold list
				// holds as entry 3313522800.
				if (ticks < 613554084000000000L)
				{ return new DateTime(613554084000000000L, DateTimeKind.Utc); }
				if (ticks < 613871172000000000L)
				{ return new DateTime(613871172000000000L, DateTimeKind.Utc); }
				if (ticks < 614022372000000000L)
				{ return new DateTime(614022372000000000L, DateTimeKind.Utc); }
				return new DateTime(614179620000000000L, DateTimeKind.Utc);
			}
			if (ticks < 625531716000000000L)
			{
				if (ticks < 614336868000000000L)
				{ return new DateTime(614336868000000000L, DateTimeKind.Utc); }
				if (ticks < 614506212000000000L)
				{ return new DateTime(614506212000000000L, DateTimeKind.Utc); }
				if (ticks < 614651364000000000L)
				{ return new DateTime(614651364000000000L, DateTimeKind.Utc); }
				// One long step: any tick from 614651364000000000 up to 624594204000000000 gets
				// 624594204000000000.
				if (ticks < 624594204000000000L)
				{ return new DateTime(624594204000000000L, DateTimeKind.Utc); }
				if (ticks < 624745368000000000L)
				{ return new DateTime(624745368000000000L, DateTimeKind.Utc); }
				// This skips 624827484000000000, another boundary with 3600 on both sides, going
				// straight from 624745368000000000 to 624902724000000000.
				if (ticks < 624902724000000000L)
				{ return new DateTime(624902724000000000L, DateTimeKind.Utc); }
				if (ticks < 625059972000000000L)
				{ return new DateTime(625059972000000000L, DateTimeKind.Utc); }
				if (ticks < 625217220000000000L)
				{ return new DateTime(625217220000000000L, DateTimeKind.Utc); }
				if (ticks < 625374468000000000L)
				{ return new DateTime(625374468000000000L, DateTimeKind.Utc); }
				return new DateTime(625531716000000000L, DateTimeKind.Utc);
			}
			if (ticks < 627110244000000000L)
			{
				if (ticks < 625688964000000000L)
				{ return new DateTime(625688964000000000L, DateTimeKind.Utc); }
				if (ticks < 625846212000000000L)
				{ return new DateTime(625846212000000000L, DateTimeKind.Utc); }
				if (ticks < 626009508000000000L)
				{ return new DateTime(626009508000000000L, DateTimeKind.Utc); }
				if (ticks < 626166756000000000L)
				{ return new DateTime(626166756000000000L, DateTimeKind.Utc); }
				if (ticks < 626324004000000000L)
				{ return new DateTime(626324004000000000L, DateTimeKind.Utc); }
				if (ticks < 626481252000000000L)
				{ return new DateTime(626481252000000000L, DateTimeKind.Utc); }
				if (ticks < 626638500000000000L)
				{ return new DateTime(626638500000000000L, DateTimeKind.Utc); }
				if (ticks < 626795748000000000L)
				{ return new DateTime(626795748000000000L, DateTimeKind.Utc); }
				if (ticks < 626952996000000000L)
				{ return new DateTime(626952996000000000L, DateTimeKind.Utc); }
				return new DateTime(627110244000000000L, DateTimeKind.Utc);
			}
			if (ticks < 628688772000000000L)
			{
				if (ticks < 627267492000000000L)
				{ return new DateTime(627267492000000000L, DateTimeKind.Utc); }
				if (ticks < 627424740000000000L)
				{ return new DateTime(627424740000000000L, DateTimeKind.Utc); }
				if (ticks < 627581988000000000L)
				{ return new DateTime(627581988000000000L, DateTimeKind.Utc); }
				if (ticks < 627739236000000000L)
				{ return new DateTime(627739236000000000L, DateTimeKind.Utc); }
				if (ticks < 627902532000000000L)
				{ return new DateTime(627902532000000000L, DateTimeKind.Utc); }
				if (ticks < 628059780000000000L)
				{ return new DateTime(628059780000000000L, DateTimeKind.Utc); }
				if (ticks < 628217028000000000L)
				{ return new DateTime(628217028000000000L, DateTimeKind.Utc); }
				if (ticks < 628374276000000000L)
				{ return new DateTime(628374276000000000L, DateTimeKind.Utc); }
				if (ticks < 628531524000000000L)
				{ return new DateTime(628531524000000000L, DateTimeKind.Utc); }
				return new DateTime(628688772000000000L, DateTimeKind.Utc);
			}
			// Worked trace: 630000000000000000 fails the outer tests up to 628688772000000000,
			// enters here, and fails each inner test until 630134244000000000. It returns that
			// value, the same boundary that UtcToLocal's trace crosses.
			if (ticks < 630267300000000000L)
			{
				if (ticks < 628846020000000000L)
				{ return new DateTime(628846020000000000L, DateTimeKind.Utc); }
				if (ticks < 629003268000000000L)
				{ return new DateTime(629003268000000000L, DateTimeKind.Utc); }
				if (ticks < 629160516000000000L)
				{ return new DateTime(629160516000000000L, DateTimeKind.Utc); }
				if (ticks < 629317764000000000L)
				{ return new DateTime(629317764000000000L, DateTimeKind.Utc); }
				if (ticks < 629475012000000000L)
				{ return new DateTime(629475012000000000L, DateTimeKind.Utc); }
				if (ticks < 629638308000000000L)
				{ return new DateTime(629638308000000000L, DateTimeKind.Utc); }
				if (ticks < 629819748000000000L)
				{ return new DateTime(629819748000000000L, DateTimeKind.Utc); }
				if (ticks < 629952804000000000L)
				{ return new DateTime(629952804000000000L, DateTimeKind.Utc); }
				if (ticks < 630134244000000000L)
				{ return new DateTime(630134244000000000L, DateTimeKind.Utc); }
				return new DateTime(630267300000000000L, DateTimeKind.Utc);
			}
			if (ticks < 631845828000000000L)
			{
				if (ticks < 630448740000000000L)
				{ return new DateTime(630448740000000000L, DateTimeKind.Utc); }
				if (ticks < 630581796000000000L)
				{ return new DateTime(630581796000000000L, DateTimeKind.Utc); }
				if (ticks < 630769284000000000L)
				{ return new DateTime(630769284000000000L, DateTimeKind.Utc); }
				if (ticks < 630896292000000000L)
				{ return new DateTime(630896292000000000L, DateTimeKind.Utc); }
				if (ticks < 631083780000000000L)
				{ return new DateTime(631083780000000000L, DateTimeKind.Utc); }
				if (ticks < 631210788000000000L)
				{ return new DateTime(631210788000000000L, DateTimeKind.Utc); }
				if (ticks < 631398276000000000L)
				{ return new DateTime(631398276000000000L, DateTimeKind.Utc); }
				if (ticks < 631531332000000000L)
				{ return new DateTime(631531332000000000L, DateTimeKind.Utc); }
				if (ticks < 631712772000000000L)
				{ return new DateTime(631712772000000000L, DateTimeKind.Utc); }
				return new DateTime(631845828000000000L, DateTimeKind.Utc);
			}
			if (ticks < 633424356000000000L)
			{
				if (ticks < 632027268000000000L)
				{ return new DateTime(632027268000000000L, DateTimeKind.Utc); }
				if (ticks < 632160324000000000L)
				{ return new DateTime(632160324000000000L, DateTimeKind.Utc); }
				if (ticks < 632347812000000000L)
				{ return new DateTime(632347812000000000L, DateTimeKind.Utc); }
				if (ticks < 632474820000000000L)
				{ return new DateTime(632474820000000000L, DateTimeKind.Utc); }
				if (ticks < 632662308000000000L)
				{ return new DateTime(632662308000000000L, DateTimeKind.Utc); }
				if (ticks < 632789316000000000L)
				{ return new DateTime(632789316000000000L, DateTimeKind.Utc); }
				if (ticks < 632976804000000000L)
				{ return new DateTime(632976804000000000L, DateTimeKind.Utc); }
				if (ticks < 633103812000000000L)
				{ return new DateTime(633103812000000000L, DateTimeKind.Utc); }
				if (ticks < 633291300000000000L)
				{ return new DateTime(633291300000000000L, DateTimeKind.Utc); }
				return new DateTime(633424356000000000L, DateTimeKind.Utc);
			}
			if (ticks < 635002884000000000L)
			{
				if (ticks < 633605796000000000L)
				{ return new DateTime(633605796000000000L, DateTimeKind.Utc); }
				if (ticks < 633738852000000000L)
				{ return new DateTime(633738852000000000L, DateTimeKind.Utc); }
				if (ticks < 633920292000000000L)
				{ return new DateTime(633920292000000000L, DateTimeKind.Utc); }
				if (ticks < 634053348000000000L)
				{ return new DateTime(634053348000000000L, DateTimeKind.Utc); }
				if (ticks < 634240836000000000L)
				{ return new DateTime(634240836000000000L, DateTimeKind.Utc); }
				if (ticks < 634367844000000000L)
				{ return new DateTime(634367844000000000L, DateTimeKind.Utc); }
				if (ticks < 634555332000000000L)
				{ return new DateTime(634555332000000000L, DateTimeKind.Utc); }
				if (ticks < 634682340000000000L)
				{ return new DateTime(634682340000000000L, DateTimeKind.Utc); }
				if (ticks < 634869828000000000L)
				{ return new DateTime(634869828000000000L, DateTimeKind.Utc); }
				return new DateTime(635002884000000000L, DateTimeKind.Utc);
			}
			if (ticks < 636575364000000000L)
			{
				if (ticks < 635184324000000000L)
				{ return new DateTime(635184324000000000L, DateTimeKind.Utc); }
				if (ticks < 635317380000000000L)
				{ return new DateTime(635317380000000000L, DateTimeKind.Utc); }
				if (ticks < 635498820000000000L)
				{ return new DateTime(635498820000000000L, DateTimeKind.Utc); }
				if (ticks < 635631876000000000L)
				{ return new DateTime(635631876000000000L, DateTimeKind.Utc); }
				if (ticks < 635813316000000000L)
				{ return new DateTime(635813316000000000L, DateTimeKind.Utc); }
				if (ticks < 635946372000000000L)
				{ return new DateTime(635946372000000000L, DateTimeKind.Utc); }
				if (ticks < 636133860000000000L)
				{ return new DateTime(636133860000000000L, DateTimeKind.Utc); }
				if (ticks < 636260868000000000L)
				{ return new DateTime(636260868000000000L, DateTimeKind.Utc); }
				if (ticks < 636448356000000000L)
				{ return new DateTime(636448356000000000L, DateTimeKind.Utc); }
				return new DateTime(636575364000000000L, DateTimeKind.Utc);
			}
			// Worked trace: 638000000000000000 enters this block and fails each inner test up to
			// 637839396000000000. It then returns 638026884000000000, the end of the 7200 range
			// that UtcToLocal applies to it.
			if (ticks < 638153892000000000L)
			{
				if (ticks < 636762852000000000L)
				{ return new DateTime(636762852000000000L, DateTimeKind.Utc); }
				if (ticks < 636895908000000000L)
				{ return new DateTime(636895908000000000L, DateTimeKind.Utc); }
				if (ticks < 637077348000000000L)
				{ return new DateTime(637077348000000000L, DateTimeKind.Utc); }
				if (ticks < 637210404000000000L)
				{ return new DateTime(637210404000000000L, DateTimeKind.Utc); }
				if (ticks < 637391844000000000L)
				{ return new DateTime(637391844000000000L, DateTimeKind.Utc); }
				if (ticks < 637524900000000000L)
				{ return new DateTime(637524900000000000L, DateTimeKind.Utc); }
				if (ticks < 637712388000000000L)
				{ return new DateTime(637712388000000000L, DateTimeKind.Utc); }
				if (ticks < 637839396000000000L)
				{ return new DateTime(637839396000000000L, DateTimeKind.Utc); }
				if (ticks < 638026884000000000L)
				{ return new DateTime(638026884000000000L, DateTimeKind.Utc); }
				return new DateTime(638153892000000000L, DateTimeKind.Utc);
			}
			if (ticks < 639732420000000000L)
			{
				if (ticks < 638341380000000000L)
				{ return new DateTime(638341380000000000L, DateTimeKind.Utc); }
				if (ticks < 638474436000000000L)
				{ return new DateTime(638474436000000000L, DateTimeKind.Utc); }
				if (ticks < 638655876000000000L)
				{ return new DateTime(638655876000000000L, DateTimeKind.Utc); }
				if (ticks < 638788932000000000L)
				{ return new DateTime(638788932000000000L, DateTimeKind.Utc); }
				if (ticks < 638970372000000000L)
				{ return new DateTime(638970372000000000L, DateTimeKind.Utc); }
				if (ticks < 639103428000000000L)
				{ return new DateTime(639103428000000000L, DateTimeKind.Utc); }
				if (ticks < 639284868000000000L)
				{ return new DateTime(639284868000000000L, DateTimeKind.Utc); }
				if (ticks < 639417924000000000L)
				{ return new DateTime(639417924000000000L, DateTimeKind.Utc); }
				if (ticks < 639605412000000000L)
				{ return new DateTime(639605412000000000L, DateTimeKind.Utc); }
				return new DateTime(639732420000000000L, DateTimeKind.Utc);
			}
			if (ticks < 641310948000000000L)
			{
				if (ticks < 639919908000000000L)
				{ return new DateTime(639919908000000000L, DateTimeKind.Utc); }
				if (ticks < 640046916000000000L)
				{ return new DateTime(640046916000000000L, DateTimeKind.Utc); }
				if (ticks < 640234404000000000L)
				{ return new DateTime(640234404000000000L, DateTimeKind.Utc); }
				if (ticks < 640367460000000000L)
				{ return new DateTime(640367460000000000L, DateTimeKind.Utc); }
				if (ticks < 640548900000000000L)
				{ return new DateTime(640548900000000000L, DateTimeKind.Utc); }
				if (ticks < 640681956000000000L)
				{ return new DateTime(640681956000000000L, DateTimeKind.Utc); }
				if (ticks < 640863396000000000L)
				{ return new DateTime(640863396000000000L, DateTimeKind.Utc); }
				if (ticks < 640996452000000000L)
				{ return new DateTime(640996452000000000L, DateTimeKind.Utc); }
				if (ticks < 641183940000000000L)
				{ return new DateTime(641183940000000000L, DateTimeKind.Utc); }
				return new DateTime(641310948000000000L, DateTimeKind.Utc);
			}
			// Flat tail for ticks from 641310948000000000 up, one test per boundary.
			if (ticks < 641498436000000000L)
			{ return new DateTime(641498436000000000L, DateTimeKind.Utc); }
			if (ticks < 641625444000000000L)
			{ return new DateTime(641625444000000000L, DateTimeKind.Utc); }
			if (ticks < 641812932000000000L)
			{ return new DateTime(641812932000000000L, DateTimeKind.Utc); }
			if (ticks < 641939940000000000L)
			{ return new DateTime(641939940000000000L, DateTimeKind.Utc); }
			if (ticks < 642127428000000000L)
			{ return new DateTime(642127428000000000L, DateTimeKind.Utc); }
			if (ticks < 642260484000000000L)
			{ return new DateTime(642260484000000000L, DateTimeKind.Utc); }
			if (ticks < 642441924000000000L)
			{ return new DateTime(642441924000000000L, DateTimeKind.Utc); }
			if (ticks < 642574980000000000L)
			{ return new DateTime(642574980000000000L, DateTimeKind.Utc); }
			if (ticks < 642756420000000000L)
			{ return new DateTime(642756420000000000L, DateTimeKind.Utc); }

			// Every tick at or above 642756420000000000 gets this same value, including ticks past
			// it, so feeding the result back in stops advancing here. It lines up with the last
			// UTC threshold entry: 6216822000 plus 58,064,688,000 is 64,281,510,000 seconds, or
			// 642815100000000000 ticks.
			return new DateTime(642815100000000000L, DateTimeKind.Utc);
		}

		/// <summary>
		/// Builds the UTC threshold list lazily on first call and returns the same instance
		/// afterwards. The outer null test lets later calls skip the lock entirely. The inner test,
		/// under _lockUtcObj, stops a second thread that also saw null from building and storing
		/// its own list after the first thread has finished.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			if (_utcThresholds == null)
			{
				lock (_lockUtcObj)
				{
					// Without this second test, two threads that both passed the outer test would
					// each build a list. Callers could then end up holding different instances
					// with the same contents.
					if (_utcThresholds == null)
					{ _utcThresholds = InitializeUtcThresholds(); }
				}
			}
			// Once the field is set, every call returns that same ReadOnlyCollection, so results
			// of different calls are reference-equal.
			return _utcThresholds;
		}
		/// <summary>
		/// Null until the first GetUtcThresholds call. It is held per instance although the builder
		/// is static, so each Converter171 object builds its own copy.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		/// <summary>
		/// Produces the UTC thresholds in ascending order, each with a single offset. A worked
		/// example of how the values line up with UtcToLocal: 2377202400 plus 58,064,688,000 is
		/// 60,441,890,400 seconds, or 604418904000000000 ticks, and the 3600 on that entry is what
		/// UtcToLocal adds just below that tick. Likewise, 1648853679 lines up with
		/// 597135416790000000 and the 3921 range below it.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			// Entries go into the list in the order they are created, so the returned order is the
			// order of these statements, and that order alone keeps the list ascending.
			List<ITimeZoneThreshold> UtcThresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			// The 3921-second offset appears only in this first entry; every later UTC entry
			// carries 3600 or 7200.
			offsets.Add(new TimeZoneOffset(3921, "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1648853679, offsets);
			UtcThresholds.Add(threshold);
			// A new offsets list is made before each entry, so no two thresholds are handed the
			// same list object. Reusing one list would leave the entries sharing a single list.
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2377202400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2390425200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2407453200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2420758800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2438902800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2452208400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// This entry and the next both carry 3600. The first value, 2492982000, lines up with
			// 605576700000000000, across which UtcToLocal adds 3600 on both sides and which
			// GetNextDSTChange leaves out.
			threshold = new TimeZoneThreshold(2492982000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2501197200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2515107600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// A large step, from 2515107600 to 3132003600. It lines up with UtcToLocal's 3600
			// range from 605797956000000000 to 611966916000000000, 616,896,000 seconds in both
			// units.
			threshold = new TimeZoneThreshold(3132003600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3213651600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3226352400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3242682000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3258406800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3274131600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3289856400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// 3290720400 carries 7200 and lines up with the end of UtcToLocal's 10-day 7200 range
			// at 613554084000000000. The next two entries both carry 3600. The first of them,
			// 3313522800, is a point where UtcToLocal has no boundary at all.
			threshold = new TimeZoneThreshold(3290720400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3313522800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3322429200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3337549200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3353274000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3368998800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3385933200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3400448400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// 4394732400 lines up with 624594204000000000, the end of UtcToLocal's
			// 9,942,840,000,000,000-tick range at 3600.
			threshold = new TimeZoneThreshold(4394732400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4409848800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Another pair of 3600 entries, lining up with 624827484000000000 and
			// 624902724000000000. Only the second is returned by GetNextDSTChange.
			threshold = new TimeZoneThreshold(4418060400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4425584400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4441309200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4457034000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4472758800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4488483600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4504208400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4519933200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4536262800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4551987600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4567712400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4583437200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4599162000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4614886800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4630611600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4646336400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4662061200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4677786000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4693510800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4709235600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4725565200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4741290000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4757014800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4772739600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4788464400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4804189200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4819914000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4835638800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4851363600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4867088400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4882813200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4899142800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// From here the entries carrying 7200 come 18,144,000 seconds (210 days) after the
			// entry before them. Earlier, 4757014800 came 15,724,800 seconds (182 days) after
			// 4741290000.
			threshold = new TimeZoneThreshold(4917286800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4930592400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4948736400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4962042000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4980186000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4993491600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5012240400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5024941200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5043690000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5056390800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5075139600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5088445200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5106589200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5119894800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5138038800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5151344400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5170093200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5182794000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5201542800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5214243600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5232992400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5245693200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5264442000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5277747600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5295891600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5309197200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5327341200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5340646800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5359395600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5372096400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5390845200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5403546000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5422294800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5435600400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5453744400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5467050000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5485194000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5498499600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5516643600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5529949200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5548698000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5561398800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5580147600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5592848400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5611597200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5624902800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5643046800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5656352400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5674496400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5687802000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5706550800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5719251600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5738000400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5750701200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5769450000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5782755600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5800899600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5814205200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5832349200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5845654800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5863798800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5877104400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5895853200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5908554000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5927302800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5940003600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5958752400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5972058000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5990202000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6003507600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6021651600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6034957200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6053706000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6066406800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6085155600, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6097856400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6116605200, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6129306000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6148054800, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6161360400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6179504400, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6192810000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6210954000, offsets);
			UtcThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Last entry, 6216822000 with 3600. It lines up with 642815100000000000, the value
			// GetNextDSTChange returns for every tick from 642756420000000000 on.
			threshold = new TimeZoneThreshold(6216822000, offsets);
			UtcThresholds.Add(threshold);
			// ReadOnlyCollection wraps the list rather than copying it. Since no other reference
			// to UtcThresholds leaves this method, the wrapped contents cannot change after this
			// return.
			return new ReadOnlyCollection<ITimeZoneThreshold>(UtcThresholds);
		}

		/// <summary>
		/// Uses the same check, lock and re-check sequence as GetUtcThresholds, with its own lock
		/// and field. The local list is built once per instance whichever list is asked for first.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			if (_localThresholds == null)
			{
				lock (_lockLocalObj)
				{
					if (_localThresholds == null)
					{ _localThresholds = InitializeLocalThresholds(); }
				}
			}
			return _localThresholds;
		}
		/// <summary>
		/// Null until the first GetLocalThresholds call; like _utcThresholds, it is held per
		/// instance.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		/// <summary>
		/// The local thresholds follow the UTC ones, shifted by 3600 or 7200 seconds. At the
		/// changes from 7200 back to 3600 they gain an extra entry listing both offsets. Example:
		/// UTC 2390425200 becomes local 2390428800 (plus 3600) with 7200, then 2390432400 (plus
		/// 7200) with 7200 and 3600. Those values line up with LocalToUtc's bounds
		/// 604551168000000000 and 604551204000000000.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			List<ITimeZoneThreshold> LocalThresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3921, "LMT"));
			// 1648857279 is UTC entry 1648853679 plus 3600, the offset that applies after that
			// instant, not plus the 3921 carried here. It lines up with LocalToUtc's first bound,
			// 597135452790000000.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1648857279, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// This time the shift is 7200: 2377209600 is 2377202400 plus 7200, the offset from
			// that UTC tick on. It matches LocalToUtc's 604418976000000000, the upper end of the
			// skipped hour.
			threshold = new TimeZoneThreshold(2377209600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2390428800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// This two-offset entry comes one hour after the one-offset entry before it. The span
			// between them is LocalToUtc's repeated hour, and LocalToUtc subtracts the first
			// listed offset, 7200, across it.
			threshold = new TimeZoneThreshold(2390432400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2407460400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2420762400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2420766000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2438910000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2452212000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2452215600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// As in the UTC list, two consecutive 3600 entries. 2492985600 is 2492982000 plus
			// 3600, and 2501204400 is 2501197200 plus 7200. They match LocalToUtc's
			// 605576736000000000 and 605658924000000000.
			threshold = new TimeZoneThreshold(2492985600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2501204400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2515111200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2515114800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3132010800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3213655200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3213658800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3226359600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3242685600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3242689200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3258414000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3274135200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3274138800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3289863600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3290724000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3290727600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3313526400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// 3322436400 is 3322429200 plus 7200 and matches LocalToUtc's 613871244000000000. The
			// entry before it, 3313526400, matches 613782144000000000, where LocalToUtc subtracts
			// 3600 on both sides.
			threshold = new TimeZoneThreshold(3322436400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3337552800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3337556400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3353281200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3369002400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3369006000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3385940400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3400452000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3400455600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4394739600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4409852400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4409856000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4418064000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4425591600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4441312800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4441316400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4457041200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4472762400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4472766000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4488490800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4504212000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4504215600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4519940400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4536266400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4536270000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4551994800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4567716000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4567719600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4583444400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4599165600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4599169200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4614894000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4630615200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4630618800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4646343600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4662064800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4662068400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4677793200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4693514400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4693518000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4709242800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4725568800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4725572400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4741297200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4757018400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4757022000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4772746800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4788468000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4788471600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4804196400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4819917600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4819921200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4835646000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4851367200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4851370800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4867095600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4882816800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4882820400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4899150000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4917290400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4917294000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4930599600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4948740000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4948743600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4962049200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4980189600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4980193200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4993498800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5012244000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5012247600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5024948400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5043693600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5043697200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5056398000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5075143200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5075146800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5088452400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5106592800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5106596400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5119902000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5138042400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5138046000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5151351600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5170096800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5170100400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5182801200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5201546400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5201550000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5214250800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5232996000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5232999600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5245700400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5264445600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5264449200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5277754800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5295895200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5295898800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5309204400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5327344800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5327348400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5340654000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5359399200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5359402800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5372103600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5390848800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5390852400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5403553200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5422298400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5422302000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5435607600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5453748000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5453751600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5467057200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5485197600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5485201200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5498506800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5516647200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5516650800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5529956400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5548701600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5548705200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5561406000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5580151200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5580154800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5592855600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5611600800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5611604400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5624910000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5643050400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5643054000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5656359600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5674500000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5674503600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5687809200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5706554400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5706558000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5719258800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5738004000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5738007600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5750708400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5769453600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5769457200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5782762800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5800903200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5800906800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5814212400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5832352800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5832356400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5845662000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5863802400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5863806000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5877111600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5895856800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5895860400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5908561200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5927306400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5927310000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5940010800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5958756000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5958759600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5972065200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5990205600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5990209200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6003514800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6021655200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6021658800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6034964400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6053709600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6053713200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6066414000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6085159200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6085162800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6097863600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6116608800, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6116612400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6129313200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6148058400, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6148062000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6161367600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6179508000, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6179511600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6192817200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6210957600, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6210961200, offsets);
			LocalThresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Last local entry: 6216822000 plus 3600, with 3600 alone. No two-offset entry follows
			// it.
			threshold = new TimeZoneThreshold(6216825600, offsets);
			LocalThresholds.Add(threshold);
			// Wrapped like the UTC list. The two lists differ in length because of the extra
			// two-offset entries in this one.
			return new ReadOnlyCollection<ITimeZoneThreshold>(LocalThresholds);
		}

		/// <summary>
		/// Creates one TimeZoneThresholdInfo per instance on first read, passing this object, and
		/// returns that same object afterwards. The getter uses the same outer check, lock and
		/// inner check as the two list methods, but with _lockInfoObj.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				if (_infoObj == null)
				{
					lock (_lockInfoObj)
					{
						// Without this second test, two threads that both saw null before the lock
						// would each construct an object. Callers holding the first one would then
						// see a different instance from later callers.
						if (_infoObj == null)
						{ _infoObj = new TimeZoneThresholdInfo(this); }
					}
				}
				return _infoObj;
			}
		}
		/// <summary>
		/// Null until the first ThresholdInfo read. It is private and written only inside the lock.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj;
	}
}
