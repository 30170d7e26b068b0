using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

// disable warning CS1591 for no xml docs
#pragma warning disable 1591

namespace DorroRio.TimeZone
{
	internal sealed class Converter155: ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		private readonly object _lockUtcObj = new object();
		private readonly object _lockLocalObj = new object();
		private readonly object _lockInfoObj = new object();
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		private TimeZoneThresholdInfo _infoObj;

		public string TimeZoneId { get { return "155"; } }
		public string TimeZoneName { get { return "Europe/Helsinki"; } }

		#region ITimeConverter

		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			long ticks = utc.Ticks;

			// The following is a performance optimization to cut down on the number of
			// comparison operations that typically need to be done before arriving at
			// the corresponding change. Conceptually, this code is a binary tree
			// equivalent of a linear sequence of comparisons against each change.
			if (ticks < 625531716000000000L) {
				if (ticks < 592453380110000000L) {
					return new DateTime(ticks + 59890000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 605996580110000000L) {
					return new DateTime(ticks + 59890000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 612599256000000000L) {
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 612758232000000000L) {
					return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 624902688000000000L) {
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 625059936000000000L) {
					return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 625217184000000000L) {
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 625374432000000000L) {
					return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
			} else {
				if (ticks < 627110244000000000L) {
					if (ticks < 625688964000000000L) {
						return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 625846212000000000L) {
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626009508000000000L) {
						return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626166756000000000L) {
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626324004000000000L) {
						return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626481252000000000L) {
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626638500000000000L) {
						return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626795748000000000L) {
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626952996000000000L) {
						return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				} else {
					if (ticks < 628688772000000000L) {
						if (ticks < 627267492000000000L) {
							return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
						}
						if (ticks < 627424740000000000L) {
							return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
						}
						if (ticks < 627581988000000000L) {
							return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
						}
						if (ticks < 627739236000000000L) {
							return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
						}
						if (ticks < 627902532000000000L) {
							return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
						}
						if (ticks < 628059780000000000L) {
							return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
						}
						if (ticks < 628217028000000000L) {
							return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
						}
						if (ticks < 628374276000000000L) {
							return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
						}
						if (ticks < 628531524000000000L) {
							return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
						}
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					} else {
						if (ticks < 630267300000000000L) {
							if (ticks < 628846020000000000L) {
								return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
							}
							if (ticks < 629003268000000000L) {
								return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
							}
							if (ticks < 629160516000000000L) {
								return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
							}
							if (ticks < 629317764000000000L) {
								return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
							}
							if (ticks < 629475012000000000L) {
								return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
							}
							if (ticks < 629638308000000000L) {
								return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
							}
							if (ticks < 629819748000000000L) {
								return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
							}
							if (ticks < 629952804000000000L) {
								return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
							}
							if (ticks < 630134244000000000L) {
								return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
							}
							return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
						} else {
							if (ticks < 631845828000000000L) {
								if (ticks < 630448740000000000L) {
									return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
								}
								if (ticks < 630581796000000000L) {
									return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
								}
								if (ticks < 630769284000000000L) {
									return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
								}
								if (ticks < 630896292000000000L) {
									return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
								}
								if (ticks < 631083780000000000L) {
									return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
								}
								if (ticks < 631210788000000000L) {
									return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
								}
								if (ticks < 631398276000000000L) {
									return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
								}
								if (ticks < 631531332000000000L) {
									return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
								}
								if (ticks < 631712772000000000L) {
									return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
								}
								return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
							} else {
								if (ticks < 633424356000000000L) {
									if (ticks < 632027268000000000L) {
										return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
									}
									if (ticks < 632160324000000000L) {
										return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
									}
									if (ticks < 632347812000000000L) {
										return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
									}
									if (ticks < 632474820000000000L) {
										return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
									}
									if (ticks < 632662308000000000L) {
										return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
									}
									if (ticks < 632789316000000000L) {
										return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
									}
									if (ticks < 632976804000000000L) {
										return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
									}
									if (ticks < 633103812000000000L) {
										return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
									}
									if (ticks < 633291300000000000L) {
										return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
									}
									return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
								} else {
									if (ticks < 635002884000000000L) {
										if (ticks < 633605796000000000L) {
											return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
										}
										if (ticks < 633738852000000000L) {
											return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
										}
										if (ticks < 633920292000000000L) {
											return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
										}
										if (ticks < 634053348000000000L) {
											return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
										}
										if (ticks < 634240836000000000L) {
											return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
										}
										if (ticks < 634367844000000000L) {
											return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
										}
										if (ticks < 634555332000000000L) {
											return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
										}
										if (ticks < 634682340000000000L) {
											return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
										}
										if (ticks < 634869828000000000L) {
											return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
										}
										return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
									} else {
										if (ticks < 636575364000000000L) {
											if (ticks < 635184324000000000L) {
												return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
											}
											if (ticks < 635317380000000000L) {
												return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
											}
											if (ticks < 635498820000000000L) {
												return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
											}
											if (ticks < 635631876000000000L) {
												return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
											}
											if (ticks < 635813316000000000L) {
												return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
											}
											if (ticks < 635946372000000000L) {
												return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
											}
											if (ticks < 636133860000000000L) {
												return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
											}
											if (ticks < 636260868000000000L) {
												return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
											}
											if (ticks < 636448356000000000L) {
												return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
											}
											return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
										} else {
											if (ticks < 638153892000000000L) {
												if (ticks < 636762852000000000L) {
													return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
												}
												if (ticks < 636895908000000000L) {
													return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
												}
												if (ticks < 637077348000000000L) {
													return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
												}
												if (ticks < 637210404000000000L) {
													return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
												}
												if (ticks < 637391844000000000L) {
													return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
												}
												if (ticks < 637524900000000000L) {
													return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
												}
												if (ticks < 637712388000000000L) {
													return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
												}
												if (ticks < 637839396000000000L) {
													return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
												}
												if (ticks < 638026884000000000L) {
													return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
												}
												return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
											} else {
												if (ticks < 639732420000000000L) {
													if (ticks < 638341380000000000L) {
														return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
													}
													if (ticks < 638474436000000000L) {
														return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
													}
													if (ticks < 638655876000000000L) {
														return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
													}
													if (ticks < 638788932000000000L) {
														return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
													}
													if (ticks < 638970372000000000L) {
														return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
													}
													if (ticks < 639103428000000000L) {
														return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
													}
													if (ticks < 639284868000000000L) {
														return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
													}
													if (ticks < 639417924000000000L) {
														return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
													}
													if (ticks < 639605412000000000L) {
														return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
													}
													return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
												} else {
													if (ticks < 641310948000000000L) {
														if (ticks < 639919908000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 640046916000000000L) {
															return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 640234404000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 640367460000000000L) {
															return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 640548900000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 640681956000000000L) {
															return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 640863396000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 640996452000000000L) {
															return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 641183940000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
													} else {
														if (ticks < 641498436000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 641625444000000000L) {
															return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 641812932000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 641939940000000000L) {
															return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 642127428000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 642260484000000000L) {
															return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 642441924000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 642574980000000000L) {
															return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
														}
														if (ticks < 642756420000000000L) {
															return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
														}
														return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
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
		
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			long ticks = local.Ticks;

			// The following is a performance optimization to cut down on the number of
			// comparison operations that typically need to be done before arriving at
			// the corresponding change. Conceptually, this code is a binary tree
			// equivalent of a linear sequence of comparisons against each change.
			if (ticks < 634682448000000000L) {
				if (ticks < 625374504000000000L) {
					if (ticks < 592453440000000000L) {
						return new DateTime(Math.Max(ticks - 59890000000L, 0L), DateTimeKind.Utc);
					}
					if (ticks < 605996652110000000L) {
						return new DateTime(ticks - 59890000000L, DateTimeKind.Utc);
					}
					if (ticks < 612599364000000000L) {
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 612758304000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 612758340000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 624902796000000000L) {
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 625060008000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 625060044000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 625217292000000000L) {
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
				} else {
					if (ticks < 626324076000000000L) {
						if (ticks < 625374540000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 625458240000000000L) {
							return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
						}
						if (ticks < 625531824000000000L) {
							return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
						}
						if (ticks < 625689036000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 625689072000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 625846320000000000L) {
							return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
						}
						if (ticks < 626009580000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 626009616000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 626166864000000000L) {
							return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
						}
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					} else {
						if (ticks < 627267600000000000L) {
							if (ticks < 626324112000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 626481360000000000L) {
								return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
							}
							if (ticks < 626638572000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 626638608000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 626795856000000000L) {
								return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
							}
							if (ticks < 626953068000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 626953104000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 627110352000000000L) {
								return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
							}
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						} else {
							if (ticks < 628374384000000000L) {
								if (ticks < 627424848000000000L) {
									return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
								}
								if (ticks < 627582060000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 627582096000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 627739344000000000L) {
									return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
								}
								if (ticks < 627902604000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 627902640000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 628059888000000000L) {
									return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
								}
								if (ticks < 628217100000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 628217136000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
							} else {
								if (ticks < 629475084000000000L) {
									if (ticks < 628531596000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 628531632000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 628688880000000000L) {
										return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
									}
									if (ticks < 628846092000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 628846128000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 629003376000000000L) {
										return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
									}
									if (ticks < 629160588000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 629160624000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 629317872000000000L) {
										return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
									}
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								} else {
									if (ticks < 630448848000000000L) {
										if (ticks < 629475120000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 629638416000000000L) {
											return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
										}
										if (ticks < 629819820000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 629819856000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 629952912000000000L) {
											return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
										}
										if (ticks < 630134316000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 630134352000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 630267408000000000L) {
											return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
										}
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									} else {
										if (ticks < 631531440000000000L) {
											if (ticks < 630581904000000000L) {
												return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
											}
											if (ticks < 630769356000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 630769392000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 630896400000000000L) {
												return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
											}
											if (ticks < 631083852000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 631083888000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 631210896000000000L) {
												return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
											}
											if (ticks < 631398348000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 631398384000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
										} else {
											if (ticks < 632662380000000000L) {
												if (ticks < 631712844000000000L) {
													return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
												}
												if (ticks < 631712880000000000L) {
													return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
												}
												if (ticks < 631845936000000000L) {
													return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
												}
												if (ticks < 632027340000000000L) {
													return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
												}
												if (ticks < 632027376000000000L) {
													return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
												}
												if (ticks < 632160432000000000L) {
													return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
												}
												if (ticks < 632347884000000000L) {
													return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
												}
												if (ticks < 632347920000000000L) {
													return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
												}
												if (ticks < 632474928000000000L) {
													return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
												}
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											} else {
												if (ticks < 633605904000000000L) {
													if (ticks < 632662416000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 632789424000000000L) {
														return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
													}
													if (ticks < 632976876000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 632976912000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 633103920000000000L) {
														return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
													}
													if (ticks < 633291372000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 633291408000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 633424464000000000L) {
														return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
													}
													return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
												} else {
													if (ticks < 633738960000000000L) {
														return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
													}
													if (ticks < 633920364000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 633920400000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 634053456000000000L) {
														return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
													}
													if (ticks < 634240908000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 634240944000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 634367952000000000L) {
														return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
													}
													if (ticks < 634555404000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													if (ticks < 634555440000000000L) {
														return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
													}
													return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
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
				if (ticks < 635813388000000000L) {
					if (ticks < 634869900000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 634869936000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 635002992000000000L) {
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 635184396000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 635184432000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 635317488000000000L) {
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 635498892000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 635498928000000000L) {
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					}
					if (ticks < 635631984000000000L) {
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
				} else {
					if (ticks < 636762960000000000L) {
						if (ticks < 635813424000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 635946480000000000L) {
							return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
						}
						if (ticks < 636133932000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 636133968000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 636260976000000000L) {
							return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
						}
						if (ticks < 636448428000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 636448464000000000L) {
							return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
						}
						if (ticks < 636575472000000000L) {
							return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
						}
						return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
					} else {
						if (ticks < 637839504000000000L) {
							if (ticks < 636896016000000000L) {
								return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
							}
							if (ticks < 637077420000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 637077456000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 637210512000000000L) {
								return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
							}
							if (ticks < 637391916000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 637391952000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 637525008000000000L) {
								return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
							}
							if (ticks < 637712460000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							if (ticks < 637712496000000000L) {
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							}
							return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
						} else {
							if (ticks < 638970444000000000L) {
								if (ticks < 638026956000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 638026992000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 638154000000000000L) {
									return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
								}
								if (ticks < 638341452000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 638341488000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 638474544000000000L) {
									return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
								}
								if (ticks < 638655948000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 638655984000000000L) {
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								}
								if (ticks < 638789040000000000L) {
									return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
								}
								return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
							} else {
								if (ticks < 639920016000000000L) {
									if (ticks < 638970480000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 639103536000000000L) {
										return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
									}
									if (ticks < 639284940000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 639284976000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 639418032000000000L) {
										return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
									}
									if (ticks < 639605484000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 639605520000000000L) {
										return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
									}
									if (ticks < 639732528000000000L) {
										return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
									}
									return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
								} else {
									if (ticks < 640996560000000000L) {
										if (ticks < 640047024000000000L) {
											return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
										}
										if (ticks < 640234476000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 640234512000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 640367568000000000L) {
											return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
										}
										if (ticks < 640548972000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 640549008000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 640682064000000000L) {
											return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
										}
										if (ticks < 640863468000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										if (ticks < 640863504000000000L) {
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										}
										return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
									} else {
										if (ticks < 642127500000000000L) {
											if (ticks < 641184012000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 641184048000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 641311056000000000L) {
												return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
											}
											if (ticks < 641498508000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 641498544000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 641625552000000000L) {
												return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
											}
											if (ticks < 641813004000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 641813040000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 641940048000000000L) {
												return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
											}
											return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
										} else {
											if (ticks < 642127536000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 642260592000000000L) {
												return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
											}
											if (ticks < 642441996000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 642442032000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 642575088000000000L) {
												return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
											}
											if (ticks < 642756492000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											if (ticks < 642756528000000000L) {
												return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
											}
											return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			if (current.Kind != DateTimeKind.Utc)
				current = ((ITimeConverter) this).LocalToUtc(current);

			long ticks = current.Ticks;

			// The following is a performance optimization to cut down on the number of
			// comparison operations that typically need to be done before arriving at
			// the corresponding change. Conceptually, this code is a binary tree
			// equivalent of a linear sequence of comparisons against each change.
			if (ticks < 625846212000000000L) {
				if (ticks < 605996580110000000L) {
					return new DateTime(605996580110000000L, DateTimeKind.Utc);
				}
				if (ticks < 612599256000000000L) {
					return new DateTime(612599256000000000L, DateTimeKind.Utc);
				}
				if (ticks < 612758232000000000L) {
					return new DateTime(612758232000000000L, DateTimeKind.Utc);
				}
				if (ticks < 624902688000000000L) {
					return new DateTime(624902688000000000L, DateTimeKind.Utc);
				}
				if (ticks < 625059936000000000L) {
					return new DateTime(625059936000000000L, DateTimeKind.Utc);
				}
				if (ticks < 625217184000000000L) {
					return new DateTime(625217184000000000L, DateTimeKind.Utc);
				}
				if (ticks < 625374432000000000L) {
					return new DateTime(625374432000000000L, DateTimeKind.Utc);
				}
				if (ticks < 625531716000000000L) {
					return new DateTime(625531716000000000L, DateTimeKind.Utc);
				}
				if (ticks < 625688964000000000L) {
					return new DateTime(625688964000000000L, DateTimeKind.Utc);
				}
				return new DateTime(625846212000000000L, DateTimeKind.Utc);
			} else {
				if (ticks < 627424740000000000L) {
					if (ticks < 626009508000000000L) {
						return new DateTime(626009508000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626166756000000000L) {
						return new DateTime(626166756000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626324004000000000L) {
						return new DateTime(626324004000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626481252000000000L) {
						return new DateTime(626481252000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626638500000000000L) {
						return new DateTime(626638500000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626795748000000000L) {
						return new DateTime(626795748000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626952996000000000L) {
						return new DateTime(626952996000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627110244000000000L) {
						return new DateTime(627110244000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627267492000000000L) {
						return new DateTime(627267492000000000L, DateTimeKind.Utc);
					}
					return new DateTime(627424740000000000L, DateTimeKind.Utc);
				} else {
					if (ticks < 629003268000000000L) {
						if (ticks < 627581988000000000L) {
							return new DateTime(627581988000000000L, DateTimeKind.Utc);
						}
						if (ticks < 627739236000000000L) {
							return new DateTime(627739236000000000L, DateTimeKind.Utc);
						}
						if (ticks < 627902532000000000L) {
							return new DateTime(627902532000000000L, DateTimeKind.Utc);
						}
						if (ticks < 628059780000000000L) {
							return new DateTime(628059780000000000L, DateTimeKind.Utc);
						}
						if (ticks < 628217028000000000L) {
							return new DateTime(628217028000000000L, DateTimeKind.Utc);
						}
						if (ticks < 628374276000000000L) {
							return new DateTime(628374276000000000L, DateTimeKind.Utc);
						}
						if (ticks < 628531524000000000L) {
							return new DateTime(628531524000000000L, DateTimeKind.Utc);
						}
						if (ticks < 628688772000000000L) {
							return new DateTime(628688772000000000L, DateTimeKind.Utc);
						}
						if (ticks < 628846020000000000L) {
							return new DateTime(628846020000000000L, DateTimeKind.Utc);
						}
						return new DateTime(629003268000000000L, DateTimeKind.Utc);
					} else {
						if (ticks < 630581796000000000L) {
							if (ticks < 629160516000000000L) {
								return new DateTime(629160516000000000L, DateTimeKind.Utc);
							}
							if (ticks < 629317764000000000L) {
								return new DateTime(629317764000000000L, DateTimeKind.Utc);
							}
							if (ticks < 629475012000000000L) {
								return new DateTime(629475012000000000L, DateTimeKind.Utc);
							}
							if (ticks < 629638308000000000L) {
								return new DateTime(629638308000000000L, DateTimeKind.Utc);
							}
							if (ticks < 629819748000000000L) {
								return new DateTime(629819748000000000L, DateTimeKind.Utc);
							}
							if (ticks < 629952804000000000L) {
								return new DateTime(629952804000000000L, DateTimeKind.Utc);
							}
							if (ticks < 630134244000000000L) {
								return new DateTime(630134244000000000L, DateTimeKind.Utc);
							}
							if (ticks < 630267300000000000L) {
								return new DateTime(630267300000000000L, DateTimeKind.Utc);
							}
							if (ticks < 630448740000000000L) {
								return new DateTime(630448740000000000L, DateTimeKind.Utc);
							}
							return new DateTime(630581796000000000L, DateTimeKind.Utc);
						} else {
							if (ticks < 632160324000000000L) {
								if (ticks < 630769284000000000L) {
									return new DateTime(630769284000000000L, DateTimeKind.Utc);
								}
								if (ticks < 630896292000000000L) {
									return new DateTime(630896292000000000L, DateTimeKind.Utc);
								}
								if (ticks < 631083780000000000L) {
									return new DateTime(631083780000000000L, DateTimeKind.Utc);
								}
								if (ticks < 631210788000000000L) {
									return new DateTime(631210788000000000L, DateTimeKind.Utc);
								}
								if (ticks < 631398276000000000L) {
									return new DateTime(631398276000000000L, DateTimeKind.Utc);
								}
								if (ticks < 631531332000000000L) {
									return new DateTime(631531332000000000L, DateTimeKind.Utc);
								}
								if (ticks < 631712772000000000L) {
									return new DateTime(631712772000000000L, DateTimeKind.Utc);
								}
								if (ticks < 631845828000000000L) {
									return new DateTime(631845828000000000L, DateTimeKind.Utc);
								}
								if (ticks < 632027268000000000L) {
									return new DateTime(632027268000000000L, DateTimeKind.Utc);
								}
								return new DateTime(632160324000000000L, DateTimeKind.Utc);
							} else {
								if (ticks < 633738852000000000L) {
									if (ticks < 632347812000000000L) {
										return new DateTime(632347812000000000L, DateTimeKind.Utc);
									}
									if (ticks < 632474820000000000L) {
										return new DateTime(632474820000000000L, DateTimeKind.Utc);
									}
									if (ticks < 632662308000000000L) {
										return new DateTime(632662308000000000L, DateTimeKind.Utc);
									}
									if (ticks < 632789316000000000L) {
										return new DateTime(632789316000000000L, DateTimeKind.Utc);
									}
									if (ticks < 632976804000000000L) {
										return new DateTime(632976804000000000L, DateTimeKind.Utc);
									}
									if (ticks < 633103812000000000L) {
										return new DateTime(633103812000000000L, DateTimeKind.Utc);
									}
									if (ticks < 633291300000000000L) {
										return new DateTime(633291300000000000L, DateTimeKind.Utc);
									}
									if (ticks < 633424356000000000L) {
										return new DateTime(633424356000000000L, DateTimeKind.Utc);
									}
									if (ticks < 633605796000000000L) {
										return new DateTime(633605796000000000L, DateTimeKind.Utc);
									}
									return new DateTime(633738852000000000L, DateTimeKind.Utc);
								} else {
									if (ticks < 635317380000000000L) {
										if (ticks < 633920292000000000L) {
											return new DateTime(633920292000000000L, DateTimeKind.Utc);
										}
										if (ticks < 634053348000000000L) {
											return new DateTime(634053348000000000L, DateTimeKind.Utc);
										}
										if (ticks < 634240836000000000L) {
											return new DateTime(634240836000000000L, DateTimeKind.Utc);
										}
										if (ticks < 634367844000000000L) {
											return new DateTime(634367844000000000L, DateTimeKind.Utc);
										}
										if (ticks < 634555332000000000L) {
											return new DateTime(634555332000000000L, DateTimeKind.Utc);
										}
										if (ticks < 634682340000000000L) {
											return new DateTime(634682340000000000L, DateTimeKind.Utc);
										}
										if (ticks < 634869828000000000L) {
											return new DateTime(634869828000000000L, DateTimeKind.Utc);
										}
										if (ticks < 635002884000000000L) {
											return new DateTime(635002884000000000L, DateTimeKind.Utc);
										}
										if (ticks < 635184324000000000L) {
											return new DateTime(635184324000000000L, DateTimeKind.Utc);
										}
										return new DateTime(635317380000000000L, DateTimeKind.Utc);
									} else {
										if (ticks < 636895908000000000L) {
											if (ticks < 635498820000000000L) {
												return new DateTime(635498820000000000L, DateTimeKind.Utc);
											}
											if (ticks < 635631876000000000L) {
												return new DateTime(635631876000000000L, DateTimeKind.Utc);
											}
											if (ticks < 635813316000000000L) {
												return new DateTime(635813316000000000L, DateTimeKind.Utc);
											}
											if (ticks < 635946372000000000L) {
												return new DateTime(635946372000000000L, DateTimeKind.Utc);
											}
											if (ticks < 636133860000000000L) {
												return new DateTime(636133860000000000L, DateTimeKind.Utc);
											}
											if (ticks < 636260868000000000L) {
												return new DateTime(636260868000000000L, DateTimeKind.Utc);
											}
											if (ticks < 636448356000000000L) {
												return new DateTime(636448356000000000L, DateTimeKind.Utc);
											}
											if (ticks < 636575364000000000L) {
												return new DateTime(636575364000000000L, DateTimeKind.Utc);
											}
											if (ticks < 636762852000000000L) {
												return new DateTime(636762852000000000L, DateTimeKind.Utc);
											}
											return new DateTime(636895908000000000L, DateTimeKind.Utc);
										} else {
											if (ticks < 638474436000000000L) {
												if (ticks < 637077348000000000L) {
													return new DateTime(637077348000000000L, DateTimeKind.Utc);
												}
												if (ticks < 637210404000000000L) {
													return new DateTime(637210404000000000L, DateTimeKind.Utc);
												}
												if (ticks < 637391844000000000L) {
													return new DateTime(637391844000000000L, DateTimeKind.Utc);
												}
												if (ticks < 637524900000000000L) {
													return new DateTime(637524900000000000L, DateTimeKind.Utc);
												}
												if (ticks < 637712388000000000L) {
													return new DateTime(637712388000000000L, DateTimeKind.Utc);
												}
												if (ticks < 637839396000000000L) {
													return new DateTime(637839396000000000L, DateTimeKind.Utc);
												}
												if (ticks < 638026884000000000L) {
													return new DateTime(638026884000000000L, DateTimeKind.Utc);
												}
												if (ticks < 638153892000000000L) {
													return new DateTime(638153892000000000L, DateTimeKind.Utc);
												}
												if (ticks < 638341380000000000L) {
													return new DateTime(638341380000000000L, DateTimeKind.Utc);
												}
												return new DateTime(638474436000000000L, DateTimeKind.Utc);
											} else {
												if (ticks < 640046916000000000L) {
													if (ticks < 638655876000000000L) {
														return new DateTime(638655876000000000L, DateTimeKind.Utc);
													}
													if (ticks < 638788932000000000L) {
														return new DateTime(638788932000000000L, DateTimeKind.Utc);
													}
													if (ticks < 638970372000000000L) {
														return new DateTime(638970372000000000L, DateTimeKind.Utc);
													}
													if (ticks < 639103428000000000L) {
														return new DateTime(639103428000000000L, DateTimeKind.Utc);
													}
													if (ticks < 639284868000000000L) {
														return new DateTime(639284868000000000L, DateTimeKind.Utc);
													}
													if (ticks < 639417924000000000L) {
														return new DateTime(639417924000000000L, DateTimeKind.Utc);
													}
													if (ticks < 639605412000000000L) {
														return new DateTime(639605412000000000L, DateTimeKind.Utc);
													}
													if (ticks < 639732420000000000L) {
														return new DateTime(639732420000000000L, DateTimeKind.Utc);
													}
													if (ticks < 639919908000000000L) {
														return new DateTime(639919908000000000L, DateTimeKind.Utc);
													}
													return new DateTime(640046916000000000L, DateTimeKind.Utc);
												} else {
													if (ticks < 641625444000000000L) {
														if (ticks < 640234404000000000L) {
															return new DateTime(640234404000000000L, DateTimeKind.Utc);
														}
														if (ticks < 640367460000000000L) {
															return new DateTime(640367460000000000L, DateTimeKind.Utc);
														}
														if (ticks < 640548900000000000L) {
															return new DateTime(640548900000000000L, DateTimeKind.Utc);
														}
														if (ticks < 640681956000000000L) {
															return new DateTime(640681956000000000L, DateTimeKind.Utc);
														}
														if (ticks < 640863396000000000L) {
															return new DateTime(640863396000000000L, DateTimeKind.Utc);
														}
														if (ticks < 640996452000000000L) {
															return new DateTime(640996452000000000L, DateTimeKind.Utc);
														}
														if (ticks < 641183940000000000L) {
															return new DateTime(641183940000000000L, DateTimeKind.Utc);
														}
														if (ticks < 641310948000000000L) {
															return new DateTime(641310948000000000L, DateTimeKind.Utc);
														}
														if (ticks < 641498436000000000L) {
															return new DateTime(641498436000000000L, DateTimeKind.Utc);
														}
														return new DateTime(641625444000000000L, DateTimeKind.Utc);
													} else {
														if (ticks < 641812932000000000L) {
															return new DateTime(641812932000000000L, DateTimeKind.Utc);
														}
														if (ticks < 641939940000000000L) {
															return new DateTime(641939940000000000L, DateTimeKind.Utc);
														}
														if (ticks < 642127428000000000L) {
															return new DateTime(642127428000000000L, DateTimeKind.Utc);
														}
														if (ticks < 642260484000000000L) {
															return new DateTime(642260484000000000L, DateTimeKind.Utc);
														}
														if (ticks < 642441924000000000L) {
															return new DateTime(642441924000000000L, DateTimeKind.Utc);
														}
														if (ticks < 642574980000000000L) {
															return new DateTime(642574980000000000L, DateTimeKind.Utc);
														}
														if (ticks < 642756420000000000L) {
															return new DateTime(642756420000000000L, DateTimeKind.Utc);
														}
														return new DateTime(642815064000000000L, DateTimeKind.Utc);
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

		#region ITimeZoneThresholdInfoProvider
		
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			if (_utcThresholds == null)
			{
				lock (_lockUtcObj)
				{
					if (_utcThresholds == null)
					{
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}
			return _utcThresholds;
		}

		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var thresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5989, "LMT"));
			threshold = new TimeZoneThreshold(1180650011L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5989, "HMT"));
			threshold = new TimeZoneThreshold(2534970011L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(3195237600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(3211135200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4425580800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4441305600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4457030400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4472755200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4481128800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4488483600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4504208400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4519933200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4536262800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4551987600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4567712400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4583437200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4599162000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4614886800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4630611600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4646336400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4662061200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4677786000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4693510800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4709235600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4725565200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4741290000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4757014800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4772739600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4788464400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4804189200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4819914000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4835638800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4851363600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4867088400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4882813200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4899142800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4917286800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4930592400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4948736400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4962042000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4980186000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4993491600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5012240400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5024941200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5043690000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5056390800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5075139600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5088445200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5106589200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5119894800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5138038800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5151344400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5170093200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5182794000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5201542800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5214243600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5232992400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5245693200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5264442000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5277747600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5295891600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5309197200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5327341200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5340646800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5359395600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5372096400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5390845200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5403546000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5422294800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5435600400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5453744400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5467050000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5485194000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5498499600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5516643600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5529949200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5548698000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5561398800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5580147600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5592848400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5611597200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5624902800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5643046800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5656352400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5674496400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5687802000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5706550800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5719251600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5738000400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5750701200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5769450000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5782755600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5800899600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5814205200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5832349200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5845654800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5863798800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5877104400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5895853200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5908554000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5927302800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5940003600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5958752400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5972058000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5990202000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6003507600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6021651600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6034957200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6053706000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6066406800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6085155600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6097856400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6116605200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6129306000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6148054800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6161360400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6179504400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6192810000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6210954000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6216818400L, offsets);
			thresholds.Add(threshold);
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}
		
		
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			if (_localThresholds == null)
			{
				lock (_lockLocalObj)
				{
					if (_localThresholds == null)
					{
						_localThresholds = InitializeLocalThresholds();
					}
				}
			}
			return _localThresholds;
		}

		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var thresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5989, "LMT"));
			threshold = new TimeZoneThreshold(1180656000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5989, "HMT"));
			threshold = new TimeZoneThreshold(2534977211L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(3195248400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(3211142400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(3211146000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4425591600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4441312800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4441316400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4457041200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4472762400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4472766000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4481136000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4488494400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4504215600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4504219200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4519944000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4536270000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4536273600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4551998400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4567719600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4567723200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4583448000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4599169200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4599172800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4614897600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4630618800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4630622400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4646347200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4662068400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4662072000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4677796800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4693518000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4693521600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4709246400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4725572400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4725576000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4741300800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4757022000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4757025600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4772750400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4788471600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4788475200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4804200000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4819921200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4819924800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4835649600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4851370800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4851374400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4867099200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4882820400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4882824000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4899153600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4917294000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4917297600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4930603200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4948743600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4948747200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4962052800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4980193200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4980196800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4993502400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5012247600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5012251200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5024952000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5043697200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5043700800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5056401600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5075146800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5075150400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5088456000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5106596400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5106600000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5119905600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5138046000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5138049600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5151355200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5170100400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5170104000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5182804800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5201550000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5201553600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5214254400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5232999600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5233003200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5245704000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5264449200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5264452800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5277758400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5295898800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5295902400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5309208000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5327348400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5327352000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5340657600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5359402800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5359406400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5372107200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5390852400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5390856000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5403556800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5422302000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5422305600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5435611200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5453751600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5453755200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5467060800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5485201200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5485204800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5498510400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5516650800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5516654400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5529960000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5548705200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5548708800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5561409600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5580154800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5580158400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5592859200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5611604400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5611608000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5624913600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5643054000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5643057600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5656363200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5674503600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5674507200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5687812800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5706558000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5706561600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5719262400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5738007600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5738011200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5750712000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5769457200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5769460800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5782766400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5800906800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5800910400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5814216000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5832356400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5832360000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5845665600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5863806000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5863809600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5877115200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5895860400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5895864000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5908564800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5927310000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5927313600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5940014400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5958759600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5958763200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5972068800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5990209200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5990212800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6003518400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6021658800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6021662400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6034968000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6053713200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6053716800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6066417600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6085162800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6085166400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6097867200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6116612400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6116616000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6129316800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6148062000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6148065600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6161371200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6179511600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6179515200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6192820800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(6210961200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6210964800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(6216825600L, offsets);
			thresholds.Add(threshold);
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}
		
		
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				if (_infoObj == null)
				{
					lock (_lockInfoObj)
					{
						if (_infoObj == null)
						{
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
#pragma warning restore 1591
