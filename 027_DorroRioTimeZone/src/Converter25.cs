/*
 * Converts between UTC and one zone's wall-clock time by comparing a DateTime's raw tick count
 * with hard-coded tick boundaries and adding or subtracting one of three fixed offsets: 9240,
 * 10800 or 7200 seconds. UtcToLocal and LocalToUtc each walk a nested if/else tree that first
 * splits the boundary range and then scans ascending boundaries, and GetNextDSTChange walks the
 * UTC boundaries to return the first one after a given instant. Separately, the provider members
 * build two threshold tables, one keyed on UTC and one on local time, counted in seconds rather
 * than ticks, plus a TimeZoneThresholdInfo built from this instance. Each of the three is cached
 * lazily under its own lock, and the conversion methods read no fields at all.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using DorroRio;


namespace DorroRio.TimeZone {

    /// <summary>
    /// A class that represents the America/Fortaleza timezone.
    /// </summary>
    internal sealed class Converter25 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        #region Private fields

        /// <summary>
        /// Cached result of InitializeUtcThresholds, null until GetUtcThresholds is first called
        /// and only ever assigned there. It is volatile so that the unlocked null check in
        /// GetUtcThresholds reads the reference stored by whichever thread built the table; the
        /// double-checked pattern there depends on that read.
        /// </summary>
        volatile System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Guards only the one-time build of _utcThresholds. A separate lock object per cache means
        /// that building the local table or the info object does not contend for this one.
        /// </summary>
        readonly object _lockUtcObj = new object();

        /// <summary>
        /// Cached result of InitializeLocalThresholds, null until GetLocalThresholds first runs. It
        /// is volatile for the same unlocked null check as _utcThresholds.
        /// </summary>
        volatile System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Lock used only while _localThresholds is being built.
        /// </summary>
        readonly object _lockLocalObj = new object();

        /// <summary>
        /// Cached TimeZoneThresholdInfo created from this instance on the first read of
        /// ThresholdInfo. It is volatile for the same double-checked read as the two threshold
        /// lists.
        /// </summary>
        volatile TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Lock used only while _infoObj is being created.
        /// </summary>
        readonly object _lockInfoObj = new object();

        #endregion
        #region ITimeConverter implementation

        
        /// <summary>
        /// Id of the time zone
        /// </summary>
        public string TimeZoneId { get { return "25"; } }

        /// <summary>
        /// Name of the time zone ("America/Fortaleza")
        /// </summary>
        public string TimeZoneName { get { return "America/Fortaleza"; } }

        /// <summary>
        /// Converts UTC to the local time of the "America/Fortaleza" zone, reflecting the daylight saving time changes of that zone.
        /// </summary>
        /// <param name="utc">UTC time</param>
        /// <returns>America/Fortaleza time, including correct offset for DST</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc) {
            // Only the tick count is read, and the Kind of utc is never inspected, so a Local or
            // Unspecified value is treated as if it were already UTC. The result is marked
            // Unspecified because DateTimeKind.Local would claim it belongs to the machine's own
            // zone.
            Int64 utcTicks = utc.Ticks;
            // The boundaries form one sorted list that is searched by a hand-built tree: this test
            // splits it at 615648492000000000, and inner tests split it again. Each branch then
            // scans ascending boundaries with strict less-than, so a value equal to a boundary
            // falls into the later range. For example, exactly 609286392000000000 fails the test
            // at the first else-if, passes the next one and takes the 2-hour offset, giving
            // 609286320000000000.
            if (utcTicks < 615648492000000000L) {
                // A tick is 100 ns, so each constant is seconds times 10^7: 92400000000 is 9240 s
                // (2 h 34 min), 108000000000 is 3 h and 72000000000 is 2 h. Only the range before
                // 603683804400000000 uses 9240 s; every later range uses 3 h or 2 h.
                if (utcTicks < 603683804400000000L) {
                    // Math.Max clamps the result to tick 0. For an input below 92400000000 ticks
                    // the difference is negative, and the DateTime constructor would throw
                    // ArgumentOutOfRangeException. For example, utcTicks 50000000000 gives
                    // max(-42400000000, 0) = 0, which is DateTime.MinValue. Only this branch needs
                    // the clamp, because every later range starts far above its offset.
                    return new DateTime(Math.Max(utcTicks - 92400000000L, 0L), DateTimeKind.Unspecified);
                } else if (utcTicks < 609286392000000000L) {
                    return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                } else if (utcTicks < 609442344000000000L) {
                    return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                } else if (utcTicks < 609602220000000000L) {
                    return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                } else if (utcTicks < 609757704000000000L) {
                    return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                } else if (utcTicks < 615017772000000000L) {
                    return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                } else if (utcTicks < 615135276000000000L) {
                    return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                } else if (utcTicks < 615333132000000000L) {
                    return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                } else if (utcTicks < 615437640000000000L) {
                    return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                } else {
                    // Covers [615437640000000000, 615648492000000000) only, because the outer test
                    // already excludes larger values.
                    return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                }
            } else {
                // The second half is split again at 620356428000000000, and below that at
                // 627285708000000000 and 631359468000000000, so every path does a few range tests
                // and then a short ascending scan.
                if (utcTicks < 620356428000000000L) {
                    if (utcTicks < 615753864000000000L) {
                        return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                    } else if (utcTicks < 615964716000000000L) {
                        return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                    } else if (utcTicks < 616042440000000000L) {
                        return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                    } else if (utcTicks < 619442316000000000L) {
                        return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                    } else if (utcTicks < 619513992000000000L) {
                        return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                    } else if (utcTicks < 619804332000000000L) {
                        return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                    } else if (utcTicks < 619855272000000000L) {
                        return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                    } else if (utcTicks < 620066988000000000L) {
                        return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                    } else if (utcTicks < 620144712000000000L) {
                        return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                    } else {
                        // This else holds only [620144712000000000, 620356428000000000), because
                        // the enclosing test caps it.
                        return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                    }
                } else {
                    // Instants from 620356428000000000 onward are split once more at
                    // 627285708000000000 before the scans.
                    if (utcTicks < 627285708000000000L) {
                        if (utcTicks < 620460072000000000L) {
                            return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                        } else if (utcTicks < 620671788000000000L) {
                            return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                        } else if (utcTicks < 620776296000000000L) {
                            return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                        } else if (utcTicks < 626353452000000000L) {
                            return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                        } else if (utcTicks < 626468328000000000L) {
                            return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                        } else if (utcTicks < 626661900000000000L) {
                            return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                        } else if (utcTicks < 626758632000000000L) {
                            return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                        } else if (utcTicks < 626977260000000000L) {
                            return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                        } else if (utcTicks < 627067944000000000L) {
                            return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                        }
                    } else {
                        if (utcTicks < 631359468000000000L) {
                            if (utcTicks < 627376392000000000L) {
                                return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                            } else if (utcTicks < 627600204000000000L) {
                                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                            } else if (utcTicks < 627702984000000000L) {
                                return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                            } else if (utcTicks < 627891372000000000L) {
                                // These three consecutive ranges end at 627891372000000000,
                                // 630742572000000000 and 630745164000000000, and all of them use 3
                                // h, so crossing the first two boundaries changes nothing. They
                                // line up with UTC threshold entries whose -10800 offset repeats,
                                // and GetNextDSTChange omits those two boundaries.
                                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                            } else if (utcTicks < 630742572000000000L) {
                                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                            } else if (utcTicks < 630745164000000000L) {
                                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                            } else if (utcTicks < 630872136000000000L) {
                                // The 2-hour offset resumes at 630745164000000000, the first real
                                // change after the repeated 3-hour splits above.
                                return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                            } else if (utcTicks < 631065708000000000L) {
                                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                            } else if (utcTicks < 631077768000000000L) {
                                return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                            } else {
                                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                            }
                        } else {
                            // The last group is reached for instants from 631359468000000000 on.
                            // That boundary and 631386252000000000 both separate two 3-hour ranges
                            // when seen from the branch above, and only 631386252000000000 starts
                            // a 2-hour range.
                            if (utcTicks < 631386252000000000L) {
                                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                            } else if (utcTicks < 631495080000000000L) {
                                return new DateTime(utcTicks - 72000000000L, DateTimeKind.Unspecified);
                            } else {
                                // This range is open-ended: every instant from 631495080000000000
                                // up to DateTime.MaxValue gets 3 h. Subtracting cannot leave the
                                // DateTime range here, so no clamp is needed.
                                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts local time of the America/Fortaleza zone to UTC.
        /// </summary>
        /// <param name="local">local time</param>
        DateTime ITimeConverter.LocalToUtc(DateTime local) {
            // Reverses UtcToLocal: it adds the offset back and marks the result Utc, and it
            // ignores the Kind of local. Its boundaries are the UTC boundaries shifted by the
            // offset on one side or the other, so each change leaves a band of readings that occur
            // twice, or a band that never occurs, and the branches below decide which offset those
            // bands get.
            Int64 localTicks = local.Ticks;
            // The top split, 615135204000000000, is 615135276000000000 minus 2 h. It sits at the
            // end of a repeated hour, so the else branch at the foot of this group still covers
            // that hour with 2 h, like the other repeated hours.
            if (localTicks < 615135204000000000L) {
                // Readings before 603683696400000000 use 9240 s. At UTC 603683804400000000 the
                // wall clock steps back from 603683712000000000 to 603683696400000000, so readings
                // in that 26-minute band occur twice. They fall past this test and get 3 h, which
                // is the later instant. For example, local 603683700000000000 gives
                // 603683808000000000, whereas 9240 s would give 603683792400000000.
                if (localTicks < 603683696400000000L) {
                    return new DateTime(localTicks + 92400000000L, DateTimeKind.Utc);
                } else if (localTicks < 609286320000000000L) {
                    return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                } else if (localTicks < 609442236000000000L) {
                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                } else if (localTicks < 609442272000000000L) {
                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                } else if (localTicks < 609602148000000000L) {
                    return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                } else if (localTicks < 609757596000000000L) {
                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                } else if (localTicks < 609757632000000000L) {
                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                } else if (localTicks < 615017700000000000L) {
                    return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                } else {
                    // The range [615017700000000000, 615135204000000000) adds 2 h. It includes the
                    // repeated hour that starts at 615135168000000000, so that hour needs no
                    // separate branch here.
                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                }
            } else {
                // The second half of the local list is split at 619442244000000000, which is UTC
                // 619442316000000000 minus 2 h, the first reading after that spring-forward gap.
                if (localTicks < 619442244000000000L) {
                    if (localTicks < 615333060000000000L) {
                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                    } else if (localTicks < 615437532000000000L) {
                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                    } else if (localTicks < 615437568000000000L) {
                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                    } else if (localTicks < 615648420000000000L) {
                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                    } else if (localTicks < 615753756000000000L) {
                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                    } else if (localTicks < 615753792000000000L) {
                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                    } else if (localTicks < 615964644000000000L) {
                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                    } else if (localTicks < 616042332000000000L) {
                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                    } else if (localTicks < 616042368000000000L) {
                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                    } else {
                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                    }
                } else {
                    // Split at 620459964000000000. Readings below it, down to 619442244000000000,
                    // are scanned in this group.
                    if (localTicks < 620459964000000000L) {
                        if (localTicks < 619513884000000000L) {
                            return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                        } else if (localTicks < 619513920000000000L) {
                            return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                        } else if (localTicks < 619804260000000000L) {
                            return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                        } else if (localTicks < 619855164000000000L) {
                            return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                        } else if (localTicks < 619855200000000000L) {
                            return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                        } else if (localTicks < 620066916000000000L) {
                            return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                        } else if (localTicks < 620144604000000000L) {
                            return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                        } else if (localTicks < 620144640000000000L) {
                            return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                        } else if (localTicks < 620356356000000000L) {
                            return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                        } else {
                            return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                        }
                    } else {
                        // The rest of the list is split at 626758560000000000, and then at
                        // 627891264000000000 and 631494972000000000. Each of these is a UTC
                        // boundary minus the offset in force after it.
                        if (localTicks < 626758560000000000L) {
                            if (localTicks < 620460000000000000L) {
                                return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                            } else if (localTicks < 620671716000000000L) {
                                return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                            } else if (localTicks < 620776188000000000L) {
                                return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                            } else if (localTicks < 620776224000000000L) {
                                return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                            } else if (localTicks < 626353380000000000L) {
                                // This 3-hour range, [620776224000000000, 626353380000000000), is
                                // the local image of UTC's long stretch ending at
                                // 626353452000000000.
                                return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                            } else if (localTicks < 626468220000000000L) {
                                return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                            } else if (localTicks < 626468256000000000L) {
                                return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                            } else if (localTicks < 626661828000000000L) {
                                return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                            } else {
                                return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                            }
                        } else {
                            if (localTicks < 627891264000000000L) {
                                if (localTicks < 626977188000000000L) {
                                    return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                } else if (localTicks < 627067836000000000L) {
                                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                } else if (localTicks < 627067872000000000L) {
                                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                } else if (localTicks < 627285636000000000L) {
                                    return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                } else if (localTicks < 627376284000000000L) {
                                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                } else if (localTicks < 627376320000000000L) {
                                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                } else if (localTicks < 627600132000000000L) {
                                    return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                } else if (localTicks < 627702876000000000L) {
                                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                } else if (localTicks < 627702912000000000L) {
                                    return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                } else {
                                    return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                }
                            } else {
                                if (localTicks < 631494972000000000L) {
                                    // The 3-hour range is cut at 630742464000000000 and again at
                                    // 630745092000000000 without any change of offset, because
                                    // 630742464000000000 is the image of UTC 630742572000000000,
                                    // where the offset stays the same. The same applies at
                                    // 627891264000000000 in the test that leads here.
                                    if (localTicks < 630742464000000000L) {
                                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                    } else if (localTicks < 630745092000000000L) {
                                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                    } else if (localTicks < 630872028000000000L) {
                                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                    } else if (localTicks < 630872064000000000L) {
                                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                    } else if (localTicks < 631065636000000000L) {
                                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                    } else if (localTicks < 631077660000000000L) {
                                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                    } else if (localTicks < 631077696000000000L) {
                                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                    } else if (localTicks < 631359360000000000L) {
                                        // The bounds 631359360000000000 and 631386180000000000
                                        // both sit inside a 3-hour period, so these two branches
                                        // return the same result. The gap before the 2-hour
                                        // period, which starts at 631386144000000000, is also
                                        // handled with 3 h.
                                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                    } else if (localTicks < 631386180000000000L) {
                                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                    } else {
                                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                    }
                                } else {
                                    // The last repeated hour, [631494972000000000,
                                    // 631495008000000000), again maps with 2 h, to the earlier
                                    // instant. Every reading after it adds 3 h, with no further
                                    // boundary.
                                    if (localTicks < 631495008000000000L) {
                                        return new DateTime(localTicks + 72000000000L, DateTimeKind.Utc);
                                    } else {
                                        return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the next chronological DST change for the America/Fortaleza zone
        /// </summary>
        /// <param name="current">A DateTime value specifying a break-off point.</param>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
            // Any Kind other than Utc, including Unspecified, is read as this zone's wall-clock
            // time and converted first. A reading in a repeated hour therefore resolves to the
            // earlier instant, and a gap reading resolves with the pre-change offset, as in
            // LocalToUtc.
            if (current.Kind != DateTimeKind.Utc) {
                // The cast is needed because the conversion methods are explicit interface
                // implementations and cannot be called on this directly.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Returns the first listed UTC boundary strictly after ticks, so a value equal to a
            // boundary yields the following one. For example, Utc 609300000000000000 returns
            // 609442344000000000, and Utc 609442344000000000 itself returns 609602220000000000.
            // The result is always marked Utc.
            Int64 ticks = current.Ticks;
            // This list is UtcToLocal's boundaries without 627891372000000000, 630742572000000000
            // and 631359468000000000, where the offset stays the same, so only instants where the
            // offset actually changes are returned. The first, 603683804400000000, is where the
            // 9240-second offset ends.
            if (ticks < 615648492000000000L) {
                if (ticks < 603683804400000000L) {
                    // Inputs near DateTime.MinValue, including any that UtcToLocal clamps to 0,
                    // get the end of the 9240-second period as their next change.
                    return new DateTime(603683804400000000L, DateTimeKind.Utc);
                } else if (ticks < 609286392000000000L) {
                    return new DateTime(609286392000000000L, DateTimeKind.Utc);
                } else if (ticks < 609442344000000000L) {
                    return new DateTime(609442344000000000L, DateTimeKind.Utc);
                } else if (ticks < 609602220000000000L) {
                    return new DateTime(609602220000000000L, DateTimeKind.Utc);
                } else if (ticks < 609757704000000000L) {
                    return new DateTime(609757704000000000L, DateTimeKind.Utc);
                } else if (ticks < 615017772000000000L) {
                    return new DateTime(615017772000000000L, DateTimeKind.Utc);
                } else if (ticks < 615135276000000000L) {
                    return new DateTime(615135276000000000L, DateTimeKind.Utc);
                } else if (ticks < 615333132000000000L) {
                    return new DateTime(615333132000000000L, DateTimeKind.Utc);
                } else if (ticks < 615437640000000000L) {
                    return new DateTime(615437640000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(615648492000000000L, DateTimeKind.Utc);
                }
            } else {
                // The first splits match UtcToLocal, at 620356428000000000 and then
                // 627285708000000000. After that the final group is a single flat scan, because
                // the three non-changing boundaries are left out.
                if (ticks < 620356428000000000L) {
                    if (ticks < 615753864000000000L) {
                        return new DateTime(615753864000000000L, DateTimeKind.Utc);
                    } else if (ticks < 615964716000000000L) {
                        return new DateTime(615964716000000000L, DateTimeKind.Utc);
                    } else if (ticks < 616042440000000000L) {
                        return new DateTime(616042440000000000L, DateTimeKind.Utc);
                    } else if (ticks < 619442316000000000L) {
                        return new DateTime(619442316000000000L, DateTimeKind.Utc);
                    } else if (ticks < 619513992000000000L) {
                        return new DateTime(619513992000000000L, DateTimeKind.Utc);
                    } else if (ticks < 619804332000000000L) {
                        return new DateTime(619804332000000000L, DateTimeKind.Utc);
                    } else if (ticks < 619855272000000000L) {
                        return new DateTime(619855272000000000L, DateTimeKind.Utc);
                    } else if (ticks < 620066988000000000L) {
                        return new DateTime(620066988000000000L, DateTimeKind.Utc);
                    } else if (ticks < 620144712000000000L) {
                        return new DateTime(620144712000000000L, DateTimeKind.Utc);
                    } else {
                        return new DateTime(620356428000000000L, DateTimeKind.Utc);
                    }
                } else {
                    if (ticks < 627285708000000000L) {
                        if (ticks < 620460072000000000L) {
                            return new DateTime(620460072000000000L, DateTimeKind.Utc);
                        } else if (ticks < 620671788000000000L) {
                            return new DateTime(620671788000000000L, DateTimeKind.Utc);
                        } else if (ticks < 620776296000000000L) {
                            return new DateTime(620776296000000000L, DateTimeKind.Utc);
                        } else if (ticks < 626353452000000000L) {
                            return new DateTime(626353452000000000L, DateTimeKind.Utc);
                        } else if (ticks < 626468328000000000L) {
                            return new DateTime(626468328000000000L, DateTimeKind.Utc);
                        } else if (ticks < 626661900000000000L) {
                            return new DateTime(626661900000000000L, DateTimeKind.Utc);
                        } else if (ticks < 626758632000000000L) {
                            return new DateTime(626758632000000000L, DateTimeKind.Utc);
                        } else if (ticks < 626977260000000000L) {
                            return new DateTime(626977260000000000L, DateTimeKind.Utc);
                        } else if (ticks < 627067944000000000L) {
                            return new DateTime(627067944000000000L, DateTimeKind.Utc);
                        } else {
                            return new DateTime(627285708000000000L, DateTimeKind.Utc);
                        }
                    } else {
                        if (ticks < 627376392000000000L) {
                            return new DateTime(627376392000000000L, DateTimeKind.Utc);
                        } else if (ticks < 627600204000000000L) {
                            return new DateTime(627600204000000000L, DateTimeKind.Utc);
                        } else if (ticks < 627702984000000000L) {
                            // The jump from 627702984000000000 straight to 630745164000000000
                            // skips the two boundaries where the offset stays at 3 h.
                            return new DateTime(627702984000000000L, DateTimeKind.Utc);
                        } else if (ticks < 630745164000000000L) {
                            return new DateTime(630745164000000000L, DateTimeKind.Utc);
                        } else if (ticks < 630872136000000000L) {
                            return new DateTime(630872136000000000L, DateTimeKind.Utc);
                        } else if (ticks < 631065708000000000L) {
                            return new DateTime(631065708000000000L, DateTimeKind.Utc);
                        } else if (ticks < 631077768000000000L) {
                            return new DateTime(631077768000000000L, DateTimeKind.Utc);
                        } else if (ticks < 631386252000000000L) {
                            // 631359468000000000 is skipped here for the same reason: it separates
                            // two 3-hour ranges.
                            return new DateTime(631386252000000000L, DateTimeKind.Utc);
                        } else if (ticks < 631495080000000000L) {
                            return new DateTime(631495080000000000L, DateTimeKind.Utc);
                        } else {
                            // Every input from 631495080000000000 upward returns this constant. It
                            // equals the last UTC threshold, 6216836400 seconds plus 58064688000,
                            // times 10^7. UtcToLocal has no boundary there and applies 3 h on both
                            // sides of it.
                            return new DateTime(642815244000000000L, DateTimeKind.Utc);
                        }
                    }
                }
            }
        }

        #endregion
        #region ITimeZoneThresholdInfoProvider implementation

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            // Fast path: once the table exists, callers skip the lock entirely.
            if (_utcThresholds == null) {
                lock (_lockUtcObj) {
                    // The check is repeated inside the lock because a thread that waited on the
                    // lock may find the table already built by the thread that held it. Without
                    // this check, that thread would build and store a second table.
                    if (_utcThresholds == null) {
                        // The finished read-only collection is stored with one reference write, so
                        // no thread can see a partly filled table through this field.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // After the first build, this same instance is returned on every call, because nothing
            // resets the field.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC table. Each entry pairs a threshold in seconds with the offset in effect
        /// up to that threshold: the first entry, (2303692440, -9240), means UtcToLocal subtracts
        /// 9240 s for earlier instants. A threshold plus 58064688000, times 10^7, gives the tick
        /// boundary, so 2303692440 becomes 603683804400000000. Entries are appended in ascending
        /// threshold order.
        /// </summary>
        static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
            List<ITimeZoneThreshold> utcThresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;
            // A new offsets list is made for each entry, so no two thresholds share a list. Every
            // UTC entry holds exactly one offset, because a UTC instant has a single wall-clock
            // reading.
            offsets = new List<ITimeZoneOffset>();
            // Offsets are signed seconds that are added to UTC, so the negative values here are
            // the amounts UtcToLocal subtracts.
            offsets.Add(new TimeZoneOffset(-9240, "LMT"));
            threshold = new TimeZoneThreshold(2303692440, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // From 2303692440 to 2863951200 the offset is -10800, matching UtcToLocal's 3-hour
            // range from 603683804400000000 to 609286392000000000.
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2863951200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // From here the entries alternate between -7200 and -10800. Each point where the
            // offset changes is a tick boundary in UtcToLocal and a value that GetNextDSTChange
            // can return.
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(2879546400, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2895534000, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(2911082400, offsets);
            utcThresholds.Add(threshold);
            // (3437089200, -10800) spans the long period from 2911082400, the same 3-hour stretch
            // that UtcToLocal covers from 609757704000000000 to 615017772000000000.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3437089200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3448839600, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3468625200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3479076000, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3500161200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3510698400, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3531783600, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3539556000, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3879543600, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3886711200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3915745200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3920839200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3942010800, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3949783200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3970954800, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3981319200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4002490800, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4012941600, offsets);
            utcThresholds.Add(threshold);
            // (4570657200, -10800) likewise covers a long stretch from 4012941600. In ticks it is
            // 626353452000000000.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4570657200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4582144800, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4601502000, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4611175200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4633038000, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4642106400, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4663882800, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4672951200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4695332400, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4705610400, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4724449200, offsets);
            utcThresholds.Add(threshold);
            // This entry follows (4724449200, -10800) and is followed by (5009828400, -10800), so
            // the offset does not change at 4724449200 or 5009569200. These match UtcToLocal's
            // extra 3-hour splits at 627891372000000000 and 630742572000000000.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5009569200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5009828400, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(5022525600, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5041882800, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(5043088800, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5071258800, offsets);
            utcThresholds.Add(threshold);
            // The threshold 5071258800 before this entry separates two -10800 periods, so it marks
            // no change. It is UtcToLocal's split at 631359468000000000.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5073937200, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(5084820000, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5104350000, offsets);
            utcThresholds.Add(threshold);
            // 5104350000 before this entry also separates two -10800 periods. This last entry,
            // 6216836400, lies beyond every boundary in UtcToLocal, and converted to ticks it is
            // the constant GetNextDSTChange returns for late inputs.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(6216836400, offsets);
            utcThresholds.Add(threshold);
            // Wrapping the list in a ReadOnlyCollection means the cached table cannot be changed
            // through the returned interface.
            return new ReadOnlyCollection<ITimeZoneThreshold>(utcThresholds);
        }

        /// <summary>
        /// Uses the same double-checked pattern as GetUtcThresholds, with its own field and lock.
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
        /// Builds the local table. Each threshold is a UTC threshold plus the offset that starts
        /// there, which is the wall-clock reading just after the change: 2303692440 - 10800 =
        /// 2303681640, and 2863951200 - 7200 = 2863944000. As in the UTC table, an entry's offsets
        /// apply up to its threshold. Entries remain in ascending order.
        /// </summary>
        static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
            List<ITimeZoneThreshold> localThresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9240, "LMT"));
            // Only LMT applies up to 2303681640. The 26-minute band from there to 2303683200 (UTC
            // threshold minus 9240) occurs twice on the clock, but it is listed under -10800
            // alone, just as LocalToUtc resolves it with 3 h.
            threshold = new TimeZoneThreshold(2303681640, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            // -10800 applies up to 2863944000. That range includes the skipped readings from
            // 2863940400, so gap readings carry the pre-change offset, as in LocalToUtc.
            threshold = new TimeZoneThreshold(2863944000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(2879535600, offsets);
            localThresholds.Add(threshold);
            // This is the pattern for every change from -7200 to -10800. -7200 alone applies up to
            // 2879535600 (UTC 2879546400 minus 10800). Then both offsets, -7200 listed first,
            // apply up to 2879539200 (UTC 2879546400 minus 7200). That second span is the hour
            // whose readings repeat, and -7200 is the offset LocalToUtc uses there.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2879539200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            // Each change from -10800 to -7200 gets one entry, the UTC threshold minus 7200, and
            // no two-offset entry, because no reading repeats there. Here that is 2895534000 -
            // 7200 = 2895526800.
            threshold = new TimeZoneThreshold(2895526800, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(2911071600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2911075200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3437082000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3448828800, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3448832400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3468618000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3479065200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3479068800, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3500154000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3510687600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3510691200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3531776400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3539545200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3539548800, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3879536400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3886700400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3886704000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3915738000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3920828400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3920832000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3942003600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3949772400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3949776000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3970947600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3981308400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3981312000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4002483600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4012930800, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4012934400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4570650000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4582134000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4582137600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4601494800, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4611164400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4611168000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4633030800, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4642095600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4642099200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4663875600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4672940400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4672944000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4695325200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4705599600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4705603200, offsets);
            localThresholds.Add(threshold);
            // 4724438400 and 5009558400 are UTC thresholds minus 10800 and mark points where the
            // offset stays -10800. The following 5009821200 is 5009828400 minus 7200, the next
            // real change.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4724438400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5009558400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5009821200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(5022514800, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5022518400, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5041875600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(5043078000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5043081600, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            // 5071248000 is UTC 5071258800 minus 10800, another point with no change. The next
            // entry, 5073930000, is 5073937200 minus 7200, the start of a -7200 period.
            threshold = new TimeZoneThreshold(5071248000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5073930000, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(5084809200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(5084812800, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            // 5104339200 and 6216825600 are the last two UTC thresholds minus 10800, and both lie
            // inside the final -10800 period.
            threshold = new TimeZoneThreshold(5104339200, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            localThresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(localThresholds);
        }

        /// <summary>
        /// Creates one TimeZoneThresholdInfo from this instance on first read, using the same
        /// double-checked pattern with its own lock object, separate from the threshold caches'
        /// locks.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            get {
                if (_infoObj == null) {
                    lock (_lockInfoObj) {
                        if (_infoObj == null) {
                            // Created only while _lockInfoObj is held and only when the field is
                            // still null, so a single instance is ever stored and later reads all
                            // return it.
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
