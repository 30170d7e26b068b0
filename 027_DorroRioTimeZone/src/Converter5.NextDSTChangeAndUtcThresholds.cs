/*
 * Answers next-change queries by walking a hard-coded comparison tree over UTC tick counts, and
 * hands out a lazily built list of UTC thresholds. GetNextDSTChange first brings its argument to
 * UTC. It then compares the raw ticks against ascending constants and, for inputs inside the
 * table's range, returns the first constant strictly greater than the input as a UTC DateTime. It
 * does not read the cached threshold list, because its constants live in the branches themselves.
 * GetUtcThresholds fills _utcThresholds on its first call under _lockUtcObj and returns the same
 * cached list on every later call.
 */
namespace DorroRio.TimeZone
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides an object that converts between different time zones.
	/// </summary>
	/// <remarks>
	/// Core time zone conversion routines.
	/// </remarks>
	internal sealed partial class Converter5 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		#region ITimeConverter Members
	
		/// <summary>
		/// Gets the DST Change time corresponding to the given UTC time.
		/// </summary>
		/// <param name="current">The UTC time.</param>
		/// <returns>Gets the next DST change time.</returns>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Explicitly implemented interface members can only be reached through the interface
			// type, hence the cast. Any Kind other than Utc goes through LocalToUtc, and that
			// includes Unspecified. A UTC moment labelled Unspecified is therefore passed through
			// LocalToUtc as well, so callers holding UTC values should mark them Utc.
			if(current.Kind != DateTimeKind.Utc)
				current = ((ITimeConverter)this).LocalToUtc(current);

			// From here on only the raw tick count is compared and Kind plays no part, which is
			// why the normalization above has to come first. Every branch below returns a new
			// DateTime built from a constant with Kind set to Utc, whatever Kind the caller
			// passed.
			long utcTicks = current.Ticks;
			#region Auto-generated code
			// All comparisons are strict less-than, so an input exactly equal to a constant moves
			// past it. For example, utcTicks = 605023200000000000 fails the test at that value and
			// comes back as 605204604000000000. This first test splits the table at
			// 621455616000000000, which is also the last value returned on the left side.
			if (utcTicks < 621455616000000000L) {
				// Within each half, guard tests like this one are checked one after another, and
				// each bounds a block of roughly ten constants. A guard's value equals the final
				// return of its block, so the block's answers do not exceed the guard, and the
				// next block starts just above it.
				if (utcTicks < 606311424000000000L) {
					// Every tick count below 594179496000000000, down to zero, gets this first
					// constant, so inputs earlier than the table still receive an answer.
					if (utcTicks < 594179496000000000L) {
						return new DateTime(594179496000000000L, DateTimeKind.Utc);
					} else {
						// Once a test fails, the input is known to be at or above that constant,
						// so each later test only narrows the range from below. Trace utcTicks =
						// 605100000000000000: it fails here at 605023200000000000, passes the next
						// test and returns 605204604000000000.
						if (utcTicks < 605023200000000000L) {
							return new DateTime(605023200000000000L, DateTimeKind.Utc);
						} else {
							if (utcTicks < 605204604000000000L) {
								return new DateTime(605204604000000000L, DateTimeKind.Utc);
							} else {
								if (utcTicks < 605337696000000000L) {
									return new DateTime(605337696000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 605519100000000000L) {
										return new DateTime(605519100000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 605718720000000000L) {
											return new DateTime(605718720000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 605839644000000000L) {
												return new DateTime(605839644000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 605966688000000000L) {
													return new DateTime(605966688000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 606154140000000000L) {
														return new DateTime(606154140000000000L, DateTimeKind.Utc);
													} else {
														// Reached only for ticks from 606154140000000000 up
														// to just below 606311424000000000, the guard of
														// this block, so it returns the guard value itself.
														return new DateTime(606311424000000000L, DateTimeKind.Utc);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				} else {
					// Inputs at or above 606311424000000000 continue here. The guards on this side
					// run 607883904000000000, 609462432000000000, 611040960000000000 and onward,
					// and each is tested only after the previous one failed. A late input
					// therefore passes every earlier guard before its own block is searched.
					if (utcTicks < 607883904000000000L) {
						// The first leaf of each block covers the whole gap from the previous
						// guard up to its own constant. Here that gap is ticks 606311424000000000
						// through 606438395999999999, and all of it maps to 606438396000000000.
						if (utcTicks < 606438396000000000L) {
							return new DateTime(606438396000000000L, DateTimeKind.Utc);
						} else {
							if (utcTicks < 606625920000000000L) {
								return new DateTime(606625920000000000L, DateTimeKind.Utc);
							} else {
								if (utcTicks < 606758940000000000L) {
									return new DateTime(606758940000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 606940416000000000L) {
										return new DateTime(606940416000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 607073436000000000L) {
											return new DateTime(607073436000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 607254912000000000L) {
												return new DateTime(607254912000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 607387932000000000L) {
													return new DateTime(607387932000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 607569408000000000L) {
														return new DateTime(607569408000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 607702428000000000L) {
															return new DateTime(607702428000000000L, DateTimeKind.Utc);
														} else {
															// Returns this block's guard value for ticks from
															// 607702428000000000 up to just below
															// 607883904000000000.
															return new DateTime(607883904000000000L, DateTimeKind.Utc);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					} else {
						// Ticks from 607883904000000000 up to just below 609462432000000000
						// resolve in this block. An input of exactly 607883904000000000 fails the
						// previous guard, passes this one and returns 608016924000000000 from the
						// first leaf below.
						if (utcTicks < 609462432000000000L) {
							if (utcTicks < 608016924000000000L) {
								return new DateTime(608016924000000000L, DateTimeKind.Utc);
							} else {
								if (utcTicks < 608204448000000000L) {
									return new DateTime(608204448000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 608337468000000000L) {
										return new DateTime(608337468000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 608518944000000000L) {
											return new DateTime(608518944000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 608651964000000000L) {
												return new DateTime(608651964000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 608833440000000000L) {
													return new DateTime(608833440000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 608966460000000000L) {
														return new DateTime(608966460000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 609147936000000000L) {
															return new DateTime(609147936000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 609280956000000000L) {
																return new DateTime(609280956000000000L, DateTimeKind.Utc);
															} else {
																return new DateTime(609462432000000000L, DateTimeKind.Utc);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						} else {
							// Trace utcTicks = 610800000000000000: it passes the top test, fails
							// the guards at 606311424000000000, 607883904000000000 and
							// 609462432000000000, and passes this one. It then fails at
							// 609595452000000000 through 610678080000000000 and returns
							// 610901820000000000.
							if (utcTicks < 611040960000000000L) {
								if (utcTicks < 609595452000000000L) {
									return new DateTime(609595452000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 609782976000000000L) {
										return new DateTime(609782976000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 609909948000000000L) {
											return new DateTime(609909948000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 610097472000000000L) {
												return new DateTime(610097472000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 610230492000000000L) {
													return new DateTime(610230492000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 610411968000000000L) {
														return new DateTime(610411968000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 610544988000000000L) {
															return new DateTime(610544988000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 610678080000000000L) {
																return new DateTime(610678080000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 610901820000000000L) {
																	return new DateTime(610901820000000000L, DateTimeKind.Utc);
																} else {
																	return new DateTime(611040960000000000L, DateTimeKind.Utc);
																}
															}
														}
													}
												}
											}
										}
									}
								}
							} else {
								// Trace utcTicks = 612000000000000000: it fails the earlier guards
								// and passes this one. It then fails every leaf up to
								// 611990496000000000, passes at 612123516000000000 and returns
								// that value.
								if (utcTicks < 612553824000000000L) {
									if (utcTicks < 611173980000000000L) {
										return new DateTime(611173980000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 611355456000000000L) {
											return new DateTime(611355456000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 611488476000000000L) {
												return new DateTime(611488476000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 611676000000000000L) {
													return new DateTime(611676000000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 611802972000000000L) {
														return new DateTime(611802972000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 611990496000000000L) {
															return new DateTime(611990496000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 612123516000000000L) {
																return new DateTime(612123516000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 612304992000000000L) {
																	return new DateTime(612304992000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 612438012000000000L) {
																		return new DateTime(612438012000000000L, DateTimeKind.Utc);
																	} else {
																		return new DateTime(612553824000000000L, DateTimeKind.Utc);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								} else {
									// Ticks from 612553824000000000 up to just below
									// 615147552000000000 are handled in this block.
									if (utcTicks < 615147552000000000L) {
										// This first leaf spans from 612553824000000000 to just
										// below 613702044000000000, a wider range than its
										// neighbouring leaves, so every tick in that span maps to
										// 613702044000000000.
										if (utcTicks < 613702044000000000L) {
											return new DateTime(613702044000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 613883520000000000L) {
												return new DateTime(613883520000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 614016540000000000L) {
													return new DateTime(614016540000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 614198016000000000L) {
														return new DateTime(614198016000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 614331036000000000L) {
															return new DateTime(614331036000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 614512512000000000L) {
																return new DateTime(614512512000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 614645532000000000L) {
																	return new DateTime(614645532000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 614827008000000000L) {
																		return new DateTime(614827008000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 614960028000000000L) {
																			return new DateTime(614960028000000000L, DateTimeKind.Utc);
																		} else {
																			return new DateTime(615147552000000000L, DateTimeKind.Utc);
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									} else {
										// Guard at 616720032000000000. Inputs between
										// 615147552000000000 and this value resolve in the block
										// directly under it.
										if (utcTicks < 616720032000000000L) {
											if (utcTicks < 615274524000000000L) {
												return new DateTime(615274524000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 615462048000000000L) {
													return new DateTime(615462048000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 615595068000000000L) {
														return new DateTime(615595068000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 615776544000000000L) {
															return new DateTime(615776544000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 615909564000000000L) {
																return new DateTime(615909564000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 616091040000000000L) {
																	return new DateTime(616091040000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 616224060000000000L) {
																		return new DateTime(616224060000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 616405536000000000L) {
																			return new DateTime(616405536000000000L, DateTimeKind.Utc);
																		} else {
																			if (utcTicks < 616538556000000000L) {
																				return new DateTime(616538556000000000L, DateTimeKind.Utc);
																			} else {
																				return new DateTime(616720032000000000L, DateTimeKind.Utc);
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										} else {
											// Trace utcTicks = 617100000000000000: it fails the
											// leaves at 616883292000000000 and 617040576000000000,
											// passes at 617197788000000000 and returns that value.
											if (utcTicks < 618298560000000000L) {
												if (utcTicks < 616883292000000000L) {
													return new DateTime(616883292000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 617040576000000000L) {
														return new DateTime(617040576000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 617197788000000000L) {
															return new DateTime(617197788000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 617355072000000000L) {
																return new DateTime(617355072000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 617512284000000000L) {
																	return new DateTime(617512284000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 617669568000000000L) {
																		return new DateTime(617669568000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 617826780000000000L) {
																			return new DateTime(617826780000000000L, DateTimeKind.Utc);
																		} else {
																			if (utcTicks < 617984064000000000L) {
																				return new DateTime(617984064000000000L, DateTimeKind.Utc);
																			} else {
																				if (utcTicks < 618141276000000000L) {
																					return new DateTime(618141276000000000L, DateTimeKind.Utc);
																				} else {
																					return new DateTime(618298560000000000L, DateTimeKind.Utc);
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											} else {
												// Guard at 619877088000000000. Inputs from
												// 618298560000000000 up to this value resolve in the
												// block under it, and anything higher drops to the
												// final left-hand block.
												if (utcTicks < 619877088000000000L) {
													if (utcTicks < 618461820000000000L) {
														return new DateTime(618461820000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 618619104000000000L) {
															return new DateTime(618619104000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 618776316000000000L) {
																return new DateTime(618776316000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 618933600000000000L) {
																	return new DateTime(618933600000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 619090812000000000L) {
																		return new DateTime(619090812000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 619248096000000000L) {
																			return new DateTime(619248096000000000L, DateTimeKind.Utc);
																		} else {
																			if (utcTicks < 619405308000000000L) {
																				return new DateTime(619405308000000000L, DateTimeKind.Utc);
																			} else {
																				if (utcTicks < 619562592000000000L) {
																					return new DateTime(619562592000000000L, DateTimeKind.Utc);
																				} else {
																					if (utcTicks < 619719804000000000L) {
																						return new DateTime(619719804000000000L, DateTimeKind.Utc);
																					} else {
																						return new DateTime(619877088000000000L, DateTimeKind.Utc);
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												} else {
													// Last block of the left half. It has no guard of
													// its own because the top-level test at
													// 621455616000000000 already bounds it, and its
													// final return equals that top-level value.
													if (utcTicks < 620040348000000000L) {
														return new DateTime(620040348000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 620191584000000000L) {
															return new DateTime(620191584000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 620354844000000000L) {
																return new DateTime(620354844000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 620512128000000000L) {
																	return new DateTime(620512128000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 620669340000000000L) {
																		return new DateTime(620669340000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 620826624000000000L) {
																			return new DateTime(620826624000000000L, DateTimeKind.Utc);
																		} else {
																			if (utcTicks < 620983836000000000L) {
																				return new DateTime(620983836000000000L, DateTimeKind.Utc);
																			} else {
																				if (utcTicks < 621141120000000000L) {
																					return new DateTime(621141120000000000L, DateTimeKind.Utc);
																				} else {
																					if (utcTicks < 621298332000000000L) {
																						return new DateTime(621298332000000000L, DateTimeKind.Utc);
																					} else {
																						return new DateTime(621455616000000000L, DateTimeKind.Utc);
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
							}
						}
					}
				}
			} else {
				// Right half, for inputs at or above 621455616000000000. It mirrors the left side,
				// with its own split at 637192512000000000, which is also the final return of the
				// block that ends just before the else branch below.
				if (utcTicks < 637192512000000000L) {
					if (utcTicks < 622979712000000000L) {
						// An input of exactly 621455616000000000 lands here and returns
						// 621612828000000000, in line with the strict comparisons elsewhere.
						if (utcTicks < 621612828000000000L) {
							return new DateTime(621612828000000000L, DateTimeKind.Utc);
						} else {
							if (utcTicks < 621770112000000000L) {
								return new DateTime(621770112000000000L, DateTimeKind.Utc);
							} else {
								if (utcTicks < 621933372000000000L) {
									return new DateTime(621933372000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 622090656000000000L) {
										return new DateTime(622090656000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 622247868000000000L) {
											return new DateTime(622247868000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 622405152000000000L) {
												return new DateTime(622405152000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 622562364000000000L) {
													return new DateTime(622562364000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 622622880000000000L) {
														return new DateTime(622622880000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 622876860000000000L) {
															return new DateTime(622876860000000000L, DateTimeKind.Utc);
														} else {
															return new DateTime(622979712000000000L, DateTimeKind.Utc);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					} else {
						// Trace utcTicks = 623600000000000000: it fails the guard at
						// 622979712000000000 and passes this one. It then fails at
						// 623191356000000000, 623348640000000000 and 623511900000000000, passes at
						// 623663136000000000 and returns that value.
						if (utcTicks < 624612672000000000L) {
							if (utcTicks < 623191356000000000L) {
								return new DateTime(623191356000000000L, DateTimeKind.Utc);
							} else {
								if (utcTicks < 623348640000000000L) {
									return new DateTime(623348640000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 623511900000000000L) {
										return new DateTime(623511900000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 623663136000000000L) {
											return new DateTime(623663136000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 623826396000000000L) {
												return new DateTime(623826396000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 623983680000000000L) {
													return new DateTime(623983680000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 624140892000000000L) {
														return new DateTime(624140892000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 624298176000000000L) {
															return new DateTime(624298176000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 624455388000000000L) {
																return new DateTime(624455388000000000L, DateTimeKind.Utc);
															} else {
																return new DateTime(624612672000000000L, DateTimeKind.Utc);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						} else {
							// Guard at 626191200000000000. Ticks from 624612672000000000 up to
							// just below it resolve in the block under it.
							if (utcTicks < 626191200000000000L) {
								if (utcTicks < 624769884000000000L) {
									return new DateTime(624769884000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 624927168000000000L) {
										return new DateTime(624927168000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 625084380000000000L) {
											return new DateTime(625084380000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 625241664000000000L) {
												return new DateTime(625241664000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 625404924000000000L) {
													return new DateTime(625404924000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 625556160000000000L) {
														return new DateTime(625556160000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 625719420000000000L) {
															return new DateTime(625719420000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 625876704000000000L) {
																return new DateTime(625876704000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 626033916000000000L) {
																	return new DateTime(626033916000000000L, DateTimeKind.Utc);
																} else {
																	return new DateTime(626191200000000000L, DateTimeKind.Utc);
																}
															}
														}
													}
												}
											}
										}
									}
								}
							} else {
								// Trace utcTicks = 627000000000000000: it fails every leaf up to
								// 626977404000000000, passes at 627116544000000000 and returns
								// that value.
								if (utcTicks < 627745536000000000L) {
									if (utcTicks < 626348412000000000L) {
										return new DateTime(626348412000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 626505696000000000L) {
											return new DateTime(626505696000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 626662908000000000L) {
												return new DateTime(626662908000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 626802048000000000L) {
													return new DateTime(626802048000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 626977404000000000L) {
														return new DateTime(626977404000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 627116544000000000L) {
															return new DateTime(627116544000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 627297948000000000L) {
																return new DateTime(627297948000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 627431040000000000L) {
																	return new DateTime(627431040000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 627612444000000000L) {
																		return new DateTime(627612444000000000L, DateTimeKind.Utc);
																	} else {
																		return new DateTime(627745536000000000L, DateTimeKind.Utc);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								} else {
									// Guards at 629324064000000000, 630902592000000000 and
									// 632481120000000000 follow one another. An input above all
									// three passes each of them before its block is searched,
									// because the guards are chained rather than nested.
									if (utcTicks < 629324064000000000L) {
										if (utcTicks < 627926940000000000L) {
											return new DateTime(627926940000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 628066080000000000L) {
												return new DateTime(628066080000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 628241436000000000L) {
													return new DateTime(628241436000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 628380576000000000L) {
														return new DateTime(628380576000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 628555932000000000L) {
															return new DateTime(628555932000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 628695072000000000L) {
																return new DateTime(628695072000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 628876476000000000L) {
																	return new DateTime(628876476000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 629009568000000000L) {
																		return new DateTime(629009568000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 629190972000000000L) {
																			return new DateTime(629190972000000000L, DateTimeKind.Utc);
																		} else {
																			return new DateTime(629324064000000000L, DateTimeKind.Utc);
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									} else {
										if (utcTicks < 630902592000000000L) {
											if (utcTicks < 629505468000000000L) {
												return new DateTime(629505468000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 629644608000000000L) {
													return new DateTime(629644608000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 629819964000000000L) {
														return new DateTime(629819964000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 629959104000000000L) {
															return new DateTime(629959104000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 630134460000000000L) {
																return new DateTime(630134460000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 630273600000000000L) {
																	return new DateTime(630273600000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 630448956000000000L) {
																		return new DateTime(630448956000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 630588096000000000L) {
																			return new DateTime(630588096000000000L, DateTimeKind.Utc);
																		} else {
																			if (utcTicks < 630769500000000000L) {
																				return new DateTime(630769500000000000L, DateTimeKind.Utc);
																			} else {
																				return new DateTime(630902592000000000L, DateTimeKind.Utc);
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										} else {
											if (utcTicks < 632481120000000000L) {
												if (utcTicks < 631083996000000000L) {
													return new DateTime(631083996000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 631217088000000000L) {
														return new DateTime(631217088000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 631398492000000000L) {
															return new DateTime(631398492000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 631537632000000000L) {
																return new DateTime(631537632000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 631712988000000000L) {
																	return new DateTime(631712988000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 631852128000000000L) {
																		return new DateTime(631852128000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 632027484000000000L) {
																			return new DateTime(632027484000000000L, DateTimeKind.Utc);
																		} else {
																			if (utcTicks < 632166624000000000L) {
																				return new DateTime(632166624000000000L, DateTimeKind.Utc);
																			} else {
																				if (utcTicks < 632348028000000000L) {
																					return new DateTime(632348028000000000L, DateTimeKind.Utc);
																				} else {
																					return new DateTime(632481120000000000L, DateTimeKind.Utc);
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											} else {
												// Trace utcTicks = 633500000000000000: it fails the
												// guards from 622979712000000000 through
												// 632481120000000000 and passes this one. It then
												// fails the leaves through 633406464000000000,
												// passes at 633612060000000000 and returns that
												// value.
												if (utcTicks < 634041504000000000L) {
													if (utcTicks < 632662524000000000L) {
														return new DateTime(632662524000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 632795616000000000L) {
															return new DateTime(632795616000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 632977020000000000L) {
																return new DateTime(632977020000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 633091968000000000L) {
																	return new DateTime(633091968000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 633297564000000000L) {
																		return new DateTime(633297564000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 633406464000000000L) {
																			return new DateTime(633406464000000000L, DateTimeKind.Utc);
																		} else {
																			if (utcTicks < 633612060000000000L) {
																				return new DateTime(633612060000000000L, DateTimeKind.Utc);
																			} else {
																				if (utcTicks < 633720960000000000L) {
																					return new DateTime(633720960000000000L, DateTimeKind.Utc);
																				} else {
																					if (utcTicks < 633926556000000000L) {
																						return new DateTime(633926556000000000L, DateTimeKind.Utc);
																					} else {
																						return new DateTime(634041504000000000L, DateTimeKind.Utc);
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												} else {
													// Guard at 635613984000000000. Inputs between
													// 634041504000000000 and this value resolve in the
													// block under it.
													if (utcTicks < 635613984000000000L) {
														if (utcTicks < 634247100000000000L) {
															return new DateTime(634247100000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 634356000000000000L) {
																return new DateTime(634356000000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 634561596000000000L) {
																	return new DateTime(634561596000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 634670496000000000L) {
																		return new DateTime(634670496000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 634876092000000000L) {
																			return new DateTime(634876092000000000L, DateTimeKind.Utc);
																		} else {
																			if (utcTicks < 634984992000000000L) {
																				return new DateTime(634984992000000000L, DateTimeKind.Utc);
																			} else {
																				if (utcTicks < 635190588000000000L) {
																					return new DateTime(635190588000000000L, DateTimeKind.Utc);
																				} else {
																					if (utcTicks < 635299488000000000L) {
																						return new DateTime(635299488000000000L, DateTimeKind.Utc);
																					} else {
																						if (utcTicks < 635505084000000000L) {
																							return new DateTime(635505084000000000L, DateTimeKind.Utc);
																						} else {
																							return new DateTime(635613984000000000L, DateTimeKind.Utc);
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													} else {
														// Last block below 637192512000000000. It needs no
														// guard because the split above already caps it, and
														// its final return equals that split value.
														if (utcTicks < 635819580000000000L) {
															return new DateTime(635819580000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 635934528000000000L) {
																return new DateTime(635934528000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 636140124000000000L) {
																	return new DateTime(636140124000000000L, DateTimeKind.Utc);
																} else {
																	if (utcTicks < 636249024000000000L) {
																		return new DateTime(636249024000000000L, DateTimeKind.Utc);
																	} else {
																		if (utcTicks < 636454620000000000L) {
																			return new DateTime(636454620000000000L, DateTimeKind.Utc);
																		} else {
																			if (utcTicks < 636563520000000000L) {
																				return new DateTime(636563520000000000L, DateTimeKind.Utc);
																			} else {
																				if (utcTicks < 636769116000000000L) {
																					return new DateTime(636769116000000000L, DateTimeKind.Utc);
																				} else {
																					if (utcTicks < 636878016000000000L) {
																						return new DateTime(636878016000000000L, DateTimeKind.Utc);
																					} else {
																						if (utcTicks < 637083612000000000L) {
																							return new DateTime(637083612000000000L, DateTimeKind.Utc);
																						} else {
																							return new DateTime(637192512000000000L, DateTimeKind.Utc);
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
								}
							}
						}
					}
				} else {
					// Inputs at or above 637192512000000000. The guards 638771040000000000,
					// 640349568000000000 and 641928096000000000 divide this tail into blocks.
					if (utcTicks < 638771040000000000L) {
						if (utcTicks < 637398108000000000L) {
							return new DateTime(637398108000000000L, DateTimeKind.Utc);
						} else {
							if (utcTicks < 637513056000000000L) {
								return new DateTime(637513056000000000L, DateTimeKind.Utc);
							} else {
								if (utcTicks < 637718652000000000L) {
									return new DateTime(637718652000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 637827552000000000L) {
										return new DateTime(637827552000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 638033148000000000L) {
											return new DateTime(638033148000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 638142048000000000L) {
												return new DateTime(638142048000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 638347644000000000L) {
													return new DateTime(638347644000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 638456544000000000L) {
														return new DateTime(638456544000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 638662140000000000L) {
															return new DateTime(638662140000000000L, DateTimeKind.Utc);
														} else {
															return new DateTime(638771040000000000L, DateTimeKind.Utc);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					} else {
						// Trace utcTicks = 640000000000000000: it fails the guard at
						// 638771040000000000 and passes this one. It then fails the leaves through
						// 639926172000000000, passes at 640035072000000000 and returns that value.
						if (utcTicks < 640349568000000000L) {
							if (utcTicks < 638976636000000000L) {
								return new DateTime(638976636000000000L, DateTimeKind.Utc);
							} else {
								if (utcTicks < 639085536000000000L) {
									return new DateTime(639085536000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 639291132000000000L) {
										return new DateTime(639291132000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 639406080000000000L) {
											return new DateTime(639406080000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 639611676000000000L) {
												return new DateTime(639611676000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 639720576000000000L) {
													return new DateTime(639720576000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 639926172000000000L) {
														return new DateTime(639926172000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 640035072000000000L) {
															return new DateTime(640035072000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 640240668000000000L) {
																return new DateTime(640240668000000000L, DateTimeKind.Utc);
															} else {
																return new DateTime(640349568000000000L, DateTimeKind.Utc);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						} else {
							// Inputs at or above 640349568000000000 land here. The value
							// 641928096000000000 separates the regular block below from the
							// shorter final run.
							if (utcTicks < 641928096000000000L) {
								if (utcTicks < 640555164000000000L) {
									return new DateTime(640555164000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 640664064000000000L) {
										return new DateTime(640664064000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 640869660000000000L) {
											return new DateTime(640869660000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 640984608000000000L) {
												return new DateTime(640984608000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 641190204000000000L) {
													return new DateTime(641190204000000000L, DateTimeKind.Utc);
												} else {
													if (utcTicks < 641299104000000000L) {
														return new DateTime(641299104000000000L, DateTimeKind.Utc);
													} else {
														if (utcTicks < 641504700000000000L) {
															return new DateTime(641504700000000000L, DateTimeKind.Utc);
														} else {
															if (utcTicks < 641613600000000000L) {
																return new DateTime(641613600000000000L, DateTimeKind.Utc);
															} else {
																if (utcTicks < 641819196000000000L) {
																	return new DateTime(641819196000000000L, DateTimeKind.Utc);
																} else {
																	return new DateTime(641928096000000000L, DateTimeKind.Utc);
																}
															}
														}
													}
												}
											}
										}
									}
								}
							} else {
								// The final run holds fewer constants than the other blocks and
								// ends in an unconditional return rather than a guarded one.
								if (utcTicks < 642133692000000000L) {
									return new DateTime(642133692000000000L, DateTimeKind.Utc);
								} else {
									if (utcTicks < 642242592000000000L) {
										return new DateTime(642242592000000000L, DateTimeKind.Utc);
									} else {
										if (utcTicks < 642448188000000000L) {
											return new DateTime(642448188000000000L, DateTimeKind.Utc);
										} else {
											if (utcTicks < 642557088000000000L) {
												return new DateTime(642557088000000000L, DateTimeKind.Utc);
											} else {
												if (utcTicks < 642762684000000000L) {
													return new DateTime(642762684000000000L, DateTimeKind.Utc);
												} else {
													// Every tick count at or above 642762684000000000,
													// with no upper limit, comes back as
													// 642815352000000000. That value is not tested by
													// any comparison in the tree.
													return new DateTime(642815352000000000L, DateTimeKind.Utc);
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
		}
		#endregion

		#region TzInfo Providers

		/// <summary>A lock for initializing the data buffers in this class.</summary>

		/// <summary>A list of Utc thresholds (transition dates).</summary>

		/// <summary>Gets a readonly list of Utc thresholds.</summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// The unlocked check lets every call after initialization return the cached list
			// without taking the lock.
			if (_utcThresholds == null)
			{
				// Serializes first-time initialization, so concurrent first callers do not each
				// build a list.
				lock (_lockUtcObj)
				{
					// Checked again under the lock because another thread may have filled the
					// field while this one waited. Without this second check,
					// InitializeUtcThresholds could run twice and the first result would be
					// replaced.
					if (_utcThresholds == null)
					{
						// As long as InitializeUtcThresholds returns a non-null list, it runs once
						// and the field is not written again. A null result would make the next
						// caller run it again.
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}
			// All callers receive the same cached list object, so it is state shared across every
			// caller of this method.
			return _utcThresholds;
		}
		#endregion
	}
}
