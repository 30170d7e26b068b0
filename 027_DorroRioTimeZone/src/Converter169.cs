namespace DorroRio.TimeZone {
    using System;
    using DorroRio;
    
    
    /// <summary>
    /// Time zone conversion for time zone 169
    /// </summary>
    internal sealed class Converter169 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        
        private System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        
        private System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        
        private TimeZoneThresholdInfo _infoObj;
        
        /// <summary>
        /// Initializes a new instance of the Converter169 class.
        /// </summary>
        public Converter169() {
        }
        
        /// <summary>
        /// The identifier of the time zone converter.
        /// </summary>
        public string TimeZoneId {
            get {
                return "169";
            }
        }
        
        /// <summary>
        /// The display name of the time zone being converted.
        /// </summary>
        public string TimeZoneName {
            get {
                return "Europe/Tallinn";
            }
        }
        
        /// <summary>
        /// Converts from UTC to local time.
        /// </summary>
        /// <remarks>
        /// Parameter: utc - DateTime, the time to convert to local time.  It is the caller's
        /// responsibility to ensure the DateTime to be converted has a Kind of Utc before
        /// calling this method.  This allows callers to pass in a DateTime (assumed to be Utc)
        /// while allocating only the amount of memory necessary to represent a DateTime.
        /// </remarks>
        /// <returns>Returns a newly-created DateTime representing the time in local time.</returns>
        System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc) {
            long t = utc.Ticks;
            if ((t < 612910404000000000L)) {
                if ((t < 592954500600000000L)) {
                    return new System.DateTime((t + 59400000000), System.DateTimeKind.Unspecified);
                }
                else {
                    if ((t < 604972740600000000L)) {
                        return new System.DateTime((t + 59400000000), System.DateTimeKind.Unspecified);
                    }
                    else {
                        if ((t < 605035908000000000L)) {
                            return new System.DateTime((t + 36000000000), System.DateTimeKind.Unspecified);
                        }
                        else {
                            if ((t < 605168964000000000L)) {
                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                            }
                            else {
                                if ((t < 605417724000000000L)) {
                                    return new System.DateTime((t + 36000000000), System.DateTimeKind.Unspecified);
                                }
                                else {
                                    if ((t < 605996580600000000L)) {
                                        return new System.DateTime((t + 59400000000), System.DateTimeKind.Unspecified);
                                    }
                                    else {
                                        if ((t < 612076536000000000L)) {
                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                        }
                                        else {
                                            if ((t < 612426420000000000L)) {
                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                            }
                                            else {
                                                if ((t < 612783396000000000L)) {
                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                }
                                                else {
                                                    return new System.DateTime((t + 36000000000), System.DateTimeKind.Unspecified);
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
            else {
                if ((t < 625852116000000000L)) {
                    if ((t < 613073700000000000L)) {
                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                    }
                    else {
                        if ((t < 613230948000000000L)) {
                            return new System.DateTime((t + 36000000000), System.DateTimeKind.Unspecified);
                        }
                        else {
                            if ((t < 613379448000000000L)) {
                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                            }
                            else {
                                if ((t < 624905172000000000L)) {
                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                }
                                else {
                                    if ((t < 625063248000000000L)) {
                                        return new System.DateTime((t + 144000000000), System.DateTimeKind.Unspecified);
                                    }
                                    else {
                                        if ((t < 625220532000000000L)) {
                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                        }
                                        else {
                                            if ((t < 625378608000000000L)) {
                                                return new System.DateTime((t + 144000000000), System.DateTimeKind.Unspecified);
                                            }
                                            else {
                                                if ((t < 625535892000000000L)) {
                                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                }
                                                else {
                                                    if ((t < 625693968000000000L)) {
                                                        return new System.DateTime((t + 144000000000), System.DateTimeKind.Unspecified);
                                                    }
                                                    else {
                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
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
                else {
                    if ((t < 627424668000000000L)) {
                        if ((t < 626009436000000000L)) {
                            return new System.DateTime((t + 144000000000), System.DateTimeKind.Unspecified);
                        }
                        else {
                            if ((t < 626166684000000000L)) {
                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                            }
                            else {
                                if ((t < 626323932000000000L)) {
                                    return new System.DateTime((t + 144000000000), System.DateTimeKind.Unspecified);
                                }
                                else {
                                    if ((t < 626481180000000000L)) {
                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                    }
                                    else {
                                        if ((t < 626638428000000000L)) {
                                            return new System.DateTime((t + 144000000000), System.DateTimeKind.Unspecified);
                                        }
                                        else {
                                            if ((t < 626795676000000000L)) {
                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                            }
                                            else {
                                                if ((t < 626952924000000000L)) {
                                                    return new System.DateTime((t + 144000000000), System.DateTimeKind.Unspecified);
                                                }
                                                else {
                                                    if ((t < 627110172000000000L)) {
                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                    }
                                                    else {
                                                        if ((t < 627267420000000000L)) {
                                                            return new System.DateTime((t + 144000000000), System.DateTimeKind.Unspecified);
                                                        }
                                                        else {
                                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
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
                    else {
                        if ((t < 629003232000000000L)) {
                            if ((t < 627581952000000000L)) {
                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                            }
                            else {
                                if ((t < 627739200000000000L)) {
                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                }
                                else {
                                    if ((t < 627902496000000000L)) {
                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                    }
                                    else {
                                        if ((t < 628059744000000000L)) {
                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                        }
                                        else {
                                            if ((t < 628216992000000000L)) {
                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                            }
                                            else {
                                                if ((t < 628374240000000000L)) {
                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                }
                                                else {
                                                    if ((t < 628531488000000000L)) {
                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                    }
                                                    else {
                                                        if ((t < 628688736000000000L)) {
                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                        }
                                                        else {
                                                            if ((t < 628845984000000000L)) {
                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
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
                        else {
                            if ((t < 630448740000000000L)) {
                                if ((t < 629160480000000000L)) {
                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                }
                                else {
                                    if ((t < 629317728000000000L)) {
                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                    }
                                    else {
                                        if ((t < 629474976000000000L)) {
                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                        }
                                        else {
                                            if ((t < 629638272000000000L)) {
                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                            }
                                            else {
                                                if ((t < 629819712000000000L)) {
                                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                }
                                                else {
                                                    if ((t < 629952768000000000L)) {
                                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                    }
                                                    else {
                                                        if ((t < 630134208000000000L)) {
                                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                        }
                                                        else {
                                                            if ((t < 630267264000000000L)) {
                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else {
                                if ((t < 632474820000000000L)) {
                                    if ((t < 630581796000000000L)) {
                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                    }
                                    else {
                                        if ((t < 630769284000000000L)) {
                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                        }
                                        else {
                                            if ((t < 631498392000000000L)) {
                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                            }
                                            else {
                                                if ((t < 631531332000000000L)) {
                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                }
                                                else {
                                                    if ((t < 631712772000000000L)) {
                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                    }
                                                    else {
                                                        if ((t < 631845828000000000L)) {
                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                        }
                                                        else {
                                                            if ((t < 632027268000000000L)) {
                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                if ((t < 632160324000000000L)) {
                                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                }
                                                                else {
                                                                    if ((t < 632347812000000000L)) {
                                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                    }
                                                                    else {
                                                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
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
                                else {
                                    if ((t < 634053348000000000L)) {
                                        if ((t < 632662308000000000L)) {
                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                        }
                                        else {
                                            if ((t < 632789316000000000L)) {
                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                            }
                                            else {
                                                if ((t < 632976804000000000L)) {
                                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                }
                                                else {
                                                    if ((t < 633103812000000000L)) {
                                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                    }
                                                    else {
                                                        if ((t < 633291300000000000L)) {
                                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                        }
                                                        else {
                                                            if ((t < 633424356000000000L)) {
                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                if ((t < 633605796000000000L)) {
                                                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                }
                                                                else {
                                                                    if ((t < 633738852000000000L)) {
                                                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                    }
                                                                    else {
                                                                        if ((t < 633920292000000000L)) {
                                                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                        }
                                                                        else {
                                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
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
                                    else {
                                        if ((t < 635631876000000000L)) {
                                            if ((t < 634240836000000000L)) {
                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                            }
                                            else {
                                                if ((t < 634367844000000000L)) {
                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                }
                                                else {
                                                    if ((t < 634555332000000000L)) {
                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                    }
                                                    else {
                                                        if ((t < 634682340000000000L)) {
                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                        }
                                                        else {
                                                            if ((t < 634869828000000000L)) {
                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                if ((t < 635002884000000000L)) {
                                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                }
                                                                else {
                                                                    if ((t < 635184324000000000L)) {
                                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                    }
                                                                    else {
                                                                        if ((t < 635317380000000000L)) {
                                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                        }
                                                                        else {
                                                                            if ((t < 635498820000000000L)) {
                                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                            }
                                                                            else {
                                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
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
                                        else {
                                            if ((t < 637210404000000000L)) {
                                                if ((t < 635813316000000000L)) {
                                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                }
                                                else {
                                                    if ((t < 635946372000000000L)) {
                                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                    }
                                                    else {
                                                        if ((t < 636133860000000000L)) {
                                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                        }
                                                        else {
                                                            if ((t < 636260868000000000L)) {
                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                if ((t < 636448356000000000L)) {
                                                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                }
                                                                else {
                                                                    if ((t < 636575364000000000L)) {
                                                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                    }
                                                                    else {
                                                                        if ((t < 636762852000000000L)) {
                                                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                        }
                                                                        else {
                                                                            if ((t < 636895908000000000L)) {
                                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                            }
                                                                            else {
                                                                                if ((t < 637077348000000000L)) {
                                                                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                                }
                                                                                else {
                                                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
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
                                            else {
                                                if ((t < 638788932000000000L)) {
                                                    if ((t < 637391844000000000L)) {
                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                    }
                                                    else {
                                                        if ((t < 637524900000000000L)) {
                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                        }
                                                        else {
                                                            if ((t < 637712388000000000L)) {
                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                if ((t < 637839396000000000L)) {
                                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                }
                                                                else {
                                                                    if ((t < 638026884000000000L)) {
                                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                    }
                                                                    else {
                                                                        if ((t < 638153892000000000L)) {
                                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                        }
                                                                        else {
                                                                            if ((t < 638341380000000000L)) {
                                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                            }
                                                                            else {
                                                                                if ((t < 638474436000000000L)) {
                                                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                                }
                                                                                else {
                                                                                    if ((t < 638655876000000000L)) {
                                                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                                    }
                                                                                    else {
                                                                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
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
                                                else {
                                                    if ((t < 640367460000000000L)) {
                                                        if ((t < 638970372000000000L)) {
                                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                        }
                                                        else {
                                                            if ((t < 639103428000000000L)) {
                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                if ((t < 639284868000000000L)) {
                                                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                }
                                                                else {
                                                                    if ((t < 639417924000000000L)) {
                                                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                    }
                                                                    else {
                                                                        if ((t < 639605412000000000L)) {
                                                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                        }
                                                                        else {
                                                                            if ((t < 639732420000000000L)) {
                                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                            }
                                                                            else {
                                                                                if ((t < 639919908000000000L)) {
                                                                                    return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                                }
                                                                                else {
                                                                                    if ((t < 640046916000000000L)) {
                                                                                        return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                                    }
                                                                                    else {
                                                                                        if ((t < 640234404000000000L)) {
                                                                                            return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                                        }
                                                                                        else {
                                                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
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
                                                    else {
                                                        if ((t < 641939940000000000L)) {
                                                            if ((t < 640548900000000000L)) {
                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                if ((t < 640681956000000000L)) {
                                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                }
                                                                else {
                                                                    if ((t < 640863396000000000L)) {
                                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                    }
                                                                    else {
                                                                        if ((t < 640996452000000000L)) {
                                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                        }
                                                                        else {
                                                                            if ((t < 641183940000000000L)) {
                                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                            }
                                                                            else {
                                                                                if ((t < 641310948000000000L)) {
                                                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                                }
                                                                                else {
                                                                                    if ((t < 641498436000000000L)) {
                                                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                                    }
                                                                                    else {
                                                                                        if ((t < 641625444000000000L)) {
                                                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                                        }
                                                                                        else {
                                                                                            if ((t < 641812932000000000L)) {
                                                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                                            }
                                                                                            else {
                                                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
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
                                                        else {
                                                            if ((t < 642127428000000000L)) {
                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                            }
                                                            else {
                                                                if ((t < 642260484000000000L)) {
                                                                    return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                }
                                                                else {
                                                                    if ((t < 642441924000000000L)) {
                                                                        return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                    }
                                                                    else {
                                                                        if ((t < 642574980000000000L)) {
                                                                            return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
                                                                        }
                                                                        else {
                                                                            if ((t < 642756420000000000L)) {
                                                                                return new System.DateTime((t + 108000000000), System.DateTimeKind.Unspecified);
                                                                            }
                                                                            else {
                                                                                return new System.DateTime((t + 72000000000), System.DateTimeKind.Unspecified);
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
        
        /// <summary>
        /// Converts a local time to UTC.
        /// </summary>
        /// <remarks>
        /// Parameter: local - DateTime, the time to convert to UTC.  It is the caller's
        /// responsibility to ensure the DateTime to be converted has a Kind of Local before
        /// calling this method.  This allows callers to pass in a DateTime (assumed to be Local)
        /// while allocating only the amount of memory necessary to represent a DateTime.
        /// </remarks>
        /// <returns>Returns a newly-created DateTime representing the time in UTC.</returns>
        System.DateTime ITimeConverter.LocalToUtc(System.DateTime local) {
            long t = local.Ticks;
            if ((t < 633920364000000000L)) {
                if ((t < 612426492000000000L)) {
                    if ((t < 592954560000000000L)) {
                        return new System.DateTime(Math.Max((t - 59400000000), 0L), System.DateTimeKind.Utc);
                    }
                    else {
                        if ((t < 604972776600000000L)) {
                            return new System.DateTime((t - 59400000000), System.DateTimeKind.Utc);
                        }
                        else {
                            if ((t < 604972800000000000L)) {
                                return new System.DateTime((t - 59400000000), System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 605035980000000000L)) {
                                    return new System.DateTime((t - 36000000000), System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 605169000000000000L)) {
                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 605169036000000000L)) {
                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 605417783400000000L)) {
                                                return new System.DateTime((t - 36000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 605996652600000000L)) {
                                                    return new System.DateTime((t - 59400000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 612076644000000000L)) {
                                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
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
                else {
                    if ((t < 625063356000000000L)) {
                        if ((t < 612426528000000000L)) {
                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                        }
                        else {
                            if ((t < 612783432000000000L)) {
                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 612783468000000000L)) {
                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 612910476000000000L)) {
                                        return new System.DateTime((t - 36000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 613073736000000000L)) {
                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 613073772000000000L)) {
                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 613231020000000000L)) {
                                                    return new System.DateTime((t - 36000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 613379556000000000L)) {
                                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 624905316000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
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
                    else {
                        if ((t < 626009580000000000L)) {
                            if ((t < 625063392000000000L)) {
                                return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 625220676000000000L)) {
                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 625378716000000000L)) {
                                        return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 625378752000000000L)) {
                                            return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 625536036000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 625694076000000000L)) {
                                                    return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 625694112000000000L)) {
                                                        return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 625852260000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            if ((t < 627110316000000000L)) {
                                if ((t < 626166828000000000L)) {
                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 626324040000000000L)) {
                                        return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 626324076000000000L)) {
                                            return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 626481324000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 626638536000000000L)) {
                                                    return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 626638572000000000L)) {
                                                        return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 626795820000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 626953032000000000L)) {
                                                                return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 626953068000000000L)) {
                                                                    return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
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
                            else {
                                if ((t < 628217064000000000L)) {
                                    if ((t < 627267528000000000L)) {
                                        return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 627267564000000000L)) {
                                            return new System.DateTime((t - 144000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 627424776000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 627582024000000000L)) {
                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 627582060000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 627739308000000000L)) {
                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 627902568000000000L)) {
                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 627902604000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 628059852000000000L)) {
                                                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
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
                                else {
                                    if ((t < 629160588000000000L)) {
                                        if ((t < 628217100000000000L)) {
                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 628374348000000000L)) {
                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 628531560000000000L)) {
                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 628531596000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 628688844000000000L)) {
                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 628846056000000000L)) {
                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 628846092000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 629003340000000000L)) {
                                                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else {
                                        if ((t < 630267372000000000L)) {
                                            if ((t < 629317836000000000L)) {
                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 629475048000000000L)) {
                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 629475084000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 629638380000000000L)) {
                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 629819784000000000L)) {
                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 629819820000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 629952876000000000L)) {
                                                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 630134280000000000L)) {
                                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 630134316000000000L)) {
                                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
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
                                        else {
                                            if ((t < 631712880000000000L)) {
                                                if ((t < 630420192000000000L)) {
                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 630448812000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 630448848000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 630581904000000000L)) {
                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 630769356000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 630769392000000000L)) {
                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 631498464000000000L)) {
                                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 631531440000000000L)) {
                                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else {
                                                if ((t < 632789424000000000L)) {
                                                    if ((t < 631845936000000000L)) {
                                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 632027340000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 632027376000000000L)) {
                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 632160432000000000L)) {
                                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 632347884000000000L)) {
                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 632347920000000000L)) {
                                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 632474928000000000L)) {
                                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                if ((t < 632662380000000000L)) {
                                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                                }
                                                                                else {
                                                                                    if ((t < 632662416000000000L)) {
                                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                                    }
                                                                                    else {
                                                                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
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
                                                else {
                                                    if ((t < 632976876000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 632976912000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 633103920000000000L)) {
                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 633291372000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 633291408000000000L)) {
                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 633424464000000000L)) {
                                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 633605868000000000L)) {
                                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                if ((t < 633605904000000000L)) {
                                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                                }
                                                                                else {
                                                                                    if ((t < 633738960000000000L)) {
                                                                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                                    }
                                                                                    else {
                                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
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
            }
            else {
                if ((t < 634869936000000000L)) {
                    if ((t < 633920400000000000L)) {
                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                    }
                    else {
                        if ((t < 634053456000000000L)) {
                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                        }
                        else {
                            if ((t < 634240908000000000L)) {
                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 634240944000000000L)) {
                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 634367952000000000L)) {
                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 634555404000000000L)) {
                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 634555440000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 634682448000000000L)) {
                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    if ((t < 635946480000000000L)) {
                        if ((t < 635002992000000000L)) {
                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                        }
                        else {
                            if ((t < 635184396000000000L)) {
                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 635184432000000000L)) {
                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 635317488000000000L)) {
                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 635498892000000000L)) {
                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 635498928000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 635631984000000000L)) {
                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 635813388000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 635813424000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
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
                    else {
                        if ((t < 637077420000000000L)) {
                            if ((t < 636133932000000000L)) {
                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 636133968000000000L)) {
                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 636260976000000000L)) {
                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 636448428000000000L)) {
                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 636448464000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 636575472000000000L)) {
                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 636762924000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 636762960000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 636896016000000000L)) {
                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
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
                        else {
                            if ((t < 638026992000000000L)) {
                                if ((t < 637077456000000000L)) {
                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 637210512000000000L)) {
                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 637391916000000000L)) {
                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 637391952000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 637525008000000000L)) {
                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 637712460000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 637712496000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 637839504000000000L)) {
                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else {
                                if ((t < 639103536000000000L)) {
                                    if ((t < 638154000000000000L)) {
                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 638341452000000000L)) {
                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 638341488000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 638474544000000000L)) {
                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 638655948000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 638655984000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 638789040000000000L)) {
                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 638970444000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 638970480000000000L)) {
                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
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
                                else {
                                    if ((t < 640234476000000000L)) {
                                        if ((t < 639284940000000000L)) {
                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 639284976000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 639418032000000000L)) {
                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 639605484000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 639605520000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 639732528000000000L)) {
                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 639919980000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 639920016000000000L)) {
                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 640047024000000000L)) {
                                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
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
                                    else {
                                        if ((t < 641184048000000000L)) {
                                            if ((t < 640234512000000000L)) {
                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 640367568000000000L)) {
                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 640548972000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 640549008000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 640682064000000000L)) {
                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 640863468000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 640863504000000000L)) {
                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 640996560000000000L)) {
                                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else {
                                            if ((t < 642260592000000000L)) {
                                                if ((t < 641311056000000000L)) {
                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 641498508000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 641498544000000000L)) {
                                                            return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 641625552000000000L)) {
                                                                return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 641813004000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 641813040000000000L)) {
                                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 641940048000000000L)) {
                                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 642127500000000000L)) {
                                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                if ((t < 642127536000000000L)) {
                                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                                }
                                                                                else {
                                                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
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
                                            else {
                                                if ((t < 642441996000000000L)) {
                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 642442032000000000L)) {
                                                        return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 642575088000000000L)) {
                                                            return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 642756492000000000L)) {
                                                                return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 642756528000000000L)) {
                                                                    return new System.DateTime((t - 108000000000), System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    return new System.DateTime((t - 72000000000), System.DateTimeKind.Utc);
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
        
        /// <summary>
        /// Gets the next time a Daylight Saving Time change will occur in the converter.  The time
        /// returned will always be in UTC time.
        /// </summary>
        /// <param name="current">The time from which the next DST change should be found.  The method
        /// supports both UTC and local times, but it is highly recommended that a local time be provided
        /// to avoid ambiquity periods.</param>
        /// <returns>Returns the DateTime (in UTC) of the next change in the converter time zone.</returns>
        System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current) {
            if ((current.Kind != System.DateTimeKind.Utc)) {
                current = ((ITimeConverter)(this)).LocalToUtc(current);
            }
            long t = current.Ticks;
            if ((t < 613073700000000000L)) {
                if ((t < 604972740600000000L)) {
                    return new System.DateTime(604972740600000000L, System.DateTimeKind.Utc);
                }
                else {
                    if ((t < 605035908000000000L)) {
                        return new System.DateTime(605035908000000000L, System.DateTimeKind.Utc);
                    }
                    else {
                        if ((t < 605168964000000000L)) {
                            return new System.DateTime(605168964000000000L, System.DateTimeKind.Utc);
                        }
                        else {
                            if ((t < 605417724000000000L)) {
                                return new System.DateTime(605417724000000000L, System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 605996580600000000L)) {
                                    return new System.DateTime(605996580600000000L, System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 612076536000000000L)) {
                                        return new System.DateTime(612076536000000000L, System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 612426420000000000L)) {
                                            return new System.DateTime(612426420000000000L, System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 612783396000000000L)) {
                                                return new System.DateTime(612783396000000000L, System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 612910404000000000L)) {
                                                    return new System.DateTime(612910404000000000L, System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    return new System.DateTime(613073700000000000L, System.DateTimeKind.Utc);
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
            else {
                if ((t < 626009436000000000L)) {
                    if ((t < 613230948000000000L)) {
                        return new System.DateTime(613230948000000000L, System.DateTimeKind.Utc);
                    }
                    else {
                        if ((t < 613379448000000000L)) {
                            return new System.DateTime(613379448000000000L, System.DateTimeKind.Utc);
                        }
                        else {
                            if ((t < 624905172000000000L)) {
                                return new System.DateTime(624905172000000000L, System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 625063248000000000L)) {
                                    return new System.DateTime(625063248000000000L, System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 625220532000000000L)) {
                                        return new System.DateTime(625220532000000000L, System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 625378608000000000L)) {
                                            return new System.DateTime(625378608000000000L, System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 625535892000000000L)) {
                                                return new System.DateTime(625535892000000000L, System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 625693968000000000L)) {
                                                    return new System.DateTime(625693968000000000L, System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 625852116000000000L)) {
                                                        return new System.DateTime(625852116000000000L, System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        return new System.DateTime(626009436000000000L, System.DateTimeKind.Utc);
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
                else {
                    if ((t < 627739200000000000L)) {
                        if ((t < 626166684000000000L)) {
                            return new System.DateTime(626166684000000000L, System.DateTimeKind.Utc);
                        }
                        else {
                            if ((t < 626323932000000000L)) {
                                return new System.DateTime(626323932000000000L, System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 626481180000000000L)) {
                                    return new System.DateTime(626481180000000000L, System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 626638428000000000L)) {
                                        return new System.DateTime(626638428000000000L, System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 626795676000000000L)) {
                                            return new System.DateTime(626795676000000000L, System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 626952924000000000L)) {
                                                return new System.DateTime(626952924000000000L, System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 627110172000000000L)) {
                                                    return new System.DateTime(627110172000000000L, System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 627267420000000000L)) {
                                                        return new System.DateTime(627267420000000000L, System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 627581952000000000L)) {
                                                            return new System.DateTime(627581952000000000L, System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            return new System.DateTime(627739200000000000L, System.DateTimeKind.Utc);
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
                    else {
                        if ((t < 629317728000000000L)) {
                            if ((t < 627902496000000000L)) {
                                return new System.DateTime(627902496000000000L, System.DateTimeKind.Utc);
                            }
                            else {
                                if ((t < 628059744000000000L)) {
                                    return new System.DateTime(628059744000000000L, System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 628216992000000000L)) {
                                        return new System.DateTime(628216992000000000L, System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 628374240000000000L)) {
                                            return new System.DateTime(628374240000000000L, System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 628531488000000000L)) {
                                                return new System.DateTime(628531488000000000L, System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 628688736000000000L)) {
                                                    return new System.DateTime(628688736000000000L, System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 628845984000000000L)) {
                                                        return new System.DateTime(628845984000000000L, System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 629003232000000000L)) {
                                                            return new System.DateTime(629003232000000000L, System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 629160480000000000L)) {
                                                                return new System.DateTime(629160480000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                return new System.DateTime(629317728000000000L, System.DateTimeKind.Utc);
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
                        else {
                            if ((t < 631531332000000000L)) {
                                if ((t < 629474976000000000L)) {
                                    return new System.DateTime(629474976000000000L, System.DateTimeKind.Utc);
                                }
                                else {
                                    if ((t < 629638272000000000L)) {
                                        return new System.DateTime(629638272000000000L, System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 629819712000000000L)) {
                                            return new System.DateTime(629819712000000000L, System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 629952768000000000L)) {
                                                return new System.DateTime(629952768000000000L, System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 630134208000000000L)) {
                                                    return new System.DateTime(630134208000000000L, System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 630267264000000000L)) {
                                                        return new System.DateTime(630267264000000000L, System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 630448740000000000L)) {
                                                            return new System.DateTime(630448740000000000L, System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 630581796000000000L)) {
                                                                return new System.DateTime(630581796000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 630769284000000000L)) {
                                                                    return new System.DateTime(630769284000000000L, System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    return new System.DateTime(631531332000000000L, System.DateTimeKind.Utc);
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
                            else {
                                if ((t < 633103812000000000L)) {
                                    if ((t < 631712772000000000L)) {
                                        return new System.DateTime(631712772000000000L, System.DateTimeKind.Utc);
                                    }
                                    else {
                                        if ((t < 631845828000000000L)) {
                                            return new System.DateTime(631845828000000000L, System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 632027268000000000L)) {
                                                return new System.DateTime(632027268000000000L, System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 632160324000000000L)) {
                                                    return new System.DateTime(632160324000000000L, System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 632347812000000000L)) {
                                                        return new System.DateTime(632347812000000000L, System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 632474820000000000L)) {
                                                            return new System.DateTime(632474820000000000L, System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 632662308000000000L)) {
                                                                return new System.DateTime(632662308000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 632789316000000000L)) {
                                                                    return new System.DateTime(632789316000000000L, System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 632976804000000000L)) {
                                                                        return new System.DateTime(632976804000000000L, System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        return new System.DateTime(633103812000000000L, System.DateTimeKind.Utc);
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
                                else {
                                    if ((t < 634682340000000000L)) {
                                        if ((t < 633291300000000000L)) {
                                            return new System.DateTime(633291300000000000L, System.DateTimeKind.Utc);
                                        }
                                        else {
                                            if ((t < 633424356000000000L)) {
                                                return new System.DateTime(633424356000000000L, System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 633605796000000000L)) {
                                                    return new System.DateTime(633605796000000000L, System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 633738852000000000L)) {
                                                        return new System.DateTime(633738852000000000L, System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 633920292000000000L)) {
                                                            return new System.DateTime(633920292000000000L, System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 634053348000000000L)) {
                                                                return new System.DateTime(634053348000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 634240836000000000L)) {
                                                                    return new System.DateTime(634240836000000000L, System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 634367844000000000L)) {
                                                                        return new System.DateTime(634367844000000000L, System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 634555332000000000L)) {
                                                                            return new System.DateTime(634555332000000000L, System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            return new System.DateTime(634682340000000000L, System.DateTimeKind.Utc);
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
                                    else {
                                        if ((t < 636260868000000000L)) {
                                            if ((t < 634869828000000000L)) {
                                                return new System.DateTime(634869828000000000L, System.DateTimeKind.Utc);
                                            }
                                            else {
                                                if ((t < 635002884000000000L)) {
                                                    return new System.DateTime(635002884000000000L, System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 635184324000000000L)) {
                                                        return new System.DateTime(635184324000000000L, System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 635317380000000000L)) {
                                                            return new System.DateTime(635317380000000000L, System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 635498820000000000L)) {
                                                                return new System.DateTime(635498820000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 635631876000000000L)) {
                                                                    return new System.DateTime(635631876000000000L, System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 635813316000000000L)) {
                                                                        return new System.DateTime(635813316000000000L, System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 635946372000000000L)) {
                                                                            return new System.DateTime(635946372000000000L, System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 636133860000000000L)) {
                                                                                return new System.DateTime(636133860000000000L, System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                return new System.DateTime(636260868000000000L, System.DateTimeKind.Utc);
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
                                        else {
                                            if ((t < 637839396000000000L)) {
                                                if ((t < 636448356000000000L)) {
                                                    return new System.DateTime(636448356000000000L, System.DateTimeKind.Utc);
                                                }
                                                else {
                                                    if ((t < 636575364000000000L)) {
                                                        return new System.DateTime(636575364000000000L, System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 636762852000000000L)) {
                                                            return new System.DateTime(636762852000000000L, System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 636895908000000000L)) {
                                                                return new System.DateTime(636895908000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 637077348000000000L)) {
                                                                    return new System.DateTime(637077348000000000L, System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 637210404000000000L)) {
                                                                        return new System.DateTime(637210404000000000L, System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 637391844000000000L)) {
                                                                            return new System.DateTime(637391844000000000L, System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 637524900000000000L)) {
                                                                                return new System.DateTime(637524900000000000L, System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                if ((t < 637712388000000000L)) {
                                                                                    return new System.DateTime(637712388000000000L, System.DateTimeKind.Utc);
                                                                                }
                                                                                else {
                                                                                    return new System.DateTime(637839396000000000L, System.DateTimeKind.Utc);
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
                                            else {
                                                if ((t < 639417924000000000L)) {
                                                    if ((t < 638026884000000000L)) {
                                                        return new System.DateTime(638026884000000000L, System.DateTimeKind.Utc);
                                                    }
                                                    else {
                                                        if ((t < 638153892000000000L)) {
                                                            return new System.DateTime(638153892000000000L, System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 638341380000000000L)) {
                                                                return new System.DateTime(638341380000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 638474436000000000L)) {
                                                                    return new System.DateTime(638474436000000000L, System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 638655876000000000L)) {
                                                                        return new System.DateTime(638655876000000000L, System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 638788932000000000L)) {
                                                                            return new System.DateTime(638788932000000000L, System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 638970372000000000L)) {
                                                                                return new System.DateTime(638970372000000000L, System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                if ((t < 639103428000000000L)) {
                                                                                    return new System.DateTime(639103428000000000L, System.DateTimeKind.Utc);
                                                                                }
                                                                                else {
                                                                                    if ((t < 639284868000000000L)) {
                                                                                        return new System.DateTime(639284868000000000L, System.DateTimeKind.Utc);
                                                                                    }
                                                                                    else {
                                                                                        return new System.DateTime(639417924000000000L, System.DateTimeKind.Utc);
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
                                                else {
                                                    if ((t < 640996452000000000L)) {
                                                        if ((t < 639605412000000000L)) {
                                                            return new System.DateTime(639605412000000000L, System.DateTimeKind.Utc);
                                                        }
                                                        else {
                                                            if ((t < 639732420000000000L)) {
                                                                return new System.DateTime(639732420000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 639919908000000000L)) {
                                                                    return new System.DateTime(639919908000000000L, System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 640046916000000000L)) {
                                                                        return new System.DateTime(640046916000000000L, System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 640234404000000000L)) {
                                                                            return new System.DateTime(640234404000000000L, System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 640367460000000000L)) {
                                                                                return new System.DateTime(640367460000000000L, System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                if ((t < 640548900000000000L)) {
                                                                                    return new System.DateTime(640548900000000000L, System.DateTimeKind.Utc);
                                                                                }
                                                                                else {
                                                                                    if ((t < 640681956000000000L)) {
                                                                                        return new System.DateTime(640681956000000000L, System.DateTimeKind.Utc);
                                                                                    }
                                                                                    else {
                                                                                        if ((t < 640863396000000000L)) {
                                                                                            return new System.DateTime(640863396000000000L, System.DateTimeKind.Utc);
                                                                                        }
                                                                                        else {
                                                                                            return new System.DateTime(640996452000000000L, System.DateTimeKind.Utc);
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
                                                    else {
                                                        if ((t < 642574980000000000L)) {
                                                            if ((t < 641183940000000000L)) {
                                                                return new System.DateTime(641183940000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                if ((t < 641310948000000000L)) {
                                                                    return new System.DateTime(641310948000000000L, System.DateTimeKind.Utc);
                                                                }
                                                                else {
                                                                    if ((t < 641498436000000000L)) {
                                                                        return new System.DateTime(641498436000000000L, System.DateTimeKind.Utc);
                                                                    }
                                                                    else {
                                                                        if ((t < 641625444000000000L)) {
                                                                            return new System.DateTime(641625444000000000L, System.DateTimeKind.Utc);
                                                                        }
                                                                        else {
                                                                            if ((t < 641812932000000000L)) {
                                                                                return new System.DateTime(641812932000000000L, System.DateTimeKind.Utc);
                                                                            }
                                                                            else {
                                                                                if ((t < 641939940000000000L)) {
                                                                                    return new System.DateTime(641939940000000000L, System.DateTimeKind.Utc);
                                                                                }
                                                                                else {
                                                                                    if ((t < 642127428000000000L)) {
                                                                                        return new System.DateTime(642127428000000000L, System.DateTimeKind.Utc);
                                                                                    }
                                                                                    else {
                                                                                        if ((t < 642260484000000000L)) {
                                                                                            return new System.DateTime(642260484000000000L, System.DateTimeKind.Utc);
                                                                                        }
                                                                                        else {
                                                                                            if ((t < 642441924000000000L)) {
                                                                                                return new System.DateTime(642441924000000000L, System.DateTimeKind.Utc);
                                                                                            }
                                                                                            else {
                                                                                                return new System.DateTime(642574980000000000L, System.DateTimeKind.Utc);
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
                                                        else {
                                                            if ((t < 642756420000000000L)) {
                                                                return new System.DateTime(642756420000000000L, System.DateTimeKind.Utc);
                                                            }
                                                            else {
                                                                return new System.DateTime(642815064000000000L, System.DateTimeKind.Utc);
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
        /// Retrieves a read-only list of the threshold objects for transitioning to times in UTC in this time zone.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            if ((this._utcThresholds == null)) {
                lock (this._lockUtcObj) {
                    if ((this._utcThresholds == null)) {
                        this._utcThresholds = Converter169.InitializeUtcThresholds();
                    }
                }
            }
            return this._utcThresholds;
        }
        
        /// <summary>
        /// Initialize a read-only list of the threshold objects for transitioning to times in UTC in this time zone.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
            System.Collections.Generic.List<ITimeZoneThreshold> __tempList = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
            System.Collections.Generic.List<ITimeZoneOffset> __offsets;
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(5940, "LMT"));
            ITimeZoneThreshold __threshold = new TimeZoneThreshold(1230762060L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(5940, "TMT"));
            __threshold = new TimeZoneThreshold(2432586060L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2438902800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2452208400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2477084400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(5940, "TMT"));
            __threshold = new TimeZoneThreshold(2534970060L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3142965600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(3177954000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3213651600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3226352400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3242682000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3258406800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3273256800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4425829200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4441636800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4457365200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4473172800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4488901200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4504708800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4520523600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4536255600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4551980400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4567705200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4583430000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4599154800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4614879600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4630604400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4646329200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4662054000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4677778800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4693507200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4709232000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4725561600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4741286400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4757011200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4772736000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4788460800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4804185600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4819910400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4835635200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4851360000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4867084800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4882809600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4899139200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4917283200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4930588800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4948732800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4962038400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4977320400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4980186000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4993491600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5012240400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5085151200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5088445200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5106589200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5119894800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5138038800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5151344400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5170093200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5182794000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5201542800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5214243600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5232992400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5245693200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5264442000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5277747600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5295891600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5309197200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5327341200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5340646800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5359395600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5372096400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5390845200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5403546000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5422294800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5435600400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5453744400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5467050000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5485194000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5498499600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5516643600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5529949200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5548698000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5561398800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5580147600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5592848400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5611597200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5624902800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5643046800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5656352400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5674496400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5687802000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5706550800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5719251600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5738000400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5750701200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5769450000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5782755600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5800899600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5814205200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5832349200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5845654800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5863798800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5877104400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5895853200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5908554000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5927302800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5940003600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5958752400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5972058000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5990202000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6003507600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6021651600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6034957200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6053706000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6066406800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6085155600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6097856400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6116605200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6129306000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6148054800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6161360400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6179504400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6192810000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6210954000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6216818400L, __offsets);
            __tempList.Add(__threshold);
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(__tempList);
        }
        
        /// <summary>
        /// Retrieves a read-only list of the threshold objects for transitioning to times in the local time zone, whether standard or UTC offset.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
            if ((this._localThresholds == null)) {
                lock (this._lockLocalObj) {
                    if ((this._localThresholds == null)) {
                        this._localThresholds = Converter169.InitializeLocalThresholds();
                    }
                }
            }
            return this._localThresholds;
        }
        
        /// <summary>
        /// Initialize a read-only list of the threshold objects for transitioning to times in the local time zone, whether in standard or UTC offset.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
            System.Collections.Generic.List<ITimeZoneThreshold> __tempList = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
            System.Collections.Generic.List<ITimeZoneOffset> __offsets;
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(5940, "LMT"));
            ITimeZoneThreshold __threshold = new TimeZoneThreshold(1230768000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(5940, "TMT"));
            __threshold = new TimeZoneThreshold(2432589660L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(5940, "TMT"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2432592000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2438910000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2452212000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2452215600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2477090340L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(5940, "TMT"));
            __threshold = new TimeZoneThreshold(2534977260L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3142976400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(3177961200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3177964800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3213655200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3213658800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3226359600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3242685600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3242689200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3258414000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3273267600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4425843600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4441647600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4441651200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4457379600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4473183600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4473187200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4488915600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4504719600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4504723200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4520538000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4536266400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4536270000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4551994800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4567716000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4567719600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4583444400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4599165600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4599169200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4614894000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4630615200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4630618800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4646343600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __threshold = new TimeZoneThreshold(4662064800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4662068400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            __threshold = new TimeZoneThreshold(4677789600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4693514400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4693518000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4709242800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4725568800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4725572400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4741297200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4757018400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4757022000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4772746800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4788468000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4788471600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4804196400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4819917600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4819921200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4835646000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4851367200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4851370800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4867095600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4882816800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4882820400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4899150000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4917290400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4917294000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4930599600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4948740000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4948743600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4962049200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4977331200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4980193200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4980196800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4993502400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5012247600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5012251200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5085158400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5088456000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5106596400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5106600000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5119905600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5138046000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5138049600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5151355200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5170100400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5170104000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5182804800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5201550000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5201553600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5214254400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5232999600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5233003200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5245704000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5264449200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5264452800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5277758400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5295898800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5295902400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5309208000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5327348400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5327352000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5340657600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5359402800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5359406400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5372107200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5390852400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5390856000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5403556800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5422302000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5422305600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5435611200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5453751600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5453755200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5467060800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5485201200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5485204800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5498510400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5516650800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5516654400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5529960000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5548705200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5548708800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5561409600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5580154800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5580158400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5592859200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5611604400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5611608000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5624913600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5643054000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5643057600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5656363200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5674503600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5674507200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5687812800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5706558000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5706561600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5719262400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5738007600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5738011200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5750712000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5769457200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5769460800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5782766400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5800906800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5800910400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5814216000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5832356400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5832360000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5845665600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5863806000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5863809600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5877115200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5895860400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5895864000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5908564800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5927310000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5927313600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5940014400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5958759600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5958763200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5972068800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5990209200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5990212800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6003518400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6021658800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6021662400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6034968000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6053713200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6053716800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6066417600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6085162800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6085166400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6097867200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6116612400L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6116616000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6129316800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6148062000L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6148065600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6161371200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6179511600L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6179515200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6192820800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6210961200L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6210964800L, __offsets);
            __tempList.Add(__threshold);
            __offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6216825600L, __offsets);
            __tempList.Add(__threshold);
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(__tempList);
        }
        
        /// <summary>
        /// Retrieves the threshold info object directly.
        /// </summary>
        DorroRio.TimeZone.TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            get {
                if ((this._infoObj == null)) {
                    lock (this._lockInfoObj) {
                        if ((this._infoObj == null)) {
                            this._infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return this._infoObj;
            }
        }
        
        /// <summary>
        /// Used to lock access to initialization of the _utcThresholds member.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Used to lock access to initialization of the _localThresholds member.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// Used to lock access to initialization of the _infoObj member.
        /// </summary>
        private readonly object _lockInfoObj = new object();
    }
}
