/*
 * Converts between UTC and local wall-clock time for one zone by comparing DateTime tick counts
 * against fixed boundaries and then adding or subtracting one of three offsets: 35756 seconds, 10
 * hours or 11 hours. UtcToLocal and LocalToUtc are nested if-chains over matching sets of
 * boundaries. GetNextDSTChange walks the same boundaries to return the next one after a given
 * instant, sending non-UTC input through LocalToUtc first. The same history is also exposed as two
 * lazily built, read-only threshold lists, one in UTC seconds and one in local seconds, plus a
 * TimeZoneThresholdInfo built from this instance. Each lazy value is created at most once under
 * its own lock and then shared by all callers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Implements both interfaces explicitly, so the conversion and threshold members can only be
	/// reached through an ITimeConverter or ITimeZoneThresholdInfoProvider reference. The class
	/// keeps no per-call state, and its only mutable fields are the three lazy caches.
	/// </summary>
	internal sealed class Converter200 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Cached result of InitializeUtcThresholds. It is null until GetUtcThresholds first runs
		/// and is never reassigned after that.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		/// <summary>
		/// Cached result of InitializeLocalThresholds. It is null until GetLocalThresholds first
		/// runs and is never reassigned after that.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		/// <summary>
		/// Cached TimeZoneThresholdInfo, null until the ThresholdInfo property is first read.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj;

		/// <summary>
		/// Fixed identifier and zone name, the same for every instance.
		/// </summary>
		public string TimeZoneId => "200";
		public string TimeZoneName => "Australia/Lindeman";

		/// <summary>
		/// Reads only the Ticks of the input and ignores its Kind, so a Local or Unspecified value
		/// is treated as UTC. The outer tests split the range at 621670968000000000 and
		/// 628555392000000000 before the inner chains run, which keeps each lookup to a short run
		/// of comparisons. Each interval is half-open: a value equal to a boundary belongs to the
		/// interval after it. Tick offsets are seconds times 10^7, so 357560000000 is 35756 s,
		/// 360000000000 is 10 h and 396000000000 is 11 h.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			var utcTicks = utc.Ticks;
			if(utcTicks < 621670968000000000L)
			{
				// Every instant before the first boundary, DateTime.MinValue included, gets the
				// 35756-second offset. For example, 0 ticks yields 357560000000 ticks.
				if(utcTicks < 597688058440000000L)
				{
					// Results carry DateTimeKind.Unspecified, here and in every branch below.
					return new DateTime(utcTicks + 357560000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 604630296000000000L)
				{
					return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 604702044000000000L)
				{
					return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 612519552000000000L)
				{
					return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 612594684000000000L)
				{
					return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 612751968000000000L)
				{
					return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 612909180000000000L)
				{
					return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 613072512000000000L)
				{
					return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 613223676000000000L)
				{
					return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
				}
				// Instants from 613223676000000000 up to the outer bound 621670968000000000 land
				// here at 10 h. The first inner case of the next block also uses 10 h, so crossing
				// 621670968000000000 does not change the offset.
				return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
			}
			if(utcTicks < 628555392000000000L)
			{
				if(utcTicks < 621932832000000000L)
				{
					return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 622035648000000000L)
				{
					return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 627611904000000000L)
				{
					return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 627720768000000000L)
				{
					return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 627926400000000000L)
				{
					return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 628035264000000000L)
				{
					return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 628240896000000000L)
				{
					return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
				}
				if(utcTicks < 628349760000000000L)
				{
					return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
			}
			// Past the second outer bound there are only three more boundaries, so they are tested
			// in a flat sequence.
			if(utcTicks < 628670304000000000L)
			{
				return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
			}
			if(utcTicks < 628875936000000000L)
			{
				return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
			}
			if(utcTicks < 628984800000000000L)
			{
				return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
			}
			// Every instant at or after 628984800000000000 uses 10 h. No upper check exists, so an
			// input within 10 hours of DateTime.MaxValue makes the DateTime constructor throw
			// ArgumentOutOfRangeException.
			return new DateTime(utcTicks + 360000000000L, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Each local boundary is a UTC boundary shifted by an offset, and that shift decides how
		/// nonexistent and repeated wall times resolve. Where the offset rises from 10 h to 11 h,
		/// the local boundary is the UTC one plus 11 h: 604630296000000000 + 396000000000 =
		/// 604630692000000000. A skipped wall time such as that UTC boundary + 10.5 h therefore
		/// still subtracts 10 h and lands half an hour after the change. Where the offset falls
		/// back, the repeated hour keeps subtracting 11 h, which gives the earlier of its two UTC
		/// instants.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			var localTicks = local.Ticks;
			// A result below zero ticks is clamped to DateTime.MinValue.
			if(localTicks < 612909576000000000L)
			{
				// Only this branch needs the clamp, because every later branch starts far above
				// the largest offset subtracted. For example, local 0 ticks minus 357560000000 is
				// negative and becomes 0.
				if(localTicks < 597688418440000000L)
				{
					return new DateTime(Math.Max(localTicks - 357560000000L, 0L), DateTimeKind.Utc);
				}
				if(localTicks < 604630692000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 604702404000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				// This branch and the one above both subtract 11 h. Together they cover the
				// repeated hour from 604702404000000000 to 604702440000000000, which is the UTC
				// boundary 604702044000000000 plus 10 h and plus 11 h. The split matches the
				// paired entries in the local threshold list.
				if(localTicks < 604702440000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 612519948000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 612595044000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 612595080000000000L)
				{
					// Same repeated-hour split as above, here for the UTC boundary
					// 612594684000000000 plus 10 h and plus 11 h.
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 612752364000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				// Local times from 612752364000000000 up to the outer bound 612909576000000000
				// subtract 11 h. That bound is the UTC boundary 612909180000000000 plus 11 h, so
				// the following 10 h branch starts only after the repeated hour.
				return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
			}
			if(localTicks < 627721164000000000L)
			{
				if(localTicks < 613072908000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 613224036000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 613224072000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 621671328000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				// This branch and the one above both subtract 10 h. They are split at
				// 621671328000000000, which is the UTC split point 621670968000000000 plus 10 h,
				// so the result is the same on both sides.
				if(localTicks < 621933228000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 622036008000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 622036044000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 627612300000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
			}
			if(localTicks < 628670700000000000L)
			{
				if(localTicks < 627926796000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 628035624000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 628035660000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 628241292000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 628350120000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 628350156000000000L)
				{
					return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
				}
				// Another split where both sides subtract 10 h. It matches a pair of consecutive
				// AEST-10 entries in the threshold lists.
				if(localTicks < 628455456000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				if(localTicks < 628555788000000000L)
				{
					return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
				}
				return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
			}
			if(localTicks < 628876332000000000L)
			{
				return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
			}
			if(localTicks < 628985160000000000L)
			{
				return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
			}
			if(localTicks < 628985196000000000L)
			{
				return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
			}
			// Local times at or after 628985196000000000 subtract 10 h. Every result of this
			// method is marked DateTimeKind.Utc.
			return new DateTime(localTicks - 360000000000L, DateTimeKind.Utc);
		}

		/// <summary>
		/// A Kind other than Utc, including Unspecified, is first read as local time of this zone
		/// through LocalToUtc, so skipped and repeated wall times resolve as they do there. The
		/// result is the first boundary strictly after the UTC ticks, so an input exactly on a
		/// boundary returns the next one. Boundaries where the offset is 10 h on both sides, such
		/// as 621670968000000000, are never returned. For example, an input of 613300000000000000
		/// returns 621932832000000000.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			if(current.Kind != DateTimeKind.Utc)
			{
				current = (this as ITimeConverter).LocalToUtc(current);
			}
			var utcTicks = current.Ticks;
			// The outer split here falls at different ticks than in UtcToLocal, but the returned
			// boundaries are UtcToLocal's offset changes in ascending order.
			if(utcTicks < 621932832000000000L)
			{
				if(utcTicks < 597688058440000000L)
				{
					return new DateTime(597688058440000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 604630296000000000L)
				{
					return new DateTime(604630296000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 604702044000000000L)
				{
					return new DateTime(604702044000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 612519552000000000L)
				{
					return new DateTime(612519552000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 612594684000000000L)
				{
					return new DateTime(612594684000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 612751968000000000L)
				{
					return new DateTime(612751968000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 612909180000000000L)
				{
					return new DateTime(612909180000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 613072512000000000L)
				{
					return new DateTime(613072512000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 613223676000000000L)
				{
					return new DateTime(613223676000000000L, DateTimeKind.Utc);
				}
				return new DateTime(621932832000000000L, DateTimeKind.Utc);
			}
			if(utcTicks < 628875936000000000L)
			{
				if(utcTicks < 622035648000000000L)
				{
					return new DateTime(622035648000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 627611904000000000L)
				{
					return new DateTime(627611904000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 627720768000000000L)
				{
					return new DateTime(627720768000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 627926400000000000L)
				{
					return new DateTime(627926400000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 628035264000000000L)
				{
					return new DateTime(628035264000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 628240896000000000L)
				{
					return new DateTime(628240896000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 628349760000000000L)
				{
					return new DateTime(628349760000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 628555392000000000L)
				{
					return new DateTime(628555392000000000L, DateTimeKind.Utc);
				}
				if(utcTicks < 628670304000000000L)
				{
					return new DateTime(628670304000000000L, DateTimeKind.Utc);
				}
				return new DateTime(628875936000000000L, DateTimeKind.Utc);
			}
			if(utcTicks < 628984800000000000L)
			{
				return new DateTime(628984800000000000L, DateTimeKind.Utc);
			}
			// Every input at or after 628984800000000000 gets this fixed value, whether or not the
			// input is already past it. It equals the last UTC threshold, 6216789600 s, under the
			// same seconds-to-ticks relation the threshold lists use.
			return new DateTime(642814776000000000L, DateTimeKind.Utc);
		}

		/// <inheritdoc/>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// Double-checked locking: the unlocked test skips the lock once the list exists, and
			// the second test under the lock stops two threads that both saw null from building it
			// twice. The lock objects are field initializers, so they are set before any instance
			// method can run, even though they are declared at the end of the class.
			if(_utcThresholds == null)
			{
				lock(_lockUtcObj)
				{
					if(_utcThresholds == null)
					{
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}
			return _utcThresholds;
		}

		/// <summary>
		/// Builds a new list on every call, in ascending order, with each entry holding one offset
		/// in seconds and its abbreviation. Threshold values are whole seconds: add 58064688000 and
		/// multiply by 10^7 to get UtcToLocal's tick boundaries. For example, 2398341600 +
		/// 58064688000 = 60463029600 s, which is 604630296000000000 ticks. Each entry's offset is
		/// the one UtcToLocal applies just before that boundary, so AEST-10 at 2398341600 matches
		/// the 10 h used below 604630296000000000.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var result = new List<ITimeZoneThreshold>();

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(35756, "LMT"));
				// The LMT entry carries 35756 s, the same offset UtcToLocal adds before
				// 597688058440000000 ticks, which is 1704117844 under the relation above.
				ITimeZoneThreshold threshold = new TimeZoneThreshold(1704117844L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(2398341600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(2405516400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3187267200L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3194780400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3210508800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3226230000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3242563200L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3257679600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				// This entry and the next both hold AEST-10. This one marks the 621670968000000000
				// split point, where UtcToLocal applies 10 h on both sides.
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4102408800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4128595200L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4138876800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4696502400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4707388800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4727952000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4738838400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4759401600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4770288000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4780821600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4790851200L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4802342400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4822905600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4833792000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				// Last entry. Its instant is the fixed value GetNextDSTChange returns for every
				// input from 628984800000000000 on, and no entry follows it.
				ITimeZoneThreshold threshold = new TimeZoneThreshold(6216789600L, replacementOffsets);
				result.Add(threshold);
			}

			// Wrapping the list in a ReadOnlyCollection stops callers from adding or removing
			// entries through the returned reference.
			return new ReadOnlyCollection<ITimeZoneThreshold>(result);
		}

		/// <inheritdoc/>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			// Same double-checked pattern as GetUtcThresholds, but with its own lock, so building
			// one list never waits on the other.
			if(_localThresholds == null)
			{
				lock(_lockLocalObj)
				{
					if(_localThresholds == null)
					{
						_localThresholds = InitializeLocalThresholds();
					}
				}
			}
			return _localThresholds;
		}

		/// <summary>
		/// Each local boundary is a UTC threshold plus the offset in effect after that change. For
		/// example, 1704117844 + 36000 = 1704153844, 2398341600 + 39600 = 2398381200 and 2405516400
		/// + 36000 = 2405552400. A fall-back also gets a second entry one hour later, 2405556000 =
		/// 2405516400 + 39600, which lists both AEDT-11 and AEST-10.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var result = new List<ITimeZoneThreshold>();

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(35756, "LMT"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(1704153844L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(2398381200L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(2405552400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				// Pairs with the entry 3600 seconds earlier. Local times between the two occur
				// under both offsets, and LocalToUtc resolves that span with 11 h, the first
				// offset listed here.
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(2405556000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3187306800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3194816400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3194820000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3210548400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3226266000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3226269600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3242602800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3257715600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(3257719200L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				// Starts the same pattern as the UTC list's two consecutive AEST-10 entries. Here
				// 4102444800 is 4102408800 + 36000, the split where the offset stays at 10 h.
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4102444800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4128634800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4138912800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4138916400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4696542000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4707424800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4707428400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4727991600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4738874400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4738878000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4759441200L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4770324000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4770327600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4780857600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4790890800L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4802378400L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4802382000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4822945200L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4833828000L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				ITimeZoneThreshold threshold = new TimeZoneThreshold(4833831600L, replacementOffsets);
				result.Add(threshold);
			}

			{
				var replacementOffsets = new List<ITimeZoneOffset>();
				replacementOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
				// Last local entry: 6216789600 + 36000, the final UTC threshold shifted by 10 h.
				ITimeZoneThreshold threshold = new TimeZoneThreshold(6216825600L, replacementOffsets);
				result.Add(threshold);
			}

			// Returned read-only, like the UTC list. A fresh list is built on each call, and only
			// the cached copy in _localThresholds is shared.
			return new ReadOnlyCollection<ITimeZoneThreshold>(result);
		}

		/// <inheritdoc/>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			// Builds the info object once, passing this converter to it, and later reads return
			// the same instance. It uses a third lock independent of the two list caches.
			get
			{
				if(_infoObj == null)
				{
					lock(_lockInfoObj)
					{
						if(_infoObj == null)
						{
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}
				return _infoObj;
			}
		}

		/// <summary>
		/// One lock per lazy field. Being readonly, each lock's identity never changes after
		/// construction.
		/// </summary>
		private readonly Object _lockUtcObj = new Object();
		private readonly Object _lockLocalObj = new Object();
		private readonly Object _lockInfoObj = new Object();

	}
}
