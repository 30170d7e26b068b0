/*
 * Converts DateTime values between UTC and one zone's local time, whose offset history is written
 * out as DateTime tick constants (100-nanosecond units), and exposes the same history as threshold
 * lists. UtcToLocal, LocalToUtc and GetNextDSTChange use no fields; each walks nested comparisons
 * down to the range holding the input and adds or subtracts that range's offset. GetNextDSTChange
 * first sends non-UTC input through LocalToUtc. The two threshold lists and the ThresholdInfo
 * object are built on first request, cached in fields, and guarded by one lock object each. The
 * tick constants and the threshold second counts mark the same instants, so a change to one table
 * must be matched in the other.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	internal sealed class Converter83 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		public string TimeZoneId {
			get {
				return "83";
			}
		}

		public string TimeZoneName {
			get {
				return "America/Hermosillo";
			}
		}

		/// <summary>
		/// Reads only the ticks and ignores the input's Kind. For example, 629700000000000000
		/// passes the first test, fails 629644644000000000, is below 629820000000000000 and gets
		/// MDT: minus 216000000000 ticks (6 hours).
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc) {
			var ticks = utc.Ticks;
			// Splits the ranges into two groups so early and late inputs need fewer comparisons;
			// each branch returns the offset that applies up to its boundary.
			if (ticks < 629644644000000000L) {
				if (ticks < 606208572000000000L) {
					// The LMT offset is 26632 seconds, so for an input under that many ticks plain
					// subtraction would give negative ticks, which DateTime rejects; Math.Max
					// clamps to tick 0 instead.
					return new DateTime(Math.Max(ticks - 266320000000L, 0L), DateTimeKind.Unspecified); // LMT
				}
				if (ticks < 607925304000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified); // MST
				}
				if (ticks < 609007896000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // CST
				}
				if (ticks < 609153048000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified); // MST
				}
				if (ticks < 609284376000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // CST
				}
				if (ticks < 609442524000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified); // MST
				}
				if (ticks < 612617688000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // CST
				}
				if (ticks < 614740572000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified); // MST
				}
				if (ticks < 621356256000000000L) {
					return new DateTime(ticks - 288000000000L, DateTimeKind.Unspecified); // PST
				}
				// Covers UTC instants from 621356256000000000 up to the 629644644000000000 split.
				return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified); // MST
			}
			if (ticks < 629820000000000000L) {
				return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // MDT
			}
			if (ticks < 629959140000000000L) {
				return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified); // MST
			}
			if (ticks < 630134496000000000L) {
				return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // MDT
			}
			if (ticks < 630273636000000000L) {
				return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified); // MST
			}
			if (ticks < 630448992000000000L) {
				return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // MDT
			}
			// Every instant from 630448992000000000 on stays at MST; no later change is encoded.
			return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified); // MST
		}

		/// <summary>
		/// Local boundaries are the UTC boundaries minus the offset that starts there. Skipped
		/// local times take the offset that ends there: 607925070000000000 lies before
		/// 607925088000000000, so it gets MST and becomes 607925322000000000, after the UTC change
		/// at 607925304000000000. Adding to ticks close to DateTime.MaxValue makes the DateTime
		/// constructor throw.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local) {
			var ticks = local.Ticks;
			// This split differs from UtcToLocal's because the boundaries here are in local time.
			if (ticks < 612617472000000000L) {
				if (ticks < 606208320000000000L) {
					// 606208320000000000 is the UTC change 606208572000000000 minus MST's 7 hours.
					return new DateTime(ticks + 266320000000L, DateTimeKind.Utc); // LMT
				}
				if (ticks < 607925088000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Utc); // MST
				}
				if (ticks < 609007644000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // CST
				}
				// This one-hour range exists twice when CST ends; taking CST yields the earlier
				// instant: 609007660000000000 plus 6 hours is 609007876000000000, before the UTC
				// change at 609007896000000000.
				if (ticks < 609007680000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // CST
				}
				if (ticks < 609152832000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Utc); // MST
				}
				if (ticks < 609284124000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // CST
				}
				if (ticks < 609284160000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // CST
				}
				if (ticks < 609442308000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Utc); // MST
				}
				return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // CST
			}
			if (ticks < 630273420000000000L) {
				if (ticks < 614740284000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Utc); // MST
				}
				// The hour repeated when MST ends, resolved to MST, the earlier instant, as in the
				// CST case above.
				if (ticks < 614740320000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Utc); // MST
				}
				if (ticks < 621356004000000000L) {
					return new DateTime(ticks + 288000000000L, DateTimeKind.Utc); // PST
				}
				if (ticks < 629644428000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Utc); // MST
				}
				if (ticks < 629819748000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // MDT
				}
				if (ticks < 629819784000000000L) {
					// The repeated hour when MDT ends, resolved to MDT; the same pattern follows
					// at 630134280000000000 and 630448776000000000.
					return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // MDT
				}
				if (ticks < 629958924000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Utc); // MST
				}
				if (ticks < 630134244000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // MDT
				}
				if (ticks < 630134280000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // MDT
				}
				return new DateTime(ticks + 252000000000L, DateTimeKind.Utc); // MST
			}
			if (ticks < 630448740000000000L) {
				return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // MDT
			}
			if (ticks < 630448776000000000L) {
				return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // MDT
			}
			return new DateTime(ticks + 252000000000L, DateTimeKind.Utc); // MST
		}

		/// <summary>
		/// Returns the first UTC boundary strictly greater than the input, so an input that lies
		/// exactly on a boundary gets the next one.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
			// Local and Unspecified inputs are both read as this zone's local time, whatever zone
			// the machine uses.
			if (current.Kind != DateTimeKind.Utc) {
				current = ((ITimeConverter)this).LocalToUtc(current);
			}

			var ticks = current.Ticks;
			if (ticks < 629644644000000000L) {
				if (ticks < 606208572000000000L) {
					// Each trailing comment names the offset in force from the returned instant
					// on.
					return new DateTime(606208572000000000L, DateTimeKind.Utc); // MST (-07:00)
				}
				if (ticks < 607925304000000000L) {
					return new DateTime(607925304000000000L, DateTimeKind.Utc); // CST (-06:00)
				}
				if (ticks < 609007896000000000L) {
					return new DateTime(609007896000000000L, DateTimeKind.Utc); // MST (-07:00)
				}
				if (ticks < 609153048000000000L) {
					return new DateTime(609153048000000000L, DateTimeKind.Utc); // CST (-06:00)
				}
				if (ticks < 609284376000000000L) {
					return new DateTime(609284376000000000L, DateTimeKind.Utc); // MST (-07:00)
				}
				if (ticks < 609442524000000000L) {
					return new DateTime(609442524000000000L, DateTimeKind.Utc); // CST (-06:00)
				}
				if (ticks < 612617688000000000L) {
					return new DateTime(612617688000000000L, DateTimeKind.Utc); // MST (-07:00)
				}
				if (ticks < 614740572000000000L) {
					return new DateTime(614740572000000000L, DateTimeKind.Utc); // PST (-08:00)
				}
				if (ticks < 621356256000000000L) {
					return new DateTime(621356256000000000L, DateTimeKind.Utc); // MST (-07:00)
				}
				return new DateTime(629644644000000000L, DateTimeKind.Utc); // MDT (-06:00)
			}
			if (ticks < 629820000000000000L) {
				return new DateTime(629820000000000000L, DateTimeKind.Utc); // MST (-07:00)
			}
			if (ticks < 629959140000000000L) {
				return new DateTime(629959140000000000L, DateTimeKind.Utc); // MDT (-06:00)
			}
			if (ticks < 630134496000000000L) {
				return new DateTime(630134496000000000L, DateTimeKind.Utc); // MST (-07:00)
			}
			if (ticks < 630273636000000000L) {
				return new DateTime(630273636000000000L, DateTimeKind.Utc); // MDT (-06:00)
			}
			if (ticks < 630448992000000000L) {
				return new DateTime(630448992000000000L, DateTimeKind.Utc); // MST (-07:00)
			}
			// The same constant is returned for every later input, even one past it; it equals the
			// last UTC threshold value.
			return new DateTime(642815388000000000L, DateTimeKind.Utc); // MST (-07:00)
		}

		/// <summary>
		/// InitializeUtcThresholds runs only while holding the lock and after a second null check,
		/// so it runs at most once per instance and every caller gets the same list.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
			if (_utcThresholds == null) {
				lock (_lockUtcObj) {
					if (_utcThresholds == null) {
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}

			return _utcThresholds;
		}

		/// <summary>
		/// Each entry pairs an instant with the offset in force up to it. Their spacing matches the
		/// tick table: 2727842400 − 2556169200 = 171673200 seconds, and (607925304000000000 −
		/// 606208572000000000) / 10^7 is also 171673200.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
			var ts = new List<ITimeZoneThreshold>();
			var offsets = new List<ITimeZoneOffset>();

			// Offsets are in seconds added to UTC; -26632 equals UtcToLocal's 266320000000-tick
			// subtraction.
			offsets.Add(new TimeZoneOffset(-26632, "LMT"));

			var t = new TimeZoneThreshold(2556169200, offsets);
			ts.Add(t);

			// A fresh list for each entry means no two thresholds share one list object.
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(2727842400, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "CST"));

			t = new TimeZoneThreshold(2836101600, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(2850616800, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "CST"));

			t = new TimeZoneThreshold(2863749600, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(2879564400, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "CST"));

			t = new TimeZoneThreshold(3197080800, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(3409369200, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-28800, "PST"));

			t = new TimeZoneThreshold(4070937600, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4899776400, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "MDT"));

			t = new TimeZoneThreshold(4917312000, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4931226000, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "MDT"));

			t = new TimeZoneThreshold(4948761600, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4962675600, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "MDT"));

			t = new TimeZoneThreshold(4980211200, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			// Lies 5871600 seconds after the previous entry, at 630507708000000000 ticks, which is
			// no boundary in UtcToLocal; MST holds on both sides, so conversions are unaffected.
			t = new TimeZoneThreshold(4986082800, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			// 1230768000 seconds after the previous entry, landing on 642815388000000000 ticks,
			// the value GetNextDSTChange returns for its last range.
			t = new TimeZoneThreshold(6216850800, offsets);
			ts.Add(t);

			return new ReadOnlyCollection<ITimeZoneThreshold>(ts);
		}

		/// <summary>
		/// Same one-time build pattern as GetUtcThresholds, with its own lock.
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
		/// Each local entry is its UTC entry minus the offset that starts there: 2556169200 − 25200
		/// = 2556144000, matching LocalToUtc's 606208320000000000. Skipped local times get no entry
		/// of their own and are listed under the earlier offset, as in LocalToUtc.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
			var ts = new List<ITimeZoneThreshold>();
			var offsets = new List<ITimeZoneOffset>();

			offsets.Add(new TimeZoneOffset(-26632, "LMT"));

			var t = new TimeZoneThreshold(2556144000, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(2727820800, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "CST"));

			t = new TimeZoneThreshold(2836076400, offsets);
			ts.Add(t);

			// Two offsets mark the repeated hour: 2836076400 is 2836101600 − 25200 and 2836080000
			// is 2836101600 − 21600. Seconds between them occur under both offsets; the earlier
			// one comes first, the same one LocalToUtc picks.
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "CST"));
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(2836080000, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(2850595200, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "CST"));

			t = new TimeZoneThreshold(2863724400, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "CST"));
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(2863728000, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(2879542800, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "CST"));

			t = new TimeZoneThreshold(3197055600, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "CST"));
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(3197059200, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(3409340400, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));
			// The order is MST first, then PST, so the offset that ends comes first here too.
			offsets.Add(new TimeZoneOffset(-28800, "PST"));

			t = new TimeZoneThreshold(3409344000, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-28800, "PST"));

			t = new TimeZoneThreshold(4070912400, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4899754800, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "MDT"));

			t = new TimeZoneThreshold(4917286800, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "MDT"));
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4917290400, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4931204400, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "MDT"));

			t = new TimeZoneThreshold(4948736400, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "MDT"));
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4948740000, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4962654000, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "MDT"));

			t = new TimeZoneThreshold(4980186000, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-21600, "MDT"));
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4980189600, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			t = new TimeZoneThreshold(4986057600, offsets);
			ts.Add(t);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-25200, "MST"));

			// The local form of the final UTC threshold 6216850800, minus 25200.
			t = new TimeZoneThreshold(6216825600, offsets);
			ts.Add(t);

			return new ReadOnlyCollection<ITimeZoneThreshold>(ts);
		}

		/// <summary>
		/// Passes this converter to the info object, built at most once per instance under
		/// _lockInfoObj.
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

		/// <summary>
		/// Each cache has its own lock, so building one list never waits on the build of another.
		/// </summary>
		private readonly object _lockUtcObj = new object();

		private readonly object _lockLocalObj = new object();

		private readonly object _lockInfoObj = new object();

		/// <summary>
		/// Null until the first GetUtcThresholds call; once set it is never reassigned.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

		private TimeZoneThresholdInfo _infoObj;
	}
}
