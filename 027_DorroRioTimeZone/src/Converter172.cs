/*
 * Converts DateTime values between UTC and the clock of the zone named "Europe/Vilnius" using
 * hard-coded tick boundaries, and exposes the same history as two lists of threshold entries.
 * UtcToLocal and LocalToUtc each walk a nested if/else tree over ascending tick values and add or
 * subtract the fixed number of seconds for the span that holds the input. GetNextDSTChange walks a
 * third tree to return the next UTC instant where the added seconds change; it first sends any
 * non-Utc input through LocalToUtc. The UTC and local threshold lists store the same spans as
 * seconds values: each value plus 58064688000, times TicksPerSecond, equals a tree boundary. The
 * two lists and the TimeZoneThresholdInfo object are each built lazily, at most once per instance,
 * under three separate lock objects. The trees and the lists are independent copies of one
 * history, so a changed boundary must be changed in all five places.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// TimeZone object for time zone 'Europe/Vilnius'.
	/// </summary>
	internal sealed class Converter172 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		#region Fields

		/// <summary>
		/// Holds the Utc time thresholds.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;

		/// <summary>
		/// Holds the local time thresholds.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;

		/// <summary>
		/// Holds the threshold info object.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj = null;

		/// <summary>
		/// Holds a lock object for locking UTC thresholds.
		/// </summary>
		private readonly object _lockUtcObj = new object();

		/// <summary>
		/// Holds a lock object for locking local thresholds.
		/// </summary>
		private readonly object _lockLocalObj = new object();

		/// <summary>
		/// Holds a lock object for locking the threshold info object.
		/// </summary>
		private readonly object _lockInfoObj = new object();

		#endregion

		#region Properties

		/// <summary>The Time Zone Id</summary>
		public string TimeZoneId
		{
			// Constant "172", returned on every read. None of the conversion or threshold code in
			// this class reads it, so changing it affects only callers that look zones up by this
			// value.
			get { return "172"; }
		}

		/// <summary>The Time Zone Name.</summary>
		public string TimeZoneName
		{
			// Constant "Europe/Vilnius". Like TimeZoneId, it is never read inside the class; the
			// tick tables below alone decide the results of the conversions.
			get { return "Europe/Vilnius"; }
		}

		#endregion

		#region ITimeConverter Interface Implementation

		/// <summary>
		/// Converts a time from UTC to local time.
		/// </summary>
		/// <param name="utc">The utc time to convert to local time.</param>
		/// <returns>The converted local time.</returns>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			// Only the tick count is used. utc.Kind is never checked, so a Local or Unspecified
			// value is read as if it were UTC. The nested ifs search ascending UTC boundaries by
			// hand: an outer test sends the value to one block, and inside a block each else-if
			// relies on every earlier test having failed. A branch therefore covers the ticks from
			// the previous boundary up to, but not including, its own, and reordering the tests
			// changes results. The chosen span's seconds are added, and the result carries Kind
			// Unspecified, which GetNextDSTChange would treat as a local reading.
			var value = utc.Ticks;
			// First split: values below 613073700000000000 are settled by the ten-way chain
			// directly underneath, and all others by the deeper tree in the else. Because every
			// test is a strict less-than, a value equal to a boundary falls into the later span:
			// 613073700000000000 itself goes to the else and gets +3600 from that block's first
			// branch.
			if (value < 613073700000000000)
			{
				// Earliest span, with no lower bound: ticks from 0 up to 592954499240000000 get
				// 6076 s. Adding to a small value cannot underflow, so no clamp like the one in
				// LocalToUtc is needed. For example, DateTime.MinValue (0 ticks) becomes
				// 60760000000 ticks.
				if (value < 592954499240000000)
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 6076L, DateTimeKind.Unspecified);
				}
				else if (value < 604630605600000000)
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 5040L, DateTimeKind.Unspecified);
				}
				else if (value < 605504966640000000)
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 5736L, DateTimeKind.Unspecified);
				}
				else if (value < 605743452000000000)
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Unspecified);
				}
				else if (value < 605820312000000000)
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
				}
				else if (value < 612073980000000000)
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Unspecified);
				}
				else if (value < 612354708000000000)
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
				}
				else if (value < 612783396000000000)
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
				}
				else if (value < 612910404000000000)
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Unspecified);
				}
				else
				{
					return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
				}
			}
			else
			{
				// Second split of the upper half, at 626009436000000000. Most blocks from here
				// down hold nine tests and an else, and each else is bounded above by the split
				// value of the if that encloses its block.
				if (value < 626009436000000000)
				{
					// 3600 s until 613230948000000000, 7200 s until 613334520000000000, then one
					// long 10800 s span until 624905172000000000. Example: 620000000000000000
					// reaches that third branch and becomes 620108000000000000.
					if (value < 613230948000000000)
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Unspecified);
					}
					else if (value < 613334520000000000)
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
					}
					else if (value < 624905172000000000)
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
					}
					else if (value < 625063248000000000)
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
					}
					else if (value < 625220532000000000)
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
					}
					else if (value < 625378608000000000)
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
					}
					else if (value < 625535892000000000)
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
					}
					else if (value < 625693968000000000)
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
					}
					else if (value < 625852116000000000)
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
					}
					else
					{
						return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
					}
				}
				else
				{
					// Third split, at 627581916000000000. The block below it continues the
					// 10800/14400 alternation with ten branches, five of each.
					if (value < 627581916000000000)
					{
						// Example: 626900000000000000 goes to the else of the 626009436000000000
						// split and enters this block. It fails the first five tests and passes
						// 626952924000000000, so 14400 s are added and the result is
						// 626900144000000000.
						if (value < 626166684000000000)
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
						}
						else if (value < 626323932000000000)
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
						}
						else if (value < 626481180000000000)
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
						}
						else if (value < 626638428000000000)
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
						}
						else if (value < 626795676000000000)
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
						}
						else if (value < 626952924000000000)
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
						}
						else if (value < 627110172000000000)
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
						}
						else if (value < 627267420000000000)
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
						}
						else if (value < 627424668000000000)
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
						}
						else
						{
							return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
						}
					}
					else
					{
						// Fourth split, at 629160480000000000. The block below holds the point
						// where the 10800/14400 alternation ends and the 7200/10800 pattern
						// begins.
						if (value < 629160480000000000)
						{
							// 10800 s until 627739164000000000, then 14400 s until
							// 627902460000000000, the last 14400 span in the table. After it, the
							// next two branches both add 10800, split at 628059708000000000.
							if (value < 627739164000000000)
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
							}
							else if (value < 627902460000000000)
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Unspecified);
							}
							else if (value < 628059708000000000)
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
							}
							else if (value < 628216992000000000)
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
							}
							else if (value < 628374240000000000)
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
							}
							else if (value < 628531488000000000)
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
							}
							else if (value < 628688736000000000)
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
							}
							else if (value < 628845984000000000)
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
							}
							else if (value < 629003232000000000)
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
							}
							else
							{
								return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
							}
						}
						else
						{
							// Fifth split, at 630581796000000000. The block below holds the 3600
							// span and the first run of three +7200 branches.
							if (value < 630581796000000000)
							{
								if (value < 629317728000000000)
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
								}
								else if (value < 629474976000000000)
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
								}
								else if (value < 629638272000000000)
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
								}
								else if (value < 629819712000000000)
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
								}
								else if (value < 629952768000000000)
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
								}
								else if (value < 630134208000000000)
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
								}
								else if (value < 630192024000000000)
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
								}
								else if (value < 630267300000000000)
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
								}
								else if (value < 630448740000000000)
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
								}
								else
								{
									return new DateTime(value + TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Unspecified);
								}
							}
							else
							{
								// Sixth split, at 632976804000000000.
								if (value < 632976804000000000)
								{
									// Another run of three +7200 branches, split at
									// 630769284000000000 and 631769688000000000, before 10800 s
									// returns from 631845828000000000. The UTC list labels these
									// three spans "CEST", "EET-2" and "EET-2", so no offset
									// changes at either inner boundary.
									if (value < 630769284000000000)
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
									}
									else if (value < 631769688000000000)
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
									}
									else if (value < 631845828000000000)
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
									}
									else if (value < 632027268000000000)
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
									}
									else if (value < 632160324000000000)
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
									}
									else if (value < 632347812000000000)
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
									}
									else if (value < 632474820000000000)
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
									}
									else if (value < 632662308000000000)
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
									}
									else if (value < 632789316000000000)
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
									}
									else
									{
										return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
									}
								}
								else
								{
									// Seventh split, at 634555332000000000. Below this split every
									// block has the same shape, five 7200 spans and five 10800
									// spans in turn, except the short final block.
									if (value < 634555332000000000)
									{
										if (value < 633103812000000000)
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
										}
										else if (value < 633291300000000000)
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
										}
										else if (value < 633424356000000000)
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
										}
										else if (value < 633605796000000000)
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
										}
										else if (value < 633738852000000000)
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
										}
										else if (value < 633920292000000000)
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
										}
										else if (value < 634053348000000000)
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
										}
										else if (value < 634240836000000000)
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
										}
										else if (value < 634367844000000000)
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
										}
										else
										{
											return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
										}
									}
									else
									{
										// Eighth split, at 636133860000000000.
										if (value < 636133860000000000)
										{
											// Example: 635000000000000000 goes to the else of the
											// 634555332000000000 split and enters this block. It
											// fails 634682340000000000 and 634869828000000000,
											// passes 635002884000000000, and becomes
											// 635000072000000000.
											if (value < 634682340000000000)
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
											}
											else if (value < 634869828000000000)
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
											}
											else if (value < 635002884000000000)
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
											}
											else if (value < 635184324000000000)
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
											}
											else if (value < 635317380000000000)
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
											}
											else if (value < 635498820000000000)
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
											}
											else if (value < 635631876000000000)
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
											}
											else if (value < 635813316000000000)
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
											}
											else if (value < 635946372000000000)
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
											}
											else
											{
												return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
											}
										}
										else
										{
											// Ninth split, at 637712388000000000. Each split adds
											// one level of nesting, so later spans take more
											// comparisons than early ones.
											if (value < 637712388000000000)
											{
												if (value < 636260868000000000)
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
												}
												else if (value < 636448356000000000)
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
												}
												else if (value < 636575364000000000)
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
												}
												else if (value < 636762852000000000)
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
												}
												else if (value < 636895908000000000)
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
												}
												else if (value < 637077348000000000)
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
												}
												else if (value < 637210404000000000)
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
												}
												else if (value < 637391844000000000)
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
												}
												else if (value < 637524900000000000)
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
												}
												else
												{
													return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
												}
											}
											else
											{
												// Tenth split, at 639284868000000000.
												if (value < 639284868000000000)
												{
													if (value < 637839396000000000)
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
													}
													else if (value < 638026884000000000)
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
													}
													else if (value < 638153892000000000)
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
													}
													else if (value < 638341380000000000)
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
													}
													else if (value < 638474436000000000)
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
													}
													else if (value < 638655876000000000)
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
													}
													else if (value < 638788932000000000)
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
													}
													else if (value < 638970372000000000)
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
													}
													else if (value < 639103428000000000)
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
													}
													else
													{
														return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
													}
												}
												else
												{
													// Eleventh split, at 640863396000000000.
													if (value < 640863396000000000)
													{
														if (value < 639417924000000000)
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
														}
														else if (value < 639605412000000000)
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
														}
														else if (value < 639732420000000000)
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
														}
														else if (value < 639919908000000000)
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
														}
														else if (value < 640046916000000000)
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
														}
														else if (value < 640234404000000000)
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
														}
														else if (value < 640367460000000000)
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
														}
														else if (value < 640548900000000000)
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
														}
														else if (value < 640681956000000000)
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
														}
														else
														{
															return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
														}
													}
													else
													{
														// Twelfth and last split, at 642441924000000000.
														if (value < 642441924000000000)
														{
															if (value < 640996452000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
															}
															else if (value < 641183940000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
															}
															else if (value < 641310948000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
															}
															else if (value < 641498436000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
															}
															else if (value < 641625444000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
															}
															else if (value < 641812932000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
															}
															else if (value < 641939940000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
															}
															else if (value < 642127428000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
															}
															else if (value < 642260484000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
															}
															else
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
															}
														}
														else
														{
															// Final block: 7200 s until 642574980000000000,
															// 10800 s until 642756420000000000, then 7200 s with
															// no upper bound. An input in that open span takes
															// fourteen comparisons: the twelve split tests and
															// the two tests here.
															if (value < 642574980000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
															}
															else if (value < 642756420000000000)
															{
																return new DateTime(value + TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Unspecified);
															}
															else
															{
																// Every UTC value from 642756420000000000 on gets
																// 7200 s, however far ahead; for example,
																// 642800000000000000 becomes 642800072000000000.
																// Within 72000000000 ticks of DateTime.MaxValue the
																// sum exceeds MaxValue.Ticks, and the DateTime
																// constructor throws ArgumentOutOfRangeException.
																return new DateTime(value + TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Unspecified);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Converts a time from local time to UTC.
		/// </summary>
		/// <param name="local">The local time to convert to UTC.</param>
		/// <returns>The converted UTC time.</returns>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			// local.Kind is not consulted. The ticks are read as a reading on this zone's clock
			// and matched against ascending local boundaries with the same strict less-than rule
			// as UtcToLocal. The span's seconds are subtracted and the result has Kind Utc. Each
			// local boundary is a UTC boundary plus the offset on one side of it. Where the offset
			// rises, the readings it skips land in the span that still uses the old offset. Where
			// it falls, the readings that occur twice usually get a branch of their own that
			// repeats the old offset.
			var value = local.Ticks;
			// Top split at 634367952000000000, which is the UTC boundary 634367844000000000 plus
			// 10800 s, the offset in force after that instant. Both halves are then split further
			// into nested blocks of about ten branches.
			if (value < 634367952000000000)
			{
				// Lower split at 612354816000000000, the UTC drop at 612354708000000000 plus 10800
				// s. Readings from 612354780000000000 up to this value occur twice. The else at
				// the end of this block subtracts 10800 s for them, which gives the earlier
				// instant.
				if (value < 612354816000000000)
				{
					if (value < 592954549640000000)
					{
						// Readings below 592954499240000000 + 5040 s subtract 6076 s. A result
						// below zero ticks is clamped to DateTime.MinValue.
						return new DateTime(Math.Max(value - TimeSpan.TicksPerSecond * 6076L, 0L), DateTimeKind.Utc);
					}
					else if (value < 604630662960000000)
					{
						// Readings from 592954549640000000 up to 592954560000000000 occur twice,
						// once before and once after the UTC change at 592954499240000000. This
						// branch subtracts 5040 s for them, giving the later of the two instants:
						// 592954555000000000 becomes 592954504600000000, where 6076 s would give
						// 592954494240000000. The branch also takes the readings skipped by the
						// rise to 5736 s, from 604630656000000000 up to its bound.
						return new DateTime(value - TimeSpan.TicksPerSecond * 5040L, DateTimeKind.Utc);
					}
					else if (value < 605505002640000000)
					{
						// Subtracts 5736 s for readings up to 605505002640000000, where the
						// repeated stretch caused by the 2136 s drop begins.
						return new DateTime(value - TimeSpan.TicksPerSecond * 5736L, DateTimeKind.Utc);
					}
					else if (value < 605505024000000000)
					{
						// Repeated stretch from 605505002640000000 up to 605505024000000000. It
						// subtracts the same 5736 s as the branch above, so these readings resolve
						// to the instant before the UTC change at 605504966640000000. The local
						// threshold entry at 2485814400, which lists "KMT" before "CET", marks the
						// same stretch. Example: 605505010000000000 becomes 605504952640000000.
						return new DateTime(value - TimeSpan.TicksPerSecond * 5736L, DateTimeKind.Utc);
					}
					else if (value < 605743524000000000)
					{
						// Subtracts 3600 s up to 605743524000000000. That bound also takes in the
						// readings skipped when 7200 s starts at 605743452000000000 UTC, from
						// 605743488000000000 on.
						return new DateTime(value - TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Utc);
					}
					else if (value < 605820348000000000)
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
					}
					else if (value < 605820384000000000)
					{
						// Copy of the 7200 s branch for 605820348000000000 up to
						// 605820384000000000, the hour read again after the UTC drop to 3600 s at
						// 605820312000000000. Merging the two branches would give the same
						// results; the split matches the two-offset entry at 2517350400 in the
						// local threshold list.
						return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
					}
					else if (value < 612074088000000000)
					{
						// Example of a skipped reading at the 3600-to-10800 rise:
						// 612074050000000000 falls here and becomes 612074014000000000. UtcToLocal
						// maps that to 612074122000000000, 7200 s after the reading that was
						// given.
						return new DateTime(value - TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Utc);
					}
					else
					{
						// Subtracts 10800 s from 612074088000000000 up to the split value
						// 612354816000000000. The repeated readings at its top end need no branch
						// of their own because the enclosing test already ends at their upper
						// bound.
						return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
					}
				}
				else
				{
					// Split at 625063392000000000, the UTC drop at 625063248000000000 plus 14400
					// s, which is again the upper end of a repeated hour.
					if (value < 625063392000000000)
					{
						if (value < 612783432000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
						}
						else if (value < 612783468000000000)
						{
							// Copy for 612783432000000000 up to 612783468000000000, the hour read
							// twice around the UTC drop at 612783396000000000. Example:
							// 612783450000000000 becomes 612783378000000000, before the drop; with
							// 3600 s it would have been 612783414000000000.
							return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
						}
						else if (value < 612910476000000000)
						{
							// Subtracts 3600 s, including for the readings from 612910440000000000
							// up to 612910476000000000 that the rise at 612910404000000000 skips.
							// Such a reading comes back an hour later through UtcToLocal:
							// 612910450000000000 becomes 612910414000000000, which converts back
							// to 612910486000000000.
							return new DateTime(value - TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Utc);
						}
						else if (value < 613073736000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
						}
						else if (value < 613073772000000000)
						{
							// Copy of the 7200 s branch for the hour before 613073772000000000,
							// which is read again after the drop to 3600 s at 613073700000000000
							// UTC.
							return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
						}
						else if (value < 613231020000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Utc);
						}
						else if (value < 613334628000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
						}
						else if (value < 624905316000000000)
						{
							// Subtracts 10800 s from 613334628000000000, the end of the hour
							// skipped by the rise at 613334520000000000, up to 624905316000000000,
							// which likewise ends the hour skipped by the rise to 14400 s.
							return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
						}
						else
						{
							// Subtracts 14400 s up to the split value 625063392000000000. This
							// covers both the 14400 span and the hour read twice after the offset
							// falls back to 10800.
							return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
						}
					}
					else
					{
						// Split at 626166828000000000, the UTC rise at 626166684000000000 plus
						// 14400 s. The 10800 branch just below it therefore also takes the
						// readings that rise skips.
						if (value < 626166828000000000)
						{
							if (value < 625220676000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
							else if (value < 625378716000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
							}
							else if (value < 625378752000000000)
							{
								// In the 10800/14400 stretch, each drop appears as a 14400 branch
								// plus a copy 36000000000 ticks long, here from 625378716000000000
								// up to 625378752000000000. Each rise is absorbed by the 10800
								// branch before it.
								return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
							}
							else if (value < 625536036000000000)
							{
								// Subtracts 10800 s up to 625536036000000000. That bound includes
								// the readings skipped by the rise at 625535892000000000 UTC, from
								// 625536000000000000 on.
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
							else if (value < 625694076000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
							}
							else if (value < 625694112000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
							}
							else if (value < 625852260000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
							else if (value < 626009544000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
							}
							else if (value < 626009580000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
							}
							else
							{
								// Subtracts 10800 s from 626009580000000000 up to the split value
								// 626166828000000000.
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
						}
						else
						{
							// Split at 627267528000000000, where the hour repeated after the UTC
							// drop at 627267420000000000 begins; that hour's copy branch sits at
							// the top of the next block.
							if (value < 627267528000000000)
							{
								if (value < 626324040000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
								}
								else if (value < 626324076000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
								}
								else if (value < 626481324000000000)
								{
									// Round-trip example: 626400000000000000 reaches this branch
									// after five split tests and two failed tests in this block,
									// and becomes 626399892000000000. UtcToLocal adds the same
									// 10800 s back, returning 626400000000000000.
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
								else if (value < 626638536000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
								}
								else if (value < 626638572000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
								}
								else if (value < 626795820000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
								else if (value < 626953032000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
								}
								else if (value < 626953068000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
								}
								else if (value < 627110316000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
								else
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
								}
							}
							else
							{
								// Split at 628217100000000000, the UTC drop at 628216992000000000
								// plus 10800 s.
								if (value < 628217100000000000)
								{
									if (value < 627267564000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
									}
									else if (value < 627424812000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
									else if (value < 627582024000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
									}
									else if (value < 627582060000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
									}
									else if (value < 627739308000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
									else if (value < 627902568000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
									}
									else if (value < 627902604000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 14400L, DateTimeKind.Utc);
									}
									else if (value < 628059816000000000)
									{
										// Subtracts 10800 s, bounded at 628059816000000000. That
										// bound is 628059708000000000 plus 10800 s, the local
										// reading at which the label changes from "MSK-3" to
										// "EEST-3" while the offset stays the same.
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
									else
									{
										// Second 10800 s branch, reaching the split value
										// 628217100000000000. It therefore also takes the hour
										// read twice after the drop to 7200 s at
										// 628216992000000000. Its split from the branch above
										// changes no result.
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
								}
								else
								{
									// Split at 629317836000000000, the UTC rise at
									// 629317728000000000 plus 10800 s. The 7200 s branch that
									// closes the block below absorbs the readings that rise skips.
									if (value < 629317836000000000)
									{
										if (value < 628374348000000000)
										{
											// Subtracts 7200 s from 628217100000000000 up to
											// 628374348000000000, which includes the hour skipped
											// by the rise back to 10800 s at 628374240000000000.
											return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
										}
										else if (value < 628531560000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 628531596000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 628688844000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
										}
										else if (value < 628846056000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 628846092000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 629003340000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
										}
										else if (value < 629160552000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 629160588000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
										}
									}
									else
									{
										// Split at 630267372000000000, the UTC boundary
										// 630267300000000000 plus 7200 s. The offset is 7200 on
										// both sides of that boundary, so the branches on either
										// side of this split subtract the same amount.
										if (value < 630267372000000000)
										{
											if (value < 629475048000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 629475084000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 629638380000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
											}
											else if (value < 629819784000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 629819820000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 629952876000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
											}
											else if (value < 630134280000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 630134316000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else
											{
												// Subtracts 7200 s from 630134316000000000 up to the
												// split value. No branch is needed at
												// 630192096000000000, the local reading of the
												// boundary between the two "EET-2" spans, because
												// the offset does not change there.
												return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
											}
										}
										else
										{
											// Split at 632347884000000000, where the hour repeated
											// after the UTC drop at 632347812000000000 begins; its
											// copy branch opens the next block.
											if (value < 632347884000000000)
											{
												if (value < 630448776000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
												}
												else if (value < 630448812000000000)
												{
													// Copy for 630448776000000000 up to
													// 630448812000000000, the hour read twice after the
													// UTC drop from 7200 to 3600 s at
													// 630448740000000000. Like the branch above it, it
													// subtracts 7200 s.
													return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
												}
												else if (value < 630581868000000000)
												{
													// Subtracts 3600 s up to 630581868000000000, which
													// is 630581796000000000 plus 7200 s. The readings
													// skipped by the return to 7200 s therefore also
													// subtract 3600 s here.
													return new DateTime(value - TimeSpan.TicksPerSecond * 3600L, DateTimeKind.Utc);
												}
												else if (value < 630769356000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
												}
												else if (value < 631769760000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
												}
												else if (value < 631845936000000000)
												{
													// Third consecutive 7200 s branch, up to
													// 631845936000000000, which is 631845828000000000
													// plus 10800 s, so the hour skipped there stays with
													// the lower offset. The bounds 630769356000000000
													// and 631769760000000000 above it mark label changes
													// only.
													return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
												}
												else if (value < 632027340000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
												}
												else if (value < 632027376000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
												}
												else if (value < 632160432000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
												}
												else
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
												}
											}
											else
											{
												// Split at 633291408000000000, the UTC drop at
												// 633291300000000000 plus 10800 s. That is the top
												// of the hour read twice, which the 10800 s else
												// closing the block below already covers.
												if (value < 633291408000000000)
												{
													if (value < 632347920000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 632474928000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
													}
													else if (value < 632662380000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 632662416000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 632789424000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
													}
													else if (value < 632976876000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 632976912000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 633103920000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
													}
													else
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
												}
												else
												{
													// Example of how deep the tree runs:
													// 633500000000000000 passes ten split tests to reach
													// this block, fails the first test here, and becomes
													// 633499892000000000 in the next branch.
													if (value < 633424464000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
													}
													else if (value < 633605868000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 633605904000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 633738960000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
													}
													else if (value < 633920364000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 633920400000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 634053456000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
													}
													else if (value < 634240908000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else if (value < 634240944000000000)
													{
														return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
													}
													else
													{
														// Subtracts 7200 s from 634240944000000000 up to the
														// top split 634367952000000000. This includes the
														// readings skipped when 10800 s starts at
														// 634367844000000000 UTC.
														return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// Upper half of the top split. Its blocks repeat one shape: a 10800 s branch; a
				// 10800 s copy, 36000000000 ticks long, for the hour read twice after a drop; then
				// 7200 s running on through the hour skipped by the next rise.
				if (value < 635498892000000000)
				{
					if (value < 634555404000000000)
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
					}
					else if (value < 634555440000000000)
					{
						// Copy for 634555404000000000 up to 634555440000000000, the hour read
						// twice after the UTC drop at 634555332000000000. The branch before it
						// ends exactly where that hour begins.
						return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
					}
					else if (value < 634682448000000000)
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
					}
					else if (value < 634869900000000000)
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
					}
					else if (value < 634869936000000000)
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
					}
					else if (value < 635002992000000000)
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
					}
					else if (value < 635184396000000000)
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
					}
					else if (value < 635184432000000000)
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
					}
					else if (value < 635317488000000000)
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
					}
				}
				else
				{
					// Split at 636448464000000000, the UTC drop at 636448356000000000 plus 10800
					// s. The else just above covers that repeated hour without a copy branch.
					if (value < 636448464000000000)
					{
						if (value < 635498928000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
						}
						else if (value < 635631984000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
						}
						else if (value < 635813388000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
						}
						else if (value < 635813424000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
						}
						else if (value < 635946480000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
						}
						else if (value < 636133932000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
						}
						else if (value < 636133968000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
						}
						else if (value < 636260976000000000)
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
						}
						else
						{
							return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
						}
					}
					else
					{
						// Split at 637525008000000000, the UTC rise at 637524900000000000 plus
						// 10800 s, so the skipped hour goes to the 7200 s else above.
						if (value < 637525008000000000)
						{
							if (value < 636575472000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
							}
							else if (value < 636762924000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
							else if (value < 636762960000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
							else if (value < 636896016000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
							}
							else if (value < 637077420000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
							else if (value < 637077456000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
							else if (value < 637210512000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
							}
							else if (value < 637391916000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
							else if (value < 637391952000000000)
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
							}
							else
							{
								return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
							}
						}
						else
						{
							// Split at 638655948000000000, the UTC drop at 638655876000000000 plus
							// 7200 s. It is the start of the repeated hour, whose copy branch
							// heads the next block.
							if (value < 638655948000000000)
							{
								if (value < 637712460000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
								else if (value < 637712496000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
								else if (value < 637839504000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
								}
								else if (value < 638026956000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
								else if (value < 638026992000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
								else if (value < 638154000000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
								}
								else if (value < 638341452000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
								else if (value < 638341488000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
								else if (value < 638474544000000000)
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
								}
								else
								{
									return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
								}
							}
							else
							{
								// Split at 639605520000000000, the UTC drop at 639605412000000000
								// plus 10800 s. The repeated hour sits in the 10800 s else of the
								// block above.
								if (value < 639605520000000000)
								{
									if (value < 638655984000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
									else if (value < 638789040000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
									}
									else if (value < 638970444000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
									else if (value < 638970480000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
									else if (value < 639103536000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
									}
									else if (value < 639284940000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
									else if (value < 639284976000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
									else if (value < 639418032000000000)
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
									}
									else
									{
										return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
									}
								}
								else
								{
									// Split at 640682064000000000, the UTC rise at
									// 640681956000000000 plus 10800 s. The readings that rise
									// skips fall in the 7200 s else above.
									if (value < 640682064000000000)
									{
										if (value < 639732528000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
										}
										else if (value < 639919980000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 639920016000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 640047024000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
										}
										else if (value < 640234476000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 640234512000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 640367568000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
										}
										else if (value < 640548972000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else if (value < 640549008000000000)
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
										}
										else
										{
											return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
										}
									}
									else
									{
										// Split at 641813004000000000, the UTC drop at
										// 641812932000000000 plus 7200 s. It is the start of the
										// repeated hour, whose copy branch opens the last block.
										if (value < 641813004000000000)
										{
											if (value < 640863468000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 640863504000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 640996560000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
											}
											else if (value < 641184012000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 641184048000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 641311056000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
											}
											else if (value < 641498508000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 641498544000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
											else if (value < 641625552000000000)
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
											}
											else
											{
												return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
											}
										}
										else
										{
											// Last split, at 642756528000000000, the final UTC
											// drop at 642756420000000000 plus 10800 s.
											if (value < 642756528000000000)
											{
												if (value < 641813040000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
												}
												else if (value < 641940048000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
												}
												else if (value < 642127500000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
												}
												else if (value < 642127536000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
												}
												else if (value < 642260592000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
												}
												else if (value < 642441996000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
												}
												else if (value < 642442032000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
												}
												else if (value < 642575088000000000)
												{
													return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
												}
												else
												{
													// Subtracts 10800 s up to 642756528000000000,
													// including the hour from 642756492000000000 on that
													// is read twice after the last UTC drop at
													// 642756420000000000. The split value above makes a
													// copy branch unnecessary.
													return new DateTime(value - TimeSpan.TicksPerSecond * 10800L, DateTimeKind.Utc);
												}
											}
											else
											{
												// Open-ended 7200 s span for every later reading.
												// The input is at least 642756528000000000 and at
												// most DateTime.MaxValue.Ticks, so the subtraction
												// stays in range and this branch never throws.
												// Example: 642800000000000000 becomes
												// 642799928000000000.
												return new DateTime(value - TimeSpan.TicksPerSecond * 7200L, DateTimeKind.Utc);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the next time where a DST change is happening.
		/// </summary>
		/// <param name="current">The current utc time.</param>
		/// <returns>The next DST change time in UTC.</returns>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Any Kind other than Utc, Local from DateTime.Now included, is read as this zone's
			// clock and converted through this class's own table, not the machine's zone. A reading
			// that occurs twice maps to the earlier instant, so for such a reading the point
			// returned is the drop that causes the repeat. Local 634555420000000000 becomes
			// 634555312000000000 and yields 634555332000000000. Near tick zero LocalToUtc clamps
			// the reading to DateTime.MinValue.
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter)this).LocalToUtc(current);
			}

			// From here the value is read as UTC. The tree returns the smallest boundary strictly
			// greater than the input, so an input exactly on a boundary gets the following one:
			// 613073700000000000 returns 613230948000000000. Its boundaries are UtcToLocal's,
			// minus the five where the offset stays the same (628059708000000000,
			// 630192024000000000, 630267300000000000, 630769284000000000 and 631769688000000000),
			// plus one fixed final value.
			var value = current.Ticks;
			// Same first split as UtcToLocal. After 627581916000000000 the two trees group their
			// boundaries differently because of the five missing ones, so their split values stop
			// matching.
			if (value < 613073700000000000)
			{
				if (value < 592954499240000000)
				{
					// Every input before 592954499240000000 gets this first boundary, including
					// DateTime.MinValue and local readings that LocalToUtc clamped to it.
					return new DateTime(592954499240000000, DateTimeKind.Utc);
				}
				else if (value < 604630605600000000)
				{
					return new DateTime(604630605600000000, DateTimeKind.Utc);
				}
				else if (value < 605504966640000000)
				{
					return new DateTime(605504966640000000, DateTimeKind.Utc);
				}
				else if (value < 605743452000000000)
				{
					return new DateTime(605743452000000000, DateTimeKind.Utc);
				}
				else if (value < 605820312000000000)
				{
					return new DateTime(605820312000000000, DateTimeKind.Utc);
				}
				else if (value < 612073980000000000)
				{
					return new DateTime(612073980000000000, DateTimeKind.Utc);
				}
				else if (value < 612354708000000000)
				{
					return new DateTime(612354708000000000, DateTimeKind.Utc);
				}
				else if (value < 612783396000000000)
				{
					return new DateTime(612783396000000000, DateTimeKind.Utc);
				}
				else if (value < 612910404000000000)
				{
					return new DateTime(612910404000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(613073700000000000, DateTimeKind.Utc);
				}
			}
			else
			{
				// Split at 626009436000000000, matching UtcToLocal. Example: 625000000000000000
				// fails 613230948000000000, 613334520000000000 and 624905172000000000, and returns
				// 625063248000000000, the instant at which 14400 s falls back to 10800.
				if (value < 626009436000000000)
				{
					if (value < 613230948000000000)
					{
						return new DateTime(613230948000000000, DateTimeKind.Utc);
					}
					else if (value < 613334520000000000)
					{
						return new DateTime(613334520000000000, DateTimeKind.Utc);
					}
					else if (value < 624905172000000000)
					{
						return new DateTime(624905172000000000, DateTimeKind.Utc);
					}
					else if (value < 625063248000000000)
					{
						return new DateTime(625063248000000000, DateTimeKind.Utc);
					}
					else if (value < 625220532000000000)
					{
						return new DateTime(625220532000000000, DateTimeKind.Utc);
					}
					else if (value < 625378608000000000)
					{
						return new DateTime(625378608000000000, DateTimeKind.Utc);
					}
					else if (value < 625535892000000000)
					{
						return new DateTime(625535892000000000, DateTimeKind.Utc);
					}
					else if (value < 625693968000000000)
					{
						return new DateTime(625693968000000000, DateTimeKind.Utc);
					}
					else if (value < 625852116000000000)
					{
						return new DateTime(625852116000000000, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(626009436000000000, DateTimeKind.Utc);
					}
				}
				else
				{
					// Split at 627581916000000000, the last split value shared with UtcToLocal.
					if (value < 627581916000000000)
					{
						if (value < 626166684000000000)
						{
							return new DateTime(626166684000000000, DateTimeKind.Utc);
						}
						else if (value < 626323932000000000)
						{
							return new DateTime(626323932000000000, DateTimeKind.Utc);
						}
						else if (value < 626481180000000000)
						{
							return new DateTime(626481180000000000, DateTimeKind.Utc);
						}
						else if (value < 626638428000000000)
						{
							return new DateTime(626638428000000000, DateTimeKind.Utc);
						}
						else if (value < 626795676000000000)
						{
							return new DateTime(626795676000000000, DateTimeKind.Utc);
						}
						else if (value < 626952924000000000)
						{
							return new DateTime(626952924000000000, DateTimeKind.Utc);
						}
						else if (value < 627110172000000000)
						{
							return new DateTime(627110172000000000, DateTimeKind.Utc);
						}
						else if (value < 627267420000000000)
						{
							return new DateTime(627267420000000000, DateTimeKind.Utc);
						}
						else if (value < 627424668000000000)
						{
							return new DateTime(627424668000000000, DateTimeKind.Utc);
						}
						else
						{
							return new DateTime(627581916000000000, DateTimeKind.Utc);
						}
					}
					else
					{
						// Example: 628100000000000000 returns 628216992000000000, where the offset
						// falls from 10800 to 7200 s, not 628059708000000000, where only the label
						// changes. Leaving that boundary out is why this block ends at
						// 629317728000000000.
						if (value < 629317728000000000)
						{
							if (value < 627739164000000000)
							{
								return new DateTime(627739164000000000, DateTimeKind.Utc);
							}
							else if (value < 627902460000000000)
							{
								return new DateTime(627902460000000000, DateTimeKind.Utc);
							}
							else if (value < 628216992000000000)
							{
								return new DateTime(628216992000000000, DateTimeKind.Utc);
							}
							else if (value < 628374240000000000)
							{
								return new DateTime(628374240000000000, DateTimeKind.Utc);
							}
							else if (value < 628531488000000000)
							{
								return new DateTime(628531488000000000, DateTimeKind.Utc);
							}
							else if (value < 628688736000000000)
							{
								return new DateTime(628688736000000000, DateTimeKind.Utc);
							}
							else if (value < 628845984000000000)
							{
								return new DateTime(628845984000000000, DateTimeKind.Utc);
							}
							else if (value < 629003232000000000)
							{
								return new DateTime(629003232000000000, DateTimeKind.Utc);
							}
							else if (value < 629160480000000000)
							{
								return new DateTime(629160480000000000, DateTimeKind.Utc);
							}
							else
							{
								return new DateTime(629317728000000000, DateTimeKind.Utc);
							}
						}
						else
						{
							// Split at 632160324000000000. Two of the skipped boundaries lie
							// between this block's fifth and sixth tests, and two more between its
							// seventh and eighth.
							if (value < 632160324000000000)
							{
								if (value < 629474976000000000)
								{
									return new DateTime(629474976000000000, DateTimeKind.Utc);
								}
								else if (value < 629638272000000000)
								{
									return new DateTime(629638272000000000, DateTimeKind.Utc);
								}
								else if (value < 629819712000000000)
								{
									return new DateTime(629819712000000000, DateTimeKind.Utc);
								}
								else if (value < 629952768000000000)
								{
									return new DateTime(629952768000000000, DateTimeKind.Utc);
								}
								else if (value < 630134208000000000)
								{
									return new DateTime(630134208000000000, DateTimeKind.Utc);
								}
								else if (value < 630448740000000000)
								{
									// Example: 630200000000000000, where UtcToLocal adds 7200 s,
									// passes 630192024000000000 and 630267300000000000 without
									// stopping and returns 630448740000000000, the drop to 3600 s.
									return new DateTime(630448740000000000, DateTimeKind.Utc);
								}
								else if (value < 630581796000000000)
								{
									return new DateTime(630581796000000000, DateTimeKind.Utc);
								}
								else if (value < 631845828000000000)
								{
									// From 630581796000000000 the next change returned is
									// 631845828000000000, because 7200 s holds across
									// 630769284000000000 and 631769688000000000. An input such as
									// 631000000000000000 therefore gets 631845828000000000.
									return new DateTime(631845828000000000, DateTimeKind.Utc);
								}
								else if (value < 632027268000000000)
								{
									return new DateTime(632027268000000000, DateTimeKind.Utc);
								}
								else
								{
									return new DateTime(632160324000000000, DateTimeKind.Utc);
								}
							}
							else
							{
								// Split at 633738852000000000. From here the returned instants
								// alternate between rises from 7200 to 10800 s and drops back.
								if (value < 633738852000000000)
								{
									if (value < 632347812000000000)
									{
										return new DateTime(632347812000000000, DateTimeKind.Utc);
									}
									else if (value < 632474820000000000)
									{
										return new DateTime(632474820000000000, DateTimeKind.Utc);
									}
									else if (value < 632662308000000000)
									{
										return new DateTime(632662308000000000, DateTimeKind.Utc);
									}
									else if (value < 632789316000000000)
									{
										return new DateTime(632789316000000000, DateTimeKind.Utc);
									}
									else if (value < 632976804000000000)
									{
										return new DateTime(632976804000000000, DateTimeKind.Utc);
									}
									else if (value < 633103812000000000)
									{
										return new DateTime(633103812000000000, DateTimeKind.Utc);
									}
									else if (value < 633291300000000000)
									{
										return new DateTime(633291300000000000, DateTimeKind.Utc);
									}
									else if (value < 633424356000000000)
									{
										return new DateTime(633424356000000000, DateTimeKind.Utc);
									}
									else if (value < 633605796000000000)
									{
										return new DateTime(633605796000000000, DateTimeKind.Utc);
									}
									else
									{
										return new DateTime(633738852000000000, DateTimeKind.Utc);
									}
								}
								else
								{
									// Split at 635317380000000000; this group runs from
									// 633920292000000000 to that value.
									if (value < 635317380000000000)
									{
										if (value < 633920292000000000)
										{
											return new DateTime(633920292000000000, DateTimeKind.Utc);
										}
										else if (value < 634053348000000000)
										{
											return new DateTime(634053348000000000, DateTimeKind.Utc);
										}
										else if (value < 634240836000000000)
										{
											return new DateTime(634240836000000000, DateTimeKind.Utc);
										}
										else if (value < 634367844000000000)
										{
											return new DateTime(634367844000000000, DateTimeKind.Utc);
										}
										else if (value < 634555332000000000)
										{
											return new DateTime(634555332000000000, DateTimeKind.Utc);
										}
										else if (value < 634682340000000000)
										{
											return new DateTime(634682340000000000, DateTimeKind.Utc);
										}
										else if (value < 634869828000000000)
										{
											return new DateTime(634869828000000000, DateTimeKind.Utc);
										}
										else if (value < 635002884000000000)
										{
											return new DateTime(635002884000000000, DateTimeKind.Utc);
										}
										else if (value < 635184324000000000)
										{
											return new DateTime(635184324000000000, DateTimeKind.Utc);
										}
										else
										{
											return new DateTime(635317380000000000, DateTimeKind.Utc);
										}
									}
									else
									{
										// Split at 636895908000000000.
										if (value < 636895908000000000)
										{
											if (value < 635498820000000000)
											{
												return new DateTime(635498820000000000, DateTimeKind.Utc);
											}
											else if (value < 635631876000000000)
											{
												return new DateTime(635631876000000000, DateTimeKind.Utc);
											}
											else if (value < 635813316000000000)
											{
												return new DateTime(635813316000000000, DateTimeKind.Utc);
											}
											else if (value < 635946372000000000)
											{
												return new DateTime(635946372000000000, DateTimeKind.Utc);
											}
											else if (value < 636133860000000000)
											{
												return new DateTime(636133860000000000, DateTimeKind.Utc);
											}
											else if (value < 636260868000000000)
											{
												return new DateTime(636260868000000000, DateTimeKind.Utc);
											}
											else if (value < 636448356000000000)
											{
												return new DateTime(636448356000000000, DateTimeKind.Utc);
											}
											else if (value < 636575364000000000)
											{
												return new DateTime(636575364000000000, DateTimeKind.Utc);
											}
											else if (value < 636762852000000000)
											{
												return new DateTime(636762852000000000, DateTimeKind.Utc);
											}
											else
											{
												return new DateTime(636895908000000000, DateTimeKind.Utc);
											}
										}
										else
										{
											// Split at 638474436000000000. Example:
											// 637800000000000000 fails five tests and returns
											// 637839396000000000, where UtcToLocal's 7200 s rises
											// to 10800.
											if (value < 638474436000000000)
											{
												if (value < 637077348000000000)
												{
													return new DateTime(637077348000000000, DateTimeKind.Utc);
												}
												else if (value < 637210404000000000)
												{
													return new DateTime(637210404000000000, DateTimeKind.Utc);
												}
												else if (value < 637391844000000000)
												{
													return new DateTime(637391844000000000, DateTimeKind.Utc);
												}
												else if (value < 637524900000000000)
												{
													return new DateTime(637524900000000000, DateTimeKind.Utc);
												}
												else if (value < 637712388000000000)
												{
													return new DateTime(637712388000000000, DateTimeKind.Utc);
												}
												else if (value < 637839396000000000)
												{
													return new DateTime(637839396000000000, DateTimeKind.Utc);
												}
												else if (value < 638026884000000000)
												{
													return new DateTime(638026884000000000, DateTimeKind.Utc);
												}
												else if (value < 638153892000000000)
												{
													return new DateTime(638153892000000000, DateTimeKind.Utc);
												}
												else if (value < 638341380000000000)
												{
													return new DateTime(638341380000000000, DateTimeKind.Utc);
												}
												else
												{
													return new DateTime(638474436000000000, DateTimeKind.Utc);
												}
											}
											else
											{
												// Split at 640046916000000000.
												if (value < 640046916000000000)
												{
													if (value < 638655876000000000)
													{
														return new DateTime(638655876000000000, DateTimeKind.Utc);
													}
													else if (value < 638788932000000000)
													{
														return new DateTime(638788932000000000, DateTimeKind.Utc);
													}
													else if (value < 638970372000000000)
													{
														return new DateTime(638970372000000000, DateTimeKind.Utc);
													}
													else if (value < 639103428000000000)
													{
														return new DateTime(639103428000000000, DateTimeKind.Utc);
													}
													else if (value < 639284868000000000)
													{
														return new DateTime(639284868000000000, DateTimeKind.Utc);
													}
													else if (value < 639417924000000000)
													{
														return new DateTime(639417924000000000, DateTimeKind.Utc);
													}
													else if (value < 639605412000000000)
													{
														return new DateTime(639605412000000000, DateTimeKind.Utc);
													}
													else if (value < 639732420000000000)
													{
														return new DateTime(639732420000000000, DateTimeKind.Utc);
													}
													else if (value < 639919908000000000)
													{
														return new DateTime(639919908000000000, DateTimeKind.Utc);
													}
													else
													{
														return new DateTime(640046916000000000, DateTimeKind.Utc);
													}
												}
												else
												{
													// Split at 641625444000000000.
													if (value < 641625444000000000)
													{
														if (value < 640234404000000000)
														{
															return new DateTime(640234404000000000, DateTimeKind.Utc);
														}
														else if (value < 640367460000000000)
														{
															return new DateTime(640367460000000000, DateTimeKind.Utc);
														}
														else if (value < 640548900000000000)
														{
															return new DateTime(640548900000000000, DateTimeKind.Utc);
														}
														else if (value < 640681956000000000)
														{
															return new DateTime(640681956000000000, DateTimeKind.Utc);
														}
														else if (value < 640863396000000000)
														{
															return new DateTime(640863396000000000, DateTimeKind.Utc);
														}
														else if (value < 640996452000000000)
														{
															return new DateTime(640996452000000000, DateTimeKind.Utc);
														}
														else if (value < 641183940000000000)
														{
															return new DateTime(641183940000000000, DateTimeKind.Utc);
														}
														else if (value < 641310948000000000)
														{
															return new DateTime(641310948000000000, DateTimeKind.Utc);
														}
														else if (value < 641498436000000000)
														{
															return new DateTime(641498436000000000, DateTimeKind.Utc);
														}
														else
														{
															return new DateTime(641625444000000000, DateTimeKind.Utc);
														}
													}
													else
													{
														// Last group: seven tested boundaries up to
														// 642756420000000000, then a fixed fallback.
														if (value < 641812932000000000)
														{
															return new DateTime(641812932000000000, DateTimeKind.Utc);
														}
														else if (value < 641939940000000000)
														{
															return new DateTime(641939940000000000, DateTimeKind.Utc);
														}
														else if (value < 642127428000000000)
														{
															return new DateTime(642127428000000000, DateTimeKind.Utc);
														}
														else if (value < 642260484000000000)
														{
															return new DateTime(642260484000000000, DateTimeKind.Utc);
														}
														else if (value < 642441924000000000)
														{
															return new DateTime(642441924000000000, DateTimeKind.Utc);
														}
														else if (value < 642574980000000000)
														{
															return new DateTime(642574980000000000, DateTimeKind.Utc);
														}
														else if (value < 642756420000000000)
														{
															return new DateTime(642756420000000000, DateTimeKind.Utc);
														}
														else
														{
															// Every input from 642756420000000000 on, including
															// inputs later than this value, gets this fixed
															// 642815064000000000. It is the last UTC threshold
															// entry, 6216818400 s, after the 58064688000 s
															// shift. UtcToLocal adds 7200 s on both sides of it.
															return new DateTime(642815064000000000, DateTimeKind.Utc);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		#endregion

		#region ITimeZoneThresholdInfoProvider Interface Implementation

		/// <summary>
		/// Gets the list of UTC time zone thresholds for this time zone.
		/// </summary>
		/// <returns>The list of time zone thresholds.</returns>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// Lazy-Load thresholds
			if (_utcThresholds == null)
			{
				// The unlocked null test lets every call after the first return without taking the
				// lock. The second test, inside the lock, stops threads that queued while the
				// first one was building from building again. Each lazy member has its own lock
				// object, so building this list never waits on the locks of the other two.
				lock (_lockUtcObj)
				{
					if (_utcThresholds == null)
					{
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}
			// Every call after the first returns the same collection object for this instance;
			// another Converter172 instance builds and holds its own.
			return _utcThresholds;
		}

		/// <summary>Initializes the UTC thresholds</summary>
		/// <returns>A read-only collection of thresholds.</returns>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			// Builds the UTC history as a list in ascending order. Each entry pairs one labelled
			// offset in seconds with a seconds value. That value plus 58064688000, times
			// TicksPerSecond, is the UTC tick boundary up to which UtcToLocal adds that offset, so
			// an entry marks where its offset ends. The method is static and rebuilds the list on
			// every call; GetUtcThresholds is the member that caches it.
			var thresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			// A new offsets list is made for every entry, so no two thresholds are handed the same
			// list object.
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(6076, "LMT"));
			// First entry: 1230761924 + 58064688000 = 59295449924 s, or 592954499240000000 ticks,
			// the boundary below which UtcToLocal adds 6076 s. The label "LMT" therefore names the
			// span that ends here.
			threshold = new TimeZoneThreshold(1230761924, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5040, "WMT"));
			// 2398372560 s gives 604630605600000000 ticks, the end of the 5040 s span labelled
			// "WMT". Entries are added in the same ascending order as UtcToLocal's boundaries.
			threshold = new TimeZoneThreshold(2398372560, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5736, "KMT"));
			// The 5736 s "KMT" span ends at 2485808664 s, where the offset falls by 2136 s to the
			// 3600 s of the next entry.
			threshold = new TimeZoneThreshold(2485808664, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2509657200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(2517343200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// 3142710000 s maps to 612073980000000000 ticks, the end of the 3600 s "CET" span
			// before the rise to 10800.
			threshold = new TimeZoneThreshold(3142710000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// The 10800 s "MSK-3" span ends at 3170782800 s, which is UtcToLocal's
			// 612354708000000000.
			threshold = new TimeZoneThreshold(3170782800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// Here "CEST" at 7200 s and "CET" at 3600 s take turns, ending with the "CEST" entry
			// at 3268764000 s, or 613334520000000000 ticks.
			threshold = new TimeZoneThreshold(3213651600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3226352400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3242682000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3258406800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3268764000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// From this entry to 4725558000 s the labels "MSK-3" at 10800 s and "MSD-4" at 14400 s
			// take turns. Each entry maps to one boundary of UtcToLocal's 10800/14400 stretch;
			// this one maps to 624905172000000000.
			threshold = new TimeZoneThreshold(4425829200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			// 4441636800 + 58064688000 = 62506324800 s, or 625063248000000000 ticks, the first
			// instant at which 14400 s gives way to 10800.
			threshold = new TimeZoneThreshold(4441636800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4457365200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4473172800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4488901200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4504708800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4520523600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4536255600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4551980400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4567705200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4583430000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4599154800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4614879600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4630604400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4646329200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4662054000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4677778800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4693503600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4709228400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			// Last "MSD-4" entry, 4725558000 s, or UtcToLocal's 627902460000000000; no 14400 s
			// span follows it.
			threshold = new TimeZoneThreshold(4725558000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// "MSK-3" to 4741282800 s and then "EEST-3" to 4757011200 s are both 10800 s, so only
			// the label changes at 4741282800 s. UtcToLocal splits two +10800 branches there, and
			// GetNextDSTChange leaves that instant out.
			threshold = new TimeZoneThreshold(4741282800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4757011200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// From here "EET-2" at 7200 s and "EEST-3" at 10800 s take turns, with one run of 7200
			// s entries and a "CET" span breaking the pattern further on.
			threshold = new TimeZoneThreshold(4772736000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4788460800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4804185600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4819910400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4835635200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4851360000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4867084800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4882809600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4899139200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			// 4917283200 s is 629819712000000000 ticks. The "EEST-3" span ending here is 18144000
			// s long, against 15724800 s for the one ending at 4851360000 s.
			threshold = new TimeZoneThreshold(4917283200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4930588800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4948732800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// "EET-2" runs to 4954514400 s, then another "EET-2" to 4962042000 s, then "CEST" to
			// 4980186000 s. These three 7200 s spans in a row match UtcToLocal's three +7200
			// branches split at 630192024000000000 and 630267300000000000.
			threshold = new TimeZoneThreshold(4954514400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4962042000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4980186000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// The only "CET" 3600 s entry after 3258406800 s. Its end, 4993491600 s, is
			// UtcToLocal's 630581796000000000.
			threshold = new TimeZoneThreshold(4993491600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// "CEST" to 5012240400 s and then two "EET-2" entries to 5112280800 s and 5119894800
			// s, all 7200 s. The next change of offset comes at 5119894800 s, or
			// 631845828000000000 ticks.
			threshold = new TimeZoneThreshold(5012240400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5112280800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5119894800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			// From 5138038800 s to the end, the entries are "EEST-3" at 10800 s and "EET-2" at
			// 7200 s in turn, matching UtcToLocal's alternating blocks.
			threshold = new TimeZoneThreshold(5138038800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5151344400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5170093200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5182794000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5201542800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5214243600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5232992400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5245693200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5264442000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5277747600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5295891600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5309197200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5327341200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5340646800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5359395600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5372096400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5390845200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5403546000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5422294800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5435600400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5453744400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5467050000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5485194000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5498499600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5516643600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5529949200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5548698000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// 5561398800 + 58064688000 = 63626086800 s, or 636260868000000000 ticks, the bound of
			// UtcToLocal's +7200 branch in the block split at 637712388000000000.
			threshold = new TimeZoneThreshold(5561398800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5580147600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5592848400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5611597200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5624902800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5643046800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5656352400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5674496400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5687802000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5706550800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5719251600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5738000400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5750701200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5769450000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5782755600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5800899600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5814205200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5832349200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5845654800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5863798800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5877104400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5895853200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5908554000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5927302800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5940003600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5958752400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5972058000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5990202000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// 6003507600 s is 640681956000000000 ticks, which GetNextDSTChange returns as the rise
			// from 7200 to 10800 s.
			threshold = new TimeZoneThreshold(6003507600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6021651600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6034957200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6053706000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6066406800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6085155600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6097856400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6116605200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6129306000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6148054800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6161360400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6179504400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6192810000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			// Last 10800 s entry: 6210954000 s is 642756420000000000 ticks, the last instant at
			// which UtcToLocal's offset changes, from 10800 to 7200 s.
			threshold = new TimeZoneThreshold(6210954000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// Final entry, 6216818400 s or 642815064000000000 ticks, the fixed result
			// GetNextDSTChange gives for every input from 642756420000000000 on. UtcToLocal has no
			// boundary at this instant and keeps adding 7200 s beyond it.
			threshold = new TimeZoneThreshold(6216818400, offsets);
			thresholds.Add(threshold);

			// ReadOnlyCollection wraps the list instead of copying it. Nothing else refers to the
			// list once this method returns, so the returned collection cannot be changed through
			// it.
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		/// <summary>Gets a list of time zone thresholds.</summary>
		/// <returns>A list of time zone thresholds in local time.</returns>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			// Lazy-Load thresholds
			if (_localThresholds == null)
			{
				// Same two-step null test as GetUtcThresholds but with its own lock object, so
				// different threads can build the local and UTC lists at the same time.
				lock (_lockLocalObj)
				{
					if (_localThresholds == null)
					{
						_localThresholds = InitializeLocalThresholds();
					}
				}
			}
			// Returns one shared collection per instance after the first call.
			return _localThresholds;
		}

		/// <summary>Initializes the local thresholds</summary>
		/// <returns>A read-only collection of thresholds.</returns>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			// Builds the local-clock history. Entry values are local readings, each a UTC entry
			// plus an offset, and after the same 58064688000 s shift they equal LocalToUtc's
			// boundaries. An entry with two offsets marks the span just before its value, in which
			// readings occur twice. Its first listed offset is the larger one, in force before the
			// drop, and LocalToUtc subtracts that one there. Where the offset rises, the
			// single-offset entry for the old offset runs on to the later reading, through the
			// skipped readings.
			var thresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(6076, "LMT"));
			// 1230766964 is 1230761924 + 5040, the later local reading of the first UTC change. No
			// two-offset entry follows, so the stretch up to 1230761924 + 6076 s, which is read
			// twice on the clock, is covered by the single "WMT" entry.
			threshold = new TimeZoneThreshold(1230766964, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5040, "WMT"));
			// 2398378296 is 2398372560 + 5736. At the rise from 5040 to 5736 s the "WMT" span runs
			// to the later reading, so the readings skipped by that rise are labelled "WMT", just
			// as LocalToUtc's 5040 s branch treats them.
			threshold = new TimeZoneThreshold(2398378296, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5736, "KMT"));
			threshold = new TimeZoneThreshold(2485812264, offsets);
			// "KMT" alone up to 2485812264, which is 2485808664 + 3600, the lower reading of the
			// 2136 s drop.
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5736, "KMT"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Two-offset entry ending at 2485814400 (2485808664 + 5736) for the 2136 s read twice.
			// "KMT" comes first, matching the 5736 s that LocalToUtc subtracts there; 2485814400 s
			// equals 605505024000000000 ticks.
			threshold = new TimeZoneThreshold(2485814400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// "CET" up to 2509664400, which is 2509657200 + 7200, running through the hour skipped
			// when 7200 s begins.
			threshold = new TimeZoneThreshold(2509664400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(2517346800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// The hour read twice around the drop at 2517343200 s runs from 2517346800 to
			// 2517350400, with "EET-2" at 7200 s listed first.
			threshold = new TimeZoneThreshold(2517350400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// "CET" up to 3142720800, which is 3142710000 + 10800, running through the two hours
			// skipped by the rise to 10800 s.
			threshold = new TimeZoneThreshold(3142720800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(3170790000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// Two-offset entry for 3170790000 up to 3170793600, the hour read twice after the drop
			// from "MSK-3" at 10800 s to "CEST" at 7200 s at 3170782800 s.
			threshold = new TimeZoneThreshold(3170793600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3213655200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3213658800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3226359600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3242685600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3242689200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3258414000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// "CEST" up to 3268774800, which is 3268764000 + 10800, again running through the
			// readings skipped by a rise.
			threshold = new TimeZoneThreshold(3268774800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// "MSK-3" up to 4425843600, which is 4425829200 + 14400, the later reading of the rise
			// to 14400 s. From here on, every drop gets a single-offset entry followed by a
			// two-offset one.
			threshold = new TimeZoneThreshold(4425843600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4441647600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// 4441651200 + 58064688000 = 62506339200 s, or 625063392000000000 ticks, which is
			// LocalToUtc's split value. The hour before it is read twice, and LocalToUtc subtracts
			// 14400 s for it.
			threshold = new TimeZoneThreshold(4441651200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4457379600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4473183600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4473187200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4488915600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4504719600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4504723200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4520538000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4536266400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4536270000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4551994800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4567716000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4567719600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4583444400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4599165600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4599169200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4614894000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4630615200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4630618800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4646343600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4662064800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4662068400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4677793200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4693514400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4693518000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4709242800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4725568800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4725572400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4741293600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			// "EEST-3" up to 4757018400, which is 4757011200 + 7200, where the hour repeated after
			// the drop to 7200 s starts.
			threshold = new TimeZoneThreshold(4757018400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// Ends at 4757022000, which is 4757011200 + 10800, the top of that repeated hour, with
			// "EEST-3" listed first.
			threshold = new TimeZoneThreshold(4757022000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// "EET-2" up to 4772746800, which is 4772736000 + 10800, running through the hour
			// skipped by the next rise.
			threshold = new TimeZoneThreshold(4772746800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4788468000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4788471600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4804196400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4819917600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4819921200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4835646000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4851367200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4851370800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4867095600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4882816800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4882820400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4899150000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4917290400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4917294000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4930599600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4948740000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4948743600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// "EET-2" entries at 4954521600 and 4962049200, each being its UTC value plus 7200 s.
			// Because the offset is unchanged, neither has a two-offset companion, and LocalToUtc
			// subtracts 7200 s on both sides of them.
			threshold = new TimeZoneThreshold(4954521600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4962049200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4980189600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// "CEST" up to 4980189600 (4980186000 + 3600), then this two-offset entry to
			// 4980193200 for the hour read twice after the drop to "CET".
			threshold = new TimeZoneThreshold(4980193200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// "CET" up to 4993498800, which is 4993491600 + 7200, running through the hour skipped
			// on the return to 7200 s.
			threshold = new TimeZoneThreshold(4993498800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5012247600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// "CEST" to 5012247600 and "EET-2" to 5112288000 are both their UTC values plus 7200
			// s, since the offset stays 7200 across them.
			threshold = new TimeZoneThreshold(5112288000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// "EET-2" to 5119905600 is 5119894800 plus 10800 s, because 10800 s starts at that UTC
			// instant and the skipped hour stays with "EET-2".
			threshold = new TimeZoneThreshold(5119905600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5138046000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// 5138049600 + 58064688000 = 63202737600 s, or 632027376000000000 ticks, the bound of
			// LocalToUtc's copy branch for the hour read twice after 632027268000000000 UTC.
			threshold = new TimeZoneThreshold(5138049600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5151355200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5170100400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5170104000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5182804800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5201550000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5201553600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5214254400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5232999600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5233003200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5245704000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5264449200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5264452800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5277758400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5295898800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5295902400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5309208000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5327348400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5327352000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5340657600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5359402800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5359406400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5372107200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5390852400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5390856000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5403556800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5422302000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5422305600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5435611200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5453751600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5453755200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5467060800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5485201200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5485204800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5498510400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5516650800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5516654400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5529960000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5548705200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5548708800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5561409600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5580154800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5580158400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5592859200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5611604400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5611608000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5624913600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5643054000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5643057600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5656363200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5674503600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5674507200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5687812800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5706558000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5706561600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5719262400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5738007600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5738011200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5750712000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5769457200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5769460800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5782766400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5800906800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5800910400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5814216000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5832356400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5832360000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5845665600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5863806000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5863809600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5877115200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5895860400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5895864000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5908564800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5927310000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5927313600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5940014400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5958759600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5958763200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5972068800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5990209200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5990212800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6003518400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6021658800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6021662400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6034968000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6053713200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6053716800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6066417600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6085162800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6085166400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6097867200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6116612400, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6116616000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6129316800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6148062000, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6148065600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6161371200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6179511600, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6179515200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6192820800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6210961200, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6210964800, offsets);
			thresholds.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// Last local entry, 6216825600, which is 6216818400 + 7200, or 642815136000000000
			// ticks. LocalToUtc has no boundary there and keeps subtracting 7200 s.
			threshold = new TimeZoneThreshold(6216825600, offsets);
			thresholds.Add(threshold);

			// Same wrapping as the UTC list. The local and UTC collections are separate objects
			// even where their entries carry equal offsets.
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		/// <summary>
		/// Gets the TimeZoneThresholdInfo for accessing the provider.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				// Lazy-Load Threshold info object
				if (_infoObj == null)
				{
					// Built on first read under its own lock object, with the same two-step null
					// test as the threshold lists. The constructor receives this converter itself,
					// not its lists.
					lock (_lockInfoObj)
					{
						if (_infoObj == null)
						{
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}
				// Every later read for this instance returns the same object.
				return _infoObj;
			}
		}

		#endregion
	}
}
